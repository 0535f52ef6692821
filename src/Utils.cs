/*
 * Static helpers for the windows. Form positions and sizes are kept as "a,b" text in
 * Program.ModuleKey. The web site and the PDF manuals are opened from a base address stored in
 * that key. A grayscale copy of an image can be made. A failed open is written to the command
 * station's log instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SolriRo
{
    public static class Utils
    {
        /// <summary>
        /// Positions are stored in Program.ModuleKey as "x,y", the format of Control/SwitchBoards.
        /// A missing or malformed value leaves the form where it is.
        /// </summary>
        public static void RestorePosition(string key, Form form)
        {
            // A missing value becomes "", which splits into one element and fails the length
            // check. A value that is not a string becomes "" too, through the as cast.
            string[] xy = (Program.ModuleKey.GetValue(key) as string ?? "").Split(',');
            int x, y;
            if (xy.Length != 2 || !int.TryParse(xy[0], out x) || !int.TryParse(xy[1], out y)) return;
            // Manual start position is needed, otherwise the form's default start position
            // overrides Location when the form is first shown.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }

        public static void SavePosition(string key, Form form)
        {
            // Writes e.g. "120,45" for a form at (120, 45), the text RestorePosition parses. A
            // null form leaves the stored value as it was.
            if (form != null) Program.ModuleKey.SetValue(key, form.Location.X + "," + form.Location.Y);
        }

        public static void SaveSize(string key, Form form)
        {
            // Same "a,b" text as the positions, width first, e.g. "640,480" for a 640 by 480 form.
            if (form != null) Program.ModuleKey.SetValue(key, form.Size.Width + "," + form.Size.Height);
        }

        /// <summary>
        /// The web site and the manuals' place are not part of the program: they are the settings
        /// "WebSite" and "Manuals" in Program.ModuleKey, handed to the system's shell.
        /// </summary>
        public static void ShowWeb(string page)
        {
            Open("WebSite", page);
        }

        public static void ShowPDF(string doc)
        {
            Open("Manuals", doc + ".pdf");
        }

        private static void Open(string setting, string name)
        {
            // The setting is used as a prefix joined directly to the name, so it must end with its
            // own separator. For example, a Manuals value ending in "/" and doc "Start" give
            // ".../Start.pdf".
            string place = Program.ModuleKey.GetValue(setting) as string;
            if (String.IsNullOrEmpty(place))
            {
                CommandStation.Instance.Log("[WEB] No \"" + setting + "\" setting for " + name + "\r\n");
                return;
            }
            // Any exception from starting the process is logged and swallowed, so callers never
            // see a failure.
            try { Process.Start(place + name); }
            catch (Exception e) { CommandStation.Instance.Log("[WEB] " + e.Message + "\r\n"); }
        }

        public static Image ConvertToGrayscale(Image source)
        {
            Bitmap grey = new Bitmap(source.Width, source.Height);
            // Each output colour channel is .3 R + .59 G + .11 B of the source, the usual
            // luminance weights, and alpha is copied unchanged. For example, a pixel (100, 0, 0)
            // becomes (30, 30, 30).
            ColorMatrix matrix = new ColorMatrix(new float[][]
            {
                new float[] { .3f, .3f, .3f, 0, 0 },
                new float[] { .59f, .59f, .59f, 0, 0 },
                new float[] { .11f, .11f, .11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(grey))
            {
                attributes.SetColorMatrix(matrix);
                // Drawn at the source's pixel size into a new bitmap. The source is left
                // unchanged, and the caller owns the returned image.
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return grey;
        }
    }
}
