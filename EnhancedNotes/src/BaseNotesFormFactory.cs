using Microsoft.Dexterity.Shell;
using Microsoft.Dexterity.Applications.EnhancedNotes;

namespace EnhancedNotes
{
    /// <summary>
    /// Base of the notes form factories: the enhanced window is built only when the product's
    /// registration allows it.
    /// </summary>
    public abstract class BaseNotesFormFactory : FormFactory
    {
        /// <summary>
        /// The EnhancedNotes dictionary's registration check.
        /// </summary>
        protected bool CanLaunch()
        {
            return Functions.CanLaunch.Invoke();
        }
    }
}
