using System;
using XMLExchangePlus;

namespace XMLExchangePlusExample
{
    /// <summary>
    /// Prints each tumor of a NAACCR XML data file as a flat record, with its validation errors.
    /// Usage: XMLExchangePlusExample.exe dictionary.xml data.xml [metafile.smf "layout name"]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: XMLExchangePlusExample.exe dictionary.xml data.xml [metafile.smf \"layout name\"]");
                return 1;
            }

            NAACCRDictionary dictionary = new NAACCRDictionary();
            dictionary.LoadDictionary(args[0], "", false);

            NAACCRXmlNavigator navigator = new NAACCRXmlNavigator(dictionary, args[1]);
            navigator.OnValidationError += (sender, e) => Console.WriteLine("  {0} ({1}): {2}", e.NaaccrId, e.ErrorType, e.ErrorMessage);
            navigator.ValidateDataElements = true;
            if (args.Length == 4)
                navigator.ReadEditsLayout(args[3], args[2]);
            Console.WriteLine("{0} tumors", navigator.GetRecordsCount(args[1]));

            int patient = 0;
            while (navigator.NextPatient())
            {
                patient++;
                int tumor = 0;
                while (navigator.NextTumor())
                {
                    tumor++;
                    // Without a layout the record has the full length of its NAACCR version and
                    // record type; its trailing blanks are not printed.
                    string record = args.Length == 4 ? navigator.Convert() : navigator.ConvertFlat(0);
                    Console.WriteLine("patient {0} tumor {1} ({2} columns): [{3}]", patient, tumor, record.Length, record.TrimEnd());
                    foreach (ValidationError error in navigator.Validate())
                        Console.WriteLine("  {0} \"{1}\": {2}", error.Item.NaaccrId, error.Item.DataValue, error.Message);
                }
            }
            navigator.CloseStreams();
            return 0;
        }
    }
}
