using System.Diagnostics;
using System.IO;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// CommandStation's rules for opening a connection and its serial transport, which no window test reaches.
    /// </summary>
    public class CommandStationTests
    {
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);

        [Fact]
        public void OpenCOMPortRefuses()
        {
            Ui.Run(() =>
            {
                // Three refusals, each with one condition changed: deactivated, then demo, then
                // network with an empty address.
                cs.IsActivated = false;
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "127.0.0.1";
                Assert.False(cs.OpenCOMPort(false));
                cs.IsActivated = true;
                cs.ConnectVia = CommandStation.ConnectionVia.Demo;
                Assert.False(cs.OpenCOMPort(false));
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "";
                Assert.False(cs.OpenCOMPort(false));
            });
        }

        [Fact]
        public void SerialTransportThroughPty()
        {
            // The process id keeps the link names apart between concurrent runs.
            string a = "/tmp/xA" + Process.GetCurrentProcess().Id, b = "/tmp/xB" + Process.GetCurrentProcess().Id;
            var socat = Process.Start("socat", "-d -d pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b);
            Station station = new Station("7004", "700412345678", "1.4.2");
            try
            {
                Assert.True(Ui.WaitFor(() => File.Exists(a) && File.Exists(b)));
                station.ServeSerial(b);
                OnOff? state = null;
                CommandStation.PowerEventHandler handler = (sender, s) => state = s;
                cs.PowerChanged += handler;
                Ui.Run(() =>
                {
                    cs.ConnectVia = CommandStation.ConnectionVia.Serial;
                    cs.COMPortName = a;
                    Assert.True(cs.OpenCOMPort(false));
                    Assert.True(cs.WriteCOMPort(cs.CommandSet + "P:ON", "[DEM]"));
                });
                Assert.True(Ui.WaitFor(() => state == OnOff.On));
                cs.PowerChanged -= handler;
            }
            finally
            {
                App.Disconnect(station);
                socat.Kill();
                File.Delete(a);
                File.Delete(b);
            }
        }
    }
}
