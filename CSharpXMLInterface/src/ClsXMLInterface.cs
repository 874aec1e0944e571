using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using TaldaDor.Edits;

namespace CSharpXMLInterface
{
    /// <summary>
    /// One item definition loaded from the XML data dictionary. Columns are 1-based.
    /// </summary>
    public class NAACCRItem
    {
        public int ItemNumber { get; set; }
        public string NaaccrId { get; set; }
        public string LongName { get; set; }

        public int ColumnStart { get; set; }
        public int Length { get; set; }

        public string ParentElement { get; set; }

        // The value read from an XML data file, and the dictionary's padding and dataType.
        public string DataValue { get; set; }
        public string Padding { get; set; }
        public string DataType { get; set; }

    }


    /// <summary>
    /// Converts records between the flat layout and XML. Writing and the native reading path use
    /// the XMLPlus handle, while ConvertFileXMLToFlat parses XML directly using the dictionary.
    /// </summary>
    public class XMLInterface
    {
        /// <summary>
        /// The engine is static, so every XMLInterface instance shares it and reinitializes it on
        /// each Initialize call.
        /// </summary>
        private static EditsEngine eng = new EditsEngine();

        //Create a LayOutDef dictionary
        private Dictionary<int, LayOutDef> m_dicNAACCRFromEdits = new Dictionary<int, LayOutDef>();

        private Dictionary<string, LayOutDef> m_dicNAACCRFromXML = new Dictionary<string, LayOutDef>();
        private Dictionary<string, LayOutDef> m_dicNAACCRFromXML_NAACCRDef = new Dictionary<string, LayOutDef>();
        private Dictionary<string, LayOutDef> m_dicNAACCRFromXML_Patient = new Dictionary<string, LayOutDef>();
        private Dictionary<string, LayOutDef> m_dicNAACCRFromXML_Tumor = new Dictionary<string, LayOutDef>();

       

        private string m_sOutput = "";

        //Created when Initializing the DLL
        private int m_iXMLID = -1;

        private int m_iHowMany = 0;
        //For counting the total amount of tumors found -> <HowManyTumorRecords>
        private int m_iTumorCount = 0;

        //Callback setup   for NAACCR to XML conversions
        APIWrapper.CallbackTableStructure m_MyGetData = null;

        //Used to let the program know that the Callback pointer returned data
        private bool m_bCallbackFlag = false;

        IntPtr m_Callback = IntPtr.Zero;

        //Let the XML Interface know when WriteString is printing the header -- write once
        Boolean bWriteNAACCRHeader = false;


        //For converting XML stream to NAACCR Flat
        StreamReader m_streamRead;
        StreamWriter m_streamWrite;

        //For reporting items in XML Stream that do not exist in the dictionary
        // Keep a list of items not in the dictionary
        List<string> m_lstMissingDictionaryItems = new List<string>();

        //must read dictionary manually bacause there is no API to do it
        String m_DictionaryPath = "";
        Dictionary<string, NAACCRItem> dictionary = new Dictionary<string, NAACCRItem>();



        public void Initialize_XMLToFlat(string sDictionaryFilePath, string sDataFilePath)
        {
            // This is a fixed-size text buffer that the Edits engine can write into during
            // Initialize.
            StringBuilder sb = new StringBuilder(new string(' ', 500));
            string sMetaFilePath = FindMetaFile();

            int eFileType = 0;
            eng.Initialize(sMetaFilePath, ref eFileType, sb);
            //Get the data needed from Edits
            //for the layout cache-> people need a way to get the NAACCR layout in flatfile
            GetNAACCRDefFromEdits();


            // The id is reset before XMLPlus_Initialize fills it by reference. Every later XMLPlus
            // call uses it.
            m_iXMLID = 0;
            int errorCode = APIWrapper.XMLPlus_Initialize(ref m_iXMLID, sDictionaryFilePath, null);

            IntPtr stw = IntPtr.Zero;

            m_Callback = IntPtr.Zero;
            //Define for the CallBack create an instance of delegate
            m_MyGetData = GetData;
            // The delegate is kept in a field because native code holds only the raw function
            // pointer. If the delegate were a local, the garbage collector could reclaim it while
            // XMLPlus still calls it.
            m_Callback = Marshal.GetFunctionPointerForDelegate(m_MyGetData);

            IntPtr owner = IntPtr.Zero;

            errorCode = APIWrapper.XMLPlus_OpenXmlDataFile(m_iXMLID, sDataFilePath, stw, m_Callback, owner);
        }

        /// <summary>
        /// Creating XMLPlus file from Flat data file
        /// 
        /// </summary>
        public int Initialize_FlatToXML(string sDictionaryFilePath, string sDataFilePath)
        {
            StringBuilder sb = new StringBuilder(new string(' ', 500));
            string sMetaFilePath = FindMetaFile();

            int eFileType = 0;
            eng.Initialize(sMetaFilePath, ref eFileType, sb);

            GetNAACCRDefFromXML(sDictionaryFilePath);  // Thisi is for the flat to XML side.


            m_iXMLID = 0;
            int errorCode = APIWrapper.XMLPlus_Initialize(ref m_iXMLID, sDictionaryFilePath, null);
            // The writer always creates files with this version and record type "A", whatever the
            // flat input holds.
            string versionNumber = "180";
            string sFileType_A_C_or_I = "A";

            errorCode = APIWrapper.XMLPlus_CreateXmlFile(m_iXMLID, sDataFilePath, versionNumber, sFileType_A_C_or_I, null);

            return errorCode;
        }


        public int WriteNAACCRStringToXML(string sNAACCRString)
        {
            int valErrorCode = 0;


            //This part needs to be serialized in the EXT: <ITEM naaccrNum="1" naaccrId="RecordType" ePath="/NaaccrData" pathBase="0">
            //These lines only need to be printed out once -> they are the header


            // Looks like there are only 4 items in the NaaccrData hypothetically
            // recordtype, specversion, baseDictionaryUri and naaccrId

            if (!bWriteNAACCRHeader)
            {
                foreach (KeyValuePair<string, LayOutDef> KVP in m_dicNAACCRFromXML_NAACCRDef)
                {
                    string sKey = KVP.Key;
                    LayOutDef LO = m_dicNAACCRFromXML_NAACCRDef[sKey];

                    //Extract the value from the NAACCR string
                    string sValue = sNAACCRString.Substring(LO.iStartPos - 1, LO.iLength);

                    //Write the value to the XML file
                    int stat = APIWrapper.XMLPlus_WriteKeyValuePair(m_iXMLID,
                                                                    sKey,
                                                                    sValue, 1);
                    if (stat != 0)
                    {
                        valErrorCode = stat;
                    }
                }
            }
            //Now Start the Patient Info
            // Looks like <PATIENT...>
            APIWrapper.XMLPlus_StartPatient(m_iXMLID);

            //Now the items in the Patient element
            foreach (KeyValuePair<string, LayOutDef> KVP in m_dicNAACCRFromXML_Patient)
            {
                string sKey = KVP.Key;
                LayOutDef LO = m_dicNAACCRFromXML_Patient[sKey];

                //Extract the value from the NAACCR string
                string sValue = sNAACCRString.Substring(LO.iStartPos - 1, LO.iLength);

                //Write the value to the XML file
                int stat = APIWrapper.XMLPlus_WriteKeyValuePair(m_iXMLID,
                                                                sKey,
                                                                sValue, 1);
                if (stat != 0)
                {
                    valErrorCode = stat;
                }
            }

            //Next section is the tumor data 
            APIWrapper.XMLPlus_StartTumor(m_iXMLID);

            foreach (KeyValuePair<string, LayOutDef> KVP in m_dicNAACCRFromXML_Tumor)
            {
                string sKey = KVP.Key;
                LayOutDef LO = m_dicNAACCRFromXML_Tumor[sKey];

                //Extract the value from the NAACCR string
                string sValue = sNAACCRString.Substring(LO.iStartPos - 1, LO.iLength);


                //Write the value to the XML file
                int stat = APIWrapper.XMLPlus_WriteKeyValuePair(m_iXMLID,
                                                                sKey,
                                                                sValue, 1);
                if (stat != 0)
                {
                    valErrorCode = stat;
                }
            }

            // The NaaccrData items are written only for the first record of the file. After that
            // the flag stays set for the life of this instance.
            if (!bWriteNAACCRHeader) bWriteNAACCRHeader = true;

            //Close the Tumor
            APIWrapper.XMLPlus_EndTumor(m_iXMLID);
         

            // Now close the Patient tag. => <patient>
            APIWrapper.XMLPlus_EndPatient(m_iXMLID);

            return valErrorCode;

        }


        /// <summary>
        /// The the NAACCR string from the Loaded XML file
        /// </summary>
        public string ReadNAACCRStringFromXML()
        {
            int PrintPos = 1;

            //Go though the LayOutDef dictionary where the key is the NAACCRNumber    
            //There can be things in the flat staget that are not in the XML data file
            foreach (KeyValuePair<int, LayOutDef> KVP in m_dicNAACCRFromEdits)
            {
                int i = KVP.Key;
                LayOutDef LO = m_dicNAACCRFromEdits[i];

                //Write any emptyness until reading the valid NAACCR Item from the XML data file
                if (PrintPos != LO.iStartPos)
                {
                    // Fills the gap between the end of the last item and the start of this one.
                    // For example, with PrintPos 1 and an item at column 10, this writes 9 spaces.
                    // This only works because the Edits query returns items in ascending StartPos
                    // order.
                    m_sOutput += "".PadRight(LO.iStartPos - PrintPos);
                }

                //Reset the print position so the blank characters are calculated correctly
                PrintPos = LO.iStartPos + LO.iLength;

                //This flag indicates the call back actually supplied a value to print
                m_bCallbackFlag = false;

                //Get the data for the NaaccrNumber
                int errorCode = APIWrapper.XMLPlus_GetItemDataByNaaccrNum(m_iXMLID, i);

                //If the call back didn't supply any data print out spacing
                if (!m_bCallbackFlag)
                {
                    // No callback for this item means it is absent from the current tumor. Its
                    // columns are filled with iLength spaces so later items keep their positions.
                    m_sOutput += "".PadRight(LO.iLength);
                }
            }//Moving to next key value pair (NAACCR number/ layout Structure)

            return m_sOutput;

        }


        /// <summary>
        /// Read the next tumor in the XML file
        /// </summary>
        public bool ReadNextTumor()
        {
            int errorCode = 0;

            // m_iHowMany starts at 0, so the first call always goes to the else branch and reads
            // the first patient.
            if (m_iTumorCount < m_iHowMany)
            {
                m_iTumorCount++;
                errorCode = APIWrapper.XMLPlus_ReadTumor(m_iXMLID, m_iTumorCount);
                // Each tumor starts a new flat record, so the output built by GetData is reset
                // here.
                m_sOutput = "";

                return true;
            }
            else
            {
                int iNewPatNum = 0;
                errorCode = APIWrapper.XMLPlus_ReadNextPatient(m_iXMLID, ref iNewPatNum);

                errorCode = APIWrapper.XMLPlus_GetPatientTumorsCount(m_iXMLID, ref m_iHowMany);
               
                // The count is set to 1 because tumor 1 is read here. The next call in the branch
                // above advances it and then reads that tumor, while it is below m_iHowMany.
                m_iTumorCount = 1;
                errorCode = APIWrapper.XMLPlus_ReadTumor(m_iXMLID, m_iTumorCount);
                m_sOutput = "";

                // Returns true only when XMLPlus reports 0 for the new patient number.
                if (iNewPatNum == 0) return true;
                else return false;
            }
        }

        //This is the callback 
        private void GetData(IntPtr owner, //ran into an issue with string marshalling in CLR, so we had to use IntPtr to get the File_owner and convert it to C# string.
                                                             int patient_ordinal, int tumor_ordinal, string naaccrID, int naaccrNum, string value)
        {
            //Check for the Naaccrnum in LayoutDef
            LayOutDef LO = m_dicNAACCRFromEdits[naaccrNum];

            //Pad the character for the length we know by the array
            m_sOutput += value.PadRight(LO.iLength);

            //Indicate that we printing the value and not print empty characters.
            m_bCallbackFlag = true;
        }
        //I only need to get the structure(start position and length) of the defined  XML Items-> naaccrNum, Startpos and Length.

        private void GetNAACCRDefFromXML(string sDictionaryPathAndFile)
        {
            XmlDocument oNaaccrDoc = new XmlDocument();
            oNaaccrDoc.Load(sDictionaryPathAndFile);
            XmlNodeList oItemNodes = oNaaccrDoc.GetElementsByTagName("ItemDef");

            for (int i = 0; i < oItemNodes.Count; i++)
            {
                XmlNode x = oItemNodes[i];

                string sNaaccrId = x.Attributes["naaccrId"].Value;
                int iLength = Convert.ToInt32(x.Attributes["length"].Value);
                int iStartPos = Convert.ToInt32(x.Attributes["startColumn"].Value);
                string sParentXMLElement = x.Attributes["parentXmlElement"].Value;
                LayOutDef LO = new LayOutDef();
                LO.iLength = iLength;
                LO.iStartPos = iStartPos;
                LO.ParentXMLEelement = sParentXMLElement;

                // Any parent other than NaaccrData or Patient is treated as a tumor item.
                if (sParentXMLElement == "NaaccrData")
                    m_dicNAACCRFromXML_NAACCRDef.Add(sNaaccrId, LO);
                else if (sParentXMLElement == "Patient")
                    m_dicNAACCRFromXML_Patient.Add(sNaaccrId, LO);
                else
                    m_dicNAACCRFromXML_Tumor.Add(sNaaccrId, LO);

                // This map holds every item regardless of parent. Add throws on a duplicate
                // naaccrId in the dictionary file.
                m_dicNAACCRFromXML.Add(sNaaccrId, LO);

            }
        }

        /// <summary> Finding the field u will need by the NAACCRNumber:
        /// fieldLength and FieldType ( how to write into the string....padright or padleft...including date/ ints/chars)
        ///  Layout of Edits database-> LayoutfieldPivot, FieldPKey, fieldlength,...
        ///  NAACCRNumber -> FieldNumber
        ///  m_dicNAACCRFromEdits.Add(NAACCRNUmber, LayOutDef)-> CreateDictionary->layoutdef
        ///   get the value by the NAACCRNumber and find it in the Workphase dictionary, get the sValue, pad it accordingly-> Fieldlength, then add it to the m_sOutput
        /// </summary>

        private void GetNAACCRDefFromEdits()
        {
            // Only layout 1 is read. Sorting by StartPos is what ReadNAACCRStringFromXML relies
            // on. For equal start positions, the longer field comes first.
            string cmd = @"SELECT p.FieldPKey, f.fieldlength, f.fieldnumber, p.StartPos FROM EE_LayoutFieldsPivot p, EE_Fields f WHERE p.FieldPKey = f.PKey AND p.LayoutPKey = 1 ORDER BY p.StartPos, f.FieldLength DESC;";

            DataTable dtLayout = eng.GetCursorData(cmd);

            //Convert the DataTable into a Dictionary object for ease of use
            foreach (DataRow dR in dtLayout.Rows)
            {
                //Key:  FieldNumber
                //Values:  FieldLength, StartPos
                int iNaaccrNumber = Convert.ToInt32(dR["Fieldnumber"]);
                int iLength = Convert.ToInt32(dR["Fieldlength"]);
                int iStartPos = Convert.ToInt32(dR["StartPos"]);

                // These item numbers are kept out of the read layout. Their columns are then
                // covered by the gap padding above and always come out as spaces.
                if (!(iNaaccrNumber == 351 || iNaaccrNumber == 352 || iNaaccrNumber == 353 || iNaaccrNumber == 354 ||
                            iNaaccrNumber == 419 || iNaaccrNumber == 521 || iNaaccrNumber == 779 || iNaaccrNumber == 3720 ||
                             iNaaccrNumber == 1670 || iNaaccrNumber == 1690 || iNaaccrNumber == 1710) && iNaaccrNumber != 1970)
                {
                    LayOutDef LO = new LayOutDef();
                    LO.iLength = iLength;
                    LO.iStartPos = iStartPos;
                    // Dictionary.Add throws if the query returns the same field number twice.
                    m_dicNAACCRFromEdits.Add(iNaaccrNumber, LO);
                }
                
            }

        }

        private string FindMetaFile()
        {
            // If several .smf files exist, the last one returned by GetFiles is used. If there are
            // none, an empty path is returned. GetFiles throws if the SMF folder does not exist.
            string[] files = Directory.GetFiles((Application.StartupPath + "\\SMF"), "*.smf", SearchOption.AllDirectories);
            string foundFile = "";

            foreach (string metaFile in files)
            {
                foundFile = metaFile;
            }

            return foundFile;
        }

        public int CloseXMLDataFile()
        {
            // This closes the file opened for reading, while CloseXMLFile closes the one created
            // for writing. Both then end the XMLPlus session for this id.
            int errorCode = APIWrapper.XMLPlus_CloseXmlDataFile(m_iXMLID);
            errorCode = APIWrapper.XMLPlus_Exit(m_iXMLID);

            return errorCode;

        }

        public int CloseXMLFile()
        {
            int errorCode = APIWrapper.XMLPlus_CloseXmlFile(m_iXMLID);
            errorCode = APIWrapper.XMLPlus_Exit(m_iXMLID);

            return errorCode;
        }
    
        #region XML to NAACCR

        /// <summary>
        /// Converts the current XML File into NAACCR Flat File 
        /// </summary>
        public void ConvertFileXMLToFlat(string sXMLFile, string sDestination, string sDictionaryFile)
        {

            m_streamRead = new StreamReader(sXMLFile);
            m_streamWrite = new StreamWriter(sDestination);
            m_DictionaryPath = sDictionaryFile;

            // Each conversion reports and uses only its own file's and dictionary's items.
            m_lstMissingDictionaryItems.Clear();
            dictionary.Clear();

            try
            {
                //Load Dictionary
                LoadDictionary();

                DoWork();
                CompleteWork();
            }
            finally
            {
                // The files are released also when the dictionary or the XML can't be read.
                m_streamRead.Close();
                m_streamWrite.Close();
            }

        }
        /// <summary>
        /// StreamReader and XMLReader Create for fast read from XML File
        /// 
        /// </summary>
        private void DoWork()
        { 
            //Loop through the File the XML file 
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Async = true;
            
            using (m_streamRead)
            {
                using (XmlReader reader = XmlReader.Create(m_streamRead, settings))
                {
                    reader.MoveToElement();

                    //Create File element
                    XmlNode File = CreateFileNode(reader);


                    //Create Patient Element
                    do
                    {

                        // The do-while checks the current node before reading. CreateFileNode
                        // returns already positioned on the first Patient, and this avoids
                        // skipping it.
                        if (reader.Name == "Patient")
                        {
                            XmlNode Patient = CreatePatientNode(reader);

                            // A patient that could not be read whole ends the conversion.
                            if (Patient == null)
                                break;

                            string sOutput = ConvertToNAACCRFlat(File, Patient);

                            // A patient whose records failed to convert writes no line.
                            if (sOutput != "")
                                m_streamWrite.WriteLine(sOutput);
                        }
                    } while (reader.Read());
                }
            }



        }

        /// <summary>
        /// Finish writing the NAACCR flat file and report items missing from the dictionary.
        /// </summary>
        private void CompleteWork()
        {
            m_streamWrite.Flush();
            m_streamWrite.Close();

            //if there are items missing in the dictionary
            if (m_lstMissingDictionaryItems.Count > 0)
            {
                //write file
                string sPath = AppDomain.CurrentDomain.BaseDirectory + "Reports";

                if (!System.IO.Directory.Exists(sPath))
                    System.IO.Directory.CreateDirectory(sPath);

                // The report file is overwritten on each conversion that has missing items.
                string sFile = sPath + "\\" + "MissingDictionaryItems.log";

                StreamWriter sw = new StreamWriter(sFile);

                sw.WriteLine("".PadRight(40) + "Items in XML Data File Not Defined in Dictionary");
                sw.WriteLine("");
                sw.WriteLine("Following items have been replaced With blanks");
                sw.WriteLine("");

                foreach (string sValue in m_lstMissingDictionaryItems)
                {
                    sw.WriteLine(sValue);
                }

                sw.Close();


                // The message is shown once per file, after all records are written.
                MessageBox.Show("There were items in the XML data file that were not defined in the Dictionary. Please see " + sFile);
            }


            m_streamRead.Close();
           m_streamWrite.Close();
        }

        /// <summary>
        /// Create the Patient element with all the child element (item and tumor)
        /// </summary>
        private XmlNode CreatePatientNode(XmlReader reader)
        {
            //Init new document
            XmlDocument doc = new XmlDocument();

            //Create Patient Node and append it to document
            XmlNode PatientNode = doc.CreateElement("Patient");
            doc.AppendChild(PatientNode);

            //Set starting node
            XmlNode startNode = PatientNode;

            try
            {

                // Reading stops at the next node named Patient, which is normally this patient's
                // closing tag. The outer reader.Read() then moves past it.
                while (reader.Read() && reader.Name != "Patient")
                {
                    XmlNodeType nType = reader.NodeType;

                    //if it is not element then skip the code.
                    if (nType != XmlNodeType.Element)
                        continue;

                    //Write Item node and append attributes
                    if (reader.Name == "Item")
                    {
                        XmlNode itemNode = doc.CreateElement("Item");

                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);

                            //append each attribute to the node
                            XmlAttribute x = doc.CreateAttribute(reader.Name);

                            x.Value = reader.Value;

                            itemNode.Attributes.Append(x);
                        }

                        //read once to get the value (only if it is item because tumor doesn't contain values
                        //an empty Item element gives "" and the reader stays on it, else it stops on the end tag

                        //Append Value
                        itemNode.InnerText = reader.ReadString();

                        //Add item node under the current startNode 
                        startNode.AppendChild(itemNode);
                    }

                    //Write Tumor node
                    if (reader.Name == "Tumor")
                    {
                        //read tumor and create node
                        XmlNode tumorNode = doc.CreateElement("Tumor");

                        //add the tumor on the patient node
                        PatientNode.AppendChild(tumorNode);

                        //move it to start node so the item xml nodes go into tumor element
                        startNode = tumorNode;
                    }


                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in CreatePatientNode: " + e.Message);
                PatientNode = null;

            }
            return PatientNode;


        }

        /// <summary>
        /// Create File Element and all the child node (item) on it 
        /// </summary>
        private XmlNode CreateFileNode(XmlReader reader)
        {
            XmlDocument doc = new XmlDocument();

            XmlNode FileNode = doc.CreateElement("File");

            // Collects the NaaccrData-level items that come before the first Patient.
            while (reader.Read() && reader.Name != "Patient")
            {

                if (reader.Name == "Item")
                {
                    XmlNode itemNode = doc.CreateElement("Item");

                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        reader.MoveToAttribute(i);

                        //append each attribute to the node
                        XmlAttribute x = doc.CreateAttribute(reader.Name);

                        x.Value = reader.Value;

                        itemNode.Attributes.Append(x);
                    }


                    //Append Value: the item's text, "" for an empty Item element. The reader stops on
                    //the Item end tag (or the empty element), and the loop's read moves past it.
                    itemNode.InnerText = reader.ReadString();

                    FileNode.AppendChild(itemNode);
                }
            }
            return FileNode;

        }

        /// <summary>
        /// Converting XML nodes to NAACCR flat
        /// after we have patient and file part we need to convert it into the NAACCR string 
        /// and write it on NAACCR flat file.
        /// </summary>
        private string ConvertToNAACCRFlat(XmlNode xFile, XmlNode xPatient)
        {
            //Record type will be written by default
            //[NAACCR Specification.doc]
            //DEF=A (abstract), M (Modified by EDITS), C (Confidential), I (incidence); 
            //default length is whatever is set with a specific record type

            StringBuilder SB = new StringBuilder();

            XmlNodeList cNodeList = xFile.SelectNodes("Item");

            string s = "";

            //find record type
            for (int i = 0; i < cNodeList.Count; i++)
            {
                if (cNodeList.Item(i).Attributes["naaccrId"].Value.ToUpper() == "RECORDTYPE")
                    s = cNodeList.Item(i).InnerText; //A , C, I

            }


            // The record length depends on the record type. Any other value leaves SB empty, so
            // the first Remove below throws and the catch shows the message.
            switch (s)
            {
                case "A":
                    SB = new StringBuilder(new string(' ', 24194));
                    break;
                case "C":
                    SB = new StringBuilder(new string(' ', 5564));
                    break;
                case "I":
                    SB = new StringBuilder(new string(' ', 3339));
                    break;
            }


            ////////////////////////////////////////////////////////////////////////////////
            try
            {

                //********************File element*******************************
                //finding the NAACCR file element and writing the content into the positions.
                foreach (XmlNode x in cNodeList)
                {
                    // File-level items missing from the dictionary are skipped without being added
                    // to the missing-items report.
                    if (dictionary.ContainsKey(x.Attributes["naaccrId"].Value))
                    {
                        NAACCRItem item = dictionary[x.Attributes["naaccrId"].Value];

                        // Overwrites the item's columns in place. For example, ColumnStart 1 with
                        // Length 1 replaces character 0. A value longer than Length is inserted
                        // whole and lengthens the record.
                        SB.Remove(item.ColumnStart - 1, item.Length);
                        SB.Insert(item.ColumnStart - 1, x.InnerText.PadRight(item.Length, ' '));

                    }

                }



                //********************PATIENT element**************************

                XmlNodeList cNodePatientList = xPatient.SelectNodes("Item");

                foreach (XmlNode x in cNodePatientList)
                {
                    // then find the corresponding field (xml -> naccr-flat) and put it in SB = new StringBuilder() content.
                    if (dictionary.ContainsKey(x.Attributes["naaccrId"].Value))
                    {
                        NAACCRItem item = dictionary[x.Attributes["naaccrId"].Value];
                        SB.Remove(item.ColumnStart - 1, item.Length);
                        SB.Insert(item.ColumnStart - 1, x.InnerText.PadRight(item.Length, ' '));
                    }
                    else
                    {

                        // Each missing naaccrId is listed only once per conversion, however many
                        // records contain it.
                        if (!m_lstMissingDictionaryItems.Contains(x.Attributes["naaccrId"].Value))
                            m_lstMissingDictionaryItems.Add(x.Attributes["naaccrId"].Value);

                    }



                }

                
                //********************TUMOR element**************************

                // Each tumor gets a record of its own, which starts from the file and patient
                // items above. The records are returned one per line.
                string sPatient = SB.ToString();
                List<string> lstRecords = new List<string>();

                foreach (XmlNode xTumor in xPatient.SelectNodes("Tumor"))
                {
                    SB = new StringBuilder(sPatient);

                    XmlNodeList cNodeTumorList = xTumor.SelectNodes("Item");

                    foreach (XmlNode x in cNodeTumorList)
                    {
                        if (dictionary.ContainsKey(x.Attributes["naaccrId"].Value))
                        {
                            NAACCRItem item = dictionary[x.Attributes["naaccrId"].Value];
                            SB.Remove(item.ColumnStart - 1, item.Length);
                            SB.Insert(item.ColumnStart - 1, x.InnerText.PadRight(item.Length, ' '));
                        }
                        else
                        {
                            if (!m_lstMissingDictionaryItems.Contains(x.Attributes["naaccrId"].Value))
                                m_lstMissingDictionaryItems.Add(x.Attributes["naaccrId"].Value);

                        }

                    }

                    lstRecords.Add(SB.ToString());
                }

                // A patient without tumors keeps its one record.
                if (lstRecords.Count > 0)
                    SB = new StringBuilder(string.Join(Environment.NewLine, lstRecords));
            }
            catch(Exception e)
            {
                MessageBox.Show("Error in ConvertToNAACCRFlat: " + e.Message);
                // The patient's records are left out rather than written in part.
                SB.Clear();
            }
            return SB.ToString();


        } 


        #endregion

        private void LoadDictionary()
        {
         
            XmlDocument doc = new XmlDocument();

            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);

            // The dictionary elements live in this namespace, so the XPath below needs the def
            // prefix to match them.
            ns.AddNamespace("def", "http://naaccr.org/naaccrxml");

            doc.Load(m_DictionaryPath);

            XmlNodeList nodes = doc.DocumentElement.SelectNodes("def:ItemDefs/def:ItemDef", ns);

            //Read each element with def: which is itemdef-> and save it as NAACCRItem object
            foreach (XmlNode node in nodes)
            {
                NAACCRItem item = new NAACCRItem();

                item.ItemNumber = int.Parse(node.Attributes["naaccrNum"].Value);

                item.LongName = node.Attributes["naaccrName"].Value;

                item.NaaccrId = node.Attributes["naaccrId"].Value;

                item.Length = int.Parse(node.Attributes["length"].Value);

                item.ColumnStart = int.Parse(node.Attributes["startColumn"].Value);

                item.ParentElement = node.Attributes["parentXmlElement"].Value;

                //add to the dictionary(id-value pair)
                if (!dictionary.ContainsKey(item.NaaccrId))
                    dictionary.Add(item.NaaccrId,item);

            }

        }

    }


    /// <summary>
    /// Column and length of one item. iStartPos is 1-based.
    /// </summary>
    public class LayOutDef
    {
        public int iStartPos;
        public int iLength;
        public string ParentXMLEelement;
    }
}
