/*
 * Drives whole jobs through the main window's own windows against a Station that the program
 * reaches over TCP, and checks both the controls and the command lines the station received. Every
 * call that touches a control goes through Ui.Run or Ui.WaitFor on the shared UI thread, while the
 * station is queried and driven from the test thread. xUnit builds a new instance per test, so the
 * field initialisers connect a fresh station and snapshot the registry for each test, and Dispose
 * undoes them. Each test puts back the model values it changed before its window closes, so later
 * tests start from the same product and settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The jobs a person does with the program connected to the stand-in over TCP, through the main window's
    /// own windows. Past the licence check the tests set IsActivated themselves.
    /// </summary>
    public class StationJobTests : IDisposable
    {
        /// <summary>
        /// Connected anew for each test, since xUnit makes one instance per test, and disconnected
        /// again at the end of Dispose.
        /// </summary>
        readonly Station station = App.Connect();
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);
        readonly Module_Main main = App.Main;
        /// <summary>
        /// Snapshot of the registry values taken before the test; Dispose writes it back through
        /// MainWindowTests.Restore.
        /// </summary>
        readonly Dictionary<string, object> registry = Ui.Run(MainWindowTests.Registry);
        /// <summary>
        /// Set only by OpenHlkLan; when it is not null, Dispose must stop that window's page load
        /// and put the product number back.
        /// </summary>
        LAN_Props hlk;

        public void Dispose()
        {
            if (hlk != null)
            {
                // The HLK window's page load runs on: it is stopped before the window goes with the product. Waited for
                // here, not inside a call on the UI thread: the load's calls to that thread run only between such calls.
                BackgroundWorker load = App.Field<BackgroundWorker>(hlk, "NavigateWorker");
                // Each poll is its own short Ui.Run, so the UI thread is free between polls;
                // cancelling on every poll also catches a load restarted by reloadPages, and the
                // test fails after 30 s.
                Assert.True(SpinWait.SpinUntil(() => Ui.Run(() =>
                {
                    load.CancelAsync();
                    return !load.IsBusy && !App.Field<bool>(hlk, "reloadPages");
                }), 30000));
                // OpenHlkLan switched the product to "5000"; this returns it to the "7001" that
                // the other tests expect.
                Ui.Run(() => cs.ProductNumber = "7001");
            }
            Ui.Run(() => MainWindowTests.Restore(registry));
            App.Disconnect(station);
        }

        /// <summary>
        /// The command set prefix is added here and the write must report success; the reply
        /// arrives later on the UI thread.
        /// </summary>
        void Send(string command)
        {
            Assert.True(cs.WriteCOMPort(cs.CommandSet + command, "[DEM]"));
        }

        /// <summary>
        /// The program sends its commands with a "DR." prefix, so Got("P:ON") looks for the exact
        /// line "DR.P:ON" among all lines the station received.
        /// </summary>
        bool Got(string line) => station.Received.Contains("DR." + line);

        /// <summary>The LAN window of the DR5000 family (LAN_Props, the HLK module), once its page load has begun.</summary>
        LAN_Props OpenHlkLan()
        {
            // The product number is changed before the label is clicked so that the LAN label
            // opens LAN_Props rather than the module window.
            hlk = Ui.Run(() =>
            {
                cs.ProductNumber = "5000";
                return App.Open<LAN_Props>("LAN_Label");
            });
            // A disabled RefreshPages button is taken as the sign that the page load has started.
            Assert.True(Ui.WaitFor(() => !App.Field<Button>(hlk, "RefreshPages").Enabled));
            return hlk;
        }

        [Fact]
        public void TheStationsSerialRunsTheLicenceCheckWhichFallsBackToDemo()
        {
            Ui.Run(() =>
            {
                // Every dialog shown inside this block is answered with OK, which here refuses the
                // licence prompt.
                using (App.Answer(DialogResult.OK))
                {
                    Send("Q:P");
                    Send("Q:V");
                    // Waiting inside this call lets the dialog, shown while the reply is handled, return here.
                    Assert.True(Ui.WaitFor(() => !cs.IsActivated));
                }
                // The last entry of App.Asked is the licence prompt that was just answered.
                Assert.Equal("Product key", App.Asked.Last());
                Assert.Equal("DEMO", cs.SerialNumber);
                Assert.True(cs.IsDemo);
            });
        }

        [Fact]
        public void PowerButtonsLightWhenTheStationAnswers()
        {
            OnOffPanel green = App.Field<OnOffPanel>(main, "GreenPowerLed_Panel"), red = App.Field<OnOffPanel>(main, "RedPowerLed_Panel");
            // The panels have no Click handler to call from outside, so the protected OnClick is
            // raised by reflection as a mouse click would.
            Ui.Run(() => App.Raise(App.Field<Control>(main, "GreenButton_panel"), "OnClick"));
            Assert.True(Ui.WaitFor(() => green.On && !red.On));
            Ui.Run(() => App.Raise(App.Field<Control>(main, "RedButton_Panel"), "OnClick"));
            Assert.True(Ui.WaitFor(() => red.On && !green.On));
            // Both buttons must have reached the station, not only changed the LEDs.
            Assert.True(Got("P:ON") && Got("P:OFF"));
        }

        [Fact]
        public void CvIsWrittenAndReadBackOnTheProgrammingTrack()
        {
            Programming_Props prog = Ui.Run(() => App.Open<Programming_Props>("ProgTrack_Label"));
            NumericUpDown number = App.Field<NumericUpDown>(prog, "CV_Number"), value = App.Field<NumericUpDown>(prog, "CV_Value");
            Button write = App.Field<Button>(prog, "CV_Write_Button"), read = App.Field<Button>(prog, "CV_Read_Button");
            Label status = App.Field<Label>(prog, "Prog_Status");
            // The CV number in the box is kept so that the window can be left as it was found.
            decimal cv = Ui.Run(() => number.Value);
            Ui.Run(() =>
            {
                number.Value = 3;
                value.Value = 10;
                write.PerformClick();
                // While the write is under way the button stays disabled; its return to enabled at
                // the next step marks the end of the operation.
                Assert.False(write.Enabled);
            });
            Assert.True(Ui.WaitFor(() => write.Enabled));
            Ui.Run(() =>
            {
                Assert.Equal("OK", status.Text);
                Assert.Equal(Color.Green, status.BackColor);
                // Cleared first so that the value 10 seen after the read can only have come from
                // the station.
                value.Value = 0;
                read.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => read.Enabled && value.Value == 10));
            // The write and the read are each checked as the exact line the station received.
            Assert.True(Got("X:SVC CV 3=10") && Got("Q:X:SVC CV 3"));
            // Without a decoder the station answers NOREAD.
            station.Console("decoder off");
            Ui.Run(() => read.PerformClick());
            Assert.True(Ui.WaitFor(() => read.Enabled && status.Text == "NO READ"));
            Ui.Run(() =>
            {
                Assert.Equal(Color.Teal, status.BackColor);
                number.Value = cv;
                prog.Close();
            });
        }

        [Fact]
        public void LongAddressIsWrittenToCv29And17And18AndReadBack()
        {
            Programming_Props prog = Ui.Run(() => App.Open<Programming_Props>("ProgTrack_Label"));
            NumericUpDown address = App.Field<NumericUpDown>(prog, "CV_Address");
            Button write = App.Field<Button>(prog, "Address_Write_Button"), read = App.Field<Button>(prog, "Address_Read_Button");
            // The current address is kept so that it can be restored before the window closes.
            decimal old = Ui.Run(() => address.Value);
            Ui.Run(() =>
            {
                address.Value = 1234;
                write.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => write.Enabled));
            // Each CV is read straight from the station, and exactly one reply line must come
            // back. For 1234 = 4 × 256 + 210, CV18 holds 210 and CV17 holds 196 = 192 + 4.
            foreach (string cv in new[] { "29=38", "17=196", "18=210" })
                Assert.Equal("DR.X:SVC CV " + cv + " OK", station.Answer("DR.Q:X:SVC CV " + cv.Split('=')[0]).Single());
            Ui.Run(() =>
            {
                // Set to a short address first, so that seeing 1234 again proves the read worked.
                address.Value = 3;
                read.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => read.Enabled && address.Value == 1234));
            Ui.Run(() =>
            {
                address.Value = old;
                prog.Close();
            });
        }

        [Fact]
        public void LanWindowShowsTheModulesSettingsAndAppliesAnEdit()
        {
            // The product is the default "7001" here, so the LAN label opens the module's own
            // window.
            LAN_Props_YD9401 lan = Ui.Run(() => App.Open<LAN_Props_YD9401>("LAN_Label"));
            Label link = App.Field<Label>(lan, "LinkStatus");
            DataGridView clients = App.Field<DataGridView>(lan, "ClientsGridView");
            CheckBox z21 = App.Field<CheckBox>(lan, "Z21_Check");
            int updates = 0;
            // Counts the model's change events. The handler is removed as soon as the count is
            // checked, so it cannot outlive this test.
            YD9401.YD9401EventHandler counted = () => updates++;
            cs.yd9401.YD9401Changed += counted;
            Ui.Run(() => lan.LoadFromModule());
            // The module's settings and its client list each end with an update; none arrives later.
            Assert.True(Ui.WaitFor(() => updates == 2));
            cs.yd9401.YD9401Changed -= counted;
            // The link text and the two client rows are what the station reports for the module.
            Assert.True(Ui.WaitFor(() => link.Text == "UP 100Mbps, Full Duplex" && clients.Rows.Count == 2));
            // The module's command service, announced with an empty TXT record, is shown as running.
            using (new MdnsAnnouncer("YD9401", 5591, new string[0]))
                Assert.True(Ui.WaitFor(() => cs.yd9401.YCMD_Color == Color.ForestGreen));
            Button apply = App.Field<Button>(lan, "Apply_Button");
            Panel restart = App.Field<Panel>(lan, "rebootPanel");
            Ui.Run(() =>
            {
                Assert.Equal("WITH", clients.Rows[0].Cells[0].Value);
                // What the station wrote is no edit of the person's.
                Assert.False(apply.Enabled);
                // The box gets focus before it is changed, as it would during a person's edit.
                z21.Focus();
                z21.Checked = false;
                apply.PerformClick();
                // The module restarts: the window waits for it.
                Assert.True(restart.Visible);
                // The main group is disabled while the restart panel is shown.
                Assert.False(App.Field<GroupBox>(lan, "MainGroup").Enabled);
            });
            // After the apply, the station's stored NET settings must hold the Z21 line with the
            // value the window wrote.
            Assert.Contains("DR.C:UDP:Z21L 0.21105.120", station.Answer("DR.Q:C:NET"));
            // The number of NET queries so far, so that the next step can tell whether a new query
            // arrived after the restart.
            int asked = station.Received.Count(l => l == "DR.Q:C:NET");
            // The module reports back once it has restarted; the window reads its settings again.
            station.Console("send DR.C:NET FW V1.0.0");
            Assert.True(Ui.WaitFor(() => !restart.Visible && App.Field<GroupBox>(lan, "MainGroup").Enabled));
            Assert.True(Ui.WaitFor(() => station.Received.Count(l => l == "DR.Q:C:NET") > asked) && Got("Q:C:CLI"));
            Ui.Run(() =>
            {
                // The model's value is set back because the apply changed it for the tests that
                // follow.
                cs.yd9401.Z21_Protocol = true;
                lan.Close();
            });
        }

        [Fact]
        public void WiFiWindowListsClientsScansForAccessPointsAndAppliesStationMode()
        {
            WiFi_Props_YD9401 wifi = Ui.Run(() => App.Open<WiFi_Props_YD9401>("WiFi_Label"));
            DataGridView clients = App.Field<DataGridView>(wifi, "ClientsGridView");
            ComboBox mode = App.Field<ComboBox>(wifi, "OperatingMode"), ssid = App.Field<ComboBox>(wifi, "SSID_Combo");
            Assert.True(Ui.WaitFor(() => clients.Rows.Count == 2));
            Ui.Run(() =>
            {
                Assert.Equal("phone", clients.Rows[0].Cells[0].Value);
                // The settings are on the second tab; it is selected before its controls are
                // changed.
                App.Field<TabControl>(wifi, "PropertyTabs").SelectedIndex = 1;
                mode.Focus();
                mode.SelectedIndex = 1;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                // WinForms, so the event is raised by hand to start the access point scan.
                App.Raise(mode, "OnSelectionChangeCommitted");
            });
            // Three entries in the SSID box mean the scan results have arrived.
            Assert.True(Ui.WaitFor(() => ssid.Items.Count == 3));
            Ui.Run(() =>
            {
                ssid.Focus();
                ssid.SelectedItem = "HomeNet";
                App.Field<Button>(wifi, "Apply_Button").PerformClick();
            });
            Assert.Contains("DR.C:WIF SS HomeNet PW 12345678", station.Answer("DR.Q:C:NET"));
            Assert.Contains("DR.C:WIF OM 2 MN YD9401 HN YD9401-WIFI", station.Answer("DR.Q:C:NET"));
            // The program must also have asked the station for its status and for the access point
            // list.
            Assert.True(Got("Q:C:STA") && Got("Q:C:APL"));
            Ui.Run(() =>
            {
                // The module is restarted and the model's mode and SSID are set back for the tests
                // that follow.
                cs.yd9401.ReBoot(true);
                cs.yd9401.WiFi_OperatingMode = 0;
                cs.yd9401.WiFi_SSID = "YD9401";
                wifi.Close();
            });
        }

        [Fact]
        public void SwitchboardButtonsSendTurnoutsAndAspectsAndShowTheStationsAnswers()
        {
            Switchboard_Props board = Ui.Run(() =>
            {
                App.Raise(App.Field<Control>(main, "SwitchBoard_Button"), "OnClick");
                // Each click on the main window's switchboard button adds a new board, so the last
                // one in the list is the board just opened.
                return Control_Props.switchboards.Last();
            });
            TurnoutButtons[] buttons = App.Field<FlowLayoutPanel>(board, "Board").Controls.Cast<TurnoutButtons>().ToArray();
            RadioButton thrown = App.Field<RadioButton>(buttons[0], "Throw_Button");
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // Pressing the button throws the turnout and switches its output on; releasing it at
            // the next step switches the output off while the turnout stays thrown.
            Ui.Run(() => App.Raise(thrown, "OnMouseDown", left));
            Assert.True(Ui.WaitFor(() => buttons[0].State == ThrownClosed.Thrown && buttons[0].Output == OnOff.On && thrown.ImageIndex == 3));
            Ui.Run(() => App.Raise(thrown, "OnMouseUp", left));
            Assert.True(Ui.WaitFor(() => buttons[0].Output == OnOff.Off && thrown.ImageIndex == 5));
            Ui.Run(() =>
            {
                // The menu item turns the second button into an aspect number box; Return sends
                // the typed number.
                App.Field<ToolStripMenuItem>(buttons[1], "aspectNumberToolStripMenuItem").PerformClick();
                NumericUpDown number = App.Field<NumericUpDown>(buttons[1], "Aspect_Number");
                number.Value = 12;
                App.Raise(number, "OnKeyUp", new KeyEventArgs(Keys.Return));
            });
            // The command names the button's index, 1, and the aspect, 12.
            Assert.True(Ui.WaitFor(() => Got("T: 1 12")));
            // An aspect set at the station turns a plain turnout button into an aspect number.
            station.Console("aspect 2 7");
            Assert.True(Ui.WaitFor(() => buttons[2].Mode == Modes.AspectNumber && buttons[2].Aspect == 7));
            // An aspect past the number box's range is logged by the button, which keeps the one it shows.
            station.Console("aspect 2 300");
            Assert.True(Ui.WaitFor(() => MainWindowTests.LogText().Contains("Aspect Setting error")));
            // Still 7, the aspect set before the out-of-range one.
            Assert.Equal(7, Ui.Run(() => buttons[2].Aspect));
            Assert.True(Got("T: 0 /*") && Got("T: 0 //"));
            Ui.Run(() => board.Close());
        }

        [Fact]
        public void ProductChangeSwapsTheSettingsWindows()
        {
            // The USB window's product menu is the one used to switch product.
            ToolStrip menu = App.Field<ToolStrip>(Ui.Run(() => Window("USB_Label")), "productMenuStrip");
            Ui.Run(() =>
            {
                // A page left open: the swapped-out window's controls must not be written into later (Dispose sets ConnectVia).
                App.Field<TabControl>(Window("WiFi_Label"), "PropertyTabs").SelectedIndex = 1;
                // The other family's item: the model windows are replaced at once by the generic
                // ones checked below.
                App.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "DR5000")));
                Assert.IsType<Control_Props>(Window("Control_Label"));
                Assert.IsType<LAN_Props>(Window("LAN_Label"));
                Assert.IsType<WiFi_Props>(Window("WiFi_Label"));
                // The station answers the product query with its own product, which swaps the
                // module's windows back in.
                Send("Q:P");
            });
            Assert.True(Ui.WaitFor(() => Window("Control_Label") is Control_Props_YD9401 && Window("LAN_Label") is LAN_Props_YD9401
                && Window("WiFi_Label") is WiFi_Props_YD9401));
            Assert.Equal("7001", Ui.Run(() => cs.ProductNumber));
            // The swapped-out windows are gone for good: no event of the model calls one of them any more.
            Assert.DoesNotContain(new object[] { cs, cs.yd9401 }.SelectMany(o => o.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Select(f => f.GetValue(o)).OfType<Delegate>().SelectMany(d => d.GetInvocationList())), h => (h.Target as PropertyForm)?.IsDisposed == true);
            // The same number with a revision: the front panel and the export dialog name it.
            station.Revision = "E";
            Ui.Run(() => Send("Q:P"));
            // With revision E, the label becomes the product number followed by "-E".
            Assert.True(Ui.WaitFor(() => App.Field<AutoLabel>(main, "productLabel").Text == "YD7001-E -"));
            Assert.Equal("Export YD7001-E settings", App.Field<SaveFileDialog>(main, "SaveFileDialog").Title);
            // The revision is cleared so that the following tests see the plain product again.
            Ui.Run(() => cs.Revision = "");
        }

        [Fact]
        public void HlkLanWindowShownAgainDuringItsLoadShowsTheStationsProtocols()
        {
            LAN_Props lan = OpenHlkLan();
            ComboBox protocol = App.Field<ComboBox>(lan, "Protocol_Combo"), second = App.Field<ComboBox>(lan, "Protocol1_Combo");
            Ui.Run(() =>
            {
                // The model's protocols: XpressNet and LocoNet.
                Assert.Equal(new[] { 0, 3 }, new[] { protocol.SelectedIndex, second.SelectedIndex });
                lan.Hide();
                // The window is shown again while its load is still running.
                App.Open<LAN_Props>("LAN_Label");
            });
            station.Console("send DR.C:LAN PR Z21L P1 XNET TO 120");
            // The protocols sent by the station, Z21L and XNET, now show as indices 4 and 0.
            Assert.True(Ui.WaitFor(() => protocol.SelectedIndex == 4 && second.SelectedIndex == 0));
            Ui.Run(() =>
            {
                // The model's protocols are set back to their values before the test.
                cs.LANProtocol = "XNET";
                cs.LA1Protocol = "LBIN";
            });
        }

        [Fact]
        public void HlkLanWindowAppliesItsProtocolsUnlessTheModuleRestartIsCancelled()
        {
            LAN_Props lan = OpenHlkLan();
            Button apply = App.Field<Button>(lan, "Apply_Button");
            Ui.Run(() =>
            {
                ComboBox second = App.Field<ComboBox>(lan, "Protocol1_Combo");
                second.Focus();
                second.SelectedIndex = 1;
                // The event is raised by hand because a change made in code does not raise it.
                App.Raise(second, "OnSelectionChangeCommitted");
                apply.PerformClick();
            });
            // The timeout value is not fixed by the test, so any number is accepted after TO.
            Assert.True(Ui.WaitFor(() => station.Received.Any(l => Regex.IsMatch(l, @"^DR\.C:LAN PR XNET P1 LLBS TO \d+$"))));
            // The number of lines received so far; after the cancelled restart the count must stay
            // the same.
            int sent = station.Received.Count;
            Ui.Run(() =>
            {
                // Once the operating-mode page has loaded, a new mode restarts the module: it asks first.
                lan.GetType().GetMethod("OpModeSettings_DocumentCompleted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lan, new object[] { null, null });
                RadioButton bridge = App.Field<RadioButton>(lan, "BridgeRadio");
                bridge.Focus();
                App.Raise(bridge, "OnClick");
                using (App.Answer(DialogResult.Cancel))
                    apply.PerformClick();
                // The restart question is captioned with Program.SolriRo, and cancelling it leaves
                // the window open.
                Assert.Equal(Program.SolriRo, App.Asked.Last());
                Assert.True(lan.Visible);
            });
            // The condition never holds, so this simply pumps the UI thread for 300 ms, giving any
            // late command time to be sent.
            Ui.WaitFor(() => false, 300);
            Assert.Equal(sent, station.Received.Count);
            Ui.Run(() => cs.LA1Protocol = "LBIN");
        }

        [Fact]
        public void FactoryNamesAreMadeFromTheSerialNumber()
        {
            // A serial of the station's own numbering would start the licence check.
            Ui.Run(() => cs.SerialNumber = "ABCD1234567");
            LAN_Props_YD9401 lan = Ui.Run(() => App.Open<LAN_Props_YD9401>("LAN_Label"));
            Ui.Run(() =>
            {
                App.Field<TabControl>(lan, "PropertyTabs").SelectedIndex = 1;
                // The expected names keep the serial's characters from the fifth on, 1234567 of
                // ABCD1234567.
                App.Raise(App.Field<Button>(lan, "FactoryHostName"), "OnClick");
                Assert.Equal("YD7001-1234567-LAN", App.Field<TextBox>(lan, "Hostname").Text);
                // Filling in the factory name counts as an edit, so Apply becomes available;
                // Cancel then discards it.
                Assert.True(App.Field<Button>(lan, "Apply_Button").Enabled);
                App.Field<Button>(lan, "Cancel_Button").PerformClick();
            });
            WiFi_Props_YD9401 wifi = Ui.Run(() => App.Open<WiFi_Props_YD9401>("WiFi_Label"));
            Ui.Run(() =>
            {
                App.Field<TabControl>(wifi, "PropertyTabs").SelectedIndex = 1;
                foreach (string button in new[] { "FactorySSID", "FactoryHostName", "Factory_mDNS_Name" })
                    App.Raise(App.Field<Button>(wifi, button), "OnClick");
                Assert.Equal("YD7001-1234567", App.Field<TextBox>(wifi, "SSID").Text);
                Assert.Equal("YD7001-1234567-WIFI", App.Field<TextBox>(wifi, "Hostname").Text);
                Assert.Equal("YD7001", App.Field<TextBox>(wifi, "mDNS_Name").Text);
                App.Field<Button>(wifi, "Cancel_Button").PerformClick();
                // The serial is set back to the demo value for the tests that follow.
                cs.SerialNumber = "DEMO";
            });
        }

        [Fact]
        public void DhcpRangeFollowsANewModuleAddress()
        {
            WiFi_Props_YD9401 wifi = Ui.Run(() => App.Open<WiFi_Props_YD9401>("WiFi_Label"));
            TextBox start = App.Field<TextBox>(wifi, "Start_IPAddress");
            // The start of the module's DHCP range as loaded from the station.
            Assert.True(Ui.WaitFor(() => start.Text == "192.168.16.100"));
            Ui.Run(() =>
            {
                App.Field<TabControl>(wifi, "PropertyTabs").SelectedIndex = 1;
                TextBox ip = App.Field<TextBox>(wifi, "IP_Address");
                ip.Focus();
                ip.Text = "10.1.2.3";
                App.Field<TextBox>(wifi, "SubnetMask").Focus();
                Assert.Equal("10.1.2.100", start.Text);
                Assert.Equal("10.1.2.200", App.Field<TextBox>(wifi, "End_IPAddress").Text);
                Assert.Equal("10.1.2.3", App.Field<TextBox>(wifi, "DefaultGateway").Text);
                App.Field<Button>(wifi, "Cancel_Button").PerformClick();
            });
        }

        [Fact]
        public void ConfigureAddsAndRemovesAspectRowsThatTheTurnoutButtonsOffer()
        {
            // A resource picture is saved to a temporary file, so that its path can be typed into
            // the grid as a person would type it.
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "solriro-aspect.png");
            SolriRo_Properties.Resources.MissingAspect.Save(picture);
            Switchboard_Props board = Ui.Run(() =>
            {
                App.Raise(App.Field<Control>(main, "SwitchBoard_Button"), "OnClick");
                return Control_Props.switchboards.Last();
            });
            // The first button of the new board is the one that gets the aspect rows.
            TurnoutButtons button = Ui.Run(() => App.Field<FlowLayoutPanel>(board, "Board").Controls.Cast<TurnoutButtons>().First());
            // Typed into the new row: a number, Tab, a picture, Return.
            Configure(button, grid => grid.GetCellDisplayRectangle(0, grid.NewRowIndex, false), "type 5", "key Tab", "type " + picture, "key Return");
            Assert.True(Ui.WaitFor(() => button.Aspects.Count == 1));
            Ui.Run(() =>
            {
                Assert.Equal(5, button.Aspects[0].Aspect);
                Assert.Equal(picture, button.Aspects[0].SteadyImage);
                Assert.Equal(Modes.Images, button.Mode);
                App.Raise(App.Field<PictureBox>(button, "Aspect_Box"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // A left press on the aspect picture opens the picker, and it offers exactly one
                // aspect, the row just added.
                Assert.Single(button.AspectPicker.Items);
                button.AspectPicker.Close();
            });
            // The row picked by its header and deleted.
            Configure(button, grid => grid.GetRowDisplayRectangle(0, false), "key Delete");
            Assert.True(Ui.WaitFor(() => button.Aspects.Count == 0));
            Ui.Run(() => board.Close());
        }

        /// <summary>Opens the turnout's Configure dialog, clicks into its grid and types there as a person does (xdotool), then OK.</summary>
        static void Configure(TurnoutButtons button, Func<DataGridView, Rectangle> spot, params string[] keys)
        {
            // Opened from the message loop: the dialog's own loop then runs this test's later calls.
            Ui.Run(() => button.BeginInvoke((Action)button.DoConfig));
            Aspect_Props dialog = null;
            // The dialog is looked for from the test thread for up to 5 s, because the UI thread
            // is busy inside its modal loop.
            Assert.True(SpinWait.SpinUntil(() => (dialog = Application.OpenForms.OfType<Aspect_Props>().FirstOrDefault(f => f.Visible)) != null, 5000));
            DataGridView grid = App.Field<DataGridView>(dialog, "Aspects");
            // A point 8 by 6 pixels inside the chosen rectangle, turned into screen coordinates
            // for xdotool.
            Point click = Ui.Run(() => grid.PointToScreen(spot(grid).Location + new Size(8, 6)));
            // The first action moves the pointer and clicks; the keys follow.
            foreach (string action in new[] { "mousemove " + click.X + " " + click.Y + " click 1" }.Concat(keys))
            {
                // Typed text gets a 30 ms delay between keys so that the grid keeps up with it.
                Process xdotool = Process.Start(new ProcessStartInfo("xdotool", action.Replace("type ", "type --delay 30 ")) { UseShellExecute = false });
                Assert.True(xdotool.WaitForExit(30000));
                // The pause gives the dialog's loop time to handle the input before the next
                // action.
                Thread.Sleep(300);
            }
            // OK is pressed by the dialog's accept button, which commits the grid's rows.
            Ui.Run(() => dialog.AcceptButton.PerformClick());
            // Waited for here: the dialog's loop ends only once no call of this test runs inside it.
            Assert.True(SpinWait.SpinUntil(() => !dialog.Visible, 5000));
        }

        [Fact]
        public void AnInvalidIpAddressIsMarkedAndKeepsTheFocus()
        {
            LAN_Props_YD9401 lan = Ui.Run(() => App.Open<LAN_Props_YD9401>("LAN_Label"));
            TextBox ip = App.Field<TextBox>(lan, "LAN_IPAddress_Basic");
            ErrorProvider mark = App.Field<ErrorProvider>(lan, "IPErrorProvider");
            Ui.Run(() =>
            {
                string old = ip.Text;
                ip.Focus();
                // 300 is past 255, the largest value one part of an address can take.
                ip.Text = "300.1.1.1";
                App.Field<Control>(lan, "ClientsGridView").Focus();
                // Validation refused the focus change, so the box still has focus and shows an
                // error mark.
                Assert.True(ip.Focused);
                Assert.NotEmpty(mark.GetError(ip));
                ip.Text = old;
                App.Field<Control>(lan, "ClientsGridView").Focus();
                // The old address clears the mark once focus leaves again.
                Assert.Empty(mark.GetError(ip));
                App.Field<Button>(lan, "Cancel_Button").PerformClick();
            });
        }

        /// <summary>
        /// The form that the main window's label opens when it is clicked.
        /// </summary>
        PropertyForm Window(string label) => App.Field<HoverLabel>(main, label).ClickForm;
    }
}
