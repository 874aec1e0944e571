using System;
using System.Collections.Generic;
using System.Xml;
using CSharpXMLInterface;

namespace XMLExchangePlus
{
    /// <summary>
    /// The items of a NAACCR XML data dictionary, keyed by naaccrId.
    /// </summary>
    public class NAACCRDictionary
    {
        public Dictionary<string, NAACCRItem> _dictionaryItems = new Dictionary<string, NAACCRItem>();
        public string NAACCRVersion = "";

        /// <summary>
        /// Loads the base dictionary and, when loadUserDictionary is set and a name is given, adds
        /// the user-defined dictionary's items to it.
        /// </summary>
        public void LoadDictionary(string baseDictionaryFile, string userDictionaryFile, bool loadUserDictionary)
        {
            _dictionaryItems = new Dictionary<string, NAACCRItem>();
            NAACCRVersion = ReadItems(baseDictionaryFile);

            if (loadUserDictionary && !String.IsNullOrEmpty(userDictionaryFile))
                ReadItems(userDictionaryFile);
        }

        // Adds the file's ItemDefs and returns its naaccrVersion ("" when it has none).
        private string ReadItems(string dictionaryFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dictionaryFile);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("def", "http://naaccr.org/naaccrxml");

            foreach (XmlElement node in doc.DocumentElement.SelectNodes("def:ItemDefs/def:ItemDef", ns))
            {
                NAACCRItem item = new NAACCRItem();
                item.NaaccrId = node.GetAttribute("naaccrId");
                item.ItemNumber = Convert.ToInt32(node.GetAttribute("naaccrNum"));
                item.LongName = node.GetAttribute("naaccrName");
                item.ColumnStart = Convert.ToInt32(node.GetAttribute("startColumn"));
                item.Length = Convert.ToInt32(node.GetAttribute("length"));
                item.ParentElement = node.GetAttribute("parentXmlElement");
                item.DataType = node.HasAttribute("dataType") ? node.GetAttribute("dataType") : null;
                item.Padding = node.HasAttribute("padding") ? node.GetAttribute("padding") : null;
                _dictionaryItems[item.NaaccrId] = item;
            }
            return doc.DocumentElement.GetAttribute("naaccrVersion");
        }
    }
}
