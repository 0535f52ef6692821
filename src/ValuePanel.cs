using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// Shows the picture of its ImageList chosen by ImageIndex (here Value). The LED panels derive
    /// from it: they invert lamps for a while (StartFlash), and a 20 ms timer redraws while that
    /// goes on. orgLocation/orgSize are the place before the double-click zoom, taken when first read.
    /// </summary>
    public class ValuePanel : Panel
    {
        private ImageList imageList;
        private int value;
        private int shown;
        private Point? location;
        private Size? size;
        private readonly Timer timer = new Timer { Interval = 20 };
        // Per lamp: the length of one flash (0: not flashing), the flashes of a burst, the pause
        // before the next burst (0: one burst only) and the start time.
        private readonly int[] flashOn = new int[3], flashCount = new int[3], flashPause = new int[3], flashStart = new int[3];

        public ValuePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer.Tick += (s, e) =>
            {
                if (ImageIndex != shown) Invalidate();
                if (!Animated) timer.Stop();
            };
        }

        public Point? orgLocation => location ?? (location = Location);

        public Size? orgSize => size ?? (size = Size);

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; Invalidate(); }
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected virtual int ImageIndex => value;

        protected virtual bool Animated => flashOn[0] + flashOn[1] + flashOn[2] != 0;

        /// <summary>
        /// Inverts the lamp count times for onMs, with onMs between the flashes, and repeats that
        /// after pauseMs; pauseMs 0 gives one burst, onMs 0 stops.
        /// </summary>
        protected void StartFlash(int lamp, int onMs, int count, int pauseMs)
        {
            flashOn[lamp] = count > 0 ? onMs : 0;
            flashCount[lamp] = count;
            flashPause[lamp] = pauseMs;
            flashStart[lamp] = Environment.TickCount;
            Animate();
        }

        /// <summary>
        /// True while the lamp shows the opposite of its state.
        /// </summary>
        protected bool Flashing(int lamp)
        {
            if (flashOn[lamp] == 0) return false;
            int time = Environment.TickCount - flashStart[lamp], burst = 2 * flashOn[lamp] * flashCount[lamp];
            if (flashPause[lamp] > 0) time %= burst + flashPause[lamp];
            else if (time >= burst) flashOn[lamp] = 0;
            return time < burst && time / flashOn[lamp] % 2 == 0;
        }

        protected void Animate()
        {
            Invalidate();
            timer.Enabled = Animated;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            shown = ImageIndex;
            if (imageList != null && shown < imageList.Images.Count)
                imageList.Draw(e.Graphics, 0, 0, Width, Height, shown);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
