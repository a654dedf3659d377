// Stand-in of the host's Manufacturing dictionary (product 346), not the dictionary itself: the
// five notes forms MfgNotes1..5 (forms 22050..22054) with their NoteEntry window, and the table
// that holds the next manufacturing note index.
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Applications
{
    public static class Manufacturing
    {
        public static class Forms
        {
            public static MfgNotesForm MfgNotes1
            {
                get { return new MfgNotesForm("MfgNotes1", 22050); }
            }

            public static MfgNotesForm MfgNotes2
            {
                get { return new MfgNotesForm("MfgNotes2", 22051); }
            }

            public static MfgNotesForm MfgNotes3
            {
                get { return new MfgNotesForm("MfgNotes3", 22052); }
            }

            public static MfgNotesForm MfgNotes4
            {
                get { return new MfgNotesForm("MfgNotes4", 22053); }
            }

            public static MfgNotesForm MfgNotes5
            {
                get { return new MfgNotesForm("MfgNotes5", 22054); }
            }
        }

        public static class Tables
        {
            public static MfgNotesNextIndexTable MfgNotesNextIndex
            {
                get { return new MfgNotesNextIndexTable(); }
            }
        }

        public class MfgNotesForm : FormProxy
        {
            internal MfgNotesForm(string name, short formId)
                : base(Host.GetDictionary("Manufacturing").Forms[name])
            {
                Form.ProductId = 346;
                Form.FormId = formId;
            }

            public NoteEntryWindow NoteEntry
            {
                get { return new NoteEntryWindow(Form.Windows["NoteEntry"]); }
            }
        }

        public class NoteEntryWindow : WindowProxy
        {
            internal NoteEntryWindow(Window window) : base(window)
            {
            }

            public FieldWithEvents<decimal> NoteIndex
            {
                get { return (FieldWithEvents<decimal>)Window.Fields["Note Index"]; }
            }

            public FieldWithEvents<string> NoteText
            {
                get { return (FieldWithEvents<string>)Window.Fields["Note Text"]; }
            }

            public FieldWithEvents<bool> IcDisplayExistingRecord
            {
                get { return (FieldWithEvents<bool>)Window.Fields["IC Display Existing Record"]; }
            }

            public PushButton OkButton
            {
                get { return (PushButton)Window.Fields["OK Button"]; }
            }

            public PushButton WindowPrint
            {
                get { return (PushButton)Window.Fields["Window Print"]; }
            }

            public PushButton WindowHelp
            {
                get { return (PushButton)Window.Fields["Window Help"]; }
            }

            public PushButton IcDeleteT
            {
                get { return (PushButton)Window.Fields["IC Delete T"]; }
            }
        }

        public class MfgNotesNextIndexTable : TableBuffer
        {
            internal MfgNotesNextIndexTable() : base("MfgNotesNextIndex", string.Empty)
            {
            }

            public TableField<decimal> MfgNoteIndex
            {
                get { return new TableField<decimal>(this, "MFG Note Index"); }
            }
        }
    }
}
