/*
 * Two controllers attach enhanced notes behavior to two manufacturing notes forms: one drives
 * MfgNotes4 and the other drives MfgNotes5, with the same logic in each. Each class keeps a single
 * static EnhancedNotesWrapper. Create must run before any handler, because the handlers use that
 * wrapper without a null check, and the after-close handler disposes it again. The controller's
 * NoteIndex holds the form's note index negated. A negative value selects record notes, and zero
 * or a positive value selects window notes keyed by NoteName. The attach handler can also reserve
 * a new index from the MfgNotesNextIndex table before it adds a note.
 */
using System;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Applications;
using Form = System.Windows.Forms.Form;
namespace EnhancedNotes
{
    /// <summary>
    /// The controller class that implements the Dex Script entry points for the
    /// Notes enhancements window.
    /// </summary>
	public class ManufacturingEnhancedNotes4Controller : MfgEnhancedNotesController
	{
		/// <summary>
		/// Static, so every instance of this controller class shares one wrapper, and a new Create
		/// replaces the one made for any earlier window.
		/// </summary>
		private static EnhancedNotesWrapper wrapper;
	
		public ManufacturingEnhancedNotes4Controller(Microsoft.Dexterity.Shell.DexWindowType windowType,
														short productId, short formId, short windowId)
		 : base(windowType, productId, formId, windowId)
		{			
		}
		
		/// <summary>
		/// Disposes any wrapper still held from an earlier open before it builds a new one, so at
		/// most one wrapper per class stays alive.
		/// </summary>
		public EnhancedNotesWrapper Create()
		{
			if (wrapper != null)
				DisposeWrapper();
				
			wrapper = new EnhancedNotesWrapper( dexWindowType, shortProductId, shortFormId, shortWindowId);
			return wrapper;
		}
		
		/// <summary>
		/// Does nothing when no wrapper exists, so a second call, or a call after the close
		/// handler, is harmless.
		/// </summary>
		private static void DisposeWrapper()
		{
			if (wrapper != null)
			{
				wrapper.Dispose();
				wrapper = null;
			}
		}
	
		#region Controller overriden methods Implementation
		
		internal override void doDisplayExistingRecordValidateAfterOriginal(object sender, EventArgs e)
		{
			// The form's index is negated. For example, form index 5 gives NoteIndex -5, which
			// takes the record-note path below, while form index 0 gives 0 and falls through to
			// window notes by NoteName.
			NoteIndex.Value = Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.NoteIndex.Value * -1;
			// Control values are loaded first, so the add calls below work from the current window
			// state.
			wrapper.LoadControlValues();
			bool isSaved = false;

			if (NoteIndex.Value < 0)
			{
				isSaved = wrapper.AddEnhancedRecordNotes(NoteIndex.Value); 
			}
			else
			{
				isSaved = wrapper.AddEnhancedWindowNotes(NoteName.Value);
			}
			
			// Only on a successful add is the typed text cleared and the window marked unchanged.
			// On failure the text stays in place for the user.
			if(isSaved == true)
			{	
				TextField.Clear();
				WindowProxy.IsChanged = false;
			}

			// Resets the inherited command and link fields after each display, once the notes have
			// been added.
			cmdFormId = 0; 
			cmdId = 0;
			cmdDictionaryId = 0;
			openParms = "";
			linkTo = 1;
			
			// The delete button on the form follows the wrapper's AllowDelete flag on every
			// display.
			if(wrapper.AllowDelete)
				Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.IcDeleteT.Enable();
			else
				Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.IcDeleteT.Disable();

		}

		internal override void doFormNoteCloseBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A change flag that comes with empty note text is cleared, so an empty note does not
			// count as an unsaved change while the form closes.
			if( Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.IsChanged && String.IsNullOrEmpty(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.NoteText.Value) )
			{
				Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.IsChanged = false;
			}
		}

		internal override void doFormNoteCloseAfterOriginal(object sender, System.EventArgs e)
		{
			// The steps run in order: reset the index, close the wrapper, then dispose it. After
			// this, GetWrapper returns null until Create runs again.
			NoteIndex.Value = 0;
			wrapper.Close();
			DisposeWrapper();
		}

        internal override void doWindowPrintClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A negative index prints the record-notes report using the form's positive index and
            // the manufacturing note name. Otherwise the window-notes report runs for NoteName.
            if (NoteIndex.Value < 0)
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedNotesReport.Invoke(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.NoteIndex.Value * -1, EnhancedNotes.Properties.Resources.ManufacturingNoteName);
            }
            else
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedWindowNotesReport.Invoke(NoteName.Value, string.Empty);
            }

            // Cancelling stops the form's own print from running after the enhanced report.
            e.Cancel = true;
        }

		internal override void AttachButtonClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Empty text shows a warning and cancels the attach; see the else branch.
			if(!String.IsNullOrEmpty(TextField.Value))
			{
				// A new manufacturing note with no index yet reserves the next number from the
				// shared next-index row.
				if (NoteIndex.Value == 0 && NoteName.Value == EnhancedNotes.Properties.Resources.ManufacturingNoteName)
				{
					try
					{
						if (Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.ChangeFirst() != TableError.NoError)
						{
							// The row is missing or held by another user, so no number is taken and
							// the note is not attached.
							e.Cancel = true;
							return;
						}
						// Worked example: if the row holds 42, NoteIndex becomes -42, the form
						// gets 42, and the row is saved as 43.
						decimal nextAvailableIndex = Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value;
						NoteIndex.Value = nextAvailableIndex * -1;
						Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes4.NoteEntry.NoteIndex.Value = nextAvailableIndex;
						Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value++;
                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Save();
					}
					finally
					{
						// Runs on every path, including the early return after a failed
						// ChangeFirst, so the table is always closed.
						Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Close();
					}
				}
				
				// The sign chooses the kind of note: a reserved or loaded index below zero
				// attaches a record note, and zero attaches a window note.
				if(NoteIndex < 0)
				{
					AddRecordNote(wrapper.Category, e);
				}
				else
				{
					AddWindowNote(wrapper.Category, e);
				}
				// Reset after the add, so the next attach starts again from the zero, unreserved
				// state.
				NoteIndex.Value = 0;
			}
			else
			{
				Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.ShowWarning.Invoke(EnhancedNotes.Properties.Resources.EmptyNoteMessage);
				e.Cancel = true;
			}
		}
		
		/// <summary>
		/// Returns the shared static wrapper, which is null before Create and after close.
		/// </summary>
		internal override EnhancedNotesWrapper GetWrapper()
		{
			return wrapper;
		}

		#endregion
	}
	
	 /// <summary>
    /// The controller class that implements the Dex Script entry points for the
    /// Notes enhancements window.
    /// </summary>
    public class ManufacturingEnhancedNotes5Controller : MfgEnhancedNotesController
    {
        /// <summary>
        /// Kept separate from the MfgNotes4 controller's wrapper, so the two forms never share one.
        /// </summary>
        private static EnhancedNotesWrapper wrapper;

        public ManufacturingEnhancedNotes5Controller(Microsoft.Dexterity.Shell.DexWindowType windowType,
                                                        short productId, short formId, short windowId)
            : base(windowType, productId, formId, windowId)
        {
        }

        public EnhancedNotesWrapper Create()
        {
            if (wrapper != null)
                DisposeWrapper();

            wrapper = new EnhancedNotesWrapper(dexWindowType, shortProductId, shortFormId, shortWindowId);
            return wrapper;
        }

        private static void DisposeWrapper()
        {
            if (wrapper != null)
            {
                wrapper.Dispose();
                wrapper = null;
            }
        }

        #region Controller overriden methods Implementation

        internal override void doDisplayExistingRecordValidateAfterOriginal(object sender, EventArgs e)
        {
            // Same sign rule as the MfgNotes4 controller, but it reads the MfgNotes5 form's index.
            NoteIndex.Value = Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.NoteIndex.Value * -1;
            wrapper.LoadControlValues();
            bool isSaved = false;

            if (NoteIndex.Value < 0)
            {
                isSaved = wrapper.AddEnhancedRecordNotes(NoteIndex.Value);
            }
            else
            {
                isSaved = wrapper.AddEnhancedWindowNotes(NoteName.Value);
            }

            if (isSaved == true)
            {
                TextField.Clear();
                WindowProxy.IsChanged = false;
            }

            cmdFormId = 0;
            cmdId = 0;
            cmdDictionaryId = 0;
            openParms = "";
            linkTo = 1;

            // The MfgNotes5 delete button follows the wrapper's AllowDelete flag.
            if (wrapper.AllowDelete)
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.IcDeleteT.Enable();
            else
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.IcDeleteT.Disable();

        }

        internal override void doFormNoteCloseBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.IsChanged && String.IsNullOrEmpty(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.NoteText.Value))
            {
                Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.IsChanged = false;
            }
        }

        internal override void doFormNoteCloseAfterOriginal(object sender, System.EventArgs e)
        {
            NoteIndex.Value = 0;
            // Closes and disposes this class's wrapper, and leaves the MfgNotes4 controller's
            // wrapper untouched.
            wrapper.Close();
            DisposeWrapper();
        }

        internal override void doWindowPrintClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (NoteIndex.Value < 0)
            {
                // Prints the record report from the MfgNotes5 form's positive index.
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedNotesReport.Invoke(Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.NoteIndex.Value * -1, EnhancedNotes.Properties.Resources.ManufacturingNoteName);
            }
            else
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.EnhancedWindowNotesReport.Invoke(NoteName.Value, string.Empty);
            }

            e.Cancel = true;
        }

        internal override void AttachButtonClickBeforeOriginal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(TextField.Value))
            {
                if (NoteIndex.Value == 0 && NoteName.Value == EnhancedNotes.Properties.Resources.ManufacturingNoteName)
                {
                    try
                    {
                        // If the next-index row cannot be locked for change, the attach is
                        // cancelled before any number is taken, and the finally block still closes
                        // the table.
                        if (Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.ChangeFirst() != TableError.NoError)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // For example, if the row holds 7, NoteIndex becomes -7, the MfgNotes5
                        // form gets 7, and the row stores 8.
                        decimal nextAvailableIndex = Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value;
                        NoteIndex.Value = nextAvailableIndex * -1;
                        Microsoft.Dexterity.Applications.Manufacturing.Forms.MfgNotes5.NoteEntry.NoteIndex.Value = nextAvailableIndex;
                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.MfgNoteIndex.Value++;
                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Save();
                    }
                    finally
                    {
                        Microsoft.Dexterity.Applications.Manufacturing.Tables.MfgNotesNextIndex.Close();
                    }
                }

                // A negative index adds a record note, and zero adds a window note under the
                // wrapper's category.
                if (NoteIndex < 0)
                {
                    AddRecordNote(wrapper.Category, e);
                }
                else
                {
                    AddWindowNote(wrapper.Category, e);
                }
                NoteIndex.Value = 0;
            }
            else
            {
                Microsoft.Dexterity.Applications.EnhancedNotes.Procedures.ShowWarning.Invoke(EnhancedNotes.Properties.Resources.EmptyNoteMessage);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gives the base controller this class's wrapper, which is null outside the span from
        /// Create to close.
        /// </summary>
        internal override EnhancedNotesWrapper GetWrapper()
        {
            return wrapper;
        }

        #endregion
    }
}
