using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A button with an arrow part at its right end (while ShowSplit): a click there opens
    /// SplitMenuStrip below the button instead of raising Click.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;
        private bool showSplit;
        private bool inSplit;

        public ContextMenuStrip SplitMenuStrip { get; set; }

        [DefaultValue(false)]
        public bool ShowSplit
        {
            get { return showSplit; }
            set
            {
                showSplit = value;
                // The right padding keeps the text and image out of the arrow part.
                Padding = new Padding(0, 0, value ? SplitWidth : 0, 0);
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A keyboard click never passes through here, so inSplit stays false and Click is
            // raised.
            inSplit = showSplit && e.X >= Width - SplitWidth;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // base.OnMouseUp raises the click, so inSplit is cleared only after OnClick has read
            // it.
            base.OnMouseUp(e);
            inSplit = false;
        }

        protected override void OnClick(System.EventArgs e)
        {
            // The menu opens at the button's bottom-left corner.
            if (inSplit && SplitMenuStrip != null) SplitMenuStrip.Show(this, 0, Height);
            else base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showSplit) return;
            int x = Width - SplitWidth, y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            // This is a downward triangle 8 px wide and 4 px high inside the 18 px part, from x +
            // 5 to x + 13 with its tip at x + 9.
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x + 5, y - 2), new Point(x + 13, y - 2), new Point(x + 9, y + 2) });
        }
    }
}
