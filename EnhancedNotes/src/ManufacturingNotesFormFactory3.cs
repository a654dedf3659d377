/*
 * When CanLaunch allows, returns a new enhanced notes wrapper made by one controller kept in a
 * static field. Otherwise it returns the base factory's standard form.
 */
using Microsoft.Dexterity.Shell;
using Microsoft.Dexterity.Applications.EnhancedNotes;

namespace EnhancedNotes
{
    public class ManufacturingNotesFormFactory3 : BaseNotesFormFactory
    {
        private static ManufacturingEnhancedNotes3Controller controller;

        protected override DexForm CreateDexForm(string name, DexWindowType windowType, FormFlags flags
            , WindowState windowState, System.Drawing.Size minClientSize, System.Drawing.Size clientSize
            , bool hResizeable, bool vResizeable, short productId, short formId, short windowId, bool modified)
        {
            if (CanLaunch())
            {
                // The controller is built once, from the first launch's window identifiers, and
                // reused. Create still makes a fresh wrapper on every launch.
                if (controller == null)
                    controller = new ManufacturingEnhancedNotes3Controller(windowType, productId, formId, windowId);

                return controller.Create();
            }
            else
                return base.CreateDexForm(name, windowType, flags
                , windowState, minClientSize, clientSize
                , hResizeable, vResizeable, productId, formId, windowId, modified);
        }

        /// <summary>
        /// Null until the first enhanced launch.
        /// </summary>
        public static ManufacturingEnhancedNotes3Controller Controller
        {
            get { return controller; }
        }
    }
}
