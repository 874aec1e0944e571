/*
 * Drives ConfigForm as a user would and checks what it shows and what it saves. Open writes a
 * Config to a temporary file and opens a form on it inside an MDI parent, then pumps messages so
 * the form fills its controls. Find, Grid, Raise, Type, Click and Options reach controls by name
 * and feed them input the way clicks and keys do. Most tests then call SaveConfigTo and read the
 * result back with Config.Load, or open a second form on it. xUnit makes a new instance for each
 * test and disposes it afterwards, so each test gets its own parent window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using geplus5;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The configuration window as Program opens it: a ConfigForm for a config file, shown in an
    /// MDI parent, filled from the configuration when it is shown.
    /// </summary>
    public class ConfigFormTests : IDisposable
    {
        /// <summary>
        /// Parent of every form a test opens; Dispose tears down its MDI children along with it.
        /// </summary>
        readonly Form parent = new Form { IsMdiContainer = true };

        public void Dispose()
        {
            foreach (Form f in parent.MdiChildren)
                f.Dispose();
            parent.Dispose();
        }

        /// <summary>
        /// The form is built from the saved file, not from the Config object, so what a test sees
        /// has already been through Save.
        /// </summary>
        internal ConfigForm Open(Config config)
        {
            string file = TestData.TempFile(".xml");
            config.Save(file);
            ConfigForm form = new ConfigForm(file);
            form.MdiParent = parent;
            parent.Show();
            form.Show();
            // Form.Shown is raised through the message queue after Show returns; DoEvents lets it
            // run before the test reads any control.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A configuration with a metafile, a record layout, the edit set tagged ES_TUM and a data
        /// file. The tests' expected rows, edits and record values rely on these choices.
        /// </summary>
        internal static Config SampleConfig(string dataFile)
        {
            Config c = new Config();
            c.metafileName = TestData.Metafile;
            c.layoutTag = "NAACCR_18A";
            c.editSetTags.Add("ES_TUM");
            c.dataFileName = dataFile;
            c.baseDataDictionary = TestData.Dictionary;
            return c;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too. Single fails when the name matches no control or more
            // than one, and the cast fails on the wrong control type, so a renamed or retyped
            // control breaks the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static DataGridView Grid(Form form, string name)
        {
            return Find<DataGridView>(form, name);
        }

        static string Text(Form form, string name)
        {
            return Find<TextBox>(form, name).Text;
        }

        // Raises a control's event as user input does (OnKeyPress, OnKeyDown, OnScroll...).
        internal static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the protected instance method by name, taking one parameter of e's type,
            // and invokes it, so the control's own handling and any subscribed handlers run. If no
            // such method exists, GetMethod gives null and the call throws.
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        internal static void Type(Control control, string keys)
        {
            // Sends only KeyPress, one per character, with no KeyDown or KeyUp.
            foreach (char c in keys)
                Raise(control, "OnKeyPress", new KeyPressEventArgs(c));
        }

        static DataGridViewRow EditRow(DataGridView grid, string tag)
        {
            // Column 1 holds the edit tag; Single needs exactly one row with that tag.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == tag);
        }

        // Toggles a checkbox cell as a click does.
        static void Click(DataGridView grid, DataGridViewRow row, int column)
        {
            // The cell is made current first so that BeginEdit opens an editor on it.
            grid.CurrentCell = row.Cells[column];
            grid.BeginEdit(false);
            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[column];
            cell.EditingCellFormattedValue = !(bool)cell.EditingCellFormattedValue;
            // Marking the cell dirty and then ending the edit commits the flipped value to the
            // cell, as a mouse click on a checkbox cell does.
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
        }

        // The checked option columns of a row: Use Edit Set Options, Suppress, Skip Empty, Skip Failed, No Skips.
        static string Options(DataGridViewRow row)
        {
            // Range(3, 5) gives columns 3 to 7. For example, "x----" means only column 3, Use Edit
            // Set Options, is checked. A null cell value would make the bool cast throw.
            return string.Concat(Enumerable.Range(3, 5).Select(i => (bool)row.Cells[i].Value ? "x" : "-"));
        }

        [Fact]
        public void SavedConfiguration_OpensWithEveryChoice()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            Find<TextBox>(form, "textBoxConfigDisplayName").Text = "Sample";
            Find<TextBox>(form, "textBoxConfigComments").Text = "Comments";
            Find<ComboBox>(form, "comboBoxRecordLayout").SelectedIndex = 1;
            Find<ListView>(form, "listViewEditSets").Items[0].Checked = true;
            Find<TextBox>(form, "textBoxStartRecord").Text = "2";
            Find<TextBox>(form, "textBoxEndErrorRecord").Text = "5";
            Find<CheckBox>(form, "checkBoxSkipFailed").Checked = true;
            Find<CheckBox>(form, "checkBoxDetailedReport").Checked = false;
            Find<ComboBox>(form, "comboBoxReportFormat").SelectedIndex = 1;
            Find<TextBox>(form, "textBoxReportFileName").Text = "report.txt";
            Find<NumericUpDown>(form, "numericUpDownLinesPerPage").Value = 40;
            // Changing controls alone must mark the form as having unsaved changes.
            Assert.True(form.HasUnsavedChanges());

            string file = TestData.TempFile(".xml");
            form.SaveConfigTo(file);
            Assert.False(form.HasUnsavedChanges());
            // Exporting to another file must leave the form's config file name on the file it last
            // saved to.
            form.ExportConfig(TestData.TempFile(".xml"));
            Assert.Equal(file, Text(form, "textBoxConfigFileName"));

            // A second form opened on the saved file must show every choice made above.
            ConfigForm again = new ConfigForm(file);
            again.MdiParent = parent;
            again.Show();
            Application.DoEvents();
            Assert.Equal("Sample", Text(again, "textBoxConfigDisplayName"));
            Assert.Equal("Comments", Text(again, "textBoxConfigComments"));
            // SelectedIndex 1 is the second layout the metafile lists, "NAACCR 18 Incidence" (see
            // Metafile_ListsLayoutsAndEditSets).
            Assert.Equal("NAACCR 18 Incidence", Find<ComboBox>(again, "comboBoxRecordLayout").Text);
            // Checking item 0, Patient Edits, adds to the ES_TUM set already in SampleConfig, so
            // both names show.
            Assert.Equal("Patient Edits, Tumor Edits", Text(again, "textBoxEditSets"));
            Assert.Equal(TestData.FlatFile, Text(again, "textBoxDataFileName"));
            Assert.Equal(TestData.Dictionary, Text(again, "txtBaseDataDictionary"));
            Assert.Equal("2", Text(again, "textBoxStartRecord"));
            Assert.Equal("5", Text(again, "textBoxEndErrorRecord"));
            Assert.True(Find<CheckBox>(again, "checkBoxSkipFailed").Checked);
            Assert.False(Find<CheckBox>(again, "checkBoxDetailedReport").Checked);
            Assert.Equal("report.txt", Text(again, "textBoxReportFileName"));
            Assert.Equal("CSV (.csv)", Find<ComboBox>(again, "comboBoxReportFormat").Text);
            Assert.Equal(40, Find<NumericUpDown>(again, "numericUpDownLinesPerPage").Value);
            Assert.False(again.HasUnsavedChanges());
        }

        [Fact]
        public void Metafile_ListsLayoutsAndEditSets()
        {
            ConfigForm form = Open(new Config());
            // Opening a metafile in an empty configuration fills the layout list and the edit set
            // list from it.
            Assert.True(form.OpenMetafile(TestData.Metafile));

            Assert.Equal(new[] { "NAACCR 18 Abstract", "NAACCR 18 Incidence" }, Find<ComboBox>(form, "comboBoxRecordLayout").Items.Cast<object>().Select(o => o.ToString()));
            ListView sets = Find<ListView>(form, "listViewEditSets");
            Assert.Equal(new[] { "Patient Edits", "Tumor Edits" }, sets.Items.Cast<ListViewItem>().Select(i => i.Text));
            sets.Items[1].Checked = true;
            Assert.Equal("Tumor Edits", Text(form, "textBoxEditSets"));
            // With only Tumor Edits checked, the edit options grid is expected to hold three rows.
            Assert.Equal(3, Grid(form, "dataGridViewEditOptions").Rows.Count);
        }

        [Fact]
        public void DataFile_ShowsRecordTypeVersionAndCount()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            // Read from the flat data file: record type A, version 180, four records of 49
            // characters each.
            Assert.Equal(new[] { "A", "180", "4", "49" }, new[] { "textBoxRecordType", "textBoxNAACCRVersion", "textBoxRecordCount", "textBoxDataDisplayRecordLength" }.Select(n => Text(form, n)));

            form.OpenDataFile(TestData.XmlFile);
            // The XML file must show the same four records of length 49 on the data display fields
            // as the flat file does.
            Assert.Equal(new[] { "A", "180", "4", "49" }, new[] { "textBoxDataDisplayRecordType", "textBoxDataDisplayNAACCRVersion", "textBoxDataDisplayRecordCount", "textBoxDataDisplayRecordLength" }.Select(n => Text(form, n)));
        }

        [Fact]
        public void EditOptions_FollowEditOptionRulesAndReachTheConfiguration()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            DataGridView grid = Grid(form, "dataGridViewEditOptions");
            DataGridViewRow row = EditRow(grid, "N0002");
            // The clicks trace the option rules. Checking Skip Empty clears Use Edit Set Options.
            // Skip Failed can join Skip Empty. Suppress clears both skips. Unchecking the last
            // option falls back to Use Edit Set Options. No Skips replaces whatever was checked.
            Assert.Equal("x----", Options(row));
            Click(grid, row, 5);
            Assert.Equal("--x--", Options(row));
            Click(grid, row, 6);
            Assert.Equal("--xx-", Options(row));
            Click(grid, row, 5);
            Assert.Equal("---x-", Options(row));
            Click(grid, row, 4);
            Assert.Equal("-x---", Options(row));
            Click(grid, row, 4);
            Assert.Equal("x----", Options(row));
            Click(grid, row, 7);
            Assert.Equal("----x", Options(row));
            Click(grid, EditRow(grid, "N0001"), 5);
            Click(grid, EditRow(grid, "N0001"), 6);

            string file = TestData.TempFile(".xml");
            form.SaveConfigTo(file);
            // Each edit's checked columns must be saved as one EditOption, and reopening must
            // check the same columns again.
            Assert.Equal(EditOption.NoSkips, Config.Load(file).GetEditOption("N0002"));
            Assert.Equal(EditOption.SkipEmptyAndFailed, Config.Load(file).GetEditOption("N0001"));
            Assert.Equal("--xx-", Options(EditRow(Grid(Open(Config.Load(file)), "dataGridViewEditOptions"), "N0001")));
        }

        [Fact]
        public void EditOptions_ApplyAllAndSearch()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            DataGridView grid = Grid(form, "dataGridViewEditOptions");
            // Suppress all moves every row to Suppress only and unchecks the Use Edit Set Options
            // box.
            Find<CheckBox>(form, "checkBoxEditOptionSuppressEditAll").Checked = true;
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("-x---", Options(r)));
            Assert.False(Find<CheckBox>(form, "checkBoxEditOptionUseEditSetOptions").Checked);
            // OnClick is raised here instead of setting Checked, so the checkbox toggles itself as
            // on a real click. That turns every row back to Use Edit Set Options and clears
            // Suppress all.
            Raise(Find<CheckBox>(form, "checkBoxEditOptionUseEditSetOptions"), "OnClick", EventArgs.Empty);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("x----", Options(r)));
            Assert.False(Find<CheckBox>(form, "checkBoxEditOptionSuppressEditAll").Checked);

            // Keys typed on the grid build a search term and move the current row to the first
            // match; "pri" lands on N0002. Back removes one character and Escape clears the term.
            Type(grid, "pri");
            Assert.Equal("pri", Text(form, "textBoxEditOptionsSearchTerm"));
            Assert.Equal("N0002", grid.CurrentRow.Cells[1].Value);
            Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Back));
            Assert.Equal("pr", Text(form, "textBoxEditOptionsSearchTerm"));
            Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal("", Text(form, "textBoxEditOptionsSearchTerm"));

            // Check Selected sets the current option column on the selected rows.
            grid.CurrentCell = grid.Rows[0].Cells[6];
            // Row 0 is current at column 6, Skip Failed, and row 1 is selected as well. Check
            // Selected gives both rows Skip Failed only and leaves row 2 untouched.
            grid.Rows[1].Selected = true;
            grid.ContextMenuStrip.Items["checkSelectedToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { "---x-", "---x-", "x----" }, grid.Rows.Cast<DataGridViewRow>().Select(Options));
        }

        [Fact]
        public void EditDetailsAndTestEdit_UseTheSelectedEdit()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            // The details of N0002 name the fields it uses, with their numbers, and its edit set.
            string details = form.EditDetails("N0002");
            Assert.Contains("[400] Primary Site", details);
            Assert.Contains("[390] Date of Diagnosis", details);
            Assert.Contains("Tumor Edits", details);
            Assert.DoesNotContain("Obsolete message", details);

            DataGridView grid = Grid(form, "dataGridViewEditOptions");
            // TestEdit runs the edit on the grid's current row against the record on display.
            // Record 3 has a blank Primary Site (see DataDisplay_WalksFlatRecordsAndXmlTumors), so
            // it fails there and passes on record 2.
            grid.CurrentCell = EditRow(grid, "N0002").Cells[0];
            form.ShowRecord(3);
            Assert.Equal("Edit N0002 failed on record 3: Primary Site and Date of Diagnosis must not be blank", form.TestEdit());
            form.ShowRecord(2);
            Assert.Equal("Edit N0002 passed on record 2.", form.TestEdit());
        }

        [Fact]
        public void ReportIdentifiers_AreChosenOrderedAndKept()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            Find<TabControl>(form, "tabControl").SelectedIndex = 1;
            ListBox available = Find<ListBox>(form, "listBoxReportIdentifiers");
            // Typing on the available list selects the first matching identifier and shows the
            // term; Escape clears it before the next search.
            Type(available, "pat");
            Assert.Equal("Patient ID Number", available.SelectedItem.ToString());
            Assert.Equal("pat", Text(form, "textBoxReportIdentifiersSearchTerm"));
            Raise(available, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal("", Text(form, "textBoxReportIdentifiersSearchTerm"));

            Find<Button>(form, "buttonAddSelectedField").PerformClick();
            Type(available, "sex");
            Find<Button>(form, "buttonAddSelectedField").PerformClick();
            // The second add of Sex leaves the list unchanged, so an identifier is listed only
            // once. Moving Sex up then puts it first.
            Find<Button>(form, "buttonAddSelectedField").PerformClick();
            Find<Button>(form, "buttonMoveSelectedFieldUp").PerformClick();
            // Sex is added as a sort field. Primary Site is added and then removed again, so only
            // Sex stays sorted, and neither step adds to the selected identifiers.
            Find<Button>(form, "buttonAddSortedField").PerformClick();
            Raise(available, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Type(available, "pri");
            Find<Button>(form, "buttonAddSortedField").PerformClick();
            Find<Button>(form, "buttonRemoveSortedField").PerformClick();
            Assert.Equal(new[] { "Sex", "Patient ID Number" }, Find<ListBox>(form, "listBoxSelectedIdentifiers").Items.Cast<object>().Select(o => o.ToString()));

            string file = TestData.TempFile(".xml");
            form.SaveConfigTo(file);
            // The configuration keeps identifiers by number, in list order: Sex is 220 and Patient
            // ID Number is 20.
            Assert.Equal(new[] { 220, 20 }, Config.Load(file).reportIdentifiers);
            Assert.Equal(new[] { 220 }, Config.Load(file).sortFields);
        }

        [Fact]
        public void DataDisplay_WalksFlatRecordsAndXmlTumors()
        {
            ConfigForm form = Open(SampleConfig(TestData.FlatFile));
            Find<TabControl>(form, "tabControl").SelectedIndex = 4;
            DataGridView grid = Grid(form, "dataGridViewDataDisplay");
            TextBox number = Find<TextBox>(form, "textBoxDataDisplayRecordNumber");
            TrackBar track = Find<TrackBar>(form, "trackBar");
            // Each display row has five cells, with the field name in column 0 and the record's
            // value in column 4; the value helper reads that column by name.
            Assert.Equal(new object[] { "Record Type", 1, 1, 10, "A" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Func<string, string> value = name => (string)grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Cells[4].Value;

            // Setting the number text alone moves the display to that record.
            number.Text = "3";
            Assert.Equal("02", value("Tumor Record Number"));
            Assert.Equal("    ", value("Primary Site"));
            // +1000 from record 3 stops at the last record, 4, and moves the track bar too; −10
            // from 4 stops at record 1.
            Find<Button>(form, "buttonPlus1000").PerformClick();
            Assert.Equal("4", number.Text);
            Assert.Equal(4, track.Value);
            Assert.Equal("  7", value("Age at Diagnosis"));
            Find<Button>(form, "buttonMinus10").PerformClick();
            Assert.Equal("1", number.Text);
            track.Value = 2;
            // Raising OnScroll after setting Value carries the track bar position into the record
            // number and the display.
            Raise(track, "OnScroll", EventArgs.Empty);
            Assert.Equal("2", number.Text);
            Assert.Equal("C619", value("Primary Site"));

            // Typing on the display grid jumps to the first field whose name matches the typed
            // text.
            Type(grid, "date of d");
            Assert.Equal("Date of Diagnosis", grid.CurrentRow.Cells[0].Value);
            Assert.Equal("date of d", Text(form, "textBoxDataDisplayAutoComplete"));

            // After the XML file is opened, record 3 is the second patient's second tumor, with a
            // blank Primary Site. Its age is expected as " 58" here.
            form.OpenDataFile(TestData.XmlFile);
            number.Text = "3";
            Assert.Equal("02", value("Tumor Record Number"));
            Assert.Equal(" 58", value("Age at Diagnosis"));
            Assert.Equal("    ", value("Primary Site"));
        }
    }
}
