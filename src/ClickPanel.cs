using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A push button of the front panel: On shows it pressed (picture 1), and so does a mouse
    /// press, without changing On.
    /// </summary>
    public class ClickPanel : OnOffPanel
    {
        private bool pressed;

        protected override bool Lit => base.Lit || pressed;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }
    }
}
