using System;
using System.Diagnostics;
using System.IO;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// CommandStation against the stand-in on loopback; every test starts connected over TCP.
    /// </summary>
    public class CommandStationTests : IDisposable
    {
        readonly Station station = new Station("7004", "700412345678", "1.4.2");
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);

        public CommandStationTests()
        {
            int port = station.ListenTcp(0);
            Ui.Run(() =>
            {
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "127.0.0.1";
                cs.CMD_Port = port;
                Assert.True(cs.OpenCOMPort(false));
            });
            // Once the first command arrived, the stand-in also sends to this connection.
            Send("Q:E");
            Assert.True(Ui.WaitFor(() => station.Received.Count == 1));
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                cs.CloseCOMPort(false);
                cs.ConnectVia = CommandStation.ConnectionVia.USB;
                cs.IPAddress = cs.COMPortName = "";
                cs.IsActivated = true;
            });
            station.Stop();
        }

        void Send(string command)
        {
            Assert.True(Ui.Run(() => cs.WriteCOMPort(cs.CommandSet + command, "[DEM]")));
        }

        [Fact]
        public void PowerOnRaisesPowerChanged()
        {
            OnOff? state = null;
            CommandStation.PowerEventHandler handler = (sender, s) => state = s;
            cs.PowerChanged += handler;
            Send("P:ON");
            Assert.True(Ui.WaitFor(() => state == OnOff.On));
            cs.PowerChanged -= handler;
        }

        [Fact]
        public void ShortRaisesShortChangedWithItsBus()
        {
            int bus = -1;
            CommandStation.ShortEventHandler handler = (sender, b) => bus = b;
            cs.ShortChanged += handler;
            station.Console("short 2");
            Assert.True(Ui.WaitFor(() => bus == 2));
            cs.ShortChanged -= handler;
        }

        [Fact]
        public void VersionAndProductQueriesSetIdentity()
        {
            string version = null, product = null;
            CommandStation.VersionChangedEventHandler onVersion = v => version = v;
            CommandStation.ProductNumberEventHandler onProduct = p => product = p;
            cs.VersionChanged += onVersion;
            cs.ProductNumberChanged += onProduct;
            Send("Q:P");
            Send("Q:V");
            Assert.True(Ui.WaitFor(() => version == "1.4.2" && product == "7004"));
            Assert.Equal("700412345678", cs.SerialNumber);
            Assert.Equal("1.4.2", cs.Version);
            cs.VersionChanged -= onVersion;
            cs.ProductNumberChanged -= onProduct;
            Ui.Run(() =>
            {
                cs.ProductNumber = "7001";
                cs.SerialNumber = "";
            });
        }

        [Fact]
        public void CvReadSetsValueThenStatusAndRaisesOnce()
        {
            int raised = 0;
            string seen = null;
            CommandStation.ProgStatusEventHandler handler = (bus, log) =>
            {
                raised++;
                seen = cs.prg.ProgValue + " " + cs.prg.ProgStatus;
            };
            cs.ProgStatus += handler;
            Send("Q:X:SVC CV 29");
            Assert.True(Ui.WaitFor(() => raised > 0));
            Ui.WaitFor(() => false, 200);
            Assert.Equal(1, raised);
            Assert.Equal("6 OK", seen);
            station.Console("decoder off");
            Send("Q:X:SVC CV 29");
            Assert.True(Ui.WaitFor(() => cs.prg.ProgStatus == "NO READ"));
            cs.ProgStatus -= handler;
        }

        [Fact]
        public void SettingQueriesFillTheSubObjects()
        {
            int updated = 0;
            YD9401.YD9401EventHandler handler = () => updated++;
            cs.yd9401.YD9401Changed += handler;
            Ui.Run(() =>
            {
                cs.cmd.SaveRestoreSlots = cs.dcc.RailComCutout = false;
                cs.prg.PreambleBits = 10;
                cs.yd9401.WiFi_SSID = "x";
            });
            foreach (string q in new[] { "Q:C:CMD", "Q:C:PRG", "Q:C:DCC", "Q:C:NET" }) Send(q);
            Assert.True(Ui.WaitFor(() => updated == 1));
            Assert.True(cs.cmd.SaveRestoreSlots);
            Assert.Equal(2500, cs.cmd.StartupDelay);
            Assert.Contains("128", cs.cmd.AddressSteps);
            Assert.Equal(14, cs.prg.PreambleBits);
            Assert.True(cs.dcc.RailComCutout);
            Assert.Equal("YD9401", cs.yd9401.WiFi_SSID);
            Assert.Equal("UP 100Mbps, Full Duplex", cs.yd9401.ETH_Link_Status);
            Assert.True(cs.yd9401.WiThrottle_Protocol);
            cs.yd9401.YD9401Changed -= handler;
        }

        [Fact]
        public void TurnoutAndAspectRaiseTheirEvents()
        {
            string turnout = null, aspect = null;
            CommandStation.TurnoutEventHandler onTurnout = (sender, n, state, output) => turnout = n + " " + state + " " + output;
            CommandStation.AspectEventHandler onAspect = (sender, n, a) => aspect = n + " " + a;
            cs.TurnoutChanged += onTurnout;
            cs.AspectChanged += onAspect;
            station.Console("turnout 4 thrown on");
            station.Console("aspect 4 12");
            Assert.True(Ui.WaitFor(() => turnout == "4 Thrown On" && aspect == "4 12"));
            cs.TurnoutChanged -= onTurnout;
            cs.AspectChanged -= onAspect;
        }

        [Fact]
        public void DemoSendsNothing()
        {
            Ui.Run(() => cs.ConnectVia = CommandStation.ConnectionVia.Demo);
            Assert.True(cs.IsDemo);
            Assert.False(Ui.Run(() => cs.WriteCOMPort(cs.CommandSet + "Q:V", "[DEM]")));
            Ui.WaitFor(() => false, 300);
            Assert.DoesNotContain("DR.Q:V", station.Received);
        }

        [Fact]
        public void OpenCOMPortRefuses()
        {
            Ui.Run(() =>
            {
                cs.CloseCOMPort(false);
                cs.IsActivated = false;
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
        public void ImportCopiesIntoTheExistingInstance()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(CommandStation));
            var file = new StringWriter();
            Ui.Run(() => cs.LANTimeout = 77);
            serializer.Serialize(file, cs);
            Ui.Run(() =>
            {
                cs.LANTimeout = 100;
                CommandStation.Instance = (CommandStation)serializer.Deserialize(new StringReader(file.ToString()));
            });
            Assert.Same(cs, CommandStation.Instance);
            Assert.Equal(77, cs.LANTimeout);
            Ui.Run(() => cs.LANTimeout = 100);
        }

        [Fact]
        public void SerialTransportThroughPty()
        {
            string a = "/tmp/xA" + Process.GetCurrentProcess().Id, b = "/tmp/xB" + Process.GetCurrentProcess().Id;
            var socat = Process.Start("socat", "-d -d pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b);
            try
            {
                Assert.True(Ui.WaitFor(() => File.Exists(a) && File.Exists(b)));
                station.ServeSerial(b);
                OnOff? state = null;
                CommandStation.PowerEventHandler handler = (sender, s) => state = s;
                cs.PowerChanged += handler;
                Ui.Run(() =>
                {
                    cs.CloseCOMPort(false);
                    cs.ConnectVia = CommandStation.ConnectionVia.Serial;
                    cs.COMPortName = a;
                    Assert.True(cs.OpenCOMPort(false));
                });
                Send("P:ON");
                Assert.True(Ui.WaitFor(() => state == OnOff.On));
                cs.PowerChanged -= handler;
            }
            finally
            {
                Ui.Run(() => cs.CloseCOMPort(false));
                station.Stop();
                socat.Kill();
                File.Delete(a);
                File.Delete(b);
            }
        }
    }
}
