using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The window of the LocoNet-B bus. The program only creates and shows it; it has no page.
    /// </summary>
    public class LNET_B_Props : PropertyForm
    {
        public LNET_B_Props()
        {
            Text = "LocoNet-B";
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// Module_Main saves this window's place as "LocoNet-B/Location".
        /// </summary>
        public override void RestorePosition()
        {
            base.RestorePosition();
            Utils.RestorePosition("LocoNet-B/Location", this);
        }
    }
}
