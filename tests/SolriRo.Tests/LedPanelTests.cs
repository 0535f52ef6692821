/*
 * Checks the image index that OnOffPanel and TripleOnOffPanel show for a value and state, through
 * subclasses that expose the non-public ImageIndex.
 */
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The rules of the LED panels: the picture each value and state shows.
    /// </summary>
    public class LedPanelTests
    {
        class Led : OnOffPanel
        {
            public int Shown => ImageIndex;
        }

        class Triple : TripleOnOffPanel
        {
            public int Shown => ImageIndex;
        }

        [Fact]
        public void OnOffPanelShowsThePairPictureOfItsValue()
        {
            // With value 1 and on, the panel shows 3; a flash shows 2 for its time, then 3 again.
            Led led = Ui.Run(() => new Led { Value = 1, On = true });
            Assert.Equal(3, Ui.Run(() => led.Shown));
            Ui.Run(() => led.Flash(300, 1, 0));
            Assert.Equal(2, Ui.Run(() => led.Shown));
            Assert.True(Ui.WaitFor(() => led.Shown == 3));
            // Blinking at 200 alternates the picture, so 2 appears again within the wait.
            Ui.Run(() => led.Blink(200));
            Assert.True(Ui.WaitFor(() => led.Shown == 2));
            Ui.Run(() =>
            {
                // Blink(0) stops the blinking; with Phase false the picture stays at 2.
                led.Blink(0);
                led.Phase = false;
                Assert.Equal(2, led.Shown);
                led.Dispose();
            });
        }

        [Fact]
        public void TripleOnOffPanelShowsTheMaskOfItsLeds()
        {
            Ui.Run(() =>
            {
                Triple status = new Triple { Value = 1 };
                status[2] = true;
                // Value 1 with LED 2 lit shows 5; flashing LED 1 changes this to 7, and a flash
                // with zero times returns it to 5.
                Assert.Equal(5, status.Shown);
                status.Flash(1, 300, 2, 1000);
                Assert.Equal(7, status.Shown);
                status.Flash(1, 0, 1, 0);
                Assert.Equal(5, status.Shown);
                status.Dispose();
            });
        }
    }
}
