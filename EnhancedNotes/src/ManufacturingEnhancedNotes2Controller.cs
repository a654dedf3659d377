/*
 * Replaces the second Manufacturing notes form (MfgNotes2) with an enhanced notes window through
 * before and after hooks on that form's events. Create makes one static wrapper, shared by all
 * instances of this class. The display, print and attach handlers use that wrapper, and the close
 * handler disposes it. A negative NoteIndex holds the negated form index and selects record notes.
 * Zero or above selects window notes keyed by NoteName. A record's first attach reserves a number
 * from the MfgNotesNextIndex table.
 */
using System;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Applications.EnhancedNotes;

namespace EnhancedNotes
{
    public class ManufacturingEnhancedNotes2Controller : MfgEnhancedNotesController
    {
        /// <summary>
        /// Only one wrapper lives at a time. Create replaces it and DisposeWrapper clears it.
        /// </summary>
        private static EnhancedNotesWrapper wrapper;

        public ManufacturingEnhancedNotes2Controller(Microsoft.Dexterity.Shell.DexWindowType windowType, short productId, short formId, short windowId)
            : base(windowType, productId, formId, windowId) { }

        /// <summary>
        /// Any earlier wrapper is disposed before a new one is built from the base class's window
        /// identifiers.
        /// </summary>
        public EnhancedNotesWrapper Create()
        {
            if (wrapper != null)
                DisposeWrapper();

            wrapper = new EnhancedNotesWrapper(dexWindowType, shortProductId, shortFormId, shortWindowId);
            return wrapper;
        }

        /// <summary>
        /// Does nothing on null, and nulls the field after Dispose, so GetWrapper never hands out a
        /// disposed wrapper.
        /// </summary>
        private static void DisposeWrapper()
        {
            if (wrapper != null)
            {
                wrapper.Dispose();
                wrapper = null;
            }
        }

        internal override void doDisplayExistingRecordValidateAfterOriginal(object sender, EventArgs e)
        {
            // Form index 42 gives -42 and the record branch. Form index 0 gives 0 and the window
            // branch.
            NoteIndex.Value = Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.NoteIndex.Value * -1;
            wrapper.LoadControlValues();

            bool ret = false;

            if (NoteIndex.Value < 0)
            {
                ret = wrapper.AddEnhancedRecordNotes(NoteIndex.Value);
            }
            else
            {
                ret = wrapper.AddEnhancedWindowNotes(NoteName.Value);
            }

            // After notes are added, the field is cleared and the window marked unchanged, so the
            // clearing does not count as an edit.
            if (ret)
            {
                TextField.Clear();
                WindowProxy.IsChanged = false;
            }

            // Reset on every display so the previous record's values do not carry over.
            cmdFormId = 0;
            cmdId = 0;
            cmdDictionaryId = 0;
            openParms = "";
            linkTo = 1;

            // The underlying form's delete button follows AllowDelete.
            if (wrapper.AllowDelete)
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.IcDeleteT.Enable();
            else
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.IcDeleteT.Disable();
        }

        /// <summary>
        /// An empty note still flagged as changed is marked unchanged before the form's own close
        /// code runs.
        /// </summary>
        internal override void doFormNoteCloseBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.IsChanged && string.IsNullOrEmpty(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.NoteText.Value))
            {
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.IsChanged = false;
            }
        }

        internal override void doFormNoteCloseAfterOriginal(object sender, System.EventArgs e)
        {
            // Close precedes DisposeWrapper, which nulls the field.
            NoteIndex.Value = 0;
            wrapper.Close();
            DisposeWrapper();
        }

        internal override void doWindowPrintClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With form index 42, NoteIndex is -42, and the report gets the form index negated,
            // also -42.
            if (NoteIndex.Value < 0)
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedNotesReport.Invoke(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.NoteIndex.Value * -1, EnhancedNotes.Properties.Resources.ManufacturingNoteName);
            }
            else
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedWindowNotesReport.Invoke(NoteName.Value, string.Empty);
            }

            // Cancelling keeps the form's own print code from running.
            e.Cancel = true;
        }

        internal override void AttachButtonClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextField.Value))
            {
                decimal newIndex;

                // Only an unnumbered note with the manufacturing note name draws a new number.
                if (NoteIndex.Value == 0 && NoteName.Value == EnhancedNotes.Properties.Resources.ManufacturingNoteName)
                {
                    try
                    {
                        if (Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.ChangeFirst() != TableError.NoError)
                        {
                            // The row is missing or held by another user, so no number is
                            // taken and the note is not attached.
                            e.Cancel = true;
                            return;
                        }
                        // A stored 500 gives NoteIndex -500 and form index 500, and 501 is saved
                        // for the next attach.
                        newIndex = Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value;

                        NoteIndex.Value = newIndex * -1;
                        Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes2.NoteEntry.NoteIndex.Value = newIndex;

                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value = newIndex + 1;

                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Save();
                    }
                    finally
                    {
                        // Runs on the early return and on exceptions, so the table is always
                        // closed.
                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Close();
                    }
                }

                // A freshly drawn number makes NoteIndex negative, so the record path runs.
                // Passing e lets the add methods cancel.
                if (NoteIndex.Value < 0)
                {
                    AddRecordNote(wrapper.Category, e);
                }
                else
                {
                    AddWindowNote(wrapper.Category, e);
                }

                // Cleared so the next display recomputes the index from the form.
                NoteIndex.Value = 0;
            }
            else
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.ShowWarning.Invoke(EnhancedNotes.Properties.Resources.EmptyNoteMessage);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Null before Create runs and after the form closes.
        /// </summary>
        internal override EnhancedNotesWrapper GetWrapper()
        {
            return wrapper;
        }
    }
}
