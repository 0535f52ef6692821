using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The USB window in demo, with the WMI stand-in that never reports a device.
    /// </summary>
    public class UsbTests : IDisposable
    {
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);
        readonly USB_Props usb = Ui.Run(() => StationJobTests.Open<USB_Props>("USB_Label"));
        readonly CommandStation.ConnectionVia via = Ui.Run(() => CommandStation.Instance.ConnectVia);

        public void Dispose()
        {
            Ui.Run(() =>
            {
                cs.ConnectVia = via;
                usb.Close();
            });
        }

        static string Log() => App.Field<TextBox>(App.Main.GetLogForm(), "LogText").Text;

        /// <summary>Clicks the button, refuses the question it asks and returns what the log gained.</summary>
        string Refuse(string button)
        {
            return Ui.Run(() =>
            {
                int from = Log().Length;
                App.Answer(DialogResult.No);
                App.Field<Button>(usb, button).PerformClick();
                CommandStation.Delay(0);    // the log texts are posted
                return Log().Substring(from);
            });
        }

        [Fact]
        public void NoUsbUnitIsFoundSoNoneIsOfferedOrPicked()
        {
            Ui.Run(() =>
            {
                Assert.Empty(App.Field<ComboBox>(usb, "DR5000_Combo").Items);
                Assert.Equal("", App.Field<TextBox>(usb, "DCMD_Port").Text);
                Assert.False(usb.TopMost);
            });
        }

        [Fact]
        public void FirmwareUpdateAsksFirstAndStopsWhenRefused()
        {
            Ui.Run(() =>
            {
                cs.ConnectVia = CommandStation.ConnectionVia.USB;
                StationJobTests.Raise(usb, "OnActivated");
            });
            string log = Refuse("updateFirmware_Button");
            Assert.Equal("Update " + Program.SolriRo, App.Asked.Last());
            Assert.DoesNotContain("U:F:", log);
            Assert.False(Ui.Run(() => App.Field<bool>(usb, "FWUpdating")));
        }

        [Fact]
        public void FactoryResetAsksFirstAndStopsWhenRefused()
        {
            string log = Refuse("factoryReset");
            Assert.Equal(Program.SolriRo, App.Asked.Last());
            Assert.DoesNotContain("U:R:", log);
        }

        [Fact]
        public void ProductMenuSetsProductAndRevision()
        {
            ContextMenuStrip menu = App.Field<ContextMenuStrip>(usb, "productMenuStrip");
            Action<string> pick = name => StationJobTests.Raise(menu, "OnItemClicked",
                new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == name)));
            Ui.Run(() =>
            {
                pick("YD7001-E");
                Assert.Equal("E", cs.Revision);
                Assert.Equal("YD7001-E", Program.SolriRo);
                pick("YD7001");
                Assert.Equal("7001", cs.ProductNumber);
                Assert.Equal("", cs.Revision);
            });
        }
    }
}
