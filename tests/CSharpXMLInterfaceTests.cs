/*
 * Tests the conversion between NAACCR flat records and NAACCR XML through XMLInterface.
 * ReadRecords and ConvertSampleXml are the two drivers the tests share. ReadRecords pulls one flat
 * record per tumor from an XML file. ConvertSampleXml runs a whole-file conversion while a
 * WinForms timer keeps closing any forms it opens, so the test is not left waiting on a window.
 * XmlRecords holds the first 49 characters that each tumor of the sample file is expected to give,
 * in file order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CSharpXMLInterface;
using Xunit;

namespace Tests
{
    public class CSharpXMLInterfaceTests
    {
        // The flat records of tests/data/sample.xml, one per tumor (ages are written left-aligned).
        static readonly string[] XmlRecords =
        {
            "A18000000123450000000121950010301C509201801153" + "68 ",
            "A18000000123450000000211960123101C619201705203" + "56 ",
            "A18000000123450000000211960123102    201903023" + "58 ",
            "A18000000123450000000311945101001C349201811113" + "7  ",
        };

        /// <summary>
        /// Calls ReadNextTumor before every ReadNAACCRStringFromXML and stops at its first false,
        /// so a file with N tumors gives exactly N records and an empty file gives an empty list.
        /// </summary>
        static List<string> ReadRecords(string xmlFile)
        {
            Assert.True(File.Exists(TestData.Metafile));
            XMLInterface xi = new XMLInterface();
            xi.Initialize_XMLToFlat(TestData.Dictionary, xmlFile);
            List<string> records = new List<string>();
            while (xi.ReadNextTumor())
                records.Add(xi.ReadNAACCRStringFromXML());
            xi.CloseXMLDataFile();
            return records;
        }

        // Converts an XML file to a flat file; closes the message box that CompleteWork shows.
        static string[] ConvertSampleXml(string xmlFile = null)
        {
            string flat = TestData.TempFile(".txt");
            // A Forms timer ticks on the UI thread, so its closes run whenever the conversion's
            // window pumps messages.
            using (Timer closer = new Timer { Interval = 200 })
            {
                // The forms are copied with ToList first because closing one removes it from
                // Application.OpenForms, which would break enumerating that collection directly.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
                closer.Start();
                // A null xmlFile falls back to the shared sample file.
                new XMLInterface().ConvertFileXMLToFlat(xmlFile ?? TestData.XmlFile, flat, TestData.Dictionary);
            }
            return File.ReadAllLines(flat);
        }

        [Fact]
        public void FlatToXmlAndBack_KeepsEveryLayoutColumnOfEveryRecord()
        {
            Assert.True(File.Exists(TestData.Metafile));
            string xml = TestData.TempFile(".xml");
            XMLInterface writer = new XMLInterface();
            Assert.Equal(0, writer.Initialize_FlatToXML(TestData.Dictionary, xml));
            string[] flat = File.ReadAllLines(TestData.FlatFile);
            foreach (string record in flat)
                Assert.Equal(0, writer.WriteNAACCRStringToXML(record));
            writer.CloseXMLFile();

            // Every flat record must come back unchanged, trailing blanks included, and in the
            // same order, after being written to XML and read again.
            Assert.Equal(flat, ReadRecords(xml));
        }

        [Fact]
        public void XmlToFlat_GivesEveryTumorOfAPatientOnce()
        {
            Assert.Equal(XmlRecords, ReadRecords(TestData.XmlFile));
        }

        [Fact]
        public void ConvertFileXMLToFlat_WritesItemsAtDictionaryColumns()
        {
            string[] lines = ConvertSampleXml();

            // One record per tumor: the second patient's two tumors give two records.
            Assert.Equal(XmlRecords, lines.Select(l => l.Substring(0, 49)));
            // Past column 49 the first record must be all blanks: the sample file fills only the
            // first 49 columns.
            Assert.Equal("", lines[0].Substring(49).Trim());
        }

        [Fact]
        public void ConvertFileXMLToFlat_ReadsFileWithTwoNaaccrDataItems()
        {
            string xml = TestData.TempFile(".xml");
            // Drops every line that contains the registryId attribute, so that item is simply
            // missing from the XML.
            File.WriteAllLines(xml, File.ReadAllLines(TestData.XmlFile).Where(l => !l.Contains("\"registryId\"")));

            string[] lines = ConvertSampleXml(xml);

            Assert.Equal(4, lines.Length);
            Assert.All(lines, l => Assert.Equal(24194, l.Length));
            // With that item gone, characters 5 to 14 come out as ten blanks where XmlRecords has
            // "0000012345". The rest of the record, starting "00000001", stays in place, so later
            // items keep their columns.
            Assert.StartsWith("A180          00000001", lines[0]);
        }

        [Fact]
        public void ConvertFileXMLToFlat_LogsItemsMissingFromDictionary()
        {
            // CompleteWork appends "Reports" to BaseDirectory, which under the runner's AppDomain
            // on Mono has no trailing separator.
            string log = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory + "Reports", "MissingDictionaryItems.log");
            // Deleted first so that a log left by an earlier run cannot satisfy the assertion.
            File.Delete(log);

            ConvertSampleXml();

            // Contains on the array of lines needs a line that is exactly "unknownItem", not one
            // that merely includes it.
            Assert.Contains("unknownItem", File.ReadAllLines(log));
        }
    }
}
