using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A button of the main window; orgLocation/orgSize are its place before the double-click
    /// zoom, taken when first read.
    /// </summary>
    public class HoverButton : Button
    {
        private Point? location;
        private Size? size;

        public HoverButton()
        {
            // The FlatAppearance colours set by Module_Main only act on flat buttons.
            FlatStyle = FlatStyle.Flat;
        }

        public Point? orgLocation => location ?? (location = Location);

        public Size? orgSize => size ?? (size = Size);
    }
}
