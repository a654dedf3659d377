/*
 * Tests that the add-in leaves the standard notes window alone when a launch check refuses, and
 * that each of the five note forms is hooked by its own controller. Each test starts the host
 * fresh, seeds or opens forms, drives window fields and buttons, then checks recorded host calls
 * and table rows.
 */
using System;
using System.Linq;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Shell;
using Xunit;

namespace EnhancedNotes.Tests
{
    /// <summary>
    /// The start, and the five forms each hooked by its own controller.
    /// </summary>
    public class StartTests
    {
        public StartTests()
        {
            // xUnit builds a new instance for every test, so each test starts the host anew.
            HostPart.Start();
        }

        [Fact]
        public void RegistrationCheckRefusesSoTheStandardWindowOpens()
        {
            new GPAddIn().Initialize();

            Manufacturing.Forms.MfgNotes1.Open();

            Form form = Manufacturing.Forms.MfgNotes1.Form;
            using (DexForm opened = form.DexForm)
            {
                // The form still routes through the add-in's factory, but the single CanLaunch
                // call must lead to a plain DexForm with no controller.
                Assert.IsType<ManufacturingNotesFormFactory1>(form.Factory);
                Assert.Single(HostPart.Calls("CanLaunch"));
                Assert.IsType<DexForm>(opened);
                Assert.Equal(new object[] { "MfgNotes1", (short)346, (short)22050 }, new object[] { opened.Text, opened.ProductId, opened.FormId });
                Assert.Null(ManufacturingNotesFormFactory1.Controller);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void EachControllerHooksItsOwnForm(int number)
        {
            Func<Manufacturing.MfgNotesForm>[] forms = { () => Manufacturing.Forms.MfgNotes1, () => Manufacturing.Forms.MfgNotes2, () => Manufacturing.Forms.MfgNotes3, () => Manufacturing.Forms.MfgNotes4, () => Manufacturing.Forms.MfgNotes5 };
            Manufacturing.NoteEntryWindow window = forms[number - 1]().NoteEntry;
            Host.AddRow("EN_Notes_Extension", "Note Index", -42m, "Line Item Sequence", 1, "Text Field", "First", "User Name", "ann", "Category", "", "Date", DateTime.Today);
            // The controller type is found by name, and its form id is 22049 + number, so number 1
            // gives 22050, the id the first test expects for MfgNotes1.
            dynamic controller = Activator.CreateInstance(typeof(GPAddIn).Assembly.GetType("EnhancedNotes.ManufacturingEnhancedNotes" + number + "Controller"), DexWindowType.Normal, (short)346, (short)(22049 + number), (short)1);
            using (EnhancedNotesWrapper wrapper = controller.Create())
            {
                window.NoteIndex.Value = 42;
                window.NoteText.Value = "draft";
                // Form 1 triggers loading by validating the note index, and the other four by
                // validating the existing-record field.
                if (number == 1)
                    window.NoteIndex.Validate();
                else
                    window.IcDisplayExistingRecord.Validate();
                // Validation must replace the typed draft with a cleared text, and printing is
                // refused.
                Assert.Null(window.NoteText.Value);
                Assert.False(window.WindowPrint.Click());

                window.NoteText.Value = "Check tooling";
                Assert.True(window.OkButton.Click());

                Assert.Equal(-42m, HostPart.Calls("EnhancedNotes_Report").Single().Arguments[0]);
                // The seeded row and the saved row both hold -42, even though the window field
                // holds 42.
                Assert.Equal(new object[] { -42m, -42m }, Host.Table("EN_Notes_Extension").Select(line => line["Note Index"]));
                Assert.True(window.Window.Close());
                // Closing the window must already have disposed the wrapper before the using block
                // ends.
                Assert.True(wrapper.IsDisposed);
            }
        }
    }
}
