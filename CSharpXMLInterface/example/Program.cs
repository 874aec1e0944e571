using System;
using System.IO;
using CSharpXMLInterface;

namespace CSharpXMLInterfaceExample
{
    /// <summary>
    /// Usage: CSharpXMLInterfaceExample.exe dictionary.xml flatfile.txt datafile.xml outputFolder
    /// The metafile must lie in the SMF folder beside this exe.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: CSharpXMLInterfaceExample dictionary.xml flatfile.txt datafile.xml outputFolder");
                return 1;
            }
            string dictionary = args[0], flatFile = args[1], xmlFile = args[2], output = args[3];
            Directory.CreateDirectory(output);

            // 1. Flat file to XML.
            string written = Path.Combine(output, "flat-to-xml.xml");
            XMLInterface toXml = new XMLInterface();
            toXml.Initialize_FlatToXML(dictionary, written);
            foreach (string record in File.ReadAllLines(flatFile))
                toXml.WriteNAACCRStringToXML(record);
            toXml.CloseXMLFile();
            Console.WriteLine("Wrote " + written);

            // 2. That XML back into flat records, one per tumor.
            XMLInterface fromXml = new XMLInterface();
            fromXml.Initialize_XMLToFlat(dictionary, written);
            while (fromXml.ReadNextTumor())
                Console.WriteLine("[" + fromXml.ReadNAACCRStringFromXML() + "]");
            fromXml.CloseXMLDataFile();

            // 3. An XML file to a flat file directly.
            string flat = Path.Combine(output, "xml-to-flat.txt");
            new XMLInterface().ConvertFileXMLToFlat(xmlFile, flat, dictionary);
            Console.WriteLine("Wrote " + flat);
            return 0;
        }
    }
}
