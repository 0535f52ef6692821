using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The USB window in demo, with the WMI stand-in that never reports a device, and the module's firmware update
    /// that the WiFi window runs.
    /// </summary>
    public class UsbTests : IDisposable
    {
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);
        readonly USB_Props usb = Ui.Run(() => App.Open<USB_Props>("USB_Label"));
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
                using (App.Answer(DialogResult.No))
                    App.Field<Button>(usb, button).PerformClick();
                CommandStation.Delay(0);    // the log texts are posted
                return Log().Substring(from);
            });
        }

        [Fact]
        public void FirmwareUpdateAsksFirstAndStopsWhenRefused()
        {
            Ui.Run(() =>
            {
                cs.ConnectVia = CommandStation.ConnectionVia.USB;
                App.Raise(usb, "OnActivated");
            });
            string log = Refuse("updateFirmware_Button");
            Assert.Equal("Update " + Program.SolriRo, App.Asked.Last());
            Assert.DoesNotContain("U:F:", log);
            Assert.False(Ui.Run(() => App.Field<bool>(usb, "FWUpdating")));
            // Forced with Ctrl, with a port: a unit that does not enter update mode within 20 s ends the update.
            Ui.Run(() =>
            {
                string port = cs.COMPortName;
                cs.COMPortName = "/dev/null";
                // The window is active again once the question is gone.
                App.Raise(usb, "OnActivated");
                using (App.Answer(DialogResult.OK))
                using (App.Hold(Keys.ControlKey))
                    App.Field<Button>(usb, "updateFirmware_Button").PerformClick();
                cs.COMPortName = port;
            });
            Assert.StartsWith(Program.SolriRo, App.Asked.Last());
            Assert.False(Ui.Run(() => App.Field<bool>(usb, "FWUpdating")));
        }

        [Fact]
        public void ModuleUpdateOutputIsLoggedLineByLineAndItsPercentMovesTheBar()
        {
            WiFi_Props_YD9401 wifi = Ui.Run(() => App.Open<WiFi_Props_YD9401>("WiFi_Label"));
            Ui.Run(() =>
            {
                int from = Log().Length;
                // As the read callback hands on each byte that the flasher writes: into the buffer at the window's index.
                byte[] buffer = App.Field<byte[]>(wifi, "stdOutputReadBuffer");
                MethodInfo read = typeof(WiFi_Props_YD9401).GetMethod("DoOut", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (byte b in Encoding.ASCII.GetBytes("Connecting....\r\nWriting at 0x00010000... (45 %)\r\n"))
                {
                    buffer[App.Field<int>(wifi, "stdOutputReadIndex")] = b;
                    read.Invoke(wifi, null);
                }
                CommandStation.Delay(0);
                Assert.Contains("[FWU] Writing at 0x00010000... (45 %)", Log().Substring(from));
                Assert.Equal(45, App.Field<ProgressBar>(wifi, "progressBar").Value);
                wifi.Hide();
            });
        }

        [Fact]
        public void FactoryResetIsSentOnlyWhenConfirmedAndThenTheSettingsAreReadBack()
        {
            Station station = App.Connect();
            Ui.Run(() =>
            {
                // A serial of the station's own numbering would start the licence check.
                cs.SerialNumber = "12345678";
                // The settings read back include the serial: its licence check is refused.
                using (App.Answer(DialogResult.No, DialogResult.Yes, DialogResult.Cancel))
                {
                    App.Field<Button>(usb, "factoryReset").PerformClick();
                    Assert.Empty(station.Received);
                    App.Field<Button>(usb, "factoryReset").PerformClick();
                }
            });
            Assert.Equal(new[] { Program.SolriRo, Program.SolriRo, "Product key" }, App.Asked.Skip(App.Asked.Count - 3));
            Assert.Equal("DR.U:R:12345678", station.Received.First());
            Assert.Contains("DR.Q:C:CMD", station.Received);
            Assert.Contains("DR.Q:C:NET", station.Received);
            App.Disconnect(station);
        }

        [Fact]
        public void ProductMenuSetsProductAndRevision()
        {
            ContextMenuStrip menu = App.Field<ContextMenuStrip>(usb, "productMenuStrip");
            Action<string> pick = name => App.Raise(menu, "OnItemClicked",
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
