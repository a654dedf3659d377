using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Shell;
using Microsoft.Dexterity.Applications;

namespace EnhancedNotes
{
    /// <summary>
    /// The add-in's start: the host creates it and calls Initialize.
    /// </summary>
    public class GPAddIn : IDexterityAddIn
    {
        /// <summary>
        /// Hands the five manufacturing notes forms to their factories, which swap in the enhanced
        /// notes window.
        /// </summary>
        public void Initialize()
        {
            FormFactory.Register(Manufacturing.Forms.MfgNotes1, new ManufacturingNotesFormFactory1());
            FormFactory.Register(Manufacturing.Forms.MfgNotes2, new ManufacturingNotesFormFactory2());
            FormFactory.Register(Manufacturing.Forms.MfgNotes3, new ManufacturingNotesFormFactory3());
            FormFactory.Register(Manufacturing.Forms.MfgNotes4, new ManufacturingNotesFormFactory4());
            FormFactory.Register(Manufacturing.Forms.MfgNotes5, new ManufacturingNotesFormFactory5());
        }
    }
}
