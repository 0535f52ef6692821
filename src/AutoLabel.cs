using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A text of the main window. orgLocation/orgSize/orgFSize are its place and font size before
    /// the double-click zoom, taken when first read; the zoom builds fonts in pixels, so orgFSize
    /// is in pixels (at 96 dpi).
    /// </summary>
    public class AutoLabel : Label
    {
        private Point? location;
        private Size? size;
        private float? fontSize;

        public Point? orgLocation => location ?? (location = Location);

        public Size? orgSize => size ?? (size = Size);

        public float? orgFSize => fontSize ?? (fontSize = Font.Unit == GraphicsUnit.Pixel ? Font.Size : Font.SizeInPoints * 96 / 72);
    }
}
