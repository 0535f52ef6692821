using System;
using System.ComponentModel;

namespace SolriRo
{
    /// <summary>
    /// An LED of the main window. Its ImageList holds off/on pairs; Value picks the pair, so the
    /// picture is 2 * Value + (lit ? 1 : 0). Lit is On, inverted while blinking or flashing, and
    /// never while Phase is false (the LAN LED with its link down).
    /// </summary>
    public class OnOffPanel : ValuePanel
    {
        private bool on;
        private bool phase = true;
        private int blink;
        private int blinkStart;

        [DefaultValue(false)]
        public bool On
        {
            get { return on; }
            set { on = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool Phase
        {
            get { return phase; }
            set { phase = value; Invalidate(); }
        }

        /// <summary>
        /// Inverts the LED every ms milliseconds until Blink(0).
        /// </summary>
        public void Blink(int ms)
        {
            blink = ms;
            blinkStart = Environment.TickCount;
            Animate();
        }

        public void Flash(int onMs, int count, int pauseMs)
        {
            StartFlash(0, onMs, count, pauseMs);
        }

        protected virtual bool Lit => on;

        protected override bool Animated => blink > 0 || base.Animated;

        protected override int ImageIndex
        {
            get
            {
                bool blinked = blink > 0 && (Environment.TickCount - blinkStart) / blink % 2 == 1;
                return 2 * Value + (phase && Lit ^ blinked ^ Flashing(0) ? 1 : 0);
            }
        }
    }
}
