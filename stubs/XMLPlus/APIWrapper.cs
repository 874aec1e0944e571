// Stand-in for the XMLPlus API (the native NAACCR XML library, which can't be had here), with the
// members that CSharpXMLInterface calls. Each id holds a loaded dictionary (naaccrId and
// naaccrNum of its ItemDefs) and either a NAACCR XML file being written (NaaccrData, Patient,
// Tumor and Item elements) or one being read patient by patient, whose items are handed to the
// caller's callback function pointer. Return codes: 0 success, nonzero error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace CSharpXMLInterface
{
    public static class APIWrapper
    {
        public delegate void CallbackTableStructure(IntPtr owner, int patient_ordinal, int tumor_ordinal, string naaccrID, int naaccrNum, string value);

        private const string Ns = "http://naaccr.org/naaccrxml";

        private class Session
        {
            public Dictionary<string, int> numbers = new Dictionary<string, int>();
            public XmlWriter writer;
            public XElement root, patient, tumor;
            public IEnumerator<XElement> patients;
            public int patientOrdinal, tumorOrdinal;
            public IntPtr callback, owner;
        }

        private static readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
        private static int nextId = 1;

        private static Session Get(int id)
        {
            Session s;
            sessions.TryGetValue(id, out s);
            return s;
        }

        /// <summary>Loads the dictionary's ItemDefs and hands out a new id.</summary>
        public static int XMLPlus_Initialize(ref int id, string dictionaryFile, string userDictionaryFile)
        {
            Session s = new Session();
            try
            {
                XNamespace ns = Ns;
                foreach (XElement def in XDocument.Load(dictionaryFile).Descendants(ns + "ItemDef"))
                    s.numbers[(string)def.Attribute("naaccrId")] = (int)def.Attribute("naaccrNum");
            }
            catch (Exception)
            {
                return 1;
            }
            id = nextId++;
            sessions[id] = s;
            return 0;
        }

        public static int XMLPlus_CreateXmlFile(int id, string fileName, string naaccrVersion, string recordType, string userDictionaryUri)
        {
            Session s = Get(id);
            if (s == null) return 1;
            try
            {
                s.writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true });
            }
            catch (Exception)
            {
                return 1;
            }
            s.writer.WriteStartElement("NaaccrData", Ns);
            s.writer.WriteAttributeString("recordType", recordType);
            return 0;
        }

        /// <summary>
        /// Writes one Item into the open element. trim = 1 drops trailing blanks (leading ones
        /// matter in the flat record) and writes nothing for a blank value.
        /// </summary>
        public static int XMLPlus_WriteKeyValuePair(int id, string naaccrId, string value, int trim)
        {
            Session s = Get(id);
            int num;
            if (s == null || s.writer == null || !s.numbers.TryGetValue(naaccrId, out num)) return 1;
            if (trim == 1)
            {
                value = value.TrimEnd(' ');
                if (value.Length == 0) return 0;
            }
            s.writer.WriteStartElement("Item", Ns);
            s.writer.WriteAttributeString("naaccrId", naaccrId);
            s.writer.WriteAttributeString("naaccrNum", num.ToString());
            s.writer.WriteString(value);
            s.writer.WriteEndElement();
            return 0;
        }

        public static int XMLPlus_StartPatient(int id) { return StartElement(id, "Patient"); }
        public static int XMLPlus_StartTumor(int id) { return StartElement(id, "Tumor"); }
        public static int XMLPlus_EndTumor(int id) { return EndElement(id); }
        public static int XMLPlus_EndPatient(int id) { return EndElement(id); }

        private static int StartElement(int id, string name)
        {
            Session s = Get(id);
            if (s == null || s.writer == null) return 1;
            s.writer.WriteStartElement(name, Ns);
            return 0;
        }

        private static int EndElement(int id)
        {
            Session s = Get(id);
            if (s == null || s.writer == null) return 1;
            s.writer.WriteEndElement();
            return 0;
        }

        public static int XMLPlus_CloseXmlFile(int id)
        {
            Session s = Get(id);
            if (s == null || s.writer == null) return 1;
            s.writer.WriteEndDocument();
            s.writer.Close();
            s.writer = null;
            return 0;
        }

        /// <summary>Opens a data file for reading; callback is a CallbackTableStructure pointer.</summary>
        public static int XMLPlus_OpenXmlDataFile(int id, string fileName, IntPtr stw, IntPtr callback, IntPtr owner)
        {
            Session s = Get(id);
            if (s == null) return 1;
            try
            {
                s.root = XDocument.Load(fileName).Root;
            }
            catch (Exception)
            {
                return 1;
            }
            s.patients = s.root.Elements(XName.Get("Patient", Ns)).GetEnumerator();
            s.patientOrdinal = 0;
            s.callback = callback;
            s.owner = owner;
            return 0;
        }

        /// <summary>noPatient = 0 when a patient was read, 1 when none is left.</summary>
        public static int XMLPlus_ReadNextPatient(int id, ref int noPatient)
        {
            Session s = Get(id);
            if (s == null || s.patients == null) return 1;
            s.tumor = null;
            s.patient = s.patients.MoveNext() ? s.patients.Current : null;
            if (s.patient != null) s.patientOrdinal++;
            noPatient = s.patient != null ? 0 : 1;
            return 0;
        }

        public static int XMLPlus_GetPatientTumorsCount(int id, ref int count)
        {
            Session s = Get(id);
            if (s == null || s.patient == null)
            {
                count = 0;
                return 1;
            }
            count = s.patient.Elements(XName.Get("Tumor", Ns)).Count();
            return 0;
        }

        /// <summary>Makes the current patient's tumor number tumorNumber (1-based) current.</summary>
        public static int XMLPlus_ReadTumor(int id, int tumorNumber)
        {
            Session s = Get(id);
            if (s == null || s.patient == null) return 1;
            s.tumor = s.patient.Elements(XName.Get("Tumor", Ns)).ElementAtOrDefault(tumorNumber - 1);
            s.tumorOrdinal = tumorNumber;
            return s.tumor != null ? 0 : 1;
        }

        /// <summary>
        /// Calls the callback with the item's value from the current tumor, else patient, else
        /// NaaccrData; does not call it when the item is absent.
        /// </summary>
        public static int XMLPlus_GetItemDataByNaaccrNum(int id, int naaccrNum)
        {
            Session s = Get(id);
            if (s == null || s.root == null) return 1;
            foreach (XElement level in new[] { s.tumor, s.patient, s.root })
            {
                if (level == null) continue;
                foreach (XElement item in level.Elements(XName.Get("Item", Ns)))
                {
                    string naaccrId = (string)item.Attribute("naaccrId");
                    int num;
                    if (item.Attribute("naaccrNum") != null) num = (int)item.Attribute("naaccrNum");
                    else if (naaccrId == null || !s.numbers.TryGetValue(naaccrId, out num)) continue;
                    if (num != naaccrNum) continue;
                    CallbackTableStructure callback = Marshal.GetDelegateForFunctionPointer<CallbackTableStructure>(s.callback);
                    callback(s.owner, s.patientOrdinal, s.tumorOrdinal, naaccrId, num, item.Value);
                    return 0;
                }
            }
            return 0;
        }

        public static int XMLPlus_CloseXmlDataFile(int id)
        {
            Session s = Get(id);
            if (s == null || s.root == null) return 1;
            s.root = s.patient = s.tumor = null;
            s.patients = null;
            return 0;
        }

        public static int XMLPlus_Exit(int id)
        {
            return sessions.Remove(id) ? 0 : 1;
        }
    }
}
