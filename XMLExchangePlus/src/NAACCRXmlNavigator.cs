/*
 * Reads a NAACCR XML file one patient and one tumor at a time, and can turn the current tumor into
 * a fixed-width flat record. The constructor opens the file and reads the document-level items.
 * After that, NextPatient moves to each Patient and reads its items, and NextTumor is called
 * repeatedly to read that patient's tumors until it returns false. Each item read is looked up by
 * its naaccrId in the dictionary and stored in the document, patient or tumor set. GetDataBuffer,
 * Validate and Convert then work on those three sets. Validation errors are collected in a shared
 * list, and document-level ones also raise OnValidationError.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Data.SQLite;
using CSharpXMLInterface;

namespace XMLExchangePlus
{
    /// <summary>
    /// Holds a single forward-only XmlReader, so patients and tumors can only be visited in file
    /// order.
    /// </summary>
    public class NAACCRXmlNavigator
    {
        /// <summary>
        /// Dictionary items keyed by naaccrId. Only items whose naaccrId is a key here are kept;
        /// unknown ids in the file are skipped.
        /// </summary>
        public Dictionary<string, NAACCRItem> _dictionaryItems = new Dictionary<string, NAACCRItem>();
        XmlReader reader;
        StreamReader stream;
        private List<string> m_lstMissingDictionaryItems = new List<string>();
        public NAACCRItem Item { get; set; }
        public String DataValue { get; set; }
        string RecordType = "";
        string NaaccrVersion = "";
        /// <summary>
        /// Set by ReadEditsLayout. While it stays 0, Convert falls back to ConvertFlat's built-in
        /// record length for the version and record type.
        /// </summary>
        int LayoutRecordLength = 0;

        /// <summary>
        /// Shared by Validate, ValidateLength, ValidateDataType and the Process*Node methods.
        /// ProcessPatientNode clears it for each patient, so tumor errors of one patient add up
        /// until the next patient starts.
        /// </summary>
        List<ValidationError> Errors = new List<ValidationError>();

        /// <summary>
        /// Each set is replaced by a new dictionary when its node is read, so it only holds the
        /// items of the current patient or tumor.
        /// </summary>
        public Dictionary<string, NAACCRItem> PatientDataElements = new Dictionary<string, NAACCRItem>();
        public Dictionary<string, NAACCRItem> TumorDataElements = new Dictionary<string, NAACCRItem>();
        public Dictionary<string, NAACCRItem> DocumentDataElements = new Dictionary<string, NAACCRItem>();
        public Dictionary<string, NAACCRItem> DataBuffer = new Dictionary<string, NAACCRItem>();

        /// <summary>
        /// When true, items are checked as they are read. Only document items raise
        /// OnValidationError; patient and tumor problems only land in Errors.
        /// </summary>
        public bool ValidateDataElements { get; set; }

        // constructor
        public NAACCRXmlNavigator(NAACCRDictionary dictionary, string XmlFile)
        {
            try
            {
                // Copies the dictionary's items, added in ItemNumber order.
                _dictionaryItems = dictionary._dictionaryItems.OrderBy(x => x.Value.ItemNumber).ToDictionary(v => v.Key, v => v.Value);
                NaaccrVersion = dictionary.NAACCRVersion;

                // construct reader
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Async = true;
                // Closing the reader (NextPatient at the end, CloseStreams) closes the file too.
                settings.CloseInput = true;
                // The reader stays open across calls, and the navigator's methods share it.
                // CloseStreams or the final NextPatient closes it.
                stream = new StreamReader(XmlFile);
                reader = XmlReader.Create(stream, settings);

                reader.MoveToElement();
                // Reads the root's recordType and document items, and leaves the reader on the
                // first Patient node so NextPatient can start there.
                ProcessRootNode();
            }
            catch (Exception e)
            {
                // A failure while reading the root closes the file before the exception is
                // rethrown with the constructor's message prefix.
                if (stream != null)
                    stream.Close();
                throw new Exception("Exception thrown in constructor - NAACCRXmlNavigator.NAACCRXmlNavigator: " + e.Message);
            }

        }
        /// <summary>
        /// Merges the three sets into one dictionary. When the same key is in more than one set,
        /// GroupBy keeps the first, so document beats patient and patient beats tumor. For example,
        /// a key present in both PatientDataElements and TumorDataElements takes the patient item.
        /// </summary>
        public Dictionary<string, NAACCRItem> GetDataBuffer()
        {
            // create data buffer to be passed to business rules engine
            return DocumentDataElements.Concat(PatientDataElements).Concat(TumorDataElements).GroupBy(d => d.Key)
                          .ToDictionary(d => d.Key, d => d.First().Value);
        }

        /// <summary>
        /// Builds a blank record of RecordLength characters. Each item's value is written at
        /// ColumnStart (1-based) over exactly Length columns, so the total length does not change.
        /// Document items are written first, then patient items, then tumor items, so a later item
        /// that shares columns overwrites an earlier one. A RecordLength of 0 or less selects a
        /// length from the NAACCR version and record type.
        /// </summary>
        public String ConvertFlat(int RecordLength)
        {
            StringBuilder response = new StringBuilder();
            int ColumnStart = 0;
            int Length = 0;

            try
            {
                // A positive length, such as the one from ReadEditsLayout, overrides the built-in
                // table.
                if (RecordLength > 0)
                {
                    response = new StringBuilder(new String(' ', RecordLength));
                }
                else
                {
                    // Only versions starting with "18" or "16" are known. Any other version
                    // throws, and the exception is rewrapped by the catch below.
                    if (NaaccrVersion.StartsWith("18"))
                    {
                        if (this.RecordType == "A" || this.RecordType == "M")
                        {
                            RecordLength = 24194;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                        else if (this.RecordType == "C")
                        {
                            RecordLength = 6154;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                        else if (this.RecordType == "I")
                        {
                            RecordLength = 4048;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                    }
                    else if (NaaccrVersion.StartsWith("16"))
                    {
                        if (this.RecordType == "A" || this.RecordType == "M")
                        {
                            RecordLength = 22824;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                        else if (this.RecordType == "C")
                        {
                            RecordLength = 5564;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                        else if (this.RecordType == "I")
                        {
                            RecordLength = 3339;
                            response = new StringBuilder(new String(' ', RecordLength));
                        }
                    }
                    else
                    {
                        throw new Exception("Unknown NAACCR Version: " + NaaccrVersion);
                    }
                }


                // insert document column values
                foreach (KeyValuePair<string, NAACCRItem> d in DocumentDataElements)
                {
                    ColumnStart = d.Value.ColumnStart;
                    Length = d.Value.Length;

                    // An item whose end falls past the record length is dropped instead of
                    // failing. For example, ColumnStart 24190 with Length 10 against 24194 is
                    // skipped. ColumnStart is 1-based, so an item that ends exactly on the last
                    // column is kept.
                    if (ColumnStart - 1 + Length > RecordLength)
                        continue;

                    // Every write is a Remove of Length characters followed by an Insert of
                    // exactly Length characters, so columns after the field keep their positions.
                    String val = d.Value.DataValue;
                    response.Remove(d.Value.ColumnStart - 1, d.Value.Length);

                    // check value length
                    if (val.Length > d.Value.Length) val = val.Substring(0, d.Value.Length);

                    //check padding
                    if (d.Value.Padding != null && d.Value.Padding == "leftBlank")
                    {
                        val = val.PadLeft(d.Value.Length, ' ');
                    }
                    // Values longer than Length are cut, and shorter ones are padded. For example,
                    // with Length 5, "ABCDEFG" becomes "ABCDE". "12" becomes "   12" with
                    // leftBlank padding, and "12   " otherwise.
                    response.Insert(d.Value.ColumnStart - 1, val.PadRight(d.Value.Length, ' '));
                }
                // insert patient column values
                foreach (KeyValuePair<string, NAACCRItem> d in PatientDataElements)
                {
                    // Patient items follow the same skip, truncate and pad steps as the document
                    // items above.
                    ColumnStart = d.Value.ColumnStart;
                    Length = d.Value.Length;

                    if (ColumnStart - 1 + Length > RecordLength)
                        continue;

                    String val = d.Value.DataValue;
                    response.Remove(d.Value.ColumnStart - 1, d.Value.Length);

                    // check value length
                    if (val.Length > d.Value.Length) val = val.Substring(0, d.Value.Length);

                    //check padding
                    if (d.Value.Padding != null && d.Value.Padding == "leftBlank")
                    {
                        val = val.PadLeft(d.Value.Length, ' ');
                    }
                    response.Insert(d.Value.ColumnStart - 1, val.PadRight(d.Value.Length, ' '));
                }
                // insert tumor column values
                foreach (KeyValuePair<string, NAACCRItem> d in TumorDataElements)
                {
                    // Tumor items are written last, so their values win over any document or
                    // patient item in the same columns.
                    ColumnStart = d.Value.ColumnStart;
                    Length = d.Value.Length;

                    if (ColumnStart - 1 + Length > RecordLength)
                        continue;

                    String val = d.Value.DataValue;
                    response.Remove(d.Value.ColumnStart - 1, d.Value.Length);

                    // check value length
                    if (val.Length > d.Value.Length) val = val.Substring(0, d.Value.Length);

                    //check padding
                    if (d.Value.Padding != null && d.Value.Padding == "leftBlank")
                    {
                        val = val.PadLeft(d.Value.Length, ' ');
                    }
                    response.Insert(d.Value.ColumnStart - 1, val.PadRight(d.Value.Length, ' '));
                }
            }
            catch (Exception e)
            {
                throw new Exception("Exception thrown in XmlToFlatConverter.Convert: " + e.Message);
            }

            // replace record type
            ColumnStart = _dictionaryItems["recordType"].ColumnStart;
            Length = _dictionaryItems["recordType"].Length;
            // The record type and version are written after every item, so they replace whatever
            // item values held those columns. This step is outside the try, so a missing
            // dictionary key here is not rewrapped.
            response.Remove(ColumnStart- 1, Length);
            response.Insert(ColumnStart- 1, this.RecordType);

            // replace record version
            ColumnStart = _dictionaryItems["naaccrRecordVersion"].ColumnStart;
            Length = _dictionaryItems["naaccrRecordVersion"].Length;
            // Writes the version read from the dictionary, not a value from the XML.
            response.Remove(ColumnStart- 1, Length);
            response.Insert(ColumnStart- 1, this.NaaccrVersion);

            // The record has the same length as the blank record only when every inserted value
            // filled its field exactly.
            return response.ToString();
        }

        /// <summary>
        /// Keeps for Convert the record length of the metafile's layout: the last column that a
        /// field of the layout reaches.
        /// </summary>
        public void ReadEditsLayout(string layoutName, string metafileName)
        {
            // The metafile is opened as a SQLite database, and the connection lasts only for this
            // one query.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + metafileName))
            {
                conn.Open();
                // Each field ends at StartPos + FieldLength - 1, and the record length is the
                // largest such end. For example, a field at StartPos 100 with FieldLength 5 ends
                // at column 104. A layout with no fields gives NULL, which Convert.ToInt32 cannot
                // turn into a number.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT MAX(p.StartPos + f.FieldLength - 1) FROM EE_LayoutFieldsPivot p " +
                    "JOIN EE_Fields f ON f.PKey = p.FieldPKey JOIN EE_Layouts l ON l.PKey = p.LayoutPKey WHERE l.LayoutName = @layoutName", conn))
                {
                    cmd.Parameters.AddWithValue("@layoutName", layoutName);
                    LayoutRecordLength = System.Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        // convert the current tumor to a record of the layout read by ReadEditsLayout
        public String Convert()
        {
            // Uses the length from ReadEditsLayout if it was called, otherwise 0, which makes
            // ConvertFlat choose its built-in length.
            return ConvertFlat(LayoutRecordLength);
        }

        public void CloseStreams()
        {
            // The reader was created with CloseInput, so closing it also closes the underlying
            // stream.
            reader.Close();
            stream.Close();
        }

        /// <summary>
        /// Counts Tumor start tags using its own reader and stream. The navigator's current
        /// position is untouched, so it can be called at any time.
        /// </summary>
        public int GetRecordsCount(string xmlFile)
        {
            int rc = 0;
            XmlReaderSettings settings = new XmlReaderSettings();
            try
            {
                settings.Async = true;
                using (StreamReader stream = new StreamReader(xmlFile))
                {
                    using (XmlReader reader = XmlReader.Create(stream, settings))
                    {
                        while (reader.Read())
                        {
                            // Only start tags are counted; a Tumor end tag has the same Name but a
                            // different NodeType.
                            if (reader.Name == "Tumor" && reader.NodeType == XmlNodeType.Element)
                            {
                                rc++;
                            }
                        }
                    }
                }
            }
            catch (Exception e)

            {
                throw new Exception("Exception thrown in NAACCRXmlNavigator.GetRecordsCount: " + e.Message);
            }
            return rc;
        }

        // read next patient record
        public bool NextPatient()
        {
            bool rc = false;
            try
            {
                // Advances until a Patient start tag. When the previous patient's last tumor or
                // items stopped on the next Patient, the reader is already there and the loop does
                // not run.
                while (!reader.IsStartElement() || reader.Name != "Patient")
                {
                    reader.Read();
                    if (reader.EOF)
                    {
                        rc = false;
                        break;
                    }
                }
                if (reader.EOF)
                    rc = false;
                else
                {
                    // Reads the patient's items and leaves the reader on the first Tumor, or past
                    // the patient, for NextTumor.
                    ProcessPatientNode();
                    rc = true;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Exception thrown in NAACCRXmlNavigator.NextRecord: " + e.Message);
            }

            // Reaching the end of the file closes the reader and file, so no more navigation calls
            // can follow.
            if (!rc)
                reader.Close();

            return rc;
        }

        // read next tumor record for current patient
        public bool NextTumor()
        {

            try
            {
                bool rc = false;
                // Skips nodes that are not start tags, such as text and end tags, until it reaches
                // a start tag or the end of the file.
                while (!reader.IsStartElement() && (reader.Name != "Tumor" || reader.Name != "Patient"))
                {
                    reader.Read();
                    if (reader.EOF)
                    {
                        rc = false;
                        break;
                    }
                }
                if (reader.EOF)
                {
                    rc = false;
                }
                // Only a Tumor start counts as a tumor. When the reader is on the next Patient,
                // this returns false and leaves it there for NextPatient.
                if (reader.Name == "Tumor")
                {
                    rc = true;
                    ProcessTumorNode();
                }
                // ProcessTumorNode stops on the next Tumor or Patient, so each call begins where
                // the previous one stopped.
                return rc;
            }
            catch (Exception e)
            {
                throw new Exception("Exception thrown in NAACCRXmlNavigator.NextTumor: " + e.Message);
            }

        }

        void ProcessRootNode()
        {
            try
            {
                // Reset here because this is the only place document items are read.
                DocumentDataElements = new Dictionary<string, NAACCRItem>();

                // The recordType attribute of NaaccrData feeds both the built-in length choice in
                // ConvertFlat and the record type written into the record.
                reader.ReadToFollowing("NaaccrData");
                RecordType = reader.GetAttribute("recordType");

                // Document items are the Item elements before the first Patient node. The loop
                // stops with the reader on that Patient.
                while (reader.Read() && reader.Name != "Patient")
                {
                    if (reader.Name == "Item" && reader.NodeType == XmlNodeType.Element)    // if an element
                    {
                        reader.MoveToAttribute("naaccrId");
                        string naaccrId = reader.Value;
                        // Reads the item text and stops on its end tag; an empty Item element
                        // gives "" and the reader stays on it.
                        string DataValue = reader.ReadString();

                        // The reader is left on the Item end tag, so the next Read moves to the
                        // following item.
                        if (_dictionaryItems.ContainsKey(naaccrId))
                        {
                            NAACCRItem DocumentItem = _dictionaryItems[naaccrId];
                            DocumentItem.DataValue = DataValue;

                            // On a failed check, the error the check just added is found in Errors
                            // by ItemNumber, and its message is passed to the handlers.
                            if (ValidateDataElements)
                            {
                                if (!ValidateDataType(DocumentItem))
                                {
                                    ValidationError err = Errors.Find(x => x.Item.ItemNumber == DocumentItem.ItemNumber);
                                    ValidationErrorArgument args = new ValidationErrorArgument();
                                    args.NaaccrId = err.Item.NaaccrId;
                                    args.ErrorType = "datatype";
                                    args.ErrorMessage = err.Message;
                                    OnValidationError(DocumentItem, args);
                                }

                                if (!ValidateLength(DocumentItem))
                                {
                                    ValidationError err = Errors.Find(x => x.Item.ItemNumber == DocumentItem.ItemNumber);
                                    ValidationErrorArgument args = new ValidationErrorArgument();
                                    args.NaaccrId = err.Item.NaaccrId;
                                    args.ErrorType = "length";
                                    args.ErrorMessage = err.Message;
                                    OnValidationError(DocumentItem, args);
                                }
                            }

                            // Add throws on a repeated naaccrId, and the catch below rewraps the
                            // exception.
                            DocumentDataElements.Add(DocumentItem.NaaccrId, DocumentItem);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Exception thrown in NAACCRXmlNavigator.ProcessDocumentNode: " + e.Message);
            }
        }

        public void ProcessPatientNode()
        {
            // Starts an empty patient set and clears the error list, so Errors only holds the
            // current patient's problems.
            PatientDataElements = new Dictionary<string, NAACCRItem>();
            Errors.Clear();

            // The patient's items end at the first Tumor, or at the end of a patient without one.
            // Patient items placed after a tumor are read into the tumor instead.
            while (reader.Read() && reader.Name != "Tumor" && reader.Name != "Patient")
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (reader.Name == "Item")    // if an element
                    {
                        reader.MoveToAttribute("naaccrId");
                        string naaccrId = reader.Value;
                        string DataValue = reader.ReadString();

                        // Ids not in the dictionary are dropped without an error.
                        if (_dictionaryItems.ContainsKey(naaccrId))
                        {
                            NAACCRItem PatientItem = _dictionaryItems[naaccrId];
                            PatientItem.DataValue = DataValue;

                            // Results are only recorded in Errors; no event is raised for patient
                            // items.
                            if (ValidateDataElements)
                            {
                                ValidateDataType(PatientItem);
                                ValidateLength(PatientItem);
                            }

                            // A repeated naaccrId within one patient makes Add throw. That
                            // exception reaches NextPatient's catch.
                            PatientDataElements.Add(PatientItem.NaaccrId, PatientItem);
                        }
                    }
                }
            }
        }

        void ProcessTumorNode()
        {
            // Each tumor starts with an empty set, so items from earlier tumors of the patient are
            // not carried over.
            TumorDataElements = new Dictionary<string, NAACCRItem>();

            // Stops on the next Tumor or Patient tag, start or end, and leaves the reader there
            // for the next NextTumor or NextPatient call.
            while (reader.Read() && (reader.Name != "Patient" && reader.Name != "Tumor"))
            {
                XmlNodeType nType = reader.NodeType;

                if (nType == XmlNodeType.Element)
                {
                    if (reader.Name == "Item")    // if an element
                    {
                        reader.MoveToAttribute("naaccrId");
                        string naaccrId = reader.Value;
                        string DataValue = reader.ReadString();

                        if (_dictionaryItems.ContainsKey(naaccrId))
                        {
                            NAACCRItem TumorItem = _dictionaryItems[naaccrId];
                            TumorItem.DataValue = DataValue;

                            if (ValidateDataElements)
                            {
                                ValidateDataType(TumorItem);
                                ValidateLength(TumorItem);
                            }

                            // A repeated naaccrId within one tumor makes Add throw, and NextTumor
                            // rewraps the exception.
                            TumorDataElements.Add(TumorItem.NaaccrId, TumorItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handlers receive the failing item as the sender and the naaccrId, error type and message
        /// in the arguments.
        /// </summary>
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorArgument args);
        public event ValidationErrorEventHandler OnValidationError;

        /// <summary>
        /// Clears Errors and checks length and data type for every item in the three current sets,
        /// then returns the shared list itself.
        /// </summary>
        public List<ValidationError> Validate()
        {
            Errors.Clear();

            foreach (KeyValuePair<string, NAACCRItem> d in DocumentDataElements)
            {
                ValidateLength(d.Value);
                ValidateDataType(d.Value);
            }
            foreach (KeyValuePair<string, NAACCRItem> d in PatientDataElements)
            {
                ValidateLength(d.Value);
                ValidateDataType(d.Value);
            }
            foreach (KeyValuePair<string, NAACCRItem> d in TumorDataElements)
            {
                ValidateLength(d.Value);
                ValidateDataType(d.Value);
            }

            return Errors;
        }

        bool ValidateLength(NAACCRItem DataItem)
        {
            // Only values longer than the field fail. For example, with Length 4, "12345" fails,
            // while "1234" and "" pass.
            if (DataItem.DataValue.Length > DataItem.Length)
            {
                ValidationError Error = new ValidationError();
                Error.Item = DataItem;
                Error.Message = "Length Error: Value must be less than or equal to " + DataItem.Length;
                Errors.Add(Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks a value against its DataType: "digits", "alpha", "mixed" (letters and digits) or
        /// "date" as yyyyMMdd. Empty values and other types are not checked and add no error. rc is
        /// true only when one of these checks passes.
        /// </summary>
        bool ValidateDataType(NAACCRItem DataItem)
        {
            Regex regex = null;
            string str = "";
            bool rc = false;

            if (DataItem.DataType != null)
            {
                // For example, "0123" passes as digits, while "12a" and "12 3" fail because every
                // character must be 0-9.
                if (DataItem.DataType == "digits")
                {
                    if (DataItem.DataValue.Length > 0)
                    {
                        regex = new Regex(@"^[0-9]+$");
                        str = DataItem.DataValue;
                        if (!regex.IsMatch(str))
                        {
                            ValidationError Error = new ValidationError();
                            Error.Item = DataItem;
                            Error.Message = "Data Type Error: Value must be digits";
                            Errors.Add(Error);
                            rc = false;
                        }
                        else
                        {
                            rc = true;
                        }
                    }
                }
                if (DataItem.DataType == "alpha")
                {
                    if (DataItem.DataValue.Length > 0)
                    {
                        regex = new Regex(@"^[a-zA-Z]+$");
                        str = DataItem.DataValue;
                        if (!regex.IsMatch(str))
                        {
                            ValidationError Error = new ValidationError();
                            Error.Item = DataItem;
                            Error.Message = "Data Type Error: Value must be alpha";
                            Errors.Add(Error);
                            rc = false;
                        }
                        else
                        {
                            rc = true;
                        }
                    }
                }
                if (DataItem.DataType == "mixed")
                {
                    if (DataItem.DataValue.Length > 0)
                    {
                        regex = new Regex(@"^[a-zA-Z0-9]+$");
                        str = DataItem.DataValue;
                        if (!regex.IsMatch(str))
                        {
                            ValidationError Error = new ValidationError();
                            Error.Item = DataItem;
                            Error.Message = "Data Type Error: Value must be alphanumeric";
                            Errors.Add(Error);
                            rc = false;
                        }
                        else
                        {
                            rc = true;
                        }
                    }
                }
                if (DataItem.DataType == "date")
                {
                    if (DataItem.DataValue.Length > 0)
                    {
                        str = DataItem.DataValue;
                        DateTime dt;
                        // Uses an exact parse, so "20180115" passes, while "20180230" fails
                        // because no such day exists, and "2018011" fails on its length.
                        if (!DateTime.TryParseExact(str, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                                                    System.Globalization.DateTimeStyles.AssumeUniversal, out dt))
                        {
                            ValidationError Error = new ValidationError();
                            Error.Item = DataItem;
                            Error.Message = "Data Type Error: Value must be date";
                            Errors.Add(Error);
                            rc = false;
                        }
                        else
                        {
                            rc = true;
                        }
                    }
                }

            }
            return rc;
        }

    }
}
