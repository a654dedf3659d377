using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Shell;
using Microsoft.Dexterity.Applications.EnhancedNotesDictionary;
using EnhancedNotesApp = Microsoft.Dexterity.Applications.EnhancedNotes;

namespace EnhancedNotes
{
    /// <summary>
    /// The enhanced notes window: the note's saved lines, and the choices made for the next line
    /// saved: its category, an e-mail, a task for a user or a role, and a due date.
    /// </summary>
    public class EnhancedNotesWrapper : DexForm
    {
        private readonly ListView notesListView = new ListView { Name = "notesListView", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly ComboBox categoryComboBox = new ComboBox { Name = "categoryComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox emailCheckBox = new CheckBox { Name = "emailCheckBox", Text = "E-mail", AutoSize = true };
        private readonly CheckBox assignCheckBox = new CheckBox { Name = "assignCheckBox", Text = "Assign to", AutoSize = true };
        private readonly ComboBox assigneeComboBox = new ComboBox { Name = "assigneeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox dueDateCheckBox = new CheckBox { Name = "dueDateCheckBox", Text = "Due date", AutoSize = true };
        private readonly DateTimePicker dueDatePicker = new DateTimePicker { Name = "dueDatePicker", Format = DateTimePickerFormat.Short, Width = 110 };

        public EnhancedNotesWrapper(DexWindowType windowType, short productId, short formId, short windowId)
            : base(windowType, productId, formId, windowId)
        {
            Text = Properties.Resources.ApplicationTitle;
            ClientSize = new System.Drawing.Size(560, 320);
            notesListView.Columns.Add("Date", 80);
            notesListView.Columns.Add("User", 80);
            notesListView.Columns.Add("Category", 90);
            notesListView.Columns.Add("Note", 260);
            FlowLayoutPanel choices = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            choices.Controls.AddRange(new Control[] { categoryComboBox, emailCheckBox, assignCheckBox, assigneeComboBox, dueDateCheckBox, dueDatePicker });
            Controls.Add(notesListView);
            Controls.Add(choices);
        }

        #region Choices

        /// <summary>
        /// The chosen category; empty for none.
        /// </summary>
        public string Category
        {
            get { return categoryComboBox.SelectedItem as string ?? string.Empty; }
        }

        public bool IsEmailSelected
        {
            get { return emailCheckBox.Checked; }
        }

        public bool IsAssignSelected
        {
            get { return assignCheckBox.Checked; }
        }

        /// <summary>
        /// The chosen user, or the chosen role as a GPUserClass.
        /// </summary>
        public GPUser TaskAssignee
        {
            get { return assigneeComboBox.SelectedItem as GPUser; }
        }

        public bool IsDueDateSelected
        {
            get { return dueDateCheckBox.Checked; }
        }

        public DateTime DueDate
        {
            get { return dueDatePicker.Value.Date; }
        }

        /// <summary>
        /// Whether EN_Setup allows notes to be deleted.
        /// </summary>
        public bool AllowDelete { get; private set; }

        /// <summary>
        /// Drops the choices not yet saved.
        /// </summary>
        public void CancelEdits()
        {
            categoryComboBox.SelectedIndex = -1;
            emailCheckBox.Checked = false;
            assignCheckBox.Checked = false;
            assigneeComboBox.SelectedIndex = -1;
            dueDateCheckBox.Checked = false;
            dueDatePicker.Value = DateTime.Today;
        }

        #endregion

        #region Loading

        /// <summary>
        /// Fills the categories, the users and, where EN_Setup includes security groups, the
        /// roles with their members, and reads whether deleting is allowed. The lists are filled
        /// anew on each call.
        /// </summary>
        public void LoadControlValues()
        {
            EnUtilityWindowsForm.FormTables tables = EnhancedNotesApp.Forms.EnUtilityWindows.Tables;

            categoryComboBox.Items.Clear();
            foreach (EnNotesCategoryTable category in Rows(tables.EnNotesCategory))
                categoryComboBox.Items.Add(category.Category.Value);

            List<GPUser> users = Rows(tables.SyUsersMstr).Select(user => new GPUser(user.UserId.Value, user.UserName.Value)).ToList();
            assigneeComboBox.Items.Clear();
            assigneeComboBox.Items.AddRange(users.ToArray());

            bool includeSecurityGroups = false;
            AllowDelete = false;
            foreach (EnSetupTable setup in Rows(tables.EnSetup).Take(1))
            {
                AllowDelete = setup.AllowDelete.Value;
                includeSecurityGroups = setup.IncludeSecurityGroups.Value;
            }
            if (!includeSecurityGroups)
                return;

            List<GPUserClass> roles = Rows(tables.SySecurityMstrRole).Select(role => new GPUserClass(role.SecurityRoleId.Value, role.SecurityRoleName.Value)).ToList();
            foreach (SySecurityAssignUserRoleTable member in Rows(tables.SySecurityAssignUserRole))
            {
                GPUserClass role = roles.FirstOrDefault(r => r.Id == member.SecurityRoleId.Value);
                GPUser user = users.FirstOrDefault(u => u.Id == member.UserId.Value);
                if (role != null && user != null)
                    role.Users.Add(user);
            }
            assigneeComboBox.Items.AddRange(roles.ToArray());
        }

        /// <summary>
        /// Shows the saved lines of a record note in place of what was shown; true when it has
        /// any.
        /// </summary>
        public bool AddEnhancedRecordNotes(decimal noteIndex)
        {
            notesListView.Items.Clear();
            foreach (EnNotesExtensionTable line in Rows(EnhancedNotesApp.Forms.EnUtilityWindows.Tables.EnNotesExtension).Where(l => l.NoteIndex.Value == noteIndex))
                AddLine(line.Date.Value, line.UserName.Value, line.Category.Value, line.TextField.Value);

            return notesListView.Items.Count > 0;
        }

        /// <summary>
        /// Shows the saved lines of a window note in place of what was shown; true when it has
        /// any.
        /// </summary>
        public bool AddEnhancedWindowNotes(string noteName)
        {
            notesListView.Items.Clear();
            foreach (EnWinNotesExtensionTable line in Rows(EnhancedNotesApp.Forms.EnUtilityWindows.Tables.EnWinNotesExtension).Where(l => l.NoteName.Value == noteName))
                AddLine(line.Date.Value, line.UserName.Value, line.Category.Value, line.TextField.Value);

            return notesListView.Items.Count > 0;
        }

        private void AddLine(DateTime date, string user, string category, string text)
        {
            notesListView.Items.Add(new ListViewItem(new[] { date.ToShortDateString(), user, category, text }));
        }

        /// <summary>
        /// Reads a table from its first row to its last, the buffer holding one row at a time,
        /// and closes it.
        /// </summary>
        private static IEnumerable<T> Rows<T>(T table) where T : TableBuffer
        {
            try
            {
                for (TableError err = table.GetFirst(); err == TableError.NoError; err = table.GetNext())
                    yield return table;
            }
            finally
            {
                table.Close();
            }
        }

        #endregion
    }
}
