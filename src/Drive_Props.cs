using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The throttle window of one loco, kept in Control_Props.drivers while it is open.
    /// </summary>
    public class Drive_Props : Form
    {
        private readonly Drive_Panel Drive_Panel = new Drive_Panel { Dock = DockStyle.Fill };

        public Drive_Props()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(200, 100);
            Controls.Add(Drive_Panel);
            Loco = 3;
        }

        public int Loco
        {
            get { return Drive_Panel.LocoAddress; }
            set
            {
                Drive_Panel.LocoAddress = value;
                Text = "Loco " + value;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Module_Main stores only the throttles still open when it closes.
            Control_Props.drivers.Remove(this);
            base.OnFormClosed(e);
        }
    }
}
