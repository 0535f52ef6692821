using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The Control window of both families: Control_Props_YD9401 (7001/7004) and Control_Props (5000/7000/7003),
    /// which the product change puts in its place. Each test opens it from the front panel, as it does the HLK
    /// WiFi window whose discovery the Control window of the older stations shares.
    /// </summary>
    public class ControlWindowTests : IDisposable
    {
        readonly Module_Main main = App.Main;
        /// <summary>
        /// Read through Ui.Run, so the singleton is taken on the UI thread.
        /// </summary>
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);
        /// <summary>
        /// Snapshot of the registry values at construction. Dispose hands it to
        /// MainWindowTests.Restore, which undoes the Connection, IPAddress, LoggingVisible and
        /// Language writes the tests make.
        /// </summary>
        readonly Dictionary<string, object> registry = Ui.Run(MainWindowTests.Registry);
        readonly string ip;
        readonly int port;
        Station station;

        public ControlWindowTests()
        {
            ip = cs.IPAddress;
            port = cs.CMD_Port;
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // Only hidden, so the label keeps the same window for the next Open.
                App.Field<HoverLabel>(main, "Control_Label").ClickForm.Hide();
                cs.ProductNumber = "7001";
                cs.IPAddress = ip;
                cs.CMD_Port = port;
                MainWindowTests.Restore(registry);
            });
            App.Disconnect(station);
        }

        /// <summary>The Control window of the product's family, opened by a click on its front-panel label.</summary>
        PropertyForm Open(string product)
        {
            // The product is set before the click, so the label shows the Control window of that
            // product's family; the window comes back as the label's ClickForm.
            return Ui.Run(() =>
            {
                cs.ProductNumber = product;
                HoverLabel label = App.Field<HoverLabel>(main, "Control_Label");
                App.Raise(label, "OnClick");
                return label.ClickForm;
            });
        }

        /// <summary>
        /// Setting SelectedIndex alone does not raise SelectionChangeCommitted, which WinForms
        /// raises only for a user's pick, so it is raised here to run the handlers bound to it.
        /// </summary>
        static void Choose(ComboBox box, int index)
        {
            box.SelectedIndex = index;
            App.Raise(box, "OnSelectionChangeCommitted");
        }

        [Theory, InlineData("7001"), InlineData("5000")]
        public void ConnectionChoiceIsStored(string product)
        {
            PropertyForm window = Open(product);
            Ui.Run(() =>
            {
                // Set before the choice, so the stored IPAddress can be checked to be exactly this
                // value.
                cs.IPAddress = "127.0.0.1";
                // The combo's index is the ConnectionVia value cast to int, so the list order has
                // to match the enum.
                Choose(App.Field<ComboBox>(window, "Connect_Combo"), (int)CommandStation.ConnectionVia.Network);
                Assert.Equal(CommandStation.ConnectionVia.Network, cs.ConnectVia);
                Assert.Equal("Network", Program.ModuleKey.GetValue("Connection"));
                Assert.Equal("127.0.0.1", Program.ModuleKey.GetValue("IPAddress"));
                // Choosing Network shows the address list and hides the serial port name.
                Assert.True(App.Field<ComboBox>(window, "ipAddress").Visible);
                Assert.False(App.Field<Label>(window, "comPortName").Visible);
            });
        }

        [Theory, InlineData("name=YD9401", "YD9401"), InlineData(null, "")]
        public void MdnsAnnouncementFillsTheAddressList(string txt, string name)
        {
            // A TXT record that is empty gives no name, and the announcement counts all the same.
            using (new MdnsAnnouncer("YD9401", 5590, txt == null ? new string[0] : new[] { txt }))
            {
                ComboBox list = App.Field<ComboBox>(Open("7001"), "ipAddress");
                // Discovery arrives asynchronously, so the test waits for both the list entry and
                // the announced port 5590 before checking further.
                Assert.True(Ui.WaitFor(() => list.Items.Contains("127.0.0.1") && cs.CMD_Port == 5590));
                Ui.Run(() =>
                {
                    // One announcement gives exactly one entry, and it is also the selected text
                    // and the station's address.
                    Assert.Equal(new object[] { "127.0.0.1" }, list.Items.Cast<object>());
                    Assert.Equal("127.0.0.1", cs.IPAddress);
                    Assert.Equal("127.0.0.1", list.Text);
                    // The address is cleared and index 0 is then committed, so the pick alone must
                    // write the address back to the station and the registry.
                    cs.IPAddress = "";
                    Choose(list, 0);
                    Assert.Equal("127.0.0.1", cs.IPAddress);
                    Assert.Equal("127.0.0.1", Program.ModuleKey.GetValue("IPAddress"));
                });
                // The log line carries the TXT name (empty in the second case), the host name, the
                // address and the port.
                Assert.Contains("[NET] found: " + name + " at YD9401.local (127.0.0.1:5590)", MainWindowTests.LogText());
            }
        }

        [Fact]
        public void HlkProbeAnswerFillsTheAddressList()
        {
            using (HlkModule module = new HlkModule())
            {
                // Cleared first, so only the probe's answer can set the address.
                Ui.Run(() => cs.IPAddress = "");
                ComboBox list = App.Field<ComboBox>(Open("5000"), "ipAddress");
                Assert.True(Ui.WaitFor(() => list.Items.Contains("127.0.0.1")));
                lock (module.Probes) Assert.Contains("HLK from 127.0.0.1:5002", module.Probes);
                Assert.Equal("127.0.0.1", Ui.Run(() => cs.IPAddress));
            }
        }

        [Fact]
        public void NetworkChangeStartsTheHlkWindowsDiscoveryOnTheUiThread()
        {
            PropertyForm wifi = Ui.Run(() =>
            {
                cs.ProductNumber = "5000";
                // Product 5000 is set first, so the WiFi label opens the HLK window of that
                // family.
                return App.Open<WiFi_Props>("WiFi_Label");
            });
            ComboBox list = App.Field<ComboBox>(wifi, "IP_Combo");
            // Hidden, the window ends the round it runs with the fallback address and starts no other.
            Ui.Run(() => wifi.Hide());
            Assert.True(Ui.WaitFor(() => !App.Field<System.Windows.Forms.Timer>(wifi, "discoverTimer").Enabled && list.Items.Contains("192.168.16.254")));
            using (new HlkModule())
            {
                // As the framework raises it: on a thread of its own.
                Thread network = new Thread(() => typeof(Network_Props).GetMethod("NetworkChange_NetworkAddressChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(wifi, new object[] { null, EventArgs.Empty }));
                // The handler runs and returns on this other thread; the entry the test then waits
                // for must come from the discovery the handler starts.
                network.Start();
                network.Join();
                Assert.True(Ui.WaitFor(() => list.Items.Contains("127.0.0.1")));
            }
        }

        /// <summary>
        /// The 7001 line carries a BA field that the 5000 line does not.
        /// </summary>
        [Theory, InlineData("7001", @"^DR\.C:CMD SR \d PO \d BA \d SD 25$"), InlineData("5000", @"^DR\.C:CMD SR \d PO \d SD 25$")]
        public void ApplySendsTheSettingsUnlessInDemo(string product, string sent)
        {
            // Connected before opening, so the Apply below has a station to send to.
            station = App.Connect(product);
            PropertyForm window = Open(product);
            // Kept to put back at the end, because the applies change the station's stored delay.
            int delay = cs.cmd.StartupDelay;
            Action<int> apply = value => Ui.Run(() =>
            {
                // The second tab is selected before the delay box and Apply are used.
                App.Field<TabControl>(window, "ControlTabs").SelectedIndex = 1;
                NumericUpDown box = App.Field<NumericUpDown>(window, "StartupDelay");
                Button button = App.Field<Button>(window, "Apply_Button");
                // Typed as text into the focused box, as a user would type it, rather than set
                // through Value.
                box.Focus();
                box.Text = value.ToString();
                // The click's focus takes the typed value.
                button.Focus();
                button.PerformClick();
            });
            // The first apply runs in demo with 2600 and the second on the network with 2500; only
            // the second may reach the station.
            Ui.Run(() => cs.ConnectVia = CommandStation.ConnectionVia.Demo);
            apply(2600);
            Ui.Run(() => cs.ConnectVia = CommandStation.ConnectionVia.Network);
            apply(2500);
            Assert.True(Ui.WaitFor(() => station.Received.Any(l => Regex.IsMatch(l, sent))));
            // 2600 would go out as SD 26 in the way 2500 goes out as SD 25, so its absence shows
            // that the demo apply sent nothing.
            Assert.DoesNotContain(station.Received, l => l.Contains("SD 26"));
            Ui.Run(() => cs.cmd.StartupDelay = delay);
        }

        [Fact]
        public void ImportSendsBackWhatExportWrote()
        {
            station = App.Connect("7001");
            // GetTempFileName creates the file; the broken copy sits next to it.
            string file = Path.GetTempFileName(), broken = file + ".broken";
            int delay = cs.cmd.StartupDelay;
            Ui.Run(() =>
            {
                cs.cmd.StartupDelay = 2500;
                Assert.True(main.ExportSettings(false, file));
                // Changed after the export, so a later value of 2500 can only come from the
                // import.
                cs.cmd.StartupDelay = 300;
            });
            string xml = File.ReadAllText(file);
            Assert.Contains("<StartupDelay>2500</StartupDelay>", xml);
            // Half of the exported XML, cut off inside the document, so this import has to fail.
            File.WriteAllText(broken, xml.Substring(0, xml.Length / 2));
            Ui.Run(() =>
            {
                // The failed import returns false and leaves the delay at 300.
                Assert.False(main.ImportSettings(false, broken));
                Assert.Equal(300, cs.cmd.StartupDelay);
            });
            // Nothing was sent after the failed import, so any line that arrives later comes from
            // the good import.
            Assert.Empty(station.Received);
            Ui.Run(() =>
            {
                Assert.True(main.ImportSettings(false, file));
                Assert.Equal(2500, cs.cmd.StartupDelay);
            });
            // A good import also sends the settings, in the same line form as Apply for 7001.
            Assert.True(Ui.WaitFor(() => station.Received.Any(l => Regex.IsMatch(l, @"^DR\.C:CMD SR \d PO \d BA \d SD 25$"))));
            Ui.Run(() => cs.cmd.StartupDelay = delay);
            File.Delete(file);
            File.Delete(broken);
        }

        [Theory, InlineData("7001"), InlineData("5000")]
        public void LogWindowShowsTheLog(string product)
        {
            PropertyForm window = Open(product);
            Logging_Props log = Ui.Run(() => main.GetLogForm());
            // Visibility is kept, to be put back at the end.
            bool shown = log.Visible;
            Ui.Run(() =>
            {
                CheckBox box = App.Field<CheckBox>(window, "logWindow");
                box.Focus();
                box.Checked = false;
                Assert.False(log.Visible);
                // The check box writes its state to the registry as the text False or True.
                Assert.Equal("False", Program.ModuleKey.GetValue("LoggingVisible"));
                box.Checked = true;
                Assert.True(log.Visible);
                Assert.Equal("True", Program.ModuleKey.GetValue("LoggingVisible"));
                // Logged from the station with a CRLF ending; the test then waits for it to appear
                // in the log window's text.
                cs.Log("[TST] " + product + "\r\n");
            });
            Assert.True(Ui.WaitFor(() => MainWindowTests.LogText().Contains("[TST] " + product)));
            Ui.Run(() => log.Visible = shown);
        }

        [Theory, InlineData("7001"), InlineData("5000")]
        public void ChosenLanguageIsStoredForTheRestart(string product)
        {
            PropertyForm window = Open(product);
            Ui.Run(() =>
            {
                // Application.Restart would end the test host. Without an entry assembly, as in the test host's
                // domain, it refuses at its first step: the language is stored by then.
                Assert.Null(Assembly.GetEntryAssembly());
                ComboBox language = App.Field<ComboBox>(window, "Language");
                // English is the selection at the start.
                Assert.Equal(new CultureInfo("en").DisplayName, language.SelectedItem);
                Choose(language, language.Items.IndexOf(new CultureInfo("de").DisplayName));
                Assert.Throws<NotSupportedException>(() => App.Field<Button>(window, "Apply_Button").PerformClick());
                Assert.Equal("de", Program.ModuleKey.GetValue("Language"));
                // English is put back in the list; Dispose restores the registry value.
                language.SelectedItem = new CultureInfo("en").DisplayName;
            });
        }
    }

    /// <summary>The HLK module: it listens on UDP 988 and answers each probe to its sender.</summary>
    class HlkModule : IDisposable
    {
        /// <summary>
        /// Bound to UDP port 988 as soon as the object is made.
        /// </summary>
        readonly UdpClient module = new UdpClient(988);
        /// <summary>
        /// Filled by the listener thread; readers lock it as the thread does.
        /// </summary>
        public readonly List<string> Probes = new List<string>();

        public HlkModule()
        {
            // A background thread, so it does not keep the test process alive.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        // Blocks until a probe arrives; from receives the sender's address and
                        // port.
                        byte[] data = module.Receive(ref from);
                        Thread.Sleep(100);
                        // The answer is one zero byte sent back to the probe's sender.
                        module.Send(new byte[] { 0 }, 1, from);
                        // Recorded as the probe text followed by " from " and the sender's
                        // address:port.
                        lock (Probes) Probes.Add(Encoding.ASCII.GetString(data) + " from " + from);
                    }
                }
                catch (Exception)
                {
                    // closed
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closing the client makes the blocked Receive throw, which ends the listener thread
        /// through the catch.
        /// </summary>
        public void Dispose() => module.Close();
    }
}
