/*
 * Handles NAACCR XML data files for the configuration form: choosing the base and local data
 * dictionaries, reading a file's record type, NAACCR version and record count, showing one record
 * in the data display grid, and converting a whole file to flat records. The chosen dictionary
 * paths are kept in m_sBaseDataDictionaryFile and m_sUserDefinedDataDictionaryFile and copied into
 * config. Every XML read loads a NAACCRDictionary from those two paths, wraps the data file in a
 * NAACCRXmlNavigator, steps through patients and their tumors, and closes the navigator's streams
 * in a finally block. ReadXMLDataFileInfo fills m_recordtype and m_NAACCRVersion, which
 * UpdateRecordTypeAndNAACCRVersion_XML then copies into both pairs of text boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace geplus5
{
    public partial class ConfigForm : Form
    {

        private void UpdateRecordTypeAndNAACCRVersion_XML(string dataFileName)
        {

            textBoxRecordType.Text = textBoxDataDisplayRecordType.Text = "";
            textBoxNAACCRVersion.Text = textBoxDataDisplayNAACCRVersion.Text = "";


            textBoxDataDisplayRecordType.Text = textBoxRecordType.Text = m_recordtype;
            textBoxDataDisplayNAACCRVersion.Text = textBoxNAACCRVersion.Text = m_NAACCRVersion;


        }

        private bool EditsAreReady_XML()
        {
            // All four conditions must hold: a loaded metafile, an active layout, at least one
            // edit set tag in the configuration, and edits switched on.
            if(metafile != null && activeLayout != null && config.GetEditSetTags().Count() > 0 && EditsEnabled) return true;
            return false;
        }

        private bool IsEditTagInEditSet(string editsetTag, string EditTagName)
        {
            bool bResult = false;

            // Scans every edit set whose tag matches, so a duplicated edit set tag has all of its
            // copies searched; metafile must be non-null here.
            foreach (EditSet es in metafile.Editsets)
            {
                if (editsetTag == es.tag)
                {
                    foreach (Edit e in es.edits)
                    {
                        if (e.tag == EditTagName)
                        {
                            bResult = true;
                        }
                    }
                }
            }
            return bResult;
        }

        private void SetBaseDataDictionaryFile(bool bMessageBox = false)
        {
            // The flag changes only the wording of the prompt; the dialog that follows is the same
            // either way.
            if (bMessageBox)
                MessageBox.Show("Please select a Base Dictionary. Make sure that your Base Data Dictionary version is compatible with the version of your Data File", "GenEditsPlus");
            else
                MessageBox.Show("Please make sure that your Base Data Dictionary version is compatible with the version of your Data File", "GenEditsPlus");


            OpenFileDialog openFile1 = new OpenFileDialog();

            // Set filter options and filter index.

            string default_dictionary_directory = Path.GetDirectoryName(Application.ExecutablePath);
            default_dictionary_directory = Path.Combine(default_dictionary_directory, "Data Dictionary");

            openFile1.InitialDirectory = default_dictionary_directory;
            openFile1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFile1.FileName = "";
            // FilterIndex is 1-based, so 2 preselects "All files (*.*)" rather than the XML
            // filter.
            openFile1.FilterIndex = 2;
            openFile1.RestoreDirectory = true;

            // Cancelling the dialog clears the path, so a cancelled pick removes any earlier base
            // dictionary from both the text box and config.
            if (openFile1.ShowDialog() == DialogResult.OK)
            {
                m_sBaseDataDictionaryFile = openFile1.FileName;

            }
            else
            {
                m_sBaseDataDictionaryFile = "";
            }
            
        
            txtBaseDataDictionary.Text = m_sBaseDataDictionaryFile;
            config.baseDataDictionary = m_sBaseDataDictionaryFile;
          
        }

        private void SetLocalDataDictionaryFile()
        {
            MessageBox.Show("Make sure that the Local Data Dictionary version is compatible with the version of your Data File", "GenEditsPlus");


            OpenFileDialog openFile1 = new OpenFileDialog();

            // Set filter options and filter index.

            string default_dictionary_directory = Path.GetDirectoryName(Application.ExecutablePath);
            default_dictionary_directory = Path.Combine(default_dictionary_directory, "Data Dictionary");

            openFile1.InitialDirectory = default_dictionary_directory;
            openFile1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFile1.FileName = "";
            openFile1.FilterIndex = 2;
            openFile1.RestoreDirectory = true;

            

            // As with the base dictionary, a cancelled dialog stores an empty path for the local
            // dictionary.
            if (openFile1.ShowDialog() == DialogResult.OK)
            {
                m_sUserDefinedDataDictionaryFile = openFile1.FileName;

            }
            else
            {
                m_sUserDefinedDataDictionaryFile = "";
            }


            txtUserDefinedDataDictionary.Text = m_sUserDefinedDataDictionaryFile;
            config.userDefinedDataDictionary = m_sUserDefinedDataDictionaryFile;
            

        }

        private void baseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetBaseDataDictionaryFile();
        }

        private void userDefinedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLocalDataDictionaryFile();
        }

        private void UpdateDatafileValues_XML()
        {
            int iRecordNumber = 0;
            // If the text is not a number, iRecordNumber stays 0, which matches no record, so
            // GetBufferfromXML returns the last tumor's record.
            Int32.TryParse(textBoxDataDisplayRecordNumber.Text, out iRecordNumber);
            string buffer = GetBufferfromXML(dataFileName, iRecordNumber);

            // Padding to the layout length lets every grid row's Substring succeed even when the
            // converted record is shorter than the layout.
            buffer = buffer.PadRight(activeLayout.Length());

            for (int i = 0; i < dataGridViewDataDisplay.Rows.Count; i++)
            {
                // Column 1 holds a 1-based start position and column 2 a length; for example,
                // start 5 and length 3 read Substring(4, 3), the record's characters 5 to 7, into
                // column 4.
                int start = (int)dataGridViewDataDisplay[1, i].Value;
                int length = (int)dataGridViewDataDisplay[2, i].Value;

                
                string value = buffer.Substring(start - 1, length);
                dataGridViewDataDisplay[4, i].Value = value;
            }

        }

        private string GetBufferfromXML(string sDataFileName, int iRecordNumber)
        {

            XMLExchangePlus.NAACCRDictionary dict = new XMLExchangePlus.NAACCRDictionary();

            dict.LoadDictionary(m_sBaseDataDictionaryFile, m_sUserDefinedDataDictionaryFile, true);


            XMLExchangePlus.NAACCRXmlNavigator conv = new XMLExchangePlus.NAACCRXmlNavigator(dict, sDataFileName);
            conv.ReadEditsLayout(m_sLayoutName, m_sMetafileName);



            // Records are numbered from 1 across all tumors of all patients. With two patients
            // holding 2 and 3 tumors, record 4 is the second tumor of the second patient, because
            // the count reaches 4 at that tumor.
            int iRecordCount = 1;
            bool bStop = false;
            string buffer = "";
            try
            {
                while (conv.NextPatient())
                {
                    // The inner break leaves only the tumor loop, so this flag ends the patient
                    // loop on its next pass, after one more NextPatient call.
                    if (bStop) 
                        break;

                    while (conv.NextTumor())
                    {
                        buffer = conv.Convert();

                        // When no tumor matches, the loops run to the end and buffer holds the
                        // last converted tumor; a file without tumors returns "".
                        if (iRecordCount == iRecordNumber)
                        {
                            bStop = true;
                            break;
                        }
                        
                        iRecordCount++;
                    
                    }
                }
            }
            finally
            {
                // The data file is released also when a tumor can't be read or converted.
                conv.CloseStreams();
            }

            return buffer;
        }

        // Converts an XML data file, tumor by tumor, to a flat file of the active layout's records.
        private void ConvertXMLDataFile(string sDataFileName, string sFlatFileName)
        {
            XMLExchangePlus.NAACCRDictionary dict = new XMLExchangePlus.NAACCRDictionary();
            dict.LoadDictionary(m_sBaseDataDictionaryFile, m_sUserDefinedDataDictionaryFile, true);

            XMLExchangePlus.NAACCRXmlNavigator conv = new XMLExchangePlus.NAACCRXmlNavigator(dict, sDataFileName);
            conv.ReadEditsLayout(m_sLayoutName, m_sMetafileName);

            try
            {
                // The StreamWriter overwrites any existing flat file, and it is closed by the
                // using block before the navigator's streams are closed.
                using (StreamWriter writer = new StreamWriter(sFlatFileName))
                {
                    while (conv.NextPatient())
                    {
                        // Each tumor gives one output line, and a patient with no tumors adds
                        // nothing.
                        while (conv.NextTumor())
                            writer.WriteLine(conv.Convert());
                    }
                }
            }
            finally
            {
                conv.CloseStreams();
            }
        }

        // The record type is the NaaccrData element's, the NAACCR version the base dictionary's and
        // the record count the number of tumors.
        private void ReadXMLDataFileInfo()
        {
            XMLExchangePlus.NAACCRDictionary dict = new XMLExchangePlus.NAACCRDictionary();
            dict.LoadDictionary(m_sBaseDataDictionaryFile, m_sUserDefinedDataDictionaryFile, true);
            // The version shown therefore depends on the selected dictionaries, not on the data
            // file.
            m_NAACCRVersion = dict.NAACCRVersion;

            XMLExchangePlus.NAACCRXmlNavigator conv = new XMLExchangePlus.NAACCRXmlNavigator(dict, dataFileName);
            try
            {
                // The count is read through the navigator, which is closed before the file is
                // opened again below.
                recordCount = conv.GetRecordsCount(dataFileName);
            }
            finally
            {
                conv.CloseStreams();
            }

            using (XmlReader reader = XmlReader.Create(dataFileName))
            {
                // MoveToContent skips the XML declaration and comments to reach the root element,
                // whose recordType attribute is read; a missing attribute gives "".
                reader.MoveToContent();
                m_recordtype = reader.GetAttribute("recordType") ?? "";
            }
        }

        public static bool IsFileLocked(string filename)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);
            System.IO.FileStream fs = null;
            try
            {
                // Opening for read and write with FileShare.None fails whenever another handle is
                // open on the file, which is how a lock is detected.
                fs = fi.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
                // the file is unavailable because it is:  
                // still being written to  
                // or being processed by another thread  
                // or does not exist (has already been processed)  
                return true;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            //file is not locked  
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization, before the base Form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
