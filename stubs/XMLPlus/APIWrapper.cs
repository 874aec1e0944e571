// SKELETON: to be replaced by the XMLPlus stand-in.
using System;

namespace CSharpXMLInterface
{
    public static class APIWrapper
    {
        public delegate void CallbackTableStructure(IntPtr owner, int patient_ordinal, int tumor_ordinal, string naaccrID, int naaccrNum, string value);

        public static int XMLPlus_Initialize(ref int id, string dictionaryFile, string userDictionaryFile) { throw new NotImplementedException(); }
        public static int XMLPlus_CreateXmlFile(int id, string fileName, string naaccrVersion, string recordType, string userDictionaryUri) { throw new NotImplementedException(); }
        public static int XMLPlus_WriteKeyValuePair(int id, string naaccrId, string value, int trim) { throw new NotImplementedException(); }
        public static int XMLPlus_StartPatient(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_StartTumor(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_EndTumor(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_EndPatient(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_CloseXmlFile(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_OpenXmlDataFile(int id, string fileName, IntPtr stw, IntPtr callback, IntPtr owner) { throw new NotImplementedException(); }
        public static int XMLPlus_ReadNextPatient(int id, ref int noPatient) { throw new NotImplementedException(); }
        public static int XMLPlus_GetPatientTumorsCount(int id, ref int count) { throw new NotImplementedException(); }
        public static int XMLPlus_ReadTumor(int id, int tumorNumber) { throw new NotImplementedException(); }
        public static int XMLPlus_GetItemDataByNaaccrNum(int id, int naaccrNum) { throw new NotImplementedException(); }
        public static int XMLPlus_CloseXmlDataFile(int id) { throw new NotImplementedException(); }
        public static int XMLPlus_Exit(int id) { throw new NotImplementedException(); }
    }
}
