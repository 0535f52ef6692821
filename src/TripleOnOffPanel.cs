namespace SolriRo
{
    /// <summary>
    /// Three LEDs in one picture: bit i of Value is LED i, and the picture shown is that mask.
    /// </summary>
    public class TripleOnOffPanel : ValuePanel
    {
        public bool this[int led]
        {
            set { Value = value ? Value | 1 << led : Value & ~(1 << led); }
        }

        /// <summary>
        /// Flashes LED led count times for onMs, repeated after pauseMs (0: once); onMs 0 stops.
        /// </summary>
        public void Flash(int led, int onMs, int count, int pauseMs)
        {
            StartFlash(led, onMs, count, pauseMs);
        }

        protected override int ImageIndex
        {
            get
            {
                int index = Value;
                for (int led = 0; led < 3; led++)
                    if (Flashing(led)) index ^= 1 << led;
                return index;
            }
        }
    }
}
