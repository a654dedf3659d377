using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Bridge;

namespace EnhancedNotes.Tests
{
    /// <summary>
    /// The host's part in the tests: its data, and a user's hand on the enhanced window and on the
    /// message boxes.
    /// </summary>
    internal static class HostPart
    {
        /// <summary>
        /// A fresh host: user sa, next manufacturing note 7, two categories, users ann and bob,
        /// role QA with ann as its member.
        /// </summary>
        internal static void Start()
        {
            Host.Reset();
            Dynamics.Globals.UserName.Value = "sa";
            Host.AddRow("MfgNotesNextIndex", "MFG Note Index", 7m);
            Host.AddRow("EN_Setup", "Allow Delete", true, "Allow Edit", true, "Include Security Groups", true);
            Host.AddRow("EN_Notes_Category", "Category", "Quality");
            Host.AddRow("EN_Notes_Category", "Category", "Tooling");
            Host.AddRow("SY_Users_MSTR", "User ID", "ann", "User Name", "Ann");
            Host.AddRow("SY_Users_MSTR", "User ID", "bob", "User Name", "Bob");
            Host.AddRow("sySecurityMSTRRole", "Security Role ID", "QA", "Security Role Name", "Quality assurance");
            Host.AddRow("sySecurityAssignUserRole", "User ID", "ann", "Security Role ID", "QA");
        }

        internal static T Control<T>(System.Windows.Forms.Form window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Ticks the choices and picks the category and the assignee (a user's or role's name).
        /// </summary>
        internal static void Choose(EnhancedNotesWrapper wrapper, string category = null, bool email = false, string assignee = null, DateTime? dueDate = null)
        {
            Control<ComboBox>(wrapper, "categoryComboBox").SelectedItem = category;
            Control<CheckBox>(wrapper, "emailCheckBox").Checked = email;
            Control<CheckBox>(wrapper, "assignCheckBox").Checked = assignee != null;
            ComboBox assignees = Control<ComboBox>(wrapper, "assigneeComboBox");
            assignees.SelectedItem = assignees.Items.Cast<GPUser>().FirstOrDefault(user => user.Name == assignee);
            Control<CheckBox>(wrapper, "dueDateCheckBox").Checked = dueDate.HasValue;
            if (dueDate.HasValue)
                Control<DateTimePicker>(wrapper, "dueDatePicker").Value = dueDate.Value;
        }

        /// <summary>
        /// Runs the action and answers each message box it shows; returns the boxes' texts.
        /// </summary>
        internal static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (System.Windows.Forms.Form box in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        internal static IEnumerable<ScriptCall> Calls(string script)
        {
            return Host.Journal.Where(call => call.Name == script);
        }
    }
}
