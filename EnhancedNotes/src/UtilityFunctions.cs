using System.Windows.Forms;
using Microsoft.Dexterity.Applications;

namespace EnhancedNotes
{
    /// <summary>
    /// Helpers shared by the controllers.
    /// </summary>
    public static class UtilityFunctions
    {
        /// <summary>
        /// The signed-in user.
        /// </summary>
        public static string UserName
        {
            get { return Dynamics.Globals.UserName.Value; }
        }

        /// <summary>
        /// Right-to-left reading and right alignment for a message shown over a control that reads
        /// right to left; none otherwise, and none for no control.
        /// </summary>
        public static MessageBoxOptions GetRightToLeftMessageBoxOption(Control control)
        {
            if (control != null && control.RightToLeft == RightToLeft.Yes)
                return MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

            return (MessageBoxOptions)0;
        }
    }
}
