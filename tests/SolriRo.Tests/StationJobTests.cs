using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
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
        readonly Station station = new Station("7001", "700112345678", "1.4.2");
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);
        readonly Module_Main main = App.Main;
        CommandStation.ConnectionVia via;
        string ip;

        public StationJobTests()
        {
            int port = station.ListenTcp(0);
            Ui.Run(() =>
            {
                via = cs.ConnectVia;
                ip = cs.IPAddress;
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "127.0.0.1";
                cs.CMD_Port = port;
                Assert.True(cs.OpenCOMPort(true));
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                cs.CloseCOMPort(false);
                cs.ConnectVia = via;
                cs.IPAddress = ip;
                cs.IsActivated = true;
            });
            station.Stop();
        }

        /// <summary>Calls a control's On... method, as the person's mouse or keyboard does.</summary>
        internal static void Raise(Control control, string on, EventArgs e = null)
        {
            control.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        /// <summary>Opens the window behind a label of the main window, as a click on the label does.</summary>
        internal static T Open<T>(string label) where T : PropertyForm
        {
            HoverLabel spot = App.Field<HoverLabel>(App.Main, label);
            Raise(spot, "OnClick");
            return (T)spot.ClickForm;
        }

        void Send(string command)
        {
            Assert.True(cs.WriteCOMPort(cs.CommandSet + command, "[DEM]"));
        }

        bool Got(string line) => station.Received.Contains("DR." + line);

        [Fact]
        public void TheStationsSerialRunsTheLicenceCheckWhichFallsBackToDemo()
        {
            Ui.Run(() =>
            {
                App.Answer(DialogResult.OK);
                Send("Q:P");
                Send("Q:V");
                // Waiting inside this call lets the dialog, shown while the reply is handled, return here.
                Assert.True(Ui.WaitFor(() => !cs.IsActivated));
                Assert.Equal("Product key", App.Asked.Last());
                Assert.Equal("DEMO", cs.SerialNumber);
                Assert.True(cs.IsDemo);
            });
        }

        [Fact]
        public void PowerButtonsLightWhenTheStationAnswers()
        {
            OnOffPanel green = App.Field<OnOffPanel>(main, "GreenPowerLed_Panel"), red = App.Field<OnOffPanel>(main, "RedPowerLed_Panel");
            Ui.Run(() => Raise(App.Field<Control>(main, "GreenButton_panel"), "OnClick"));
            Assert.True(Ui.WaitFor(() => green.On && !red.On));
            Ui.Run(() => Raise(App.Field<Control>(main, "RedButton_Panel"), "OnClick"));
            Assert.True(Ui.WaitFor(() => red.On && !green.On));
            Assert.True(Got("P:ON") && Got("P:OFF"));
        }

        [Fact]
        public void CvIsWrittenAndReadBackOnTheProgrammingTrack()
        {
            Programming_Props prog = Ui.Run(() => Open<Programming_Props>("ProgTrack_Label"));
            NumericUpDown number = App.Field<NumericUpDown>(prog, "CV_Number"), value = App.Field<NumericUpDown>(prog, "CV_Value");
            Button write = App.Field<Button>(prog, "CV_Write_Button"), read = App.Field<Button>(prog, "CV_Read_Button");
            Label status = App.Field<Label>(prog, "Prog_Status");
            decimal cv = Ui.Run(() => number.Value);
            Ui.Run(() =>
            {
                number.Value = 3;
                value.Value = 10;
                write.PerformClick();
                Assert.False(write.Enabled);
            });
            Assert.True(Ui.WaitFor(() => write.Enabled));
            Ui.Run(() =>
            {
                Assert.Equal("OK", status.Text);
                Assert.Equal(Color.Green, status.BackColor);
                value.Value = 0;
                read.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => read.Enabled && value.Value == 10));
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
            Programming_Props prog = Ui.Run(() => Open<Programming_Props>("ProgTrack_Label"));
            NumericUpDown address = App.Field<NumericUpDown>(prog, "CV_Address");
            Button write = App.Field<Button>(prog, "Address_Write_Button"), read = App.Field<Button>(prog, "Address_Read_Button");
            decimal old = Ui.Run(() => address.Value);
            Ui.Run(() =>
            {
                address.Value = 1234;
                write.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => write.Enabled));
            foreach (string cv in new[] { "29=38", "17=196", "18=210" })
                Assert.Equal("DR.X:SVC CV " + cv + " OK", station.Answer("DR.Q:X:SVC CV " + cv.Split('=')[0]).Single());
            Ui.Run(() =>
            {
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
            LAN_Props_YD9401 lan = Ui.Run(() => Open<LAN_Props_YD9401>("LAN_Label"));
            Label link = App.Field<Label>(lan, "LinkStatus");
            DataGridView clients = App.Field<DataGridView>(lan, "ClientsGridView");
            CheckBox z21 = App.Field<CheckBox>(lan, "Z21_Check");
            Ui.Run(() => lan.LoadFromModule());
            Assert.True(Ui.WaitFor(() => link.Text == "UP 100Mbps, Full Duplex" && clients.Rows.Count == 2));
            Ui.Run(() =>
            {
                Assert.Equal("WITH", clients.Rows[0].Cells[0].Value);
                z21.Focus();
                z21.Checked = false;
                App.Field<Button>(lan, "Apply_Button").PerformClick();
            });
            Assert.Contains("DR.C:UDP:Z21L 0.21105.120", station.Answer("DR.Q:C:NET"));
            Assert.True(Got("Q:C:NET") && Got("Q:C:CLI"));
            Ui.Run(() =>
            {
                cs.yd9401.ReBoot(true);
                cs.yd9401.Z21_Protocol = true;
                lan.Close();
            });
        }

        [Fact]
        public void WiFiWindowListsClientsScansForAccessPointsAndAppliesStationMode()
        {
            WiFi_Props_YD9401 wifi = Ui.Run(() => Open<WiFi_Props_YD9401>("WiFi_Label"));
            DataGridView clients = App.Field<DataGridView>(wifi, "ClientsGridView");
            ComboBox mode = App.Field<ComboBox>(wifi, "OperatingMode"), ssid = App.Field<ComboBox>(wifi, "SSID_Combo");
            Assert.True(Ui.WaitFor(() => clients.Rows.Count == 2));
            Ui.Run(() =>
            {
                Assert.Equal("phone", clients.Rows[0].Cells[0].Value);
                App.Field<TabControl>(wifi, "PropertyTabs").SelectedIndex = 1;
                mode.Focus();
                mode.SelectedIndex = 1;
                Raise(mode, "OnSelectionChangeCommitted");
            });
            Assert.True(Ui.WaitFor(() => ssid.Items.Count == 3));
            Ui.Run(() =>
            {
                ssid.Focus();
                ssid.SelectedItem = "HomeNet";
                App.Field<Button>(wifi, "Apply_Button").PerformClick();
            });
            Assert.Contains("DR.C:WIF SS HomeNet PW 12345678", station.Answer("DR.Q:C:NET"));
            Assert.Contains("DR.C:WIF OM 2 MN YD9401 HN YD9401-WIFI", station.Answer("DR.Q:C:NET"));
            Assert.True(Got("Q:C:STA") && Got("Q:C:APL"));
            Ui.Run(() =>
            {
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
                Raise(App.Field<Control>(main, "SwitchBoard_Button"), "OnClick");
                return Control_Props.switchboards.Last();
            });
            TurnoutButtons[] buttons = App.Field<FlowLayoutPanel>(board, "Board").Controls.Cast<TurnoutButtons>().ToArray();
            RadioButton thrown = App.Field<RadioButton>(buttons[0], "Throw_Button");
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Ui.Run(() => Raise(thrown, "OnMouseDown", left));
            Assert.True(Ui.WaitFor(() => buttons[0].State == ThrownClosed.Thrown && buttons[0].Output == OnOff.On && thrown.ImageIndex == 3));
            Ui.Run(() => Raise(thrown, "OnMouseUp", left));
            Assert.True(Ui.WaitFor(() => buttons[0].Output == OnOff.Off && thrown.ImageIndex == 5));
            Ui.Run(() =>
            {
                App.Field<ToolStripMenuItem>(buttons[1], "aspectNumberToolStripMenuItem").PerformClick();
                NumericUpDown number = App.Field<NumericUpDown>(buttons[1], "Aspect_Number");
                number.Value = 12;
                Raise(number, "OnKeyUp", new KeyEventArgs(Keys.Return));
            });
            Assert.True(Ui.WaitFor(() => Got("T: 1 12")));
            // An aspect set at the station turns a plain turnout button into an aspect number.
            station.Console("aspect 2 7");
            Assert.True(Ui.WaitFor(() => buttons[2].Mode == Modes.AspectNumber && buttons[2].Aspect == 7));
            Assert.True(Got("T: 0 /*") && Got("T: 0 //"));
            Ui.Run(() => board.Close());
        }

        [Fact]
        public void ProductChangeSwapsTheSettingsWindows()
        {
            ToolStrip menu = App.Field<ToolStrip>(Ui.Run(() => Window("USB_Label")), "productMenuStrip");
            Ui.Run(() =>
            {
                // A page left open: the swapped-out window's controls must not be written into later (Dispose sets ConnectVia).
                App.Field<TabControl>(Window("WiFi_Label"), "PropertyTabs").SelectedIndex = 1;
                Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "DR5000")));
                Assert.IsType<Control_Props>(Window("Control_Label"));
                Assert.IsType<LAN_Props>(Window("LAN_Label"));
                Assert.IsType<WiFi_Props>(Window("WiFi_Label"));
                Send("Q:P");
            });
            Assert.True(Ui.WaitFor(() => Window("Control_Label") is Control_Props_YD9401 && Window("LAN_Label") is LAN_Props_YD9401
                && Window("WiFi_Label") is WiFi_Props_YD9401));
            Assert.Equal("7001", Ui.Run(() => cs.ProductNumber));
        }

        [Fact]
        public void AnInvalidIpAddressIsMarkedAndKeepsTheFocus()
        {
            LAN_Props_YD9401 lan = Ui.Run(() => Open<LAN_Props_YD9401>("LAN_Label"));
            TextBox ip = App.Field<TextBox>(lan, "LAN_IPAddress_Basic");
            ErrorProvider mark = App.Field<ErrorProvider>(lan, "IPErrorProvider");
            Ui.Run(() =>
            {
                string old = ip.Text;
                ip.Focus();
                ip.Text = "300.1.1.1";
                App.Field<Control>(lan, "ClientsGridView").Focus();
                Assert.True(ip.Focused);
                Assert.NotEmpty(mark.GetError(ip));
                ip.Text = old;
                App.Field<Control>(lan, "ClientsGridView").Focus();
                Assert.Empty(mark.GetError(ip));
                App.Field<Button>(lan, "Cancel_Button").PerformClick();
            });
        }

        PropertyForm Window(string label) => App.Field<HoverLabel>(main, label).ClickForm;
    }
}
