/*
 * Holds one run's settings and round-trips them through XmlSerializer: the metafile, layout and
 * edit sets, the data and dictionary files, run limits, report options, per-edit option overrides
 * and report field numbers. Save and Load write and read a file, and ToXml gives the same XML as a
 * string. Every public field is serialized, so a field added here becomes part of the saved
 * format. Edit options are stored sparsely: SetEditOption keeps only overrides, and GetEditOption
 * falls back to UseGlobalOption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace geplus5
{
    /// <summary>
    /// Every setting that the configuration window shows, saved as XML. Record numbers and limits
    /// of 0 mean "not set".
    /// </summary>
    public class Config
    {
        public String name = "";
        public String comments = "";
        public String metafileName = "";
        public String layoutTag = "";
        public List<String> editSetTags = new List<String>();
        public String dataFileName = "";
        public String baseDataDictionary = "";
        public String userDefinedDataDictionary = "";

        // Run Edits tab
        public int startRecord;
        public int endRecord;
        public bool skipEmpty;
        public bool skipFailed;
        public bool suppressWarnings;
        public int detailedErrorLimit;
        public bool reportCountsOnly;

        // Report Setup tab
        public String reportFileName = "";
        public String summaryFileName = "";
        public String reportTitle = "";
        public String reportSubtitle = "";
        public ReportFormat reportFormat = ReportFormat.Text;
        public int linesPerPage;
        public bool omitZeroCounts;
        public int startErrorRecord;
        public int endErrorRecord;
        public bool detailedReport = true;
        public bool summaryReport = true;
        public bool skipErrorReport;

        // Edit Options tab: the option of each edit that doesn't use the edit set's options
        public List<EditOptionSetting> editOptions = new List<EditOptionSetting>();

        // Report Identifiers tab: field numbers
        public List<int> reportIdentifiers = new List<int>();
        public List<int> sortFields = new List<int>();

        /// <summary>
        /// Returns the list itself, not a copy, so changes made by the caller change this
        /// configuration and what Save writes.
        /// </summary>
        public List<String> GetEditSetTags()
        {
            return editSetTags;
        }

        public EditOption GetEditOption(String editTag)
        {
            // Find returns the first entry with the tag; after SetEditOption there is at most one
            // per tag, and having none means the edit follows the edit set's options.
            EditOptionSetting s = editOptions.Find(o => o.editTag == editTag);
            return s == null ? EditOption.UseGlobalOption : s.option;
        }

        public void SetEditOption(String editTag, EditOption option)
        {
            // Removing first replaces any earlier choice, and setting UseGlobalOption only
            // removes, so the list holds real overrides alone.
            editOptions.RemoveAll(o => o.editTag == editTag);
            if (option != EditOption.UseGlobalOption)
                editOptions.Add(new EditOptionSetting { editTag = editTag, option = option });
        }

        public String ToXml()
        {
            using (StringWriter w = new StringWriter())
            {
                // StringWriter reports UTF-16, so this string's XML declaration names utf-16,
                // while the file that Save writes through StreamWriter declares utf-8.
                new XmlSerializer(typeof(Config)).Serialize(w, this);
                return w.ToString();
            }
        }

        public void Save(String fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName))
                new XmlSerializer(typeof(Config)).Serialize(w, this);
        }

        public static Config Load(String fileName)
        {
            // Throws when the file is missing or isn't a serialized Config; elements the file
            // lacks keep their field initializers, so detailedReport stays true, for example.
            using (StreamReader r = new StreamReader(fileName))
                return (Config)new XmlSerializer(typeof(Config)).Deserialize(r);
        }
    }

    public class EditOptionSetting
    {
        public String editTag;
        public EditOption option;
    }
}
