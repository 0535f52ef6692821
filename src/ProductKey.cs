using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The licence dialog. The key format, its check and where an activation is kept are not in
    /// the source, so none is made here: no key is accepted, Applied stays false,
    /// CheckActivated() returns false and nothing stores an activation.
    /// </summary>
    public class ProductKey : Form
    {
        public ProductKey()
        {
            Text = "Product key";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 55) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 55) };
            Controls.Add(new Label { Text = "Product key:", Location = new Point(10, 15), AutoSize = true });
            Controls.Add(new TextBox { Location = new Point(100, 12), Width = 210 });
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool Applied { get; private set; }

        public static bool CheckActivated()
        {
            return false;
        }
    }
}
