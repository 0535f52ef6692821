using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The throttle of one loco. It sends no drive commands; it only shows the loco address it
    /// belongs to.
    /// </summary>
    public class Drive_Panel : UserControl
    {
        private int locoAddress;

        public int LocoAddress
        {
            get { return locoAddress; }
            set { locoAddress = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "Loco " + locoAddress, Font, ClientRectangle, ForeColor);
        }
    }
}
