// Plays the host: puts the host's data in the stand-in, loads the add-in and opens the five
// manufacturing notes windows, then shows the first until it is closed.
using System;
using System.Windows.Forms;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Bridge;
using EnhancedNotes;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The signed-in user, which the add-in reads through UtilityFunctions.UserName.
            Dynamics.Globals.UserName.Value = "sa";
            Host.AddRow("MfgNotesNextIndex", "MFG Note Index", 1m);
            // Include Security Groups is true here, so LoadControlValues also lists the QA role.
            Host.AddRow("EN_Setup", "Allow Delete", true, "Allow Edit", true, "Include Security Groups", true);
            Host.AddRow("EN_Notes_Category", "Category", "Quality");
            Host.AddRow("EN_Notes_Category", "Category", "Tooling");
            Host.AddRow("SY_Users_MSTR", "User ID", "ann", "User Name", "Ann");
            Host.AddRow("SY_Users_MSTR", "User ID", "bob", "User Name", "Bob");
            Host.AddRow("sySecurityMSTRRole", "Security Role ID", "QA", "Security Role Name", "Quality assurance");
            // Ann becomes the only member of QA because both IDs match loaded rows. Bob stays in
            // no role.
            Host.AddRow("sySecurityAssignUserRole", "User ID", "ann", "Security Role ID", "QA");

            // Registration comes before the forms open, so each form's registered factory is in
            // place when Open runs.
            new GPAddIn().Initialize();

            FormProxy[] forms = { Manufacturing.Forms.MfgNotes1, Manufacturing.Forms.MfgNotes2, Manufacturing.Forms.MfgNotes3, Manufacturing.Forms.MfgNotes4, Manufacturing.Forms.MfgNotes5 };
            foreach (FormProxy form in forms)
            {
                form.Open();
                // Shows, for each form, which factory answered and which window type and title
                // resulted.
                Console.WriteLine("{0} (form {1}): {2} answered, the window \"{3}\" ({4}) opened", form.Form.Name, form.Form.FormId
                    , form.Form.Factory.GetType().Name, form.Form.DexForm.Text, form.Form.DexForm.GetType().Name);
            }
            // Runs the message loop on the first form's window until that window is closed.
            Application.Run(forms[0].Form.DexForm);
        }
    }
}
