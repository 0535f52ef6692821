using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A transparent spot on the front-panel picture. It frames itself while the mouse is over it,
    /// slanted by Skew pixels like the print on the panel, and a click shows its ClickForm.
    /// orgLocation/orgSize/orgSkew are the values before Module_Main's double-click zoom: they are
    /// taken when first read, which is the first zoom.
    /// </summary>
    public class HoverLabel : Label
    {
        private bool hover;
        private int skew;
        private Point? location;
        private Size? size;
        private int? startSkew;

        public PropertyForm ClickForm { get; set; }

        public Color LeaveColor { get; set; }

        public int Skew
        {
            get { return skew; }
            set { skew = value; Invalidate(); }
        }

        public Point? orgLocation => location ?? (location = Location);

        public Size? orgSize => size ?? (size = Size);

        public int? orgSkew => startSkew ?? (startSkew = Skew);

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickForm == null) return;
            if (ClickForm.Visible) ClickForm.Activate();
            else ClickForm.Show(FindForm());
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            BackColor = LeaveColor;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!hover) return;
            // The top edge is shifted right by Skew against the bottom edge (left if negative).
            int width = Width - 1 - Math.Abs(skew), top = Math.Max(skew, 0), bottom = Math.Max(-skew, 0);
            Point[] frame = { new Point(top, 0), new Point(top + width, 0), new Point(bottom + width, Height - 1), new Point(bottom, Height - 1) };
            using (Brush brush = new SolidBrush(Color.FromArgb(60, Color.White)))
                e.Graphics.FillPolygon(brush, frame);
            e.Graphics.DrawPolygon(Pens.White, frame);
        }
    }
}
