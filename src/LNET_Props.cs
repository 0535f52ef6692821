using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The window of the LocoNet-T bus. The program only creates and shows it; it has no page.
    /// </summary>
    public class LNET_Props : PropertyForm
    {
        public LNET_Props()
        {
            Text = "LocoNet-T";
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// Module_Main saves this window's place as "LocoNet-T/Location".
        /// </summary>
        public override void RestorePosition()
        {
            base.RestorePosition();
            Utils.RestorePosition("LocoNet-T/Location", this);
        }
    }
}
