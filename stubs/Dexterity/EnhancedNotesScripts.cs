// Replacement of the EnhancedNotes dictionary's own scripts (its sanScript can't be had), not the
// scripts themselves: a small working version of those the add-in relies on, doing their work on
// the in-memory tables. The registration checks always refuse; reports, the warning dialog and
// every other script only journal.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Dexterity.Bridge
{
    internal static class EnhancedNotesScripts
    {
        private const string Line = "Line Item Sequence";
        private const string Text = "Text Field";

        internal static void Register(Dictionary dictionary)
        {
            dictionary.Functions["EN_AssignNote"].Body = values => AssignNote(values, "EN_Notes_Extension", "Note Index");
            dictionary.Functions["EN_AssignNoteWin"].Body = values => AssignNote(values, "EN_WinNotes_Extension", "Note Name");
            dictionary.Functions["EN_EMailNote"].Body = values => EMailNote(values, "EN_Notes_Extension", "Note Index");
            dictionary.Functions["EN_EmailNoteWin"].Body = values => EMailNote(values, "EN_WinNotes_Extension", "Note Name");
            dictionary.Procedures["EN_AddNotified"].Body = values => AddRow("EN_Notes_Notified", values, "Note Index", Line, Text);
            dictionary.Procedures["EN_AddNotifiedWin"].Body = values => AddRow("EN_WinNotes_Notified", values, "Note Name", Line, Text);
            dictionary.Procedures["EN_AddTask"].Body = values => AddRow("EN_Notes_Task", values, TaskColumns("Note Index"));
            dictionary.Procedures["EN_AddTaskWin"].Body = values => AddRow("EN_WinNotes_Task", values, TaskColumns("Note Name"));
            dictionary.Procedures["EN_AddDueDate"].Body = values => AddDueDate(values, "EN_Notes_Extension", "Note Index");
            dictionary.Procedures["EN_AddDueDateWin"].Body = values => AddDueDate(values, "EN_WinNotes_Extension", "Note Name");
            foreach (string check in new[] { "CanLaunch", "CheckRegistration", "Registration" })
            {
                dictionary.Functions[check].Body = values => values[0] = false;
            }
            dictionary.Functions["RegDate"].Body = values => values[0] = default(DateTime);
        }

        /// <summary>
        /// Return, note key, user name, open parms, category, out line: saves the text of
        /// EN_UtilityWindows / EN_UpdateNote as the next line of the note.
        /// </summary>
        private static void AssignNote(object[] values, string table, string key)
        {
            string text = ((FieldWithEvents<string>)Host.GetDictionary("EnhancedNotes").Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields[Text]).Value;
            values[0] = !string.IsNullOrEmpty(text);
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            int line = Lines(table, key, values[1]).Select(row => (int)row[Line]).DefaultIfEmpty().Max() + 1;
            DateTime now = DateTime.Now;
            Host.Table(table).Add(new Dictionary<string, object>
            {
                { key, values[1] }, { Line, line }, { Text, text }, { "User Name", values[2] }, { "Category", values[4] },
                { "Open Parms", values[3] }, { "Date", now.Date }, { "Time", now }, { "Due Date", default(DateTime) }
            });
            values[5] = line;
        }

        /// <summary>
        /// Return, subject, note key, line, due date: composes and sends the line's message.
        /// </summary>
        private static void EMailNote(object[] values, string table, string key)
        {
            Dictionary<string, object> row = Lines(table, key, values[2]).FirstOrDefault(line => Equals(line[Line], values[3]));
            if (row == null)
            {
                values[0] = string.Empty;
                return;
            }
            string message = values[1] + Environment.NewLine + row[Text];
            if ((DateTime)values[4] > new DateTime(1900, 1, 1))
            {
                message += Environment.NewLine + "Due " + ((DateTime)values[4]).ToShortDateString();
            }
            Host.Journal.Add(new ScriptCall("Mail sent", message));
            values[0] = message;
        }

        /// <summary>
        /// Due date, note key, line.
        /// </summary>
        private static void AddDueDate(object[] values, string table, string key)
        {
            foreach (Dictionary<string, object> row in Lines(table, key, values[1]).Where(line => Equals(line[Line], values[2])))
            {
                row["Due Date"] = values[0];
            }
        }

        private static IEnumerable<Dictionary<string, object>> Lines(string table, string key, object note)
        {
            return Host.Table(table).Where(row => Equals(row[key], note));
        }

        private static void AddRow(string table, object[] values, params string[] columns)
        {
            Host.Table(table).Add(columns.Zip(values, (column, value) => new { column, value }).ToDictionary(cell => cell.column, cell => cell.value));
        }

        private static string[] TaskColumns(string key)
        {
            return new[] { key, Line, "User ID", "User Name", "Dictionary ID", "Form ID", "Command ID", "Has Due Date", "Due Date", "Link To", Text, "Task Link" };
        }
    }
}
