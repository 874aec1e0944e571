/*
 * Opens a metafile through the edits engine and copies its layouts, with their fields, and its
 * edit sets, with their edits, into plain lists and maps. Open first gets an engine id, then fills
 * Layouts and Editsets through EngineLayer, then reads each layout's and each edit set's contents
 * by tag. Any failed read closes the id again and gives null, so a returned Metafile has every
 * part loaded, and it keeps the engine id until Close is called.
 */
using System;
using System.Collections.Generic;

namespace geplus5
{
    /// <summary>
    /// A metafile opened through the edits engine, with its layouts (and their fields) and its
    /// edit sets (and their edits), as EngineLayer reads them.
    /// </summary>
    public class Metafile
    {
        public int id;
        public String fileName;
        public List<Layout> Layouts = new List<Layout>();
        public List<EditSet> Editsets = new List<EditSet>();

        /// <summary>
        /// Returns null when the engine can't open the file or read its layouts and edit sets.
        /// </summary>
        public static Metafile Open(String fileName)
        {
            Metafile m = new Metafile();
            m.fileName = fileName;
            // A nonzero engine result means the file wasn't opened, so there is no id to close
            // yet.
            if (EditEngine_Interop.Edit_OpenMetafile(fileName, ref m.id) != 0)
                return null;

            // The && skips GetEditSets when reading layouts fails, but the loops below still run
            // over whatever was read; ok stays true only when every call succeeds.
            bool ok = EngineLayer.GetLayouts(m.id, ref m.Layouts) && EngineLayer.GetEditSets(m.id, ref m.Editsets);
            foreach (Layout l in m.Layouts)
                ok &= EngineLayer.GetLayoutFields(m.id, l.tag, ref l.fields);
            foreach (EditSet es in m.Editsets)
                ok &= EngineLayer.GetEdits(m.id, es.tag, ref es.edits);

            if (!ok)
            {
                // Releases the engine id taken above, so a null result needs no Close from the
                // caller.
                m.Close();
                return null;
            }
            return m;
        }

        public void Close()
        {
            EditEngine_Interop.Edit_CloseMetafile(id);
        }
    }

    public class Layout
    {
        public String name;
        public String tag;
        public String agency;
        public Dictionary<int, Field> fields = new Dictionary<int, Field>();

        /// <summary>
        /// The record length: the last column that a field reaches.
        /// </summary>
        public int Length()
        {
            // Starting at 0 gives an empty layout length 0. Columns are 1-based: a field with
            // startPosition 10 and length 5 ends at column 14, so it alone gives 14.
            int length = 0;
            foreach (Field f in fields.Values)
                length = Math.Max(length, f.startPosition + f.length - 1);
            return length;
        }

        /// <summary>
        /// Lists and combo boxes call ToString, so a layout shown in one displays its name.
        /// </summary>
        public override String ToString()
        {
            return name;
        }
    }

    public class EditSet
    {
        public String name;
        public String tag;
        public String agency;
        public List<Edit> edits = new List<Edit>();
    }

    public class Edit
    {
        public String name;
        public String tag;
        public String agency;
        public List<int> referencedFieldNumbers = new List<int>();
    }

    public class Field
    {
        public int fieldNumber;
        public String name;
        public int startPosition;
        public int length;
        public String datatype;

        public override String ToString()
        {
            return name;
        }
    }

    public class FullEdit
    {
        public String tag;
        public String name;
        public String agency;
        public String lastChanged;
        public String defaultErrorMessage;
        public String description;
        public String notes;
        public String editLogic;
        public List<String> referencingEditSets = new List<String>();
        public List<int> referencedFieldNumbers = new List<int>();
        public List<String> messages = new List<String>();
    }
}
