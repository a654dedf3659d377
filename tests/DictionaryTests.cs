/*
 * Checks the EnhancedNotes dictionary's wrappers against the in-memory Bridge host. Each test
 * calls a procedure, function or form through its wrapper, then reads back the journal of script
 * calls or the fields the host holds. Test parallelization is off for the whole assembly because
 * Host keeps its dictionaries, tables, buffers and journal in static fields, and every test
 * replaces them.
 */
using System;
using System.Linq;
using Microsoft.Dexterity.Bridge;
using Xunit;
using EnhancedNotesApp = Microsoft.Dexterity.Applications.EnhancedNotes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EnhancedNotes.Tests
{
    /// <summary>
    /// The EnhancedNotes dictionary's wrappers (001) against the host stand-in.
    /// </summary>
    public class DictionaryTests
    {
        public DictionaryTests()
        {
            // xUnit builds a new instance per test, so Reset runs before each one and drops the
            // script bodies and journal entries of the test before.
            Host.Reset();
        }

        [Fact]
        public void ProcedureHandsItsInputsToTheScriptInOrder()
        {
            DateTime due = new DateTime(2027, 3, 4);
            EnhancedNotesApp.Procedures.EnAddTask.Invoke(-7m, 2, "ann", "Ann", 346, 22050, 9, true, due, 2, "summary", 12m);

            ScriptCall call = Host.Journal.Single(c => c.Name == "EN_AddTask");
            // The int literals 346, 22050, 9 and 2 must reach the journal as short. The journal
            // holds a copy of the values taken before any body runs.
            Assert.Equal(new object[] { -7m, 2, "ann", "Ann", (short)346, (short)22050, (short)9, true, due, (short)2, "summary", 12m }, call.Arguments);
        }

        [Fact]
        public void InOutValuesReachTheirOwnParameters()
        {
            Field<short> first = (short)1;
            // This field is cast from a window field, so it is anchored and gets written in place.
            // First and third are made from values, so Script.Invoke pushes their results onto a
            // stack, 10 then 30, and the wrapper must pop each back to its own parameter.
            Field<short> second = (FieldWithEvents<short>)Host.GetDictionary("EnhancedNotes").Forms["EN_UtilityWindows"].Windows["EN_Categories"].Fields["Position"];
            Field<short> third = (short)3;
            second.Value = 2;
            Host.GetDictionary("EnhancedNotes").Procedures["GetCategoryPosition"].Body = values =>
            {
                values[0] = (short)10;
                values[1] = (short)20;
                values[2] = (short)30;
            };

            EnhancedNotesApp.Procedures.GetCategoryPosition.Invoke(ref first, ref second, ref third, (short)4);

            Assert.Equal(new object[] { (short)1, (short)2, (short)3, (short)4 }, Host.Journal.Single().Arguments);
            Assert.Equal(new short[] { 10, 20, 30 }, new short[] { first, second, third });
        }

        [Fact]
        public void FunctionGivesBackWhatTheScriptReturned()
        {
            // Slot 0 is the return value and slot 5 the out parameter, after the four inputs.
            Host.GetDictionary("EnhancedNotes").Functions["EN_AssignNoteWin"].Body = values =>
            {
                values[0] = true;
                values[5] = 49152;
            };
            int line;

            Assert.True(EnhancedNotesApp.Functions.EnAssignNoteWin.Invoke("Manufacturing Note", "sa", "", "Quality", out line));
            Assert.Equal(49152, line);
        }

        [Fact]
        public void UtilityWindowsProxyIsBuiltAfreshAfterDispose()
        {
            EnhancedNotesApp.Forms.EnUtilityWindows.Open();
            EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value = "check tooling";
            Assert.Equal("check tooling", EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value);
            Assert.True(EnhancedNotesApp.Forms.EnUtilityWindows.Form.IsOpen);

            var disposed = EnhancedNotesApp.Forms.EnUtilityWindows;
            disposed.Dispose();

            Assert.NotSame(disposed, EnhancedNotesApp.Forms.EnUtilityWindows);
            Assert.False(EnhancedNotesApp.Forms.EnUtilityWindows.Form.IsOpen);
            Assert.Null(EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value);
            EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value = "again";
            Assert.Equal("again", EnhancedNotesApp.Forms.EnUtilityWindows.EnUpdateNote.TextField.Value);
        }
    }
}
