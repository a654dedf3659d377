/*
 * Drives the add-in's Manufacturing note jobs end to end, as a user would. Each test resets the
 * host with HostPart.Start and builds the controller and its WinForms wrapper as the factory does.
 * It then sets the note entry window's fields, raises its validate and clicks its buttons.
 * Outcomes are read from the host's tables, the journal of script calls and the texts of the
 * message boxes that HostPart.Answer closes. A record is shown by validating its form note index,
 * and a note is attached by setting its text and clicking OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Shell;
using Xunit;

namespace EnhancedNotes.Tests
{
    /// <summary>
    /// The add-in's jobs, behind the registration check: the controller is made as the factory
    /// makes it, and the host's part acts as the user.
    /// </summary>
    public class NotesJobTests : IDisposable
    {
        private readonly ManufacturingEnhancedNotes1Controller controller;
        private readonly EnhancedNotesWrapper wrapper;
        private readonly Manufacturing.NoteEntryWindow window;

        public NotesJobTests()
        {
            HostPart.Start();
            // Built directly, as the registered factory would build it. Create returns the wrapper
            // form, whose controls HostPart finds by name.
            controller = new ManufacturingEnhancedNotes1Controller(DexWindowType.Normal, 346, 22050, 1);
            wrapper = controller.Create();
            window = Manufacturing.Forms.MfgNotes1.NoteEntry;
        }

        public void Dispose()
        {
            wrapper.Dispose();
        }

        /// <summary>
        /// The host displays the record whose note index the form holds.
        /// </summary>
        private void Display(decimal formNoteIndex)
        {
            window.NoteIndex.Value = formNoteIndex;
            // Setting the value raises nothing. Validate raises ValidateAfterOriginal, where the
            // add-in loads the record: form index 42 shows the lines of note index -42, and 0
            // starts a new note.
            window.NoteIndex.Validate();
        }

        private bool Attach(string text)
        {
            window.NoteText.Value = text;
            // Click returns false when a ClickBeforeOriginal handler cancelled, so false means the
            // add-in stopped the host's own OK script.
            return window.OkButton.Click();
        }

        [Fact]
        public void EmptyNoteIsWarnedAboutAndNotAttached()
        {
            Display(0);

            Assert.False(Attach(""));

            Assert.Equal("The note is empty. Enter its text before you attach it.", HostPart.Calls("ShowWarning").Single().Arguments[0]);
            Assert.Empty(HostPart.Calls("EN_AssignNote"));
            // No index was taken: the next-index row still holds the 7 set by HostPart.Start.
            Assert.Equal(7m, Host.Table("MfgNotesNextIndex").Single()["MFG Note Index"]);
        }

        [Fact]
        public void NewNotesTakeTheNextIndexesAndSaveWithTheirCategory()
        {
            Display(0);
            HostPart.Choose(wrapper, category: "Quality");

            Assert.True(Attach("Check tooling"));
            // The first attach takes 7 from the counter onto the form. The second takes 8 and
            // leaves the counter at 9, with both lines stored under the negated indexes -7 and -8.
            Assert.Equal(7m, window.NoteIndex.Value);
            Assert.True(Attach("Recheck"));

            Assert.Equal(8m, window.NoteIndex.Value);
            Assert.Equal(9m, Host.Table("MfgNotesNextIndex").Single()["MFG Note Index"]);
            Dictionary<string, object>[] lines = Host.Table("EN_Notes_Extension").ToArray();
            Assert.Equal(new object[] { -7m, -8m }, lines.Select(line => line["Note Index"]));
            Assert.Equal(new object[] { "Check tooling", "Recheck" }, lines.Select(line => line["Text Field"]));
            Assert.All(lines, line => Assert.Equal("Quality", line["Category"]));
            Assert.All(lines, line => Assert.Equal("sa", line["User Name"]));

            Host.Table("MfgNotesNextIndex").Clear();
            // With the counter table empty no index can be taken, so the OK is stopped and no
            // third line is added.
            Assert.False(Attach("Third"));
            Assert.Empty(Host.Table("MfgNotesNextIndex"));
            Assert.Equal(2, Host.Table("EN_Notes_Extension").Count);
        }

        [Fact]
        public void EmailedNoteIsRecordedAsNotifiedAndReported()
        {
            Display(0);
            HostPart.Choose(wrapper, email: true);

            // Answer runs Attach while a 20 ms timer presses OK on each message box and records
            // its text.
            List<string> shown = HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            ScriptCall mail = HostPart.Calls("EN_EMailNote").Single();
            // The arguments are a null, the subject, the line's note index -7, its sequence 1 and
            // a 1900-01-01 date. A task gets the same date when no due date is chosen.
            Assert.Equal(new object[] { null, "Note: Manufacturing Note", -7m, 1, new DateTime(1900, 1, 1) }, mail.Arguments);
            string message = (string)HostPart.Calls("Mail sent").Single().Arguments[0];
            Assert.Contains("Check tooling", message);
            Dictionary<string, object> notified = Host.Table("EN_Notes_Notified").Single();
            // The notified row keeps the note index, the line sequence and the exact message
            // passed to the Mail sent script.
            Assert.Equal(new object[] { -7m, 1, message }, notified.Values);
            Assert.Equal(new[] { "Your message has been sent. " }, shown);
        }

        [Fact]
        public void NoteAssignedToAUserBecomesItsTask()
        {
            Display(0);
            HostPart.Choose(wrapper, category: "Tooling", assignee: "Bob");

            List<string> shown = HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            Dictionary<string, object> task = Host.Table("EN_Notes_Task").Single();
            // Without caller details the first three shorts are 0 and the fourth is 1. The text is
            // the note, two carriage returns and who assigned it from where. Category: Tooling is
            // added only because a category was chosen.
            Assert.Equal(new object[] { -7m, 1, "bob", "Bob", (short)0, (short)0, (short)0, false, new DateTime(1900, 1, 1), (short)1,
                "Check tooling\r\rAssigned from Manufacturing Note by sa Category: Tooling", 1m }, task.Values);
            Assert.Equal(new[] { "Your task has been assigned to Bob." }, shown);
        }

        [Fact]
        public void NoteAssignedToARoleBecomesATaskOfEachMember()
        {
            Host.AddRow("sySecurityAssignUserRole", "User ID", "bob", "Security Role ID", "QA");
            Display(0);
            HostPart.Choose(wrapper, assignee: "Quality assurance");

            List<string> shown = HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            List<Dictionary<string, object>> tasks = Host.Table("EN_Notes_Task");
            Assert.Equal(new object[] { "ann", "bob" }, tasks.Select(task => task["User ID"]));
            // There is one task per member, in row order, with Task Link numbered 1 and 2. No
            // category was chosen, so the text has no category suffix.
            Assert.Equal(new object[] { 1m, 2m }, tasks.Select(task => task["Task Link"]));
            Assert.All(tasks, task => Assert.Equal("Check tooling\r\rAssigned from Manufacturing Note by sa", task["Text Field"]));
            Assert.Equal(new[] { "Your task has been assigned to every member of the role Quality assurance." }, shown);
        }

        [Fact]
        public void RolesAreListedOnlyWhenSetupIncludesSecurityGroupsAndNeverTwice()
        {
            Display(0);
            // Displaying twice checks that the add-in refills the lists rather than appending to
            // them.
            Display(0);
            ComboBox assignees = HostPart.Control<ComboBox>(wrapper, "assigneeComboBox");
            Assert.Equal(new[] { "Ann", "Bob", "Quality assurance" }, assignees.Items.Cast<GPUser>().Select(user => user.Name));
            // Exactly one item is a GPUserClass, the role. Its Users hold its one member from
            // HostPart.Start, Ann.
            Assert.Equal(new[] { "Ann" }, assignees.Items.OfType<GPUserClass>().Single().Users.Select(user => user.Name));
            Assert.Equal(2, HostPart.Control<ComboBox>(wrapper, "categoryComboBox").Items.Count);

            // Changing the cell in place is enough, because every buffer read copies the row from
            // Host.Table at that moment.
            Host.Table("EN_Setup").Single()["Include Security Groups"] = false;
            Display(0);

            Assert.Equal(new[] { "Ann", "Bob" }, assignees.Items.Cast<GPUser>().Select(user => user.Name));
        }

        [Fact]
        public void LaterDueDateReachesTheTaskAndTheLine()
        {
            // Three days ahead, so the due date is never before today and no question is asked.
            DateTime due = DateTime.Today.AddDays(3);
            Display(0);
            HostPart.Choose(wrapper, assignee: "Ann", dueDate: due);

            HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            Dictionary<string, object> task = Host.Table("EN_Notes_Task").Single();
            Assert.Equal(true, task["Has Due Date"]);
            Assert.Equal(due, task["Due Date"]);
            Assert.Equal(due, Host.Table("EN_Notes_Extension").Single()["Due Date"]);
        }

        [Theory]
        [InlineData(DialogResult.No, false)]
        [InlineData(DialogResult.Yes, true)]
        public void PastDueDateIsAskedAbout(DialogResult answer, bool saved)
        {
            DateTime due = DateTime.Today.AddDays(-1);
            Display(0);
            HostPart.Choose(wrapper, dueDate: due);
            bool attached = false;

            List<string> shown = HostPart.Answer(answer, () => attached = Attach("Check tooling"));

            Assert.Equal(new[] { "The due date " + due.ToShortDateString() + " is before today. Do you want to save the note anyway?" }, shown);
            Assert.Equal(saved, attached);
            // No stops the OK and saves nothing; Yes lets it run and saves the line.
            Assert.Equal(saved, Host.Table("EN_Notes_Extension").Any());
        }

        [Fact]
        public void DisplayedRecordShowsItsLinesAndFollowsAllowDelete()
        {
            Host.AddRow("EN_Notes_Extension", "Note Index", -42m, "Line Item Sequence", 1, "Text Field", "First", "User Name", "ann", "Category", "Quality", "Date", new DateTime(2026, 5, 1));
            Host.AddRow("EN_Notes_Extension", "Note Index", -42m, "Line Item Sequence", 2, "Text Field", "Second", "User Name", "bob", "Category", "", "Date", new DateTime(2026, 5, 2));
            // Two lines of note -42 and one of -43; displaying form index 42 must list only the
            // first two.
            Host.AddRow("EN_Notes_Extension", "Note Index", -43m, "Line Item Sequence", 1, "Text Field", "Other", "User Name", "bob", "Category", "", "Date", new DateTime(2026, 5, 2));
            window.NoteText.Value = "draft";
            // A draft and a changed flag are set before the display, and the display of a record
            // with lines must clear both.
            window.IsChanged = true;

            Display(42);

            ListView lines = HostPart.Control<ListView>(wrapper, "notesListView");
            Assert.Equal(new[] { "First", "Second" }, lines.Items.Cast<ListViewItem>().Select(item => item.SubItems[3].Text));
            Assert.Equal(new[] { "ann", "Quality" }, new[] { lines.Items[0].SubItems[1].Text, lines.Items[0].SubItems[2].Text });
            Assert.True(string.IsNullOrEmpty(window.NoteText.Value));
            Assert.False(window.IsChanged);
            Assert.True(window.IcDeleteT.Enabled);

            Host.Table("EN_Setup").Single()["Allow Delete"] = false;
            window.NoteText.Value = "draft";
            // Note -44 has no lines and Allow Delete is now false. The list empties, the draft
            // stays and the delete button turns off.
            Display(44);

            Assert.Empty(lines.Items);
            Assert.Equal("draft", window.NoteText.Value);
            Assert.False(window.IcDeleteT.Enabled);
        }

        [Fact]
        public void PrintRunsTheNotesReportInsteadOfTheHostsPrint()
        {
            Display(42);
            Assert.False(window.WindowPrint.Click());
            Display(-5);
            // Both print routes are cancelled: the button click and the host's own window print.
            Assert.False(window.Window.Print());

            Assert.Equal(new object[] { -42m, "Manufacturing Note" }, HostPart.Calls("EnhancedNotes_Report").Single().Arguments);
            // Form index 42 prints the notes report for record -42. Index -5 prints the window
            // notes report by the form's note name, with an empty second argument.
            Assert.Equal(new object[] { "Manufacturing Note", "" }, HostPart.Calls("EnhancedWindowNotes_Report").Single().Arguments);
        }

        [Fact]
        public void HelpOpensTheAddInsHelpTopic()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string viewer = Path.Combine(folder, "viewer.sh"), asked = Path.Combine(folder, "asked");
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + asked + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The viewer is a shell script that writes its arguments to a file. The test expects
            // the help call to start the program named by MONO_HELP_VIEWER, so it needs a Unix
            // shell and chmod.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);

            Assert.False(window.WindowHelp.Click());

            // Polls up to 100 times at 50 ms, about five seconds, for the file, then waits 50 ms
            // more so the echo has finished writing.
            for (int wait = 0; wait < 100 && !File.Exists(asked); wait++)
                Thread.Sleep(50);
            Thread.Sleep(50);
            Assert.Equal("en6131.chm::/EnhancedNotesWindow.htm", File.ReadAllText(asked).Trim());
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("kept", true)]
        public void CloseDropsChoicesAndDisposesTheWindow(string text, bool changed)
        {
            Display(0);
            HostPart.Choose(wrapper, category: "Quality", email: true);
            window.NoteText.Value = text;
            window.IsChanged = true;

            // Close returns true because no handler cancels it. The add-in then drops the choices
            // and disposes the wrapper.
            Assert.True(window.Window.Close());

            Assert.False(wrapper.IsEmailSelected);
            Assert.Equal("", wrapper.Category);
            // The changed flag is cleared only when the note text is empty.
            Assert.Equal(changed, window.IsChanged);
            Assert.True(wrapper.IsDisposed);
        }

        [Fact]
        public void WindowNoteIsSavedMailedAndAssignedByName()
        {
            Display(-5);
            HostPart.Choose(wrapper, category: "Quality", email: true, assignee: "Ann");

            List<string> shown = HostPart.Answer(DialogResult.OK, () => Attach("Window text"));

            // A window note, form index -5, never goes through EN_AssignNote or the counter. Its
            // line, notified row and task are keyed by the note name, and both confirmations come
            // in one box.
            Assert.Empty(HostPart.Calls("EN_AssignNote"));
            Dictionary<string, object> line = Host.Table("EN_WinNotes_Extension").Single();
            Assert.Equal(new object[] { "Manufacturing Note", 1, "Window text", "Quality" }, new[] { line["Note Name"], line["Line Item Sequence"], line["Text Field"], line["Category"] });
            Assert.Equal(new object[] { "Manufacturing Note", 1 }, Host.Table("EN_WinNotes_Notified").Single().Values.Take(2));
            Assert.Equal(new object[] { "Manufacturing Note", "ann" }, new[] { Host.Table("EN_WinNotes_Task").Single()["Note Name"], Host.Table("EN_WinNotes_Task").Single()["User ID"] });
            Assert.Equal(new[] { "Your message has been sent. Your task has been assigned to Ann." }, shown);
            Assert.Equal(7m, Host.Table("MfgNotesNextIndex").Single()["MFG Note Index"]);
        }

        [Fact]
        public void CallerDetailsReachTheNoteAndItsTasks()
        {
            Display(0);
            // The task expects 346 as Dictionary ID, 22050 as Form ID and 5 as Command ID, so the
            // arguments run command, form, dictionary. With caller details, Link To becomes 2
            // instead of 1.
            controller.SetCallerDetails(5, 22050, 346, "item=100");
            HostPart.Choose(wrapper, assignee: "Ann");

            HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            // The open parameters are EN_AssignNote's fourth argument and the line's Open Parms
            // column.
            Assert.Equal("item=100", HostPart.Calls("EN_AssignNote").Single().Arguments[3]);
            Assert.Equal("item=100", Host.Table("EN_Notes_Extension").Single()["Open Parms"]);
            Dictionary<string, object> task = Host.Table("EN_Notes_Task").Single();
            Assert.Equal(new object[] { (short)346, (short)22050, (short)5, (short)2 }, new[] { task["Dictionary ID"], task["Form ID"], task["Command ID"], task["Link To"] });
        }

        [Fact]
        public void FailingScriptShowsTheUnexpectedErrorAndKeepsTheLine()
        {
            // Script.Invoke journals the call, then lets the thrown exception escape before
            // writing any argument back.
            Host.GetDictionary("EnhancedNotes").Functions["EN_EMailNote"].Body = values => { throw new ApplicationException("mail server down"); };
            Display(0);
            HostPart.Choose(wrapper, email: true);

            List<string> shown = HostPart.Answer(DialogResult.OK, () => Attach("Check tooling"));

            Assert.StartsWith("An unexpected error occurred: mail server down\n", shown.Single());
            Assert.Single(Host.Table("EN_Notes_Extension"));
            // The line is saved before the mail, so it stays, while the notified row is never
            // written.
            Assert.Empty(Host.Table("EN_Notes_Notified"));
        }
    }
}
