/*
 * Reads metadata from an edit-engine metafile through EditEngine_Interop cursors and copies it
 * into Layout, EditSet, Edit, Field and FullEdit objects. Every getter follows the same cycle:
 * build a SQL query, with string keys quoted through EscapeLiteral; open a named cursor; ask for
 * its row count; then, for each row, fetch columns by name into unmanaged ANSI buffers, convert
 * them with Marshal, and step with Edit_CursorNext before closing the cursor. Five of the six
 * getters wrap this work in Ew_BeginTrans/Ew_CommitTrans. Results go back through ref parameters
 * together with a bool status, which nonzero codes from checked engine calls set false, as does
 * any caught exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Collections.Generic;

namespace geplus5
{
    class EngineLayer
    {
        // Doubles single quotes so a value can sit inside a quoted SQL literal
        private static String EscapeLiteral(String value)
        {
            // A null value is returned as is; in the callers' string concatenation it then yields
            // an empty literal, so the query compares against ''.
            if (value == null)
                return value;
            // For example, it's becomes it''s, so WHERE x = 'it''s' still ends at the intended
            // closing quote.
            return value.Replace("'", "''");
        }

        // Get Layouts
        public static bool GetLayouts(int metafileID, ref List<Layout> layouts)
        {
            // Layouts come from EE_Layouts joined to EE_Agencies on AgencyPKey, one Layout per row
            // with name, tag and agency code. Rows are appended to the caller's list, which this
            // method does not clear first.
            Boolean result;
            int res;
            int chkNameFieldSize, chkTagFieldSize, chkAgencyFieldSize;
            IntPtr buffer;

            // result starts true and is only lowered to false by the failures below.
            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkTagFieldSize = 0;
            chkAgencyFieldSize = 0;

            try
            {
                // Buffer Size for name field
                String nameString;
                Int32 nameFieldSize = 100;

                // Read size for tag field
                String tagString;
                // These sizes are the byte limits passed to the engine for each column. The tag
                // and agency limits are smaller than the name limit, so every read fits in the one
                // buffer sized for the name.
                Int32 tagFieldSize = 20;

                // Read size for agency field
                String agencyString;
                Int32 agencyFieldSize = 12;

                // One buffer shared by all fields
                buffer = Marshal.StringToHGlobalAnsi(new String(' ', nameFieldSize));

                // The cursor work runs inside an engine transaction, which is committed only after
                // the cursor is closed.
                EditEngine_Interop.Ew_BeginTrans(metafileID);

                int rowCount = 0;
                int rowIndex = 0;
                String queryLayouts = "SELECT LayoutTag, LayoutName, AdminCode from EE_Layouts a, EE_Agencies b WHERE a.AgencyPKey = b.PKey";
                // The cursor is addressed by this name in every later call, so the same string
                // must be used for open, count, read, next and close.
                String cursorLayouts = "Layouts";

                // A nonzero open code marks the result false, but the count call and the loop
                // below still run with whatever row count the engine reports.
                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorLayouts, queryLayouts);
                if (res != 0)
                    result = false;

                // The return code of the count call is not checked. If the engine leaves rowCount
                // untouched, it stays 0 and the loop is skipped.
                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorLayouts, ref rowCount);

                while (rowIndex < rowCount)
                {
                    // Each column is copied into the shared buffer and converted to a managed
                    // string at once, before the next read overwrites it. PtrToStringAnsi stops at
                    // the first NUL.
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorLayouts, "LayoutName", buffer, nameFieldSize);
                    nameString = Marshal.PtrToStringAnsi(buffer);
                    chkTagFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorLayouts, "LayoutTag", buffer, tagFieldSize);
                    tagString = Marshal.PtrToStringAnsi(buffer);
                    chkAgencyFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorLayouts, "AdminCode", buffer, agencyFieldSize);
                    agencyString = Marshal.PtrToStringAnsi(buffer);

                    // A row is added only if all three reads returned 0. Otherwise the row is
                    // dropped and the whole call reports false.
                    if (chkNameFieldSize == 0 && chkTagFieldSize == 0 && chkAgencyFieldSize == 0)
                    {
                        Layout l = new Layout();
                        l.name = nameString;
                        l.tag = tagString;
                        l.agency = agencyString;
                        layouts.Add(l);
                    }
                    else
                        result = false;

                    // The cursor advances whether or not the row was kept, so rowIndex and the
                    // cursor position stay in step.
                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorLayouts);
                    rowIndex++;
                }

                // Close Cursor for Layout List
                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorLayouts);

                // End transaction
                EditEngine_Interop.Ew_CommitTrans(metafileID);


                Marshal.FreeHGlobal(buffer);


            }
            catch (Exception)
            {
                // Any exception, including one from the Marshal allocation, is swallowed and
                // reported only as false.
                result = false;
            }


            return result;
        }

        // Get EditSets
        public static bool GetEditSets(int metafileID, ref List<EditSet> editsets)
        {
            // Edit sets come from EE_EditSets joined to EE_Agencies. Unlike GetLayouts, the target
            // list is cleared first, so on success it holds only this call's rows.
            Boolean result;
            int res;
            int chkNameFieldSize, chkTagFieldSize, chkAgencyFieldSize;
            IntPtr buffer;

            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkTagFieldSize = 0;
            chkAgencyFieldSize = 0;

            try
            {
                // Clearing happens inside the try, so the list is already empty, or holds only the
                // rows read so far, if a later step throws.
                editsets.Clear();

                // Buffer Size for name field
                String nameString;
                Int32 nameFieldSize = 100;

                // Read size for tag field
                String tagString;
                Int32 tagFieldSize = 20;

                // Read size for agency field
                String agencyString;
                Int32 agencyFieldSize = 12;

                // One buffer shared by all fields
                buffer = Marshal.StringToHGlobalAnsi(new String(' ', nameFieldSize));

                EditEngine_Interop.Ew_BeginTrans(metafileID);

                int rowCount = 0;
                int rowIndex = 0;
                // ORDER BY returns the sets in ascending EditSetName order, and Add keeps that
                // order in the list.
                String queryEditsets = "SELECT a.EditSetTag, a.EditSetName as EditSetName, b.AdminCode from EE_EditSets a, EE_Agencies b WHERE a.AgencyPKey = b.PKey ORDER BY a.EditSetName ASC";
                String cursorEditsets = "EditSets";

                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorEditsets, queryEditsets);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorEditsets, ref rowCount);

                while (rowIndex < rowCount)
                {
                    // The per-row sequence is the same as in GetLayouts: read name, tag and agency
                    // into the one buffer, converting each before the next read.
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEditsets, "EditSetName", buffer, nameFieldSize);
                    nameString = Marshal.PtrToStringAnsi(buffer);
                    chkTagFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEditsets, "EditSetTag", buffer, tagFieldSize);
                    tagString = Marshal.PtrToStringAnsi(buffer);
                    chkAgencyFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEditsets, "AdminCode", buffer, agencyFieldSize);
                    agencyString = Marshal.PtrToStringAnsi(buffer);

                    if (chkNameFieldSize == 0 && chkTagFieldSize == 0 && chkAgencyFieldSize == 0)
                    {
                        EditSet e = new EditSet();
                        e.name = nameString;
                        e.tag = tagString;
                        e.agency = agencyString;
                        editsets.Add(e);
                    }
                    else
                        result = false;

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorEditsets);
                    rowIndex++;
                }

                // Close Cursor for Editset List
                EditEngine_Interop.Edit_CloseCursor(metafileID, "EditSets");

                // End transaction
                EditEngine_Interop.Ew_CommitTrans(metafileID);


                Marshal.FreeHGlobal(buffer);


            }
            catch (Exception)
            {
                result = false;
            }


            return result;
        }

        // Get Edits based on EditSet Selection
        public static bool GetEdits(int metafileID, String editsetTag, ref List<Edit> edits)
        {
            // Works in two phases within one transaction. First it lists the edits belonging to
            // the edit set whose EditSetTag equals editsetTag. Then, for each edit found, it opens
            // a second cursor and collects that edit's FieldNumber values into its
            // referencedFieldNumbers.
            Boolean result;
            int res;
            int chkNameFieldSize, chkTagFieldSize, chkAgencyFieldSize;
            IntPtr buffer;

            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkTagFieldSize = 0;
            chkAgencyFieldSize = 0;

            try
            {
                edits.Clear();

                // Buffer Size for name field
                String nameString;
                Int32 nameFieldSize = 100;

                // Read size for tag field
                String tagString;
                Int32 tagFieldSize = 100;

                // Read size for agency field
                String agencyString;
                // All three limits here are 100, the same as the buffer's 100 spaces, so each read
                // may use the whole block before its NUL.
                Int32 agencyFieldSize = 100;

                // One buffer shared by all fields
                buffer = Marshal.StringToHGlobalAnsi(new String(' ', nameFieldSize));

                EditEngine_Interop.Ew_BeginTrans(metafileID);

                int rowCount = 0;
                int rowIndex = 0;
                // editsetTag is escaped before it is placed between quotes. An edit set with no
                // pivot rows gives rowCount 0 and leaves edits empty.
                String queryEdits = "SELECT a.EditTag, a.EditName, d.AdminCode from EE_Edits a, EE_EditSetEditsPivot b, EE_Editsets c, EE_Agencies d WHERE a.PKey = b.EditPKey AND b.EditSetPKey = c.PKey AND a.AgencyPKey = d.PKey AND c.EditSetTag = '" + EscapeLiteral(editsetTag) + "' ORDER BY EditName ASC";
                String cursorEdits = "Edits";

                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorEdits, queryEdits);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorEdits, ref rowCount);

                while (rowIndex < rowCount)
                {
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEdits, "EditName", buffer, nameFieldSize);
                    nameString = Marshal.PtrToStringAnsi(buffer);
                    chkTagFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEdits, "EditTag", buffer, tagFieldSize);
                    tagString = Marshal.PtrToStringAnsi(buffer);
                    chkAgencyFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorEdits, "AdminCode", buffer, agencyFieldSize);
                    agencyString = Marshal.PtrToStringAnsi(buffer);

                    // Rows that fail any read are left out of edits, so the field phase below
                    // never visits them.
                    if (chkNameFieldSize == 0 && chkTagFieldSize == 0 && chkAgencyFieldSize == 0)
                    {
                        Edit e = new Edit();
                        e.name = nameString;
                        e.tag = tagString;
                        e.agency = agencyString;
                        edits.Add(e);
                    }
                    else
                        result = false;

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorEdits);
                    rowIndex++;
                }

                // Close Cursor for Edit List
                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorEdits);

                // The first cursor is already closed at this point. The variable cursorEdits is
                // reused to name a new cursor, EditFields, which is opened and closed once per
                // edit.
                foreach (Edit e in edits)
                {
                    tagString = e.tag;
                    rowIndex = 0;
                    // Field rows are ordered by FieldOrder, so referencedFieldNumbers receives the
                    // numbers in that order. FieldName is selected, but only FieldNumber is read.
                    String queryFields = "SELECT c.FieldName, c.FieldNumber from EE_Edits a, EE_EditFieldsPivot b, EE_Fields c WHERE a.PKey = b.EditPKey AND b.FieldPKey = c.PKey AND a.EditTag = '" + EscapeLiteral(tagString) + "' ORDER BY b.FieldOrder ASC";
                    rowCount = 0;
                    cursorEdits = "EditFields";

                    res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorEdits, queryFields);
                    if (res != 0)
                        result = false;

                    res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorEdits, ref rowCount);

                    // For an edit with no field rows the loop is skipped and nothing is added to
                    // its list.
                    while (rowIndex < rowCount)
                    {
                        int fieldnumber = 0;
                        // chkTagFieldSize is reused here as the status of the integer read. A
                        // nonzero status drops that field number and marks the call false.
                        chkTagFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorEdits, "FieldNumber", ref fieldnumber);

                        if (chkTagFieldSize == 0)
                            e.referencedFieldNumbers.Add(fieldnumber);
                        else
                            result = false;

                        EditEngine_Interop.Edit_CursorNext(metafileID, cursorEdits);
                        rowIndex++;
                    }

                    // Close Cursor for Edit Field List
                    EditEngine_Interop.Edit_CloseCursor(metafileID, cursorEdits);
                }


                // End transaction
                EditEngine_Interop.Ew_CommitTrans(metafileID);


                Marshal.FreeHGlobal(buffer);


            }
            catch (Exception)
            {
                result = false;
            }


            return result;
        }


        // Get Layout Fields
        public static bool GetLayoutFields(int metafileID, String layoutTag, ref Dictionary<int, Field> fields)
        {
            // Fills fields with the layout's columns, keyed by fieldNumber, from
            // EE_LayoutFieldsPivot joined to EE_Fields and EE_Layouts where LayoutTag equals
            // layoutTag. Name and type use separate buffers, so both can be read for a row before
            // either is converted.
            Boolean result;
            int res;
            int chkNameFieldSize, chkNumberFieldSize, chkStartPosFieldSize;
            int chkFieldSizeFieldSize, chkTypeFieldSize;
            IntPtr nameBuffer, typeBuffer;

            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkNumberFieldSize = 0;
            chkStartPosFieldSize = 0;
            chkFieldSizeFieldSize = 0;
            chkTypeFieldSize = 0;

            try
            {
                // The dictionary is cleared first, so entries from a layout read earlier do not
                // remain.
                fields.Clear();
                // Buffer Size for name field
                Int32 nameFieldSize = 50;
                // Buffer Size for data type field
                Int32 typeFieldSize = 10;

                // nameBuffer holds 50 spaces plus a NUL and typeBuffer holds 10 spaces plus a NUL.
                // The limits passed to the engine below match these sizes.
                nameBuffer = Marshal.StringToHGlobalAnsi(new String(' ', nameFieldSize));
                typeBuffer = Marshal.StringToHGlobalAnsi(new String(' ', typeFieldSize));


                EditEngine_Interop.Ew_BeginTrans(metafileID);

                Int32 rowCount = 0;
                Int32 rowIndex = 0;

                String queryFields = "SELECT a.FieldPKey as FieldPKey, b.FieldName, b.FieldNumber, b.DataType, a.StartPos, b.DataType, b.FieldLength FROM EE_LayoutFieldsPivot a, EE_Fields b, EE_Layouts c WHERE a.FieldPKey = b.PKey AND a.LayoutPKey = c.PKey and c.LayoutTag = '" + EscapeLiteral(layoutTag) + "'";
                String cursorFields = "LayoutFields";

                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorFields, queryFields);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorFields, ref rowCount);

                while (rowIndex < rowCount)
                {
                    // A new Field is made for each row, because the object itself is stored in the
                    // dictionary and must not be refilled by the next row.
                    Field field = new Field();

                    // Integer columns go straight into the Field's members through ref, so number,
                    // start and length are set before the status check.
                    chkNumberFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorFields, "FieldNumber", ref field.fieldNumber);
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorFields, "FieldName", nameBuffer, nameFieldSize);
                    chkStartPosFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorFields, "StartPos", ref field.startPosition);
                    chkFieldSizeFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorFields, "FieldLength", ref field.length);
                    chkTypeFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorFields, "DataType", typeBuffer, typeFieldSize);

                    // The name is read as a fixed 50 characters and cut at the first NUL, so an
                    // empty name gives "".
                    String temp = Marshal.PtrToStringAnsi(nameBuffer, nameFieldSize);
                    Int32 end = temp.IndexOf('\0');
                    if (end >= 0)
                        field.name = temp.Substring(0, end);
                    else
                        field.name = temp;
                    // The type is converted with the NUL-terminated overload, unlike the
                    // fixed-length name read above.
                    field.datatype = Marshal.PtrToStringAnsi(typeBuffer);

                    // Add throws on a repeated fieldNumber. The catch turns that into false and
                    // leaves the entries added so far in the dictionary.
                    if (chkNameFieldSize == 0 && chkNumberFieldSize == 0 && chkStartPosFieldSize == 0 && chkFieldSizeFieldSize == 0 && chkTypeFieldSize == 0)
                        fields.Add(field.fieldNumber, field);
                    else
                        result = false;

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorFields);
                    rowIndex++;
                }

                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorFields);
                EditEngine_Interop.Ew_CommitTrans(metafileID);

                Marshal.FreeHGlobal(nameBuffer);
                Marshal.FreeHGlobal(typeBuffer);
            }
            catch (Exception)
            {
                result = false;
            }

            return result;

        }

        // Get Layout Field
        public static bool GetLayoutField(int metafileID, Int32 fieldNumber, ref Field field)
        {
            // Looks up one field by FieldNumber in the layout pivot rows, with no layout filter,
            // and copies its name, number, length and type into the caller's Field. Each matching
            // row overwrites the same Field. With no rows, field keeps its previous values.
            Boolean result;
            int res;
            int chkNameFieldSize, chkNumberFieldSize;
            int chkFieldSizeFieldSize, chkTypeFieldSize;
            IntPtr nameBuffer, typeBuffer;

            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkNumberFieldSize = 0;
            chkFieldSizeFieldSize = 0;
            chkTypeFieldSize = 0;

            try
            {
                EditEngine_Interop.Ew_BeginTrans(metafileID);
                // Buffer Size for name field
                Int32 nameFieldSize = 50;
                // Buffer Size for data type field
                Int32 typeFieldSize = 10;

                nameBuffer = Marshal.StringToHGlobalAnsi(new String(' ', nameFieldSize));
                typeBuffer = Marshal.StringToHGlobalAnsi(new String(' ', typeFieldSize));

                Int32 rowCount = 0;
                Int32 rowIndex = 0;

                // The int is formatted with ToString and quoted, so for fieldNumber 12 the
                // condition reads b.FieldNumber = '12'. The text holds no quote, so it is not
                // passed through EscapeLiteral.
                String queryField = "SELECT b.FieldName, b.FieldNumber, a.StartPos, b.DataType, b.FieldLength FROM EE_LayoutFieldsPivot a, EE_Fields b WHERE a.FieldPKey = b.PKey AND b.FieldNumber = '" + fieldNumber.ToString() + "'";
                String cursorField = "LayoutFields";

                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorField, queryField);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorField, ref rowCount);

                while (rowIndex < rowCount)
                {
                    chkNumberFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorField, "FieldNumber", ref field.fieldNumber);
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorField, "FieldName", nameBuffer, nameFieldSize);
                    chkFieldSizeFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorField, "FieldLength", ref field.length);
                    chkTypeFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorField, "DataType", typeBuffer, typeFieldSize);

                    String temp = Marshal.PtrToStringAnsi(nameBuffer, nameFieldSize);
                    Int32 end = temp.IndexOf('\0');
                    if (end >= 0)
                        field.name = temp.Substring(0, end);
                    else
                        field.name = temp;
                    field.datatype = Marshal.PtrToStringAnsi(typeBuffer);
                    // startPosition is set to -1 on every row; the StartPos column in the query is
                    // not read here.
                    field.startPosition = -1;

                    // Unlike the list getters, a good row sets result back to true, so an earlier
                    // failure, including a failed open, is overwritten by the last row's outcome.
                    if (chkNameFieldSize == 0 && chkNumberFieldSize == 0 && chkFieldSizeFieldSize == 0 && chkTypeFieldSize == 0)
                        result = true;
                    else
                        result = false;

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorField);
                    rowIndex++;
                }

                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorField);
                EditEngine_Interop.Ew_CommitTrans(metafileID);

                Marshal.FreeHGlobal(nameBuffer);
                Marshal.FreeHGlobal(typeBuffer);
            }
            catch (Exception)
            {
                result = false;
            }

            return result;


        }

        // Get the full edit info
        public static bool GetFullEditInfo(int metafileID, String editTag, ref FullEdit fullEdit)
        {
            // Gathers everything about the edit whose EditTag equals editTag from four cursors in
            // turn, reusing cursorName and queryString. The cursors give: the edit row with its
            // agency and default message; the names of the edit sets containing it; its field
            // numbers; and its linked messages. The three lists on fullEdit are appended to, not
            // cleared.
            Boolean result;
            int res;
            int chkNameFieldSize, chkAgencyFieldSize, chkLastEditedFieldSize, chkMessageFieldSize, chkDescriptionFieldSize, chkNotesFieldSize, chkLogicFieldSize;
            int rowCount, rowIndex;
            String cursorName, queryString;
            IntPtr buffer;

            result = true;
            res = 0;
            chkNameFieldSize = 0;
            chkAgencyFieldSize = 0;
            chkLastEditedFieldSize = 0;
            chkMessageFieldSize = 0;
            chkDescriptionFieldSize = 0;
            chkNotesFieldSize = 0;
            chkLogicFieldSize = 0;
            rowCount = 0;
            rowIndex = 0;

            cursorName = "FullEdit";
            queryString = "SELECT a.EditName, b.AdminCode, a.LastModDate, c.Message, a.Description, a.AdminNotes, a.EditLogic FROM EE_Edits a, EE_Agencies b, EE_Messages c WHERE a.AgencyPKey = b.PKey AND  a.MessagePKey = c.PKey AND   a.EditTag = '" + EscapeLiteral(editTag) + "'";

            try
            {
                // buffer starts as IntPtr.Zero because it is only allocated when the edit row
                // exists.
                buffer = IntPtr.Zero;
                // Open the cursor
                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorName, queryString);
                if (res != 0)
                    result = false;
                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorName, ref rowCount);

                // tag is set even when no row matches. An unknown editTag therefore leaves a
                // FullEdit with only its tag filled in and, if the open succeeded, a true result.
                fullEdit.tag = editTag;

                if (rowCount > 0)
                {
                    // Every text column of the edit row is read through one buffer, so the buffer
                    // is sized for the largest of them and never below 2000.
                    Int32 maxFieldSize = 2000;

                    // Find the largest string size
                    for (int size = 1; size <= 7; size++)
                    {
                        int buffSize = 0;
                        EditEngine_Interop.Edit_GetCursorDataSizeByNumber(metafileID, cursorName, size, ref buffSize);
                        if (buffSize > maxFieldSize)
                            maxFieldSize = buffSize;
                    }

                    // maxFieldSize spaces plus a NUL are allocated, matching the limit passed to
                    // each read below.
                    buffer = Marshal.StringToHGlobalAnsi(new String(' ', maxFieldSize));

                    // Edit Name
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "EditName", buffer, maxFieldSize);
                    fullEdit.name = Marshal.PtrToStringAnsi(buffer);

                    // Agency
                    chkAgencyFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "AdminCode", buffer, maxFieldSize);
                    fullEdit.agency = Marshal.PtrToStringAnsi(buffer);

                    // Last Modification Date
                    chkLastEditedFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "LastModDate", buffer, maxFieldSize);
                    fullEdit.lastChanged = Marshal.PtrToStringAnsi(buffer);

                    // Error Message
                    chkMessageFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "Message", buffer, maxFieldSize);
                    fullEdit.defaultErrorMessage = Marshal.PtrToStringAnsi(buffer);

                    // Edit Description
                    chkDescriptionFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "Description", buffer, maxFieldSize);
                    fullEdit.description = Marshal.PtrToStringAnsi(buffer);

                    // Notes
                    chkNotesFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "AdminNotes", buffer, maxFieldSize);
                    fullEdit.notes = Marshal.PtrToStringAnsi(buffer);

                    // Edit Logic
                    chkLogicFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "EditLogic", buffer, maxFieldSize);
                    fullEdit.editLogic = Marshal.PtrToStringAnsi(buffer);

                    // All seven strings are assigned before this check, so fullEdit holds whatever
                    // the buffer produced even when a read failed.
                    if (chkNameFieldSize != 0 || chkAgencyFieldSize != 0 || chkLastEditedFieldSize != 0 || chkMessageFieldSize != 0 || chkDescriptionFieldSize != 0 || chkNotesFieldSize != 0 || chkLogicFieldSize != 0)
                        result = false;

                    // Only the first matching row is read. The buffer is freed inside this block
                    // because it was allocated only here.
                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorName);
                    Marshal.FreeHGlobal(buffer);
                }

                // The cursor is closed whether or not a row was found.
                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorName);

                // Editsets
                rowCount = 0;
                rowIndex = 0;

                cursorName = "EditSets";
                queryString = "SELECT c.EditSetName from EE_Edits a, EE_EditSetEditsPivot b, EE_EditSets c WHERE a.PKey = b.EditPKey AND b.EditSetPKey = c.PKey AND a.EditTag = '" + EscapeLiteral(editTag) + "' ORDER BY EditSetName ASC";

                // A fixed buffer of 2000 spaces serves both the edit-set and the message cursors
                // and is freed once at the end.
                buffer = Marshal.StringToHGlobalAnsi(new String(' ', 2000));

                // Open the cursor
                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorName, queryString);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorName, ref rowCount);

                while (rowIndex < rowCount)
                {
                    // Unlike the list getters, a failed read still appends the converted buffer
                    // text; only the result is set false.
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "EditSetName", buffer, 2000);
                    
                    if (chkNameFieldSize != 0)
                        result = false;

                    String editSetName = Marshal.PtrToStringAnsi(buffer);

                    fullEdit.referencingEditSets.Add(editSetName);

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorName);
                    rowIndex++;
                }

                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorName);

                // Referenced Fields
                rowCount = 0;
                rowIndex = 0;

                cursorName = "Fields";
                // Same FieldOrder query as the per-edit loop in GetEdits. Only FieldNumber is
                // read, as an integer, so the text buffer is not touched here.
                queryString = "SELECT c.FieldName, c.FieldNumber from EE_Edits a, EE_EditFieldsPivot b, EE_Fields c WHERE a.PKey = b.EditPKey AND b.FieldPKey = c.PKey AND a.EditTag = '" + EscapeLiteral(editTag) + "' ORDER BY b.FieldOrder ASC";
                // Open the cursor
                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorName, queryString);
                if (res != 0)
                    result = false;
                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorName, ref rowCount);

                while (rowIndex < rowCount)
                {
                    Int32 fieldNumber = 0;

                    // chkNameFieldSize is reused as the status of this integer read. fieldNumber
                    // is added even when the status is nonzero, in which case it may still be 0.
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorIntByName(metafileID, cursorName, "FieldNumber", ref fieldNumber); 

                    if (chkNameFieldSize != 0)
                        result = false;

                    fullEdit.referencedFieldNumbers.Add(fieldNumber);

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorName);
                    rowIndex++;
                }

                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorName);

                // Error Messages
                rowCount = 0;
                rowIndex = 0;

                cursorName = "Messages";
                // Messages linked through EE_EditMessagesPivot with EditsFunc 'D' are left out. No
                // ORDER BY is given, so they arrive in whatever order the engine returns.
                queryString = "SELECT c.Message from EE_Edits a, EE_EditMessagesPivot b, EE_Messages c WHERE a.PKey = b.EditPKey AND b.MessagePKey = c.PKey AND b.EditsFunc != 'D' AND a.EditTag = '" + EscapeLiteral(editTag) + "'";

                // Open the cursor
                res = EditEngine_Interop.Edit_OpenCursor(metafileID, cursorName, queryString);
                if (res != 0)
                    result = false;

                res = EditEngine_Interop.Edit_CursorRowCount(metafileID, cursorName, ref rowCount);

                while (rowIndex < rowCount)
                {
                    chkNameFieldSize = EditEngine_Interop.Edit_GetCursorDataByName(metafileID, cursorName, "Message", buffer, 2000);

                    if (chkNameFieldSize != 0)
                        result = false;

                    String message = Marshal.PtrToStringAnsi(buffer);

                    fullEdit.messages.Add(message);

                    EditEngine_Interop.Edit_CursorNext(metafileID, cursorName);
                    rowIndex++;
                }

                EditEngine_Interop.Edit_CloseCursor(metafileID, cursorName);

                // Released only after the last cursor that reads text into the buffer has been
                // closed.
                Marshal.FreeHGlobal(buffer);
            }
            catch (Exception)
            {
                result = false;
            }


            return result;
        }


    }


}
