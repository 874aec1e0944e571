/*
 * Checks EngineLayer's readers against the sample metafile that TestData builds from SQL. xUnit
 * makes a new instance for each test, so the constructor opens the metafile and keeps its handle
 * in id. Each test passes that handle to one EngineLayer call, which fills a caller-supplied list,
 * dictionary or object by ref and returns true on success. Dispose closes the handle after the
 * test. The last test opens its own handles and expects a nonzero code for a missing file and for
 * a SQLite database without the edit tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using geplus5;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EngineLayer's reads of the sample metafile through the engine's cursors.
    /// </summary>
    public class EngineLayerTests : IDisposable
    {
        /// <summary>
        /// Handle written by Edit_OpenMetafile; every engine call in a test reads through it.
        /// </summary>
        private int id;

        public EngineLayerTests()
        {
            // Zero means the open succeeded, so a broken sample metafile fails every test here,
            // before any reader runs.
            Assert.Equal(0, EditEngine_Interop.Edit_OpenMetafile(TestData.Metafile, ref id));
        }

        public void Dispose()
        {
            // Pairs with the open in the constructor; xUnit calls Dispose after each test.
            EditEngine_Interop.Edit_CloseMetafile(id);
        }

        [Fact]
        public void GetLayoutsReadsTagNameAndAgency()
        {
            List<Layout> layouts = new List<Layout>();
            Assert.True(EngineLayer.GetLayouts(id, ref layouts));
            // The order of layouts is not part of the check, so the tags are sorted before
            // comparing.
            Assert.Equal(new[] { "NAACCR_18A", "NAACCR_18I" }, layouts.Select(l => l.tag).OrderBy(t => t));
            Layout abstractLayout = layouts.Single(l => l.tag == "NAACCR_18A");
            Assert.Equal("NAACCR 18 Abstract", abstractLayout.name);
            Assert.Equal("NAACCR", abstractLayout.agency);
        }

        [Fact]
        public void GetEditSetsSortsByName()
        {
            List<EditSet> sets = new List<EditSet>();
            Assert.True(EngineLayer.GetEditSets(id, ref sets));
            // Compared in the order returned, so this is what checks the sort by name.
            Assert.Equal(new[] { "Patient Edits", "Tumor Edits" }, sets.Select(s => s.name));
            Assert.Equal(new[] { "ES_PAT", "ES_TUM" }, sets.Select(s => s.tag));
            Assert.All(sets, s => Assert.Equal("NAACCR", s.agency));
        }

        [Fact]
        public void GetEditsReadsTheSetsEditsWithTheirFieldsInFieldOrder()
        {
            List<Edit> edits = new List<Edit>();
            Assert.True(EngineLayer.GetEdits(id, "ES_TUM", ref edits));
            // The tags are not in alphabetical order, so this pins the order in which GetEdits
            // returns the set's edits.
            Assert.Equal(new[] { "C0004", "N0002", "N0001" }, edits.Select(e => e.tag));
            Edit n0002 = edits[1];
            Assert.Equal("Primary Site, Date of Diagnosis (NAACCR)", n0002.name);
            Assert.Equal("NAACCR", n0002.agency);
            // 400 comes before 390, so the field numbers keep the edit's field order rather than
            // numeric order.
            Assert.Equal(new[] { 400, 390 }, n0002.referencedFieldNumbers);
            // Edits in one set can carry different agencies.
            Assert.Equal("COC", edits[0].agency);
        }

        [Fact]
        public void GetLayoutFieldsReadsTheLayoutsColumns()
        {
            Dictionary<int, Field> fields = new Dictionary<int, Field>();
            Assert.True(EngineLayer.GetLayoutFields(id, "NAACCR_18I", ref fields));
            // Keys are field numbers; dictionary order is unspecified, so they are sorted first.
            Assert.Equal(new[] { 10, 50, 220, 400 }, fields.Keys.OrderBy(k => k));
            Field site = fields[400];
            Assert.Equal("Primary Site", site.name);
            Assert.Equal(6, site.startPosition);
            Assert.Equal(4, site.length);
            Assert.Equal("A", site.datatype);
        }

        [Fact]
        public void GetLayoutFieldReadsOneFieldWithoutAPosition()
        {
            Field field = new Field();
            Assert.True(EngineLayer.GetLayoutField(id, 390, ref field));
            Assert.Equal(390, field.fieldNumber);
            Assert.Equal("Date of Diagnosis", field.name);
            Assert.Equal(8, field.length);
            Assert.Equal("D", field.datatype);
            // The field is read by number without a layout, so there is no start position and -1
            // stands for none.
            Assert.Equal(-1, field.startPosition);
        }

        [Fact]
        public void GetFullEditInfoReadsEditMessagesSetsAndFields()
        {
            FullEdit edit = new FullEdit();
            Assert.True(EngineLayer.GetFullEditInfo(id, "N0002", ref edit));
            Assert.Equal("N0002", edit.tag);
            Assert.Equal("Primary Site, Date of Diagnosis (NAACCR)", edit.name);
            Assert.Equal("NAACCR", edit.agency);
            Assert.Equal("20180215", edit.lastChanged);
            Assert.Equal("Primary Site and Date of Diagnosis must not be blank", edit.defaultErrorMessage);
            Assert.Equal("Checks site and diagnosis date.", edit.description);
            // A missing note comes back as an empty string, not null.
            Assert.Equal("", edit.notes);
            Assert.Equal("return PASS;", edit.editLogic);
            // The pivot's 'D' message (Obsolete message) is left out.
            Assert.Equal(new[] { "Primary Site and Date of Diagnosis must not be blank" }, edit.messages);
            Assert.Equal(new[] { "Tumor Edits" }, edit.referencingEditSets);
            // Same field order as GetEdits returns for this edit.
            Assert.Equal(new[] { 400, 390 }, edit.referencedFieldNumbers);
        }

        [Fact]
        public void OpenMetafileRefusesAMissingFileOrOneWithoutEditTables()
        {
            int other = 0;
            // A fresh temp name that was never written, so the file does not exist.
            Assert.NotEqual(0, EditEngine_Interop.Edit_OpenMetafile(TestData.TempFile(".smf"), ref other));

            string plain = TestData.TempFile(".smf");
            // Opening creates the SQLite file; its one unrelated table makes it a real database
            // that lacks the edit tables.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + plain))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE Items(Name TEXT)", conn))
                    cmd.ExecuteNonQuery();
            }
            try
            {
                Assert.NotEqual(0, EditEngine_Interop.Edit_OpenMetafile(plain, ref other));
            }
            finally
            {
                // In finally, so the temp database is removed even when the assertion throws.
                File.Delete(plain);
            }
        }
    }
}
