/*
 * Adds enhanced-note behaviour to five manufacturing note forms. The constructor picks one form by
 * its form id, hooks that form's validate, OK, close, print and help events, and binds the note
 * index, name and text fields that later steps read. Subclasses supply the wrapper that holds the
 * user's choices, plus the abstract handlers these hooks route to. When a subclass calls
 * AddRecordNote or AddWindowNote, a past due date may be confirmed, the text goes to an assign
 * call keyed by note index or note name, and on success the matching Process method sends e-mail,
 * creates tasks for one user or each member of a role, stores the due date and reports what it
 * did. SetCallerDetails, if called before that, supplies the caller ids, open parameters and link
 * value that the assign and task calls receive.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Principal;
using System.CodeDom.Compiler;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Shell;
using Microsoft.Dexterity.Applications;
using EnhancedNotesApp = Microsoft.Dexterity.Applications.EnhancedNotes;

namespace EnhancedNotes
{
    public abstract class MfgEnhancedNotesController
    {
        internal const string TEMP_EXTENSION = "britetec";

        //record note
        internal DexWindowType dexWindowType;
        /// <summary>
        /// Product, form and window ids come straight from the constructor; of these, only
        /// shortFormId is read here, to choose which form AddEventHandlers wires.
        /// </summary>
        internal Int16 shortProductId = 0;
        internal Int16 shortFormId = 0;
        internal Int16 shortWindowId = 0;
        /// <summary>
        /// The three command ids stay zero until SetCallerDetails sets them, and are then passed
        /// unchanged into every task this class creates.
        /// </summary>
        internal Int16 cmdId = 0;
        internal Int16 cmdFormId = 0;
        internal Int16 cmdDictionaryId = 0;
        /// <summary>
        /// openParms stays null until SetCallerDetails runs, and is handed to both assign calls as
        /// is.
        /// </summary>
        internal string openParms;
        /// <summary>
        /// linkTo is 0 until SetCallerDetails sets it to 2. Every task call receives it.
        /// </summary>
        internal Int16 linkTo = 0;

        //record and window
        internal WindowProxy WindowProxy = null;
        /// <summary>
        /// NoteIndex holds the negated index read from the form at wiring time. NoteName is a fixed
        /// resource string that is the same for all five forms. TextField refers to the form's own
        /// text field, so reading its Value gives whatever text is on the form at that moment.
        /// </summary>
        internal FieldWithEvents<decimal> NoteIndex;
        internal FieldWithEvents<string> NoteName;
        internal FieldWithEvents<string> TextField;

        #region Table Event Handler Methods

        /// <summary>
        /// Reached through DisplayExistingRecordValidateAfterOriginal after the matched form's
        /// validate event has run its original logic.
        /// </summary>
        internal abstract void doDisplayExistingRecordValidateAfterOriginal(System.Object sender, System.EventArgs e);

        /// <summary>
        /// Reached through FormNoteCloseBeforeOriginal, and only after the wrapper's edits have
        /// been cancelled. Setting Cancel here can stop the close.
        /// </summary>
        internal abstract void doFormNoteCloseBeforeOriginal(System.Object sender, CancelEventArgs e);

        /// <summary>
        /// Reached after the whole form has closed, by way of FormNoteCloseAfterOriginal.
        /// </summary>
        internal abstract void doFormNoteCloseAfterOriginal(System.Object sender, System.EventArgs e);

        /// <summary>
        /// Shared by the window's print button and its print event, so both paths end in the same
        /// subclass code.
        /// </summary>
        internal abstract void doWindowPrintClickBeforeOriginal(System.Object sender, CancelEventArgs e);

        /// <summary>
        /// Hooked directly to the OK button click before the form's own logic runs; the
        /// CancelEventArgs it gets can be handed on to AddRecordNote or AddWindowNote.
        /// </summary>
        internal abstract void AttachButtonClickBeforeOriginal(System.Object sender, CancelEventArgs e);

        #endregion

        #region Protected Constructors

        /// <summary>
        /// Subscriptions are made in the base constructor, so they exist before any subclass
        /// constructor body runs. The abstract handlers themselves run only when the form raises
        /// events.
        /// </summary>
        protected MfgEnhancedNotesController(DexWindowType windowType, short productId, short formId, short windowId)
        {
            dexWindowType = windowType;
            shortProductId = productId;
            shortFormId = formId;
            shortWindowId = windowId;

            AddEventHandlers();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each of the five form ids wires the matching MfgNotes form in the same way. For any
        /// other id nothing is subscribed, and NoteIndex, NoteName, TextField and WindowProxy stay
        /// null.
        /// </summary>
        private void AddEventHandlers()
        {
            if (shortFormId == 22050)
            {
                // For this form, the validate hook sits on the NoteIndex field; the other four
                // branches use IcDisplayExistingRecord.
                Manufacturing.Forms.MfgNotes1.NoteEntry.NoteIndex.ValidateAfterOriginal += new System.EventHandler(DisplayExistingRecordValidateAfterOriginal);
                Manufacturing.Forms.MfgNotes1.NoteEntry.OkButton.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(AttachButtonClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes1.NoteEntry.CloseBeforeOriginal += new System.ComponentModel.CancelEventHandler(FormNoteCloseBeforeOriginal);
                Manufacturing.Forms.MfgNotes1.CloseAfterOriginal += new EventHandler(FormNoteCloseAfterOriginal);
                Manufacturing.Forms.MfgNotes1.NoteEntry.WindowPrint.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes1.NoteEntry.PrintBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes1.NoteEntry.WindowHelp.ClickBeforeOriginal += new CancelEventHandler(WindowHelpClickBeforeOriginal);
                NoteIndex = new FieldWithEvents<decimal>(0);
                // The form's index is stored negated: a form value of 42 becomes -42. Zero stays
                // zero, which is the value AddRecordNote checks for.
                NoteIndex.Value = Manufacturing.Forms.MfgNotes1.NoteEntry.NoteIndex.Value * -1;
                NoteName = new FieldWithEvents<string>(Properties.Resources.ManufacturingNoteName);
                TextField = Manufacturing.Forms.MfgNotes1.NoteEntry.NoteText;
                WindowProxy = Manufacturing.Forms.MfgNotes1.NoteEntry;
            }
            else if (shortFormId == 22051)
            {
                Manufacturing.Forms.MfgNotes2.NoteEntry.IcDisplayExistingRecord.ValidateAfterOriginal += new System.EventHandler(DisplayExistingRecordValidateAfterOriginal);
                Manufacturing.Forms.MfgNotes2.NoteEntry.OkButton.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(AttachButtonClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes2.NoteEntry.CloseBeforeOriginal += new System.ComponentModel.CancelEventHandler(FormNoteCloseBeforeOriginal);
                Manufacturing.Forms.MfgNotes2.CloseAfterOriginal += new EventHandler(FormNoteCloseAfterOriginal);
                Manufacturing.Forms.MfgNotes2.NoteEntry.WindowPrint.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes2.NoteEntry.PrintBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes2.NoteEntry.WindowHelp.ClickBeforeOriginal += new CancelEventHandler(WindowHelpClickBeforeOriginal);
                NoteIndex = new FieldWithEvents<decimal>(0);
                NoteIndex.Value = Manufacturing.Forms.MfgNotes2.NoteEntry.NoteIndex.Value * -1;
                NoteName = new FieldWithEvents<string>(Properties.Resources.ManufacturingNoteName);
                TextField = Manufacturing.Forms.MfgNotes2.NoteEntry.NoteText;
                WindowProxy = Manufacturing.Forms.MfgNotes2.NoteEntry;
            }
            else if (shortFormId == 22052)
            {
                Manufacturing.Forms.MfgNotes3.NoteEntry.IcDisplayExistingRecord.ValidateAfterOriginal += new System.EventHandler(DisplayExistingRecordValidateAfterOriginal);
                Manufacturing.Forms.MfgNotes3.NoteEntry.OkButton.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(AttachButtonClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes3.NoteEntry.CloseBeforeOriginal += new System.ComponentModel.CancelEventHandler(FormNoteCloseBeforeOriginal);
                Manufacturing.Forms.MfgNotes3.CloseAfterOriginal += new EventHandler(FormNoteCloseAfterOriginal);
                Manufacturing.Forms.MfgNotes3.NoteEntry.WindowPrint.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes3.NoteEntry.PrintBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes3.NoteEntry.WindowHelp.ClickBeforeOriginal += new CancelEventHandler(WindowHelpClickBeforeOriginal);
                NoteIndex = new FieldWithEvents<decimal>(0);
                NoteIndex.Value = Manufacturing.Forms.MfgNotes3.NoteEntry.NoteIndex.Value * -1;
                NoteName = new FieldWithEvents<string>(Properties.Resources.ManufacturingNoteName);
                TextField = Manufacturing.Forms.MfgNotes3.NoteEntry.NoteText;
                WindowProxy = Manufacturing.Forms.MfgNotes3.NoteEntry;
            }
            else if (shortFormId == 22053)
            {
                Manufacturing.Forms.MfgNotes4.NoteEntry.IcDisplayExistingRecord.ValidateAfterOriginal += new System.EventHandler(DisplayExistingRecordValidateAfterOriginal);
                Manufacturing.Forms.MfgNotes4.NoteEntry.OkButton.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(AttachButtonClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes4.NoteEntry.CloseBeforeOriginal += new System.ComponentModel.CancelEventHandler(FormNoteCloseBeforeOriginal);
                Manufacturing.Forms.MfgNotes4.CloseAfterOriginal += new EventHandler(FormNoteCloseAfterOriginal);
                Manufacturing.Forms.MfgNotes4.NoteEntry.WindowPrint.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes4.NoteEntry.PrintBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes4.NoteEntry.WindowHelp.ClickBeforeOriginal += new CancelEventHandler(WindowHelpClickBeforeOriginal);
                NoteIndex = new FieldWithEvents<decimal>(0);
                NoteIndex.Value = Manufacturing.Forms.MfgNotes4.NoteEntry.NoteIndex.Value * -1;
                NoteName = new FieldWithEvents<string>(Properties.Resources.ManufacturingNoteName);
                TextField = Manufacturing.Forms.MfgNotes4.NoteEntry.NoteText;
                WindowProxy = Manufacturing.Forms.MfgNotes4.NoteEntry;
            }
            else if (shortFormId == 22054)
            {
                Manufacturing.Forms.MfgNotes5.NoteEntry.IcDisplayExistingRecord.ValidateAfterOriginal += new System.EventHandler(DisplayExistingRecordValidateAfterOriginal);
                Manufacturing.Forms.MfgNotes5.NoteEntry.OkButton.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(AttachButtonClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes5.NoteEntry.CloseBeforeOriginal += new System.ComponentModel.CancelEventHandler(FormNoteCloseBeforeOriginal);
                Manufacturing.Forms.MfgNotes5.CloseAfterOriginal += new EventHandler(FormNoteCloseAfterOriginal);
                Manufacturing.Forms.MfgNotes5.NoteEntry.WindowPrint.ClickBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes5.NoteEntry.PrintBeforeOriginal += new System.ComponentModel.CancelEventHandler(WindowPrintClickBeforeOriginal);
                Manufacturing.Forms.MfgNotes5.NoteEntry.WindowHelp.ClickBeforeOriginal += new CancelEventHandler(WindowHelpClickBeforeOriginal);
                NoteIndex = new FieldWithEvents<decimal>(0);
                NoteIndex.Value = Manufacturing.Forms.MfgNotes5.NoteEntry.NoteIndex.Value * -1;
                NoteName = new FieldWithEvents<string>(Properties.Resources.ManufacturingNoteName);
                TextField = Manufacturing.Forms.MfgNotes5.NoteEntry.NoteText;
                WindowProxy = Manufacturing.Forms.MfgNotes5.NoteEntry;
            }
        }

        /// <summary>
        /// Opens the help file at the resource topic, using the clicked control as parent. Setting
        /// Cancel keeps the form's own help handling from running.
        /// </summary>
        private void WindowHelpClickBeforeOriginal(object sender, CancelEventArgs e)
        {
            Control c = sender as Control;
            System.Windows.Forms.Help.ShowHelp(c, "en6131.chm", Properties.Resources.HelpWindow);
            e.Cancel = true;
        }

        /// <summary>
        /// Gate order is note index, then due date, then the assign call. The e-mail and task steps
        /// run only if assign reports success.
        /// </summary>
        protected void AddRecordNote(string category, CancelEventArgs e)
        {
            EnhancedNotesWrapper wrapper = GetWrapper();
            // A zero index means there is no note to attach to, so the method leaves without
            // touching e.Cancel.
            if (this.NoteIndex.Value == 0)
                return;

            // A chosen due date earlier than today makes the user confirm. Yes clears Cancel, and
            // the note is added, but ProcessEmailandTasksForRecordNote later drops that past date.
            // No sets Cancel and stops here.
            if (wrapper.IsDueDateSelected)
            {
                if (wrapper.DueDate < DateTime.Today)
                {
                    var msg = string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EmailNote_DueDateError, wrapper.DueDate.ToShortDateString());

                    if (MessageBox.Show(msg, wrapper.Text
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(wrapper)) == DialogResult.Yes)
                            e.Cancel = false;
                    else e.Cancel = true;
                }
            }

            // Cancel may already be true from the caller, in which case nothing is assigned.
            if (e.Cancel)
                return;

            using (TempFileCollection tfc = new TempFileCollection())
            {
                tfc.KeepFiles = false;


                // lineSeq starts at 10000 and is passed out to the assign function, which writes the
                // saved line there; that line is used for the e-mail, the tasks and the due date.
                const int LINENUM_FOR_NEW_RECORD_NOTE = 10000;
                int lineSeq = LINENUM_FOR_NEW_RECORD_NOTE;

                //get the user name, which is used by the BRITETEC Assign Note Procedure
                string user;

                try
                {
                    // The user name is passed to the assign call along with the index, open
                    // parameters and category.
                    user = UtilityFunctions.UserName;
                    // The utility window is opened, and the current note text placed on it, before
                    // the assign call, so that text is in place when the call runs.
                    EnhancedNotesApp.Forms.EnUtilityWindows.Open();
                    EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value = TextField.Value;
                    // The assign call returns the line it wrote through lineSeq. A false result
                    // skips e-mail and tasks, but the utility window is still closed afterwards.
                    if (EnhancedNotesApp.Functions.EnAssignNote.Invoke(this.NoteIndex.Value, user, openParms, category, out lineSeq))
                    {
                        //send the email, if needed
                        ProcessEmailandTasksForRecordNote(lineSeq, category, cmdDictionaryId, cmdFormId, cmdId, linkTo);
                    }
                    EnhancedNotesApp.Forms.EnUtilityWindows.Close();
                }
                catch (ApplicationException ex)
                {
                    // Only ApplicationException is caught here and shown with its message and
                    // stack trace; any other exception propagates to the event caller.
                    MessageBox.Show(string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.UnexpectedException, ex.Message, ex.StackTrace)
                        , EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
                }
            }
        }

        /// <summary>
        /// Same flow as AddRecordNote, including the zero check on NoteIndex and the past-date
        /// prompt. The difference is that the note is assigned by NoteName through the window-note
        /// function, and the window-note e-mail and task step follows.
        /// </summary>
        protected void AddWindowNote(string category, CancelEventArgs e)
        {
            EnhancedNotesWrapper wrapper = GetWrapper();
            if (this.NoteIndex.Value == 0)
                return;

            if (wrapper.IsDueDateSelected)
            {
                if (wrapper.DueDate < DateTime.Today)
                {
                    var msg = string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EmailNote_DueDateError, wrapper.DueDate.ToShortDateString());

                    if (MessageBox.Show(msg, wrapper.Text
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(wrapper)) == DialogResult.Yes)
                            e.Cancel = false;
                    else e.Cancel = true;
                }
            }

            if (e.Cancel)
                return;

            using (TempFileCollection tfc = new TempFileCollection())
            {
                tfc.KeepFiles = false;


                const int LINENUM_FOR_NEW_RECORD_NOTE = 10000;
                int lineSeq = LINENUM_FOR_NEW_RECORD_NOTE;

                //get the user name, which is used by the BRITETEC Assign Note Procedure
                string user;

                try
                {
                    user = UtilityFunctions.UserName;
                    EnhancedNotesApp.Forms.EnUtilityWindows.Open();
                    EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value = TextField.Value;
                    // The returned line number feeds ProcessEmailandTasksForWindowNote, which keys
                    // its e-mail, task and due-date calls on NoteName.
                    if (EnhancedNotesApp.Functions.EnAssignNoteWin.Invoke(this.NoteName.Value, user, openParms, category, out lineSeq))
                    {
                        //send the email, if needed
                        ProcessEmailandTasksForWindowNote(lineSeq, category);
                    }
                    EnhancedNotesApp.Forms.EnUtilityWindows.Close();
                }
                catch (ApplicationException ex)
                {
                    MessageBox.Show(string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.UnexpectedException, ex.Message, ex.StackTrace)
                        , EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
                }
            }
        }

        #endregion

        #region Abstract Methods
        /// <summary>
        /// Every method that needs the user's e-mail, task and due-date choices calls this again,
        /// rather than keeping the result in a field.
        /// </summary>
        internal abstract EnhancedNotesWrapper GetWrapper();
        #endregion

        #region Internal Methods

        /// <summary>
        /// Passes straight through to the subclass.
        /// </summary>
        internal void WindowPrintClickBeforeOriginal(System.Object sender, CancelEventArgs e)
        {
            doWindowPrintClickBeforeOriginal(sender, e);
        }

        internal void DisplayExistingRecordValidateAfterOriginal(System.Object sender, System.EventArgs e)
        {
            doDisplayExistingRecordValidateAfterOriginal(sender, e);
        }

        internal void FormNoteCloseBeforeOriginal(System.Object sender, CancelEventArgs e)
        {
            // Wrapper edits are cancelled before the subclass handler runs, so that handler sees
            // the wrapper after the cancel.
            GetWrapper().CancelEdits();
            doFormNoteCloseBeforeOriginal(sender, e);
        }

        internal void FormNoteCloseAfterOriginal(System.Object sender, System.EventArgs e)
        {
            doFormNoteCloseAfterOriginal(sender, e);
        }

        #endregion
        /// <summary>
        /// Sets the caller details.
        /// </summary>
        /// <param name="cmd">The cmd.</param>
        /// <param name="cmdForm">The CMD form.</param>
        /// <param name="dictionary">The dictionary.</param>
        public void SetCallerDetails(Int16 cmd, Int16 cmdForm, Int16 dictionary, string parameters)
        {
            // These values are stored for later saves, not used at once. They reach EnAssignNote
            // or EnAssignNoteWin (openParms) and every EnAddTask or EnAddTaskWin call (the ids and
            // linkTo).
            cmdId = cmd;
            cmdFormId = cmdForm;
            cmdDictionaryId = dictionary;
            openParms = parameters;
            linkTo = 2;            
        }
        /// <summary>
        /// Processes the email and tasks for record note.
        /// </summary>
        /// <param name="LineNumber">The line number.</param>
        /// <param name="Category">The category.</param>
        /// <param name="CmdDictId">The CMD dict id.</param>
        /// <param name="CmdFormId">The CMD form id.</param>
        /// <param name="CmdId">The CMD id.</param>
        /// <param name="LinkTo">The link to.</param>
        private void ProcessEmailandTasksForRecordNote(int LineNumber, string Category, Int16 CmdDictId, Int16 CmdFormId, Int16 CmdId, Int16 LinkTo)
        {
            // Only the line number and category are read from the parameters; the command ids and
            // link value used for tasks come from the fields.
            EnhancedNotesWrapper wrapper = GetWrapper();

            try
            {
                string Subject = EnhancedNotes.Properties.Resources.EnhancedNoteController_Subject;
                bool bDisplayMsg = false;
                // 1900-01-01 stands for "no due date". Later steps treat only dates after it as
                // real.
                DateTime DueDate = new DateTime(1900, 1, 1, 0, 0, 0);
                
                Subject = Subject + NoteName.Value;

                // Only a selected date of today or later replaces the placeholder. A past date
                // that the user confirmed in AddRecordNote leaves 1900-01-01, so no due date is
                // stored and each task's due-date flag is false.
                if (wrapper.IsDueDateSelected)
                {

                    if (wrapper.DueDate >= DateTime.Today)
                    {
                        DueDate = wrapper.DueDate;
                    }
                }

                string displayMsg = string.Empty;

                // build the note to send
                if (wrapper.IsEmailSelected)
                {
                    // A null or empty result means no e-mail text was produced, so no notified
                    // record is added and no sent message is shown.
                    string note = EnhancedNotesApp.Functions.EnEMailNote.Invoke(Subject, NoteIndex.Value, LineNumber, DueDate);
                    if (!string.IsNullOrEmpty(note))
                    {
                        EnhancedNotesApp.Procedures.EnAddNotified.Invoke(NoteIndex.Value, LineNumber, note);
                        bDisplayMsg = true;
                        displayMsg = EnhancedNotes.Properties.Resources.EnhancedNoteController_YourMessageHasBeenSent;
                    }

                }

                if (wrapper.IsAssignSelected)
                {
                    // An assignee that is a GPUserClass is treated as a role, and each of its
                    // users gets a task. A role with no users creates no tasks but still adds the
                    // role message and sets bDisplayMsg, which lets the due date be stored.
                    GPUserClass role = wrapper.TaskAssignee as GPUserClass;
                    if (role != null)
                    {
                        foreach (GPUser user in role.Users)
                        {
                            AddTaskForRecordNote(user, DueDate, LineNumber, Category);

                        }
                        // The task message is appended after any e-mail message. If both happen,
                        // one box shows the e-mail text followed by the role text.
                        displayMsg = displayMsg + string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EnhancedNoteController_YourTaskHasBeenAssignedToRole, role.Name);
                        bDisplayMsg = true;
                    }
                    else
                    {
                        // A plain user gets exactly one task, and the message names that user.
                        GPUser user = wrapper.TaskAssignee;

                        AddTaskForRecordNote(user, DueDate, LineNumber, Category);

                        displayMsg = displayMsg + string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EnhancedNoteController_YourTaskHasBeenAssignedToUser, user.Name);
                        bDisplayMsg = true;
                    }

                }
                // The due date is written only when one was chosen and an e-mail was sent or a
                // task was assigned.
                if ((DueDate > new DateTime(1900, 1, 1)) && (bDisplayMsg))
                {
                    EnhancedNotesApp.Procedures.EnAddDueDate.Invoke(DueDate, NoteIndex.Value, LineNumber);
                }
                // The box is shown only when some text was gathered. With neither e-mail sent nor
                // task assigned, nothing is shown.
                if (!string.IsNullOrEmpty(displayMsg.Trim()))
                    MessageBox.Show(displayMsg, EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
            }
            catch (ApplicationException ex)
            {
                // This catch is for ApplicationException alone, covering e-mail, task and due-date
                // steps; its message box matches the one in AddRecordNote.
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.UnexpectedException, ex.Message, ex.StackTrace)
                    , EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
            }
        }

        /// <summary>
        /// Mirrors the record-note processing, with every e-mail, notified, task and due-date call
        /// keyed by NoteName in place of NoteIndex.
        /// </summary>
        private void ProcessEmailandTasksForWindowNote( int LineNumber, string Category)
        {
            EnhancedNotesWrapper wrapper = GetWrapper();

            try
            {
                string Subject = EnhancedNotes.Properties.Resources.EnhancedNoteController_Subject;
                bool bDisplayMsg = false;
                DateTime DueDate = new DateTime(1900, 1, 1, 0, 0, 0);
                
                Subject = Subject + NoteName.Value;

                if (wrapper.IsDueDateSelected)
                {

                    // As in the record version, a past date keeps the 1900-01-01 placeholder. For
                    // example, a due date of yesterday gives no stored due date and a false flag
                    // on each task.
                    if (wrapper.DueDate >= DateTime.Today)
                    {
                        DueDate = wrapper.DueDate;
                    }
                }

                string displayMsg = string.Empty;

                // build the note to send
                if (wrapper.IsEmailSelected)
                {
                    // The window-note e-mail function takes NoteName where the record version
                    // takes NoteIndex. An empty result again skips both the notified record and
                    // the message.
                    string note = EnhancedNotesApp.Functions.EnEmailNoteWin.Invoke(Subject, NoteName.Value, LineNumber, DueDate);
                    if (!string.IsNullOrEmpty(note))
                    {
                        EnhancedNotesApp.Procedures.EnAddNotifiedWin.Invoke(NoteName.Value, LineNumber, note);
                        bDisplayMsg = true;
                        displayMsg = EnhancedNotes.Properties.Resources.EnhancedNoteController_YourMessageHasBeenSent;
                    }

                }

                if (wrapper.IsAssignSelected)
                {
                    // Role handling matches the record version: each user in role.Users gets a
                    // window-note task, and the message names the role.
                    GPUserClass role = wrapper.TaskAssignee as GPUserClass;
                    if (role != null)
                    {
                        foreach (GPUser user in role.Users)
                        {
                            AddTaskForWindowNote(user, DueDate, LineNumber, Category);

                        }
                        displayMsg = displayMsg + string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EnhancedNoteController_YourTaskHasBeenAssignedToRole, role.Name);
                        bDisplayMsg = true;
                    }
                    else
                    {
                        GPUser user = wrapper.TaskAssignee;

                        AddTaskForWindowNote(user, DueDate, LineNumber, Category);

                        displayMsg = displayMsg + string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.EnhancedNoteController_YourTaskHasBeenAssignedToUser, user.Name);
                        bDisplayMsg = true;
                    }

                }
                // The window-note due date is stored under NoteName, on the same conditions that
                // apply to the record-note case.
                if ((DueDate > new DateTime(1900, 1, 1)) && (bDisplayMsg))
                {
                    EnhancedNotesApp.Procedures.EnAddDueDateWin.Invoke(DueDate, NoteName.Value, LineNumber);
                }
                if (!string.IsNullOrEmpty(displayMsg.Trim()))
                    MessageBox.Show(displayMsg, EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, EnhancedNotes.Properties.Resources.UnexpectedException, ex.Message, ex.StackTrace)
                    , EnhancedNotes.Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, UtilityFunctions.GetRightToLeftMessageBoxOption(null));
            }
        }

        /// <summary>
        /// Adds the task for record note.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="dueDate">The due date.</param>
        /// <param name="lineSeq">The line seq.</param>
        /// <param name="category">The category.</param>
        protected void AddTaskForRecordNote(GPUser user, DateTime dueDate, int lineSeq, string category)
        {
            // Each task gets a fresh index from GetNextNoteIndex in tasklink, separate from the
            // note's own NoteIndex.
            decimal tasklink = new decimal(0);

            Dynamics.Procedures.GetNextNoteIndex.Invoke(out tasklink);
            // The summary is the note text, two carriage returns, then the "from" label with the
            // note name, then the "by" label with the signed-in user name.
            string summary = string.Format(CultureInfo.CurrentCulture, "{0}\r\r{1} {2} {3} {4}"
                    , TextField.Value, EnhancedNotes.Properties.Resources.AddTaskAssignedFrom, NoteName.Value
                    , EnhancedNotes.Properties.Resources.AddTaskAssignedBy, Dynamics.Globals.UserName.Value);

            // The category part is added only when a category was given. For category "QA" the
            // summary ends with the category label followed by " QA".
            if (!string.IsNullOrEmpty(category))
            {
                summary = summary + string.Format(CultureInfo.CurrentCulture, " {0} {1}"
                    , EnhancedNotes.Properties.Resources.AddTaskAssignedCategory, category);
            }

            // The due-date flag is set when dueDate is past the 1900-01-01 placeholder, and the
            // date itself is passed alongside it.
            EnhancedNotesApp.Procedures.EnAddTask.Invoke(NoteIndex.Value, lineSeq, user.Id
                   , user.Name, cmdDictionaryId, cmdFormId, cmdId, (dueDate > new DateTime(1900, 1, 1)), dueDate, linkTo, summary, tasklink);
        }

        /// <summary>
        /// Builds the same summary and fresh task index as AddTaskForRecordNote. It differs only in
        /// passing the task procedure NoteName in place of NoteIndex.
        /// </summary>
        protected void AddTaskForWindowNote(GPUser user, DateTime dueDate, int lineSeq, string category)
        {
            decimal tasklink = new decimal(0);

            Dynamics.Procedures.GetNextNoteIndex.Invoke(out tasklink);
            string summary = string.Format(CultureInfo.CurrentCulture, "{0}\r\r{1} {2} {3} {4}"
                    , TextField.Value, EnhancedNotes.Properties.Resources.AddTaskAssignedFrom, NoteName.Value
                    , EnhancedNotes.Properties.Resources.AddTaskAssignedBy, Dynamics.Globals.UserName.Value);

            if (!string.IsNullOrEmpty(category))
            {
                summary = summary + string.Format(CultureInfo.CurrentCulture, " {0} {1}"
                    , EnhancedNotes.Properties.Resources.AddTaskAssignedCategory, category);
            }

            // As with record notes, the due-date flag is true only for dates after 1900-01-01, so
            // the placeholder yields false while its date is still passed.
            EnhancedNotesApp.Procedures.EnAddTaskWin.Invoke(NoteName.Value, lineSeq, user.Id
                   , user.Name, cmdDictionaryId, cmdFormId, cmdId, (dueDate > new DateTime(1900, 1, 1)), dueDate, linkTo, summary, tasklink);
        }
    }
}
