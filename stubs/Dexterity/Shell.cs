// Stand-in of the Dexterity host's shell (Microsoft.Dexterity.Shell), not the shell itself: the
// WinForms window the host shows for a form, and the factories that build it.
using System.Drawing;
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Shell
{
    public enum DexWindowType
    {
        Normal,
        Modal
    }

    public enum FormFlags
    {
        None
    }

    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized
    }

    public class DexForm : System.Windows.Forms.Form
    {
        public DexForm(DexWindowType windowType, short productId, short formId, short windowId)
        {
            WindowType = windowType;
            ProductId = productId;
            FormId = formId;
            WindowId = windowId;
        }

        public DexWindowType WindowType { get; private set; }

        public short ProductId { get; private set; }

        public short FormId { get; private set; }

        public short WindowId { get; private set; }
    }

    /// <summary>
    /// Builds the window of a form. A factory registered for a form is asked for its window each
    /// time the form opens; this base builds the host's standard window.
    /// </summary>
    public class FormFactory
    {
        public static void Register(FormProxy form, FormFactory factory)
        {
            form.Form.Factory = factory;
        }

        /// <summary>
        /// The stand-in gives each form's main window the id 1 and one size.
        /// </summary>
        internal DexForm Open(Form form)
        {
            return CreateDexForm(form.Name, DexWindowType.Normal, FormFlags.None, WindowState.Normal, new Size(320, 200), new Size(480, 320)
                , true, true, form.ProductId, form.FormId, 1, false);
        }

        protected virtual DexForm CreateDexForm(string name, DexWindowType windowType, FormFlags flags
            , WindowState windowState, Size minClientSize, Size clientSize
            , bool hResizeable, bool vResizeable, short productId, short formId, short windowId, bool modified)
        {
            return new DexForm(windowType, productId, formId, windowId) { Text = name, ClientSize = clientSize };
        }
    }
}
