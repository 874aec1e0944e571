/*
 * Exercises NAACCRXmlNavigator on the sample XML data. A dictionary is loaded with an optional
 * user dictionary, then patients and tumors are walked and each tumor is turned into a fixed-width
 * record. The tests also count records, validate values and release the file. Results are compared
 * line by line with the sample flat file, so both samples must describe the same records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XMLExchangePlus;
using Xunit;

namespace Tests
{
    public class XMLExchangePlusTests
    {
        // As ConfigForm.XmlDataFile.cs opens it: base dictionary, user dictionary name, true.
        static NAACCRXmlNavigator Open(string userDictionary, string xmlFile = null)
        {
            NAACCRDictionary dictionary = new NAACCRDictionary();
            // The last argument decides whether user dictionary items are loaded; the
            // UserDictionaryItemsJoinTheBaseOnes test shows that with false they are not.
            dictionary.LoadDictionary(TestData.Dictionary, userDictionary, true);
            // A null xmlFile falls back to the sample XML.
            return new NAACCRXmlNavigator(dictionary, xmlFile ?? TestData.XmlFile);
        }

        // The records of each patient's tumors, patient by patient, then CloseStreams as the caller does.
        static List<List<string>> Walk(NAACCRXmlNavigator nav, Func<string> convert)
        {
            List<List<string>> patients = new List<List<string>>();
            // NextTumor is only called after NextPatient has moved to a patient. The nested lists
            // keep each patient's records apart, so counts per patient can be checked.
            while (nav.NextPatient())
            {
                patients.Add(new List<string>());
                while (nav.NextTumor())
                    patients.Last().Add(convert());
            }
            // Called after the walk so the data file is released.
            nav.CloseStreams();
            return patients;
        }

        [Fact]
        public void ConvertFlatPutsEachItemAtItsDictionaryColumns()
        {
            NAACCRXmlNavigator nav = Open("");
            List<List<string>> patients = Walk(nav, () => nav.ConvertFlat(0));

            // The second patient's two tumors give two records; ageAtDiagnosis is leftBlank, so
            // " 68" and "  7"; patient 3's unknownItem, which the dictionary lacks, is left out.
            Assert.Equal(new[] { 1, 2, 1 }, patients.Select(p => p.Count));
            // Each sample line is padded with spaces to 24194 characters, the length every
            // ConvertFlat record must have to match.
            string[] expected = File.ReadAllLines(TestData.FlatFile).Select(l => l.PadRight(24194)).ToArray();
            Assert.Equal(expected, patients.SelectMany(p => p));
        }

        [Fact]
        public void PatientWithoutTumorAndDocumentItemsOnOneLineAreReadWhole()
        {
            // Patient 1 without its tumor, and the NaaccrData items with nothing between them.
            string xml = File.ReadAllText(TestData.XmlFile);
            int tumor = xml.IndexOf("    <Tumor>");
            // Cuts from the first tumor's opening tag through "</Tumor>" and the newline after it.
            // It then joins adjacent Item lines; this relies on "\n" line endings in the sample.
            xml = xml.Remove(tumor, xml.IndexOf("</Tumor>") + "</Tumor>\n".Length - tumor).Replace("</Item>\n  <Item", "</Item><Item");
            string file = TestData.TempFile(".xml");
            File.WriteAllText(file, xml);
            NAACCRXmlNavigator nav = Open("", file);
            // Convert uses the layout read from the metafile, so it must be read before the walk.
            nav.ReadEditsLayout("NAACCR 18 Abstract", TestData.Metafile);

            List<List<string>> patients = Walk(nav, nav.Convert);

            // The first patient now has no tumor and yields no record, but the walk still reaches
            // patients 2 and 3.
            Assert.Equal(new[] { 0, 2, 1 }, patients.Select(p => p.Count));
            // Skip(1) drops the removed tumor's record from the expected lines.
            Assert.Equal(File.ReadAllLines(TestData.FlatFile).Skip(1), patients.SelectMany(p => p));
        }

        [Fact]
        public void GetRecordsCountCountsTumors()
        {
            // Four tumors over three patients (1 + 2 + 1), one record each.
            Assert.Equal(4, Open("").GetRecordsCount(TestData.XmlFile));
        }

        [Fact]
        public void ValidateReportsTooLongValueAndImpossibleDate()
        {
            NAACCRXmlNavigator nav = Open("");
            nav.NextPatient();
            nav.NextTumor();
            // The first tumor is unchanged and has no errors.
            Assert.Empty(nav.Validate());

            // Five characters where at most four are allowed, and 30 February, which is not a
            // date.
            nav.TumorDataElements["primarySite"].DataValue = "C5099";
            nav.TumorDataElements["dateOfDiagnosis"].DataValue = "20180230";
            List<ValidationError> errors = nav.Validate();

            // The errors come back in this order, one for each changed item.
            Assert.Equal(new[] { "primarySite: Length Error: Value must be less than or equal to 4",
                                 "dateOfDiagnosis: Data Type Error: Value must be date" },
                         errors.Select(e => e.Item.NaaccrId + ": " + e.Message));
        }

        [Fact]
        public void UserDictionaryItemsJoinTheBaseOnes()
        {
            NAACCRXmlNavigator nav = Open(TestData.UserDictionary);
            string last = Walk(nav, () => nav.ConvertFlat(0)).Last().Single();

            // The last sample record followed by the user dictionary item's "X" in the next
            // column.
            Assert.Equal(File.ReadAllLines(TestData.FlatFile).Last() + "X", last.Substring(0, 50));

            NAACCRDictionary withoutUser = new NAACCRDictionary();
            withoutUser.LoadDictionary(TestData.Dictionary, TestData.UserDictionary, false);
            // _dictionaryItems is keyed by NaaccrId.
            Assert.False(withoutUser._dictionaryItems.ContainsKey("unknownItem"));
        }

        [Fact]
        public void ConvertGivesRecordsOfTheLayoutLengthWithTheLastItemKept()
        {
            NAACCRXmlNavigator nav = Open("");
            nav.ReadEditsLayout("NAACCR 18 Abstract", TestData.Metafile);

            // Convert with a layout gives records of the layout's length that equal the sample
            // lines exactly.
            Assert.Equal(File.ReadAllLines(TestData.FlatFile), Walk(nav, nav.Convert).SelectMany(p => p));
        }

        [Fact]
        public void CloseStreamsReleasesTheDataFile()
        {
            string file = TestData.TempFile(".xml");
            File.Copy(TestData.XmlFile, file);
            NAACCRDictionary dictionary = new NAACCRDictionary();
            dictionary.LoadDictionary(TestData.Dictionary, "", false);
            NAACCRXmlNavigator nav = new NAACCRXmlNavigator(dictionary, file);
            nav.NextPatient();
            // Closed after reading only the first patient, before the file is read to its end.
            nav.CloseStreams();

            // Mono refuses this while the navigator's stream still has the file open.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None)) { }
            // The exclusive open above only succeeds once no stream holds the file; the delete
            // then removes the copy.
            File.Delete(file);
        }
    }
}
