/*
 * Edits LAN and network settings in a window built on Network_Props: two protocol groups, an
 * operating-mode choice and a set of WAN addresses. Each group's controls are bound, through a
 * BindingSource, to a page object (ser2netPage, ser2net_com2Page, opmodePage, internet__wanPage)
 * that loads a configuration page such as /ser2net.asp. Showing the form, committing an address in
 * IP_Combo or pressing RefreshPages loads the four pages one after another on NavigateWorker. Each
 * page's DocumentCompleted marks it loaded, clears its dirty flag and re-enables its group. Edits
 * set per-page dirty flags, and ApplyForm calls Apply only on pages that are both loaded and
 * dirty, then sends a protocol command through CommandStation.Instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// Members used here but not declared here, such as NavigateWorker, ConfigBrowser,
    /// RefreshPages, IP_Combo, CommandStationBindingSource and lastbutton, are inherited from
    /// Network_Props.
    /// </summary>
    public class LAN_Props : Network_Props
    {
        /// <summary>
        /// These four hold the texts the controls get in InitializeComponent, used as format
        /// strings. They are captured once so that Instance_ProductNumberChanged can reformat the
        /// group and label texts on every product change without losing their placeholders.
        /// </summary>
        private string formatDR5000Group;
        private string formatCom2Group;
        private string formatGatewayLabel;
        private string formatBridgeLabel;
        private Button WAN_Button;
        private Button Routing_Button;
        private Button Settings_Button;
        private Button Mode_Button;
        private Button Status_Button;
        private ComboBox Protocol_Combo;
        private TextBox Protocol_Shadow;
        private NumericUpDown Timeout;
        private Label label3;
        private ser2net_com2Page CommSettings;
        private NumericUpDown C2_Port;
        private Label label4;
        private ComboBox C2_Protocol;
        private BindingSource Serial2BindingSource;
        private GroupBox DR5000Group;
        private GroupBox AddressesGroup;
        private TextBox Hostname;
        private Label label11;
        private Label label10;
        private ComboBox ConnectionType;
        private TextBox SecondaryDNS;
        private Label SecondaryDNSLabel;
        private TextBox PrimaryDNS;
        private Label PrimaryDNSLabel;
        private TextBox DefaultGateway;
        private Label DefaultGatewayLabel;
        private TextBox SubnetMask;
        private Label SubnetMaskLabel;
        private TextBox LAN_IPAddress;
        private Label LAN_IPAddressLabel;
        private GroupBox OpmodeGroup;
        private Label BridgeLabel;
        private RadioButton BridgeRadio;
        private Label GatewayLabel;
        private RadioButton GatewayRadio;
        private opmodePage OpModeSettings;
        private internet__wanPage WANSettings;
        private BindingSource opmodeBindingSource;
        private BindingSource wanBindingSource;
        private Label label2;
        private Label label1;
        private ser2netPage Com2Settings;
        private BindingSource SerialBindingSource;
        private GroupBox Com2Group;
        private ComboBox Protocol1_Combo;
        private TextBox Protocol1_Shadow;
        private NumericUpDown Timeout1;
        private NumericUpDown C1_Port;
        private Label label7;
        private Label label8;
        private ComboBox C1_Protocol;
        /// <summary>
        /// The Navigated flags take the result of each NavigateTo call. The Loaded flags are
        /// cleared before a page is navigated and set in its DocumentCompleted. The IsDirty flags
        /// are set by OnControlValueChanged and cleared when a page completes loading.
        /// </summary>
        private bool settingsNavigated = false;
        private bool settingsLoaded = false;
        private bool settingsIsDirty = false;
        private bool serialNavigated = false;
        private bool serialLoaded = false;
        /// <summary>
        /// Set when a load is requested while NavigateWorker is still busy. OnRunWorkerCompleted
        /// then starts the queued load.
        /// </summary>
        private bool reloadPages = false;
        private bool serialIsDirty = false;
        private bool opmodeLoaded = false;
        private bool opmodeIsDirty = false;
        private bool wanNavigated = false;
        private bool wanLoaded = false;
        private bool wanIsDirty = false;
        private IContainer components = null;

        public LAN_Props()
        {
            // Every control used below is created there, so it must run first.
            InitializeComponent();
            // Mono hands the form's BindingContext down only to controls whose parent has none yet, and
            // Protocol_Shadow's group got one early: the box is given it itself, and its binding shows
            // LANProtocol. Protocol1_Shadow was bound before its TextChanged handler was attached, so
            // the handler shows LA1Protocol once here.
            Protocol_Shadow.BindingContext = BindingContext;
            Protocol1_Shadow_TextChanged(Protocol1_Shadow, EventArgs.Empty);
            // The original texts are saved before the call on the next lines formats them. If the
            // order were reversed, the saved formats would already have had their placeholders
            // replaced.
            formatDR5000Group = DR5000Group.Text;
            formatCom2Group = Com2Group.Text;
            formatGatewayLabel = GatewayLabel.Text;
            formatBridgeLabel = BridgeLabel.Text;
            // The argument is ignored; the handler formats only with Program.SolriRo.
            Instance_ProductNumberChanged(string.Empty);
            // In InitializeComponent each BindingSource only gets a type as DataSource. Adding the
            // page instance makes that instance the current item, so the bound controls read and
            // write its properties.
            Serial2BindingSource.Add(CommSettings);
            SerialBindingSource.Add(Com2Settings);
            opmodeBindingSource.Add(OpModeSettings);
            wanBindingSource.Add(WANSettings);
            // Each combo's SelectedIndex is bound straight to an integer property: the two
            // Protocol values and the WAN ConnectionType.
            C2_Protocol.DataBindings.Add(new Binding("SelectedIndex", Serial2BindingSource, "Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            C1_Protocol.DataBindings.Add(new Binding("SelectedIndex", SerialBindingSource, "Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            ConnectionType.DataBindings.Add(new Binding("SelectedIndex", wanBindingSource, "ConnectionType", true, DataSourceUpdateMode.OnPropertyChanged));
            CommSettings.ScriptErrorsSuppressed = true;
            Com2Settings.ScriptErrorsSuppressed = true;
            // Removed again in Dispose.
            CommandStation.Instance.ProductNumberChanged += Instance_ProductNumberChanged;
            StartDiscover();
            // The saved location is kept under the key "LAN/Location".
            Utils.RestorePosition("LAN/Location", this);
        }

        private void Instance_ProductNumberChanged(string product)
        {
            // Each format is filled with Program.SolriRo; BridgeLabel's format takes it as two
            // arguments.
            DR5000Group.Text = string.Format(formatDR5000Group, Program.SolriRo);
            Com2Group.Text = string.Format(formatCom2Group, Program.SolriRo);
            GatewayLabel.Text = string.Format(formatGatewayLabel, Program.SolriRo);
            BridgeLabel.Text = string.Format(formatBridgeLabel, Program.SolriRo, Program.SolriRo);
        }

        /// <summary>
        /// Runs the base restore first, then applies this form's own saved location on top of it.
        /// </summary>
        public override void RestorePosition()
        {
            base.RestorePosition();
            Utils.RestorePosition("LAN/Location", this);
        }

        protected override void OnControlValueChanged(object sender, EventArgs e)
        {
            base.OnControlValueChanged(sender, e);
            // Editing any WAN address field disables OpmodeGroup, and the branch below does the
            // reverse. This way one apply never carries both an operating-mode change and address
            // changes; each group is re-enabled only when its page completes loading.
            if (sender == ConnectionType || sender == LAN_IPAddress || sender == SubnetMask || sender == DefaultGateway || sender == PrimaryDNS || sender == SecondaryDNS || sender == Hostname)
            {
                wanIsDirty = true;
                OpmodeGroup.Enabled = false;
            }
            if (sender == GatewayRadio || sender == BridgeRadio)
            {
                opmodeIsDirty = true;
                AddressesGroup.Enabled = false;
            }
            // These controls sit in DR5000Group and map to the CommSettings page. The next
            // branch's controls sit in Com2Group and map to Com2Settings.
            if (sender == Protocol_Combo || sender == Timeout || sender == C2_Port)
            {
                settingsIsDirty = true;
            }
            if (sender == Protocol1_Combo || sender == Timeout1 || sender == C1_Port)
            {
                serialIsDirty = true;
            }
        }

        protected override void OnIPAddressChanged(object sender, EventArgs e)
        {
            base.OnIPAddressChanged(sender, e);
        }

        protected override void OnValidatingIPAddress(object sender, CancelEventArgs e)
        {
            base.OnValidatingIPAddress(sender, e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The pages start loading each time the form becomes visible, not when it is
            // constructed.
            if (Visible)
                NavigatePages();
        }

        protected override void OnNewIPAddress(string address)
        {
            base.OnNewIPAddress(address);
            if (Visible)
            {
                // Any running load is cancelled, and the loop polls every 50 ms until the worker
                // has ended. NavigatePages then starts a new load against the new address at once,
                // instead of queueing it through reloadPages.
                if (NavigateWorker.IsBusy)
                    NavigateWorker.CancelAsync();
                while (NavigateWorker.IsBusy)
                    CommandStation.Delay(50);
                NavigatePages();
            }
        }

        protected override void ApplyForm()
        {
            // Pressing Cancel on the prompt leaves every page and flag untouched.
            if (opmodeIsDirty || wanIsDirty)
                if (MessageBox.Show(string.Format(SolriRo_Properties.Resources.WIFI_REBOOT, Program.SolriRo), Program.SolriRo, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    return;
            // Pages are applied in this order: Com2Settings, CommSettings, OpModeSettings,
            // WANSettings. The two serial pages first get the current station timeout, and the
            // code waits 2000 ms after each of them.
            if (serialLoaded)
            {
                if (serialIsDirty)
                {
                    Com2Settings.LANTimeout = CommandStation.Instance.LA1Timeout;
                    Com2Settings.Apply();
                    CommandStation.Delay(2000);
                }
            }
            if (settingsLoaded)
            {
                if (settingsIsDirty)
                {
                    CommSettings.LANTimeout = CommandStation.Instance.LANTimeout;
                    CommSettings.Apply();
                    CommandStation.Delay(2000);
                }
            }
            if (opmodeLoaded)
            {
                if (opmodeIsDirty)
                {
                    OpModeSettings.Apply();
                    Application.DoEvents();
                }
            }
            if (wanLoaded)
            {
                if (wanIsDirty)
                {
                    WANSettings.Apply();
                    Application.DoEvents();
                }
            }
            // After an operating-mode or WAN change, the protocol command is still sent and the
            // form goes through CancelForm instead of base.ApplyForm.
            if (opmodeIsDirty || wanIsDirty)
            {
                SaveToModule();
                CancelForm();
            }
            else
                base.ApplyForm();
        }

        public override void SaveToModule()
        {
            // For example, with LANProtocol "XNET", LA1Protocol "LBIN" and LANTimeout 100, the
            // command is CommandSet + "C:LAN PR XNET P1 LBIN TO 100". LA1Timeout is not part of
            // the command.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:LAN PR " + CommandStation.Instance.LANProtocol + " P1 " + CommandStation.Instance.LA1Protocol + " TO " + CommandStation.Instance.LANTimeout.ToString(), "[DEM]");
        }

        public override void LoadFromModule()
        {
            // This sends only the query. Nothing here waits for or reads a reply.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:LAN", "[DEM]");
        }

        private void WAN_Button_Click(object sender, EventArgs e)
        {
            // Each of the five Advanced buttons opens its path in ConfigBrowser and records itself
            // as lastbutton.
            ConfigBrowser.NavigateTo("/internet/wan.asp", true);
            lastbutton = sender as Button;
        }

        private void Routing_Button_Click(object sender, EventArgs e)
        {
            ConfigBrowser.NavigateTo("/internet/routing.asp", true);
            lastbutton = sender as Button;
        }

        private void Settings_Button_Click(object sender, EventArgs e)
        {
            ConfigBrowser.NavigateTo("/adm/management.asp", true);
            lastbutton = sender as Button;
        }

        private void Mode_Button_Click(object sender, EventArgs e)
        {
            ConfigBrowser.NavigateTo("/opmode.asp", true);
            lastbutton = sender as Button;
        }

        private void Status_Button_Click(object sender, EventArgs e)
        {
            ConfigBrowser.NavigateTo("/adm/status.asp", true);
            lastbutton = sender as Button;
        }

        private void Protocol_Shadow_TextChanged(object sender, EventArgs e)
        {
            // Protocol_Shadow is a read-only text box, white on white with no border, bound to
            // LANProtocol; it turns the station's code into a combo index. "Z21L", for example,
            // selects index 4 and takes LANTimeouts[4]. Any other text changes nothing.
            switch (Protocol_Shadow.Text)
            {
                case "XNET":
                    Protocol_Combo.SelectedIndex = 0; // XpressNet
                    CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[0];
                    break;
                case "LLBS":
                    Protocol_Combo.SelectedIndex = 1; // LocoBuffer
                    CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[1];
                    break;
                case "DCMD":
                    Protocol_Combo.SelectedIndex = 2; // DCmd
                    CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[2];
                    break;
                case "LBIN":
                    Protocol_Combo.SelectedIndex = 3; // LocoNet
                    CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[3];
                    break;
                case "Z21L":
                    Protocol_Combo.SelectedIndex = 4; // Z21
                    CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[4];
                    break;
            }
        }

        private void Protocol_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index writes the protocol code back to the station and sets the CommSettings
            // fields. Indexes 0 to 3 use Protocol 1, PacketTimeout 1 and port 5550, and differ
            // only in PacketLength (20, 56, 64, 16). Index 4 uses Protocol 2, PacketLength 56,
            // PacketTimeout 10 and port 21105.
            switch (Protocol_Combo.SelectedIndex)
            {
                case 0: // XpressNet
                    CommandStation.Instance.LANProtocol = "XNET";
                    CommSettings.Protocol = 1;
                    CommSettings.PacketLength = 20;
                    CommSettings.PacketTimeout = 1;
                    CommSettings.IPPort = 5550;
                    break;
                case 1: // LocoBuffer
                    CommandStation.Instance.LANProtocol = "LLBS";
                    CommSettings.Protocol = 1;
                    CommSettings.PacketLength = 56;
                    CommSettings.PacketTimeout = 1;
                    CommSettings.IPPort = 5550;
                    break;
                case 2: // DCmd
                    CommandStation.Instance.LANProtocol = "DCMD";
                    CommSettings.Protocol = 1;
                    CommSettings.PacketLength = 64;
                    CommSettings.PacketTimeout = 1;
                    CommSettings.IPPort = 5550;
                    break;
                case 3: // LocoNet
                    CommandStation.Instance.LANProtocol = "LBIN";
                    CommSettings.Protocol = 1;
                    CommSettings.PacketLength = 16;
                    CommSettings.PacketTimeout = 1;
                    CommSettings.IPPort = 5550;
                    break;
                case 4: // Z21
                    CommandStation.Instance.LANProtocol = "Z21L";
                    CommSettings.Protocol = 2;
                    CommSettings.PacketLength = 56;
                    CommSettings.PacketTimeout = 10;
                    CommSettings.IPPort = 21105;
                    break;
            }
            // The timeout at the same index in LANTimeouts goes to the station, to the page and to
            // the Timeout box, so all three agree.
            CommandStation.Instance.LANTimeout = CommandStation.Instance.LANTimeouts[Protocol_Combo.SelectedIndex];
            CommSettings.LANTimeout = CommandStation.Instance.LANTimeouts[Protocol_Combo.SelectedIndex];
            Timeout.Value = CommandStation.Instance.LANTimeouts[Protocol_Combo.SelectedIndex];
            // Shows the page's Protocol value in C2_Protocol, which is bound to it: 1 for the
            // first four protocols and 2 for Z21.
            C2_Protocol.SelectedIndex = CommSettings.Protocol;
        }

        private void Protocol1_Shadow_TextChanged(object sender, EventArgs e)
        {
            // Same mapping as Protocol_Shadow_TextChanged, but it reads LA1Protocol and sets
            // LA1Timeout.
            switch (Protocol1_Shadow.Text)
            {
                case "XNET":
                    Protocol1_Combo.SelectedIndex = 0; // XpressNet
                    CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[0];
                    break;
                case "LLBS":
                    Protocol1_Combo.SelectedIndex = 1; // LocoBuffer
                    CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[1];
                    break;
                case "DCMD":
                    Protocol1_Combo.SelectedIndex = 2; // DCmd
                    CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[2];
                    break;
                case "LBIN":
                    Protocol1_Combo.SelectedIndex = 3; // LocoNet
                    CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[3];
                    break;
                case "Z21L":
                    Protocol1_Combo.SelectedIndex = 4; // Z21
                    CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[4];
                    break;
            }
        }

        private void Protocol1_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the first group, each protocol here gets its own port: 5550, 5561, 5580, 5560
            // and 21105 for indexes 0 to 4.
            switch (Protocol1_Combo.SelectedIndex)
            {
                case 0: // XpressNet
                    CommandStation.Instance.LA1Protocol = "XNET";
                    Com2Settings.Protocol = 1;
                    Com2Settings.PacketLength = 20;
                    Com2Settings.PacketTimeout = 1;
                    Com2Settings.IPPort = 5550;
                    break;
                case 1: // LocoBuffer
                    CommandStation.Instance.LA1Protocol = "LLBS";
                    Com2Settings.Protocol = 1;
                    Com2Settings.PacketLength = 56;
                    Com2Settings.PacketTimeout = 1;
                    Com2Settings.IPPort = 5561;
                    break;
                case 2: // DCmd
                    CommandStation.Instance.LA1Protocol = "DCMD";
                    Com2Settings.Protocol = 1;
                    Com2Settings.PacketLength = 64;
                    Com2Settings.PacketTimeout = 1;
                    Com2Settings.IPPort = 5580;
                    break;
                case 3: // LocoNet
                    CommandStation.Instance.LA1Protocol = "LBIN";
                    Com2Settings.Protocol = 1;
                    Com2Settings.PacketLength = 16;
                    Com2Settings.PacketTimeout = 1;
                    Com2Settings.IPPort = 5560;
                    break;
                case 4: // Z21
                    CommandStation.Instance.LA1Protocol = "Z21L";
                    Com2Settings.Protocol = 2;
                    Com2Settings.PacketLength = 56;
                    Com2Settings.PacketTimeout = 10;
                    Com2Settings.IPPort = 21105;
                    break;
            }
            CommandStation.Instance.LA1Timeout = CommandStation.Instance.LANTimeouts[Protocol1_Combo.SelectedIndex];
            Com2Settings.LANTimeout = CommandStation.Instance.LANTimeouts[Protocol1_Combo.SelectedIndex];
            Timeout1.Value = CommandStation.Instance.LANTimeouts[Protocol1_Combo.SelectedIndex];
            C1_Protocol.SelectedIndex = Com2Settings.Protocol;
        }

        private void IP_Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Committing a different address reloads all four pages from it.
            NavigatePages();
        }

        protected override void OnDoWork(object sender, DoWorkEventArgs e)
        {
            base.OnDoWork(sender, e);
            // Progress starts at 5 before any page is requested; LoadPages then reports 25, 50, 75
            // and 100 as it goes through the pages.
            NavigateWorker.ReportProgress(5);
            LoadPages();
        }

        protected override void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(sender, e);
            // RefreshPages was disabled at the start of LoadPages and is re-enabled here, whether
            // or not the run was cancelled.
            IsDirty = false;
            RefreshPages.Enabled = true;
            // A load requested during the run is started now that the worker is idle.
            if (reloadPages)
            {
                reloadPages = false;
                NavigatePages();
            }
        }

        private void LoadPages()
        {
            // These groups stay disabled until their pages' DocumentCompleted handlers enable them
            // again. Com2Group is not disabled here.
            AddressesGroup.Enabled = false;
            OpmodeGroup.Enabled = false;
            DR5000Group.Enabled = false;
            RefreshPages.Enabled = false;
            Application.DoEvents();
            // Clearing the Loaded flag before navigating keeps ApplyForm from applying a page that
            // has not finished loading. A failed navigation only plays a sound, and the next page
            // is still tried.
            serialLoaded = false;
            if (!(serialNavigated = Com2Settings.NavigateTo("/ser2net.asp", false)))
                SystemSounds.Hand.Play();
            // A cancelled run returns here, so the pages not yet requested keep their Loaded flags
            // false.
            if (NavigateWorker.CancellationPending)
                return;
            Application.DoEvents();
            NavigateWorker.ReportProgress(25);
            Application.DoEvents();
            settingsLoaded = false;
            if (!(settingsNavigated = CommSettings.NavigateTo("/ser2net_com2.asp", false)))
                SystemSounds.Hand.Play();
            if (NavigateWorker.CancellationPending)
                return;
            Application.DoEvents();
            NavigateWorker.ReportProgress(50);
            Application.DoEvents();
            opmodeLoaded = false;
            if (!(wanNavigated = OpModeSettings.NavigateTo("/opmode.asp", false)))
                SystemSounds.Hand.Play();
            if (NavigateWorker.CancellationPending)
                return;
            Application.DoEvents();
            NavigateWorker.ReportProgress(75);
            Application.DoEvents();
            wanLoaded = false;
            if (!(wanNavigated = WANSettings.NavigateTo("/internet/wan.asp", false)))
                SystemSounds.Hand.Play();
            if (NavigateWorker.CancellationPending)
                return;
            Application.DoEvents();
            NavigateWorker.ReportProgress(100);
            Application.DoEvents();
        }

        /// <summary>
        /// A running load is cancelled, and the pages load again on the worker once it has ended
        /// (OnRunWorkerCompleted): LoadPages reports its progress through the worker, which it can
        /// only while the worker runs.
        /// </summary>
        private void NavigatePages()
        {
            // Calling RunWorkerAsync while the worker is busy would throw, so a busy worker is
            // only cancelled and the new load is queued through reloadPages.
            if (NavigateWorker.IsBusy)
            {
                reloadPages = true;
                NavigateWorker.CancelAsync();
            }
            else
                NavigateWorker.RunWorkerAsync();
        }

        private void Com2Settings_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            serialLoaded = true;
            serialIsDirty = false;
            // The group is enabled only if Protocol1_Combo has a selection, which requires
            // Protocol1_Shadow to have held one of the five known codes.
            Com2Group.Enabled = Protocol1_Combo.SelectedIndex >= 0;
            Application.DoEvents();
        }

        private void CommSettings_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            settingsLoaded = true;
            settingsIsDirty = false;
            DR5000Group.Enabled = true;
            Application.DoEvents();
        }

        private void OpModeSettings_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            opmodeLoaded = true;
            opmodeIsDirty = false;
            OpmodeGroup.Enabled = true;
            Application.DoEvents();
        }

        private void WANSettings_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            wanLoaded = true;
            wanIsDirty = false;
            // The address group is unlocked only if the page contains the connection-type element
            // and bridge mode is not checked.
            AddressesGroup.Enabled = WANSettings.GetElementById(internet__wanPage.ConnectionTypeField) != null && !BridgeRadio.Checked;
            Application.DoEvents();
        }

        private void GatewayRadio_Click(object sender, EventArgs e)
        {
            // AutoCheck is off and Checked is bound to OpModeSettings.GatewayRadio, so a click
            // changes nothing by itself. Tracing from bridge mode (gateway false, bridge true):
            // bridge is set false, Checked is set to true, and the binding writes gateway true.
            // The last line then sets bridge to !true, which is false.
            if (!OpModeSettings.GatewayRadio)
            {
                OpModeSettings.BridgeRadio = false;
                GatewayRadio.Checked = !OpModeSettings.GatewayRadio;
                OpModeSettings.BridgeRadio = !OpModeSettings.GatewayRadio;
            }
        }

        /// <summary>
        /// This mirrors GatewayRadio_Click. With AutoCheck off, a click acts only when bridge mode
        /// is not already set, and the bound Checked value makes the following line clear gateway
        /// mode.
        /// </summary>
        private void BridgeRadio_Click(object sender, EventArgs e)
        {
            if (!OpModeSettings.BridgeRadio)
            {
                OpModeSettings.GatewayRadio = false;
                BridgeRadio.Checked = !OpModeSettings.BridgeRadio;
                OpModeSettings.GatewayRadio = !OpModeSettings.BridgeRadio;
            }
        }

        private void ConnectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables the five address fields and their labels; any other index disables
            // them. Hostname stays editable in either case.
            LAN_IPAddressLabel.Enabled = LAN_IPAddress.Enabled = ConnectionType.SelectedIndex == 0;
            SubnetMaskLabel.Enabled = SubnetMask.Enabled = ConnectionType.SelectedIndex == 0;
            DefaultGatewayLabel.Enabled = DefaultGateway.Enabled = ConnectionType.SelectedIndex == 0;
            PrimaryDNSLabel.Enabled = PrimaryDNS.Enabled = ConnectionType.SelectedIndex == 0;
            SecondaryDNSLabel.Enabled = SecondaryDNS.Enabled = ConnectionType.SelectedIndex == 0;
        }

        private void BridgeRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Bridge mode disables the whole address group. WANSettings_DocumentCompleted applies
            // the same rule.
            AddressesGroup.Enabled = !BridgeRadio.Checked;
        }

        private void RefreshPages_Click(object sender, EventArgs e)
        {
            NavigatePages();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the shared CommandStation.Instance from keeping a reference to
            // this form and calling into it after disposal.
            if (disposing) CommandStation.Instance.ProductNumberChanged -= Instance_ProductNumberChanged;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized resources and attaches the event handlers.
        /// The Text and Value bindings to CommandStationBindingSource, and the page bindings
        /// through the four BindingSources, are added here; the combo index bindings are added in
        /// the constructor. Both protocol combos list five items in the same order the handlers
        /// use.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LAN_Props));
            WAN_Button = new Button();
            Routing_Button = new Button();
            Settings_Button = new Button();
            Mode_Button = new Button();
            Status_Button = new Button();
            Protocol_Combo = new ComboBox();
            Protocol_Shadow = new TextBox();
            label3 = new Label();
            Timeout = new NumericUpDown();
            CommSettings = new ser2net_com2Page();
            C2_Protocol = new ComboBox();
            label4 = new Label();
            C2_Port = new NumericUpDown();
            Serial2BindingSource = new BindingSource(components);
            AddressesGroup = new GroupBox();
            Hostname = new TextBox();
            wanBindingSource = new BindingSource(components);
            label11 = new Label();
            label10 = new Label();
            ConnectionType = new ComboBox();
            SecondaryDNS = new TextBox();
            SecondaryDNSLabel = new Label();
            PrimaryDNS = new TextBox();
            PrimaryDNSLabel = new Label();
            DefaultGateway = new TextBox();
            DefaultGatewayLabel = new Label();
            SubnetMask = new TextBox();
            SubnetMaskLabel = new Label();
            LAN_IPAddress = new TextBox();
            LAN_IPAddressLabel = new Label();
            DR5000Group = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            OpmodeGroup = new GroupBox();
            BridgeLabel = new Label();
            opmodeBindingSource = new BindingSource(components);
            BridgeRadio = new RadioButton();
            GatewayLabel = new Label();
            GatewayRadio = new RadioButton();
            WANSettings = new internet__wanPage();
            OpModeSettings = new opmodePage();
            Com2Settings = new ser2netPage();
            SerialBindingSource = new BindingSource(components);
            Com2Group = new GroupBox();
            Protocol1_Combo = new ComboBox();
            Protocol1_Shadow = new TextBox();
            Timeout1 = new NumericUpDown();
            C1_Port = new NumericUpDown();
            label7 = new Label();
            label8 = new Label();
            C1_Protocol = new ComboBox();
            PropertyTabs.SuspendLayout();
            NetworkPage.SuspendLayout();
            AdvancedPage.SuspendLayout();
            ((ISupportInitialize)IPErrorProvider).BeginInit();
            MainGroup.SuspendLayout();
            ((ISupportInitialize)CommandStationBindingSource).BeginInit();
            Button_Panel.SuspendLayout();
            ((ISupportInitialize)Property_Image).BeginInit();
            Content_Panel.SuspendLayout();
            ((ISupportInitialize)Timeout).BeginInit();
            ((ISupportInitialize)C2_Port).BeginInit();
            ((ISupportInitialize)Serial2BindingSource).BeginInit();
            AddressesGroup.SuspendLayout();
            ((ISupportInitialize)wanBindingSource).BeginInit();
            DR5000Group.SuspendLayout();
            OpmodeGroup.SuspendLayout();
            ((ISupportInitialize)opmodeBindingSource).BeginInit();
            ((ISupportInitialize)SerialBindingSource).BeginInit();
            Com2Group.SuspendLayout();
            ((ISupportInitialize)Timeout1).BeginInit();
            ((ISupportInitialize)C1_Port).BeginInit();
            SuspendLayout();
            // 
            // IP_Combo
            // 
            resources.ApplyResources(IP_Combo, "IP_Combo");
            IPErrorProvider.SetError(IP_Combo, resources.GetString("IP_Combo.Error"));
            IPErrorProvider.SetIconAlignment(IP_Combo, (ErrorIconAlignment)resources.GetObject("IP_Combo.IconAlignment"));
            IPErrorProvider.SetIconPadding(IP_Combo, (int)resources.GetObject("IP_Combo.IconPadding"));
            IP_Combo.Items.AddRange(new object[] {
                resources.GetString("IP_Combo.Items"),
                resources.GetString("IP_Combo.Items1"),
                resources.GetString("IP_Combo.Items2"),
                resources.GetString("IP_Combo.Items3"),
                resources.GetString("IP_Combo.Items4"),
                resources.GetString("IP_Combo.Items5"),
                resources.GetString("IP_Combo.Items6"),
                resources.GetString("IP_Combo.Items7"),
                resources.GetString("IP_Combo.Items8"),
                resources.GetString("IP_Combo.Items9"),
                resources.GetString("IP_Combo.Items10"),
                resources.GetString("IP_Combo.Items11"),
                resources.GetString("IP_Combo.Items12"),
                resources.GetString("IP_Combo.Items13"),
                resources.GetString("IP_Combo.Items14"),
                resources.GetString("IP_Combo.Items15"),
                resources.GetString("IP_Combo.Items16"),
                resources.GetString("IP_Combo.Items17"),
                resources.GetString("IP_Combo.Items18"),
                resources.GetString("IP_Combo.Items19"),
                resources.GetString("IP_Combo.Items20"),
                resources.GetString("IP_Combo.Items21"),
                resources.GetString("IP_Combo.Items22"),
                resources.GetString("IP_Combo.Items23"),
                resources.GetString("IP_Combo.Items24"),
                resources.GetString("IP_Combo.Items25"),
                resources.GetString("IP_Combo.Items26"),
                resources.GetString("IP_Combo.Items27"),
                resources.GetString("IP_Combo.Items28"),
                resources.GetString("IP_Combo.Items29"),
                resources.GetString("IP_Combo.Items30"),
                resources.GetString("IP_Combo.Items31"),
                resources.GetString("IP_Combo.Items32"),
                resources.GetString("IP_Combo.Items33"),
                resources.GetString("IP_Combo.Items34"),
                resources.GetString("IP_Combo.Items35"),
                resources.GetString("IP_Combo.Items36"),
                resources.GetString("IP_Combo.Items37"),
                resources.GetString("IP_Combo.Items38"),
                resources.GetString("IP_Combo.Items39"),
                resources.GetString("IP_Combo.Items40"),
                resources.GetString("IP_Combo.Items41"),
                resources.GetString("IP_Combo.Items42"),
                resources.GetString("IP_Combo.Items43"),
                resources.GetString("IP_Combo.Items44"),
                resources.GetString("IP_Combo.Items45"),
                resources.GetString("IP_Combo.Items46")});
            TheTooltip.SetToolTip(IP_Combo, resources.GetString("IP_Combo.ToolTip"));
            IP_Combo.SelectionChangeCommitted += IP_Combo_SelectionChangeCommitted;
            // 
            // refreshButton
            // 
            resources.ApplyResources(refreshButton, "refreshButton");
            IPErrorProvider.SetError(refreshButton, resources.GetString("refreshButton.Error"));
            IPErrorProvider.SetIconAlignment(refreshButton, (ErrorIconAlignment)resources.GetObject("refreshButton.IconAlignment"));
            IPErrorProvider.SetIconPadding(refreshButton, (int)resources.GetObject("refreshButton.IconPadding"));
            refreshButton.TabStop = false;
            TheTooltip.SetToolTip(refreshButton, resources.GetString("refreshButton.ToolTip"));
            // 
            // PropertyTabs
            // 
            resources.ApplyResources(PropertyTabs, "PropertyTabs");
            IPErrorProvider.SetError(PropertyTabs, resources.GetString("PropertyTabs.Error"));
            IPErrorProvider.SetIconAlignment(PropertyTabs, (ErrorIconAlignment)resources.GetObject("PropertyTabs.IconAlignment"));
            IPErrorProvider.SetIconPadding(PropertyTabs, (int)resources.GetObject("PropertyTabs.IconPadding"));
            TheTooltip.SetToolTip(PropertyTabs, resources.GetString("PropertyTabs.ToolTip"));
            // 
            // NetworkPage
            // 
            resources.ApplyResources(NetworkPage, "NetworkPage");
            NetworkPage.Controls.Add(Com2Group);
            NetworkPage.Controls.Add(OpmodeGroup);
            NetworkPage.Controls.Add(DR5000Group);
            NetworkPage.Controls.Add(AddressesGroup);
            TheTooltip.SetToolTip(NetworkPage, resources.GetString("NetworkPage.ToolTip"));
            // 
            // AdvancedPage
            // 
            resources.ApplyResources(AdvancedPage, "AdvancedPage");
            AdvancedPage.Controls.Add(Status_Button);
            AdvancedPage.Controls.Add(Mode_Button);
            AdvancedPage.Controls.Add(WAN_Button);
            AdvancedPage.Controls.Add(Settings_Button);
            AdvancedPage.Controls.Add(Routing_Button);
            TheTooltip.SetToolTip(AdvancedPage, resources.GetString("AdvancedPage.ToolTip"));
            AdvancedPage.Controls.SetChildIndex(Routing_Button, 0);
            AdvancedPage.Controls.SetChildIndex(Settings_Button, 0);
            AdvancedPage.Controls.SetChildIndex(WAN_Button, 0);
            AdvancedPage.Controls.SetChildIndex(Mode_Button, 0);
            AdvancedPage.Controls.SetChildIndex(Status_Button, 0);
            // 
            // IP_Label
            // 
            resources.ApplyResources(IP_Label, "IP_Label");
            IPErrorProvider.SetError(IP_Label, resources.GetString("IP_Label.Error"));
            IPErrorProvider.SetIconAlignment(IP_Label, (ErrorIconAlignment)resources.GetObject("IP_Label.IconAlignment"));
            IPErrorProvider.SetIconPadding(IP_Label, (int)resources.GetObject("IP_Label.IconPadding"));
            TheTooltip.SetToolTip(IP_Label, resources.GetString("IP_Label.ToolTip"));
            // 
            // LoadingProgressBar
            // 
            resources.ApplyResources(LoadingProgressBar, "LoadingProgressBar");
            IPErrorProvider.SetError(LoadingProgressBar, resources.GetString("LoadingProgressBar.Error"));
            IPErrorProvider.SetIconAlignment(LoadingProgressBar, (ErrorIconAlignment)resources.GetObject("LoadingProgressBar.IconAlignment"));
            IPErrorProvider.SetIconPadding(LoadingProgressBar, (int)resources.GetObject("LoadingProgressBar.IconPadding"));
            TheTooltip.SetToolTip(LoadingProgressBar, resources.GetString("LoadingProgressBar.ToolTip"));
            // 
            // LoadingLabel
            // 
            resources.ApplyResources(LoadingLabel, "LoadingLabel");
            IPErrorProvider.SetError(LoadingLabel, resources.GetString("LoadingLabel.Error"));
            IPErrorProvider.SetIconAlignment(LoadingLabel, (ErrorIconAlignment)resources.GetObject("LoadingLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(LoadingLabel, (int)resources.GetObject("LoadingLabel.IconPadding"));
            TheTooltip.SetToolTip(LoadingLabel, resources.GetString("LoadingLabel.ToolTip"));
            // 
            // RefreshPages
            // 
            resources.ApplyResources(RefreshPages, "RefreshPages");
            IPErrorProvider.SetError(RefreshPages, resources.GetString("RefreshPages.Error"));
            RefreshPages.FlatAppearance.BorderSize = 0;
            RefreshPages.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            RefreshPages.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(RefreshPages, (ErrorIconAlignment)resources.GetObject("RefreshPages.IconAlignment"));
            IPErrorProvider.SetIconPadding(RefreshPages, (int)resources.GetObject("RefreshPages.IconPadding"));
            TheTooltip.SetToolTip(RefreshPages, resources.GetString("RefreshPages.ToolTip"));
            RefreshPages.Click += RefreshPages_Click;
            // 
            // IPErrorProvider
            // 
            resources.ApplyResources(IPErrorProvider, "IPErrorProvider");
            // 
            // MainGroup
            // 
            resources.ApplyResources(MainGroup, "MainGroup");
            MainGroup.Controls.Add(Com2Settings);
            MainGroup.Controls.Add(WANSettings);
            MainGroup.Controls.Add(OpModeSettings);
            MainGroup.Controls.Add(CommSettings);
            IPErrorProvider.SetError(MainGroup, resources.GetString("MainGroup.Error"));
            IPErrorProvider.SetIconAlignment(MainGroup, (ErrorIconAlignment)resources.GetObject("MainGroup.IconAlignment"));
            IPErrorProvider.SetIconPadding(MainGroup, (int)resources.GetObject("MainGroup.IconPadding"));
            TheTooltip.SetToolTip(MainGroup, resources.GetString("MainGroup.ToolTip"));
            MainGroup.Controls.SetChildIndex(PropertyTabs, 0);
            MainGroup.Controls.SetChildIndex(CommSettings, 0);
            MainGroup.Controls.SetChildIndex(IP_Combo, 0);
            MainGroup.Controls.SetChildIndex(refreshButton, 0);
            MainGroup.Controls.SetChildIndex(IP_Label, 0);
            MainGroup.Controls.SetChildIndex(OpModeSettings, 0);
            MainGroup.Controls.SetChildIndex(WANSettings, 0);
            MainGroup.Controls.SetChildIndex(Com2Settings, 0);
            // 
            // Button_Panel
            // 
            resources.ApplyResources(Button_Panel, "Button_Panel");
            IPErrorProvider.SetError(Button_Panel, resources.GetString("Button_Panel.Error"));
            IPErrorProvider.SetIconAlignment(Button_Panel, (ErrorIconAlignment)resources.GetObject("Button_Panel.IconAlignment"));
            IPErrorProvider.SetIconPadding(Button_Panel, (int)resources.GetObject("Button_Panel.IconPadding"));
            TheTooltip.SetToolTip(Button_Panel, resources.GetString("Button_Panel.ToolTip"));
            // 
            // Apply_Button
            // 
            resources.ApplyResources(Apply_Button, "Apply_Button");
            IPErrorProvider.SetError(Apply_Button, resources.GetString("Apply_Button.Error"));
            Apply_Button.FlatAppearance.BorderColor = Color.White;
            Apply_Button.FlatAppearance.BorderSize = 0;
            Apply_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Apply_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            IPErrorProvider.SetIconAlignment(Apply_Button, (ErrorIconAlignment)resources.GetObject("Apply_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Apply_Button, (int)resources.GetObject("Apply_Button.IconPadding"));
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(Cancel_Button, "Cancel_Button");
            IPErrorProvider.SetError(Cancel_Button, resources.GetString("Cancel_Button.Error"));
            Cancel_Button.FlatAppearance.BorderColor = Color.White;
            Cancel_Button.FlatAppearance.BorderSize = 0;
            Cancel_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Cancel_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            IPErrorProvider.SetIconAlignment(Cancel_Button, (ErrorIconAlignment)resources.GetObject("Cancel_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Cancel_Button, (int)resources.GetObject("Cancel_Button.IconPadding"));
            // 
            // Property_Image
            // 
            resources.ApplyResources(Property_Image, "Property_Image");
            IPErrorProvider.SetError(Property_Image, resources.GetString("Property_Image.Error"));
            IPErrorProvider.SetIconAlignment(Property_Image, (ErrorIconAlignment)resources.GetObject("Property_Image.IconAlignment"));
            IPErrorProvider.SetIconPadding(Property_Image, (int)resources.GetObject("Property_Image.IconPadding"));
            TheTooltip.SetToolTip(Property_Image, resources.GetString("Property_Image.ToolTip"));
            // 
            // Content_Panel
            // 
            resources.ApplyResources(Content_Panel, "Content_Panel");
            IPErrorProvider.SetError(Content_Panel, resources.GetString("Content_Panel.Error"));
            IPErrorProvider.SetIconAlignment(Content_Panel, (ErrorIconAlignment)resources.GetObject("Content_Panel.IconAlignment"));
            IPErrorProvider.SetIconPadding(Content_Panel, (int)resources.GetObject("Content_Panel.IconPadding"));
            TheTooltip.SetToolTip(Content_Panel, resources.GetString("Content_Panel.ToolTip"));
            // 
            // CheckBoxImageList
            // 
            CheckBoxImageList.ImageStream = (ImageListStreamer)resources.GetObject("CheckBoxImageList.ImageStream");
            CheckBoxImageList.Images.SetKeyName(0, "switch3_off.png");
            CheckBoxImageList.Images.SetKeyName(1, "switch3_on.png");
            CheckBoxImageList.Images.SetKeyName(2, "switch4_off.png");
            CheckBoxImageList.Images.SetKeyName(3, "switch4_on.png");
            // 
            // RadioImageList
            // 
            RadioImageList.ImageStream = (ImageListStreamer)resources.GetObject("RadioImageList.ImageStream");
            RadioImageList.Images.SetKeyName(0, "switch4_off.png");
            RadioImageList.Images.SetKeyName(1, "switch4_on.png");
            // 
            // WAN_Button
            // 
            resources.ApplyResources(WAN_Button, "WAN_Button");
            IPErrorProvider.SetError(WAN_Button, resources.GetString("WAN_Button.Error"));
            WAN_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            WAN_Button.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(WAN_Button, (ErrorIconAlignment)resources.GetObject("WAN_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(WAN_Button, (int)resources.GetObject("WAN_Button.IconPadding"));
            WAN_Button.Name = "WAN_Button";
            TheTooltip.SetToolTip(WAN_Button, resources.GetString("WAN_Button.ToolTip"));
            WAN_Button.UseVisualStyleBackColor = true;
            WAN_Button.Click += WAN_Button_Click;
            // 
            // Routing_Button
            // 
            resources.ApplyResources(Routing_Button, "Routing_Button");
            IPErrorProvider.SetError(Routing_Button, resources.GetString("Routing_Button.Error"));
            Routing_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Routing_Button.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(Routing_Button, (ErrorIconAlignment)resources.GetObject("Routing_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Routing_Button, (int)resources.GetObject("Routing_Button.IconPadding"));
            Routing_Button.Name = "Routing_Button";
            Routing_Button.TabStop = false;
            TheTooltip.SetToolTip(Routing_Button, resources.GetString("Routing_Button.ToolTip"));
            Routing_Button.UseVisualStyleBackColor = true;
            Routing_Button.Click += Routing_Button_Click;
            // 
            // Settings_Button
            // 
            resources.ApplyResources(Settings_Button, "Settings_Button");
            IPErrorProvider.SetError(Settings_Button, resources.GetString("Settings_Button.Error"));
            Settings_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Settings_Button.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(Settings_Button, (ErrorIconAlignment)resources.GetObject("Settings_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Settings_Button, (int)resources.GetObject("Settings_Button.IconPadding"));
            Settings_Button.Name = "Settings_Button";
            Settings_Button.TabStop = false;
            TheTooltip.SetToolTip(Settings_Button, resources.GetString("Settings_Button.ToolTip"));
            Settings_Button.UseVisualStyleBackColor = true;
            Settings_Button.Click += Settings_Button_Click;
            // 
            // Mode_Button
            // 
            resources.ApplyResources(Mode_Button, "Mode_Button");
            IPErrorProvider.SetError(Mode_Button, resources.GetString("Mode_Button.Error"));
            Mode_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Mode_Button.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(Mode_Button, (ErrorIconAlignment)resources.GetObject("Mode_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Mode_Button, (int)resources.GetObject("Mode_Button.IconPadding"));
            Mode_Button.Name = "Mode_Button";
            Mode_Button.TabStop = false;
            TheTooltip.SetToolTip(Mode_Button, resources.GetString("Mode_Button.ToolTip"));
            Mode_Button.UseVisualStyleBackColor = true;
            Mode_Button.Click += Mode_Button_Click;
            // 
            // Status_Button
            // 
            resources.ApplyResources(Status_Button, "Status_Button");
            IPErrorProvider.SetError(Status_Button, resources.GetString("Status_Button.Error"));
            Status_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Status_Button.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 241, 251);
            IPErrorProvider.SetIconAlignment(Status_Button, (ErrorIconAlignment)resources.GetObject("Status_Button.IconAlignment"));
            IPErrorProvider.SetIconPadding(Status_Button, (int)resources.GetObject("Status_Button.IconPadding"));
            Status_Button.Name = "Status_Button";
            Status_Button.TabStop = false;
            TheTooltip.SetToolTip(Status_Button, resources.GetString("Status_Button.ToolTip"));
            Status_Button.UseVisualStyleBackColor = true;
            Status_Button.Click += Status_Button_Click;
            // 
            // Protocol_Combo
            // 
            resources.ApplyResources(Protocol_Combo, "Protocol_Combo");
            Protocol_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            IPErrorProvider.SetError(Protocol_Combo, resources.GetString("Protocol_Combo.Error"));
            Protocol_Combo.FormattingEnabled = true;
            IPErrorProvider.SetIconAlignment(Protocol_Combo, (ErrorIconAlignment)resources.GetObject("Protocol_Combo.IconAlignment"));
            IPErrorProvider.SetIconPadding(Protocol_Combo, (int)resources.GetObject("Protocol_Combo.IconPadding"));
            Protocol_Combo.Items.AddRange(new object[] {
                resources.GetString("Protocol_Combo.Items"),
                resources.GetString("Protocol_Combo.Items1"),
                resources.GetString("Protocol_Combo.Items2"),
                resources.GetString("Protocol_Combo.Items3"),
                resources.GetString("Protocol_Combo.Items4")});
            Protocol_Combo.Name = "Protocol_Combo";
            TheTooltip.SetToolTip(Protocol_Combo, resources.GetString("Protocol_Combo.ToolTip"));
            Protocol_Combo.SelectedIndexChanged += Protocol_Combo_SelectedIndexChanged;
            // 
            // Protocol_Shadow
            // 
            resources.ApplyResources(Protocol_Shadow, "Protocol_Shadow");
            Protocol_Shadow.BackColor = Color.White;
            Protocol_Shadow.BorderStyle = BorderStyle.None;
            Protocol_Shadow.DataBindings.Add(new Binding("Text", CommandStationBindingSource, "LANProtocol", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(Protocol_Shadow, resources.GetString("Protocol_Shadow.Error"));
            Protocol_Shadow.ForeColor = Color.White;
            IPErrorProvider.SetIconAlignment(Protocol_Shadow, (ErrorIconAlignment)resources.GetObject("Protocol_Shadow.IconAlignment"));
            IPErrorProvider.SetIconPadding(Protocol_Shadow, (int)resources.GetObject("Protocol_Shadow.IconPadding"));
            Protocol_Shadow.Name = "Protocol_Shadow";
            Protocol_Shadow.ReadOnly = true;
            Protocol_Shadow.TabStop = false;
            Protocol_Shadow.Tag = "Update";
            TheTooltip.SetToolTip(Protocol_Shadow, resources.GetString("Protocol_Shadow.ToolTip"));
            Protocol_Shadow.TextChanged += Protocol_Shadow_TextChanged;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            IPErrorProvider.SetError(label3, resources.GetString("label3.Error"));
            IPErrorProvider.SetIconAlignment(label3, (ErrorIconAlignment)resources.GetObject("label3.IconAlignment"));
            IPErrorProvider.SetIconPadding(label3, (int)resources.GetObject("label3.IconPadding"));
            label3.Name = "label3";
            TheTooltip.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // 
            // Timeout
            // 
            resources.ApplyResources(Timeout, "Timeout");
            Timeout.DataBindings.Add(new Binding("Value", CommandStationBindingSource, "LANTimeout", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(Timeout, resources.GetString("Timeout.Error"));
            IPErrorProvider.SetIconAlignment(Timeout, (ErrorIconAlignment)resources.GetObject("Timeout.IconAlignment"));
            IPErrorProvider.SetIconPadding(Timeout, (int)resources.GetObject("Timeout.IconPadding"));
            Timeout.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            Timeout.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            Timeout.Name = "Timeout";
            Timeout.Tag = "Update";
            TheTooltip.SetToolTip(Timeout, resources.GetString("Timeout.ToolTip"));
            Timeout.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // CommSettings
            // 
            resources.ApplyResources(CommSettings, "CommSettings");
            IPErrorProvider.SetError(CommSettings, resources.GetString("CommSettings.Error"));
            IPErrorProvider.SetIconAlignment(CommSettings, (ErrorIconAlignment)resources.GetObject("CommSettings.IconAlignment"));
            IPErrorProvider.SetIconPadding(CommSettings, (int)resources.GetObject("CommSettings.IconPadding"));
            CommSettings.IPPort = 0;
            CommSettings.LANTimeout = 0;
            CommSettings.Name = "CommSettings";
            CommSettings.PacketLength = 0;
            CommSettings.PacketTimeout = 0;
            CommSettings.Protocol = 0;
            CommSettings.ScriptErrorsSuppressed = true;
            CommSettings.TabStop = false;
            TheTooltip.SetToolTip(CommSettings, resources.GetString("CommSettings.ToolTip"));
            CommSettings.DocumentCompleted += CommSettings_DocumentCompleted;
            // 
            // C2_Protocol
            // 
            resources.ApplyResources(C2_Protocol, "C2_Protocol");
            IPErrorProvider.SetError(C2_Protocol, resources.GetString("C2_Protocol.Error"));
            C2_Protocol.FormattingEnabled = true;
            IPErrorProvider.SetIconAlignment(C2_Protocol, (ErrorIconAlignment)resources.GetObject("C2_Protocol.IconAlignment"));
            IPErrorProvider.SetIconPadding(C2_Protocol, (int)resources.GetObject("C2_Protocol.IconPadding"));
            C2_Protocol.Items.AddRange(new object[] {
                resources.GetString("C2_Protocol.Items"),
                resources.GetString("C2_Protocol.Items1"),
                resources.GetString("C2_Protocol.Items2")});
            C2_Protocol.Name = "C2_Protocol";
            C2_Protocol.TabStop = false;
            C2_Protocol.Tag = "Update";
            TheTooltip.SetToolTip(C2_Protocol, resources.GetString("C2_Protocol.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            IPErrorProvider.SetError(label4, resources.GetString("label4.Error"));
            IPErrorProvider.SetIconAlignment(label4, (ErrorIconAlignment)resources.GetObject("label4.IconAlignment"));
            IPErrorProvider.SetIconPadding(label4, (int)resources.GetObject("label4.IconPadding"));
            label4.Name = "label4";
            TheTooltip.SetToolTip(label4, resources.GetString("label4.ToolTip"));
            // 
            // C2_Port
            // 
            resources.ApplyResources(C2_Port, "C2_Port");
            C2_Port.DataBindings.Add(new Binding("Value", Serial2BindingSource, "IPPort", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(C2_Port, resources.GetString("C2_Port.Error"));
            IPErrorProvider.SetIconAlignment(C2_Port, (ErrorIconAlignment)resources.GetObject("C2_Port.IconAlignment"));
            IPErrorProvider.SetIconPadding(C2_Port, (int)resources.GetObject("C2_Port.IconPadding"));
            C2_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            C2_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            C2_Port.Name = "C2_Port";
            C2_Port.Tag = "Update";
            TheTooltip.SetToolTip(C2_Port, resources.GetString("C2_Port.ToolTip"));
            // 
            // Serial2BindingSource
            // 
            Serial2BindingSource.DataSource = typeof(ser2net_com2Page);
            // 
            // AddressesGroup
            // 
            resources.ApplyResources(AddressesGroup, "AddressesGroup");
            AddressesGroup.Controls.Add(Hostname);
            AddressesGroup.Controls.Add(label11);
            AddressesGroup.Controls.Add(label10);
            AddressesGroup.Controls.Add(ConnectionType);
            AddressesGroup.Controls.Add(SecondaryDNS);
            AddressesGroup.Controls.Add(SecondaryDNSLabel);
            AddressesGroup.Controls.Add(PrimaryDNS);
            AddressesGroup.Controls.Add(PrimaryDNSLabel);
            AddressesGroup.Controls.Add(DefaultGateway);
            AddressesGroup.Controls.Add(DefaultGatewayLabel);
            AddressesGroup.Controls.Add(SubnetMask);
            AddressesGroup.Controls.Add(SubnetMaskLabel);
            AddressesGroup.Controls.Add(LAN_IPAddress);
            AddressesGroup.Controls.Add(LAN_IPAddressLabel);
            IPErrorProvider.SetError(AddressesGroup, resources.GetString("AddressesGroup.Error"));
            IPErrorProvider.SetIconAlignment(AddressesGroup, (ErrorIconAlignment)resources.GetObject("AddressesGroup.IconAlignment"));
            IPErrorProvider.SetIconPadding(AddressesGroup, (int)resources.GetObject("AddressesGroup.IconPadding"));
            AddressesGroup.Name = "AddressesGroup";
            AddressesGroup.TabStop = false;
            TheTooltip.SetToolTip(AddressesGroup, resources.GetString("AddressesGroup.ToolTip"));
            // 
            // Hostname
            // 
            resources.ApplyResources(Hostname, "Hostname");
            Hostname.DataBindings.Add(new Binding("Text", wanBindingSource, "Hostname", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(Hostname, resources.GetString("Hostname.Error"));
            IPErrorProvider.SetIconAlignment(Hostname, (ErrorIconAlignment)resources.GetObject("Hostname.IconAlignment"));
            IPErrorProvider.SetIconPadding(Hostname, (int)resources.GetObject("Hostname.IconPadding"));
            Hostname.Name = "Hostname";
            Hostname.Tag = "Update";
            TheTooltip.SetToolTip(Hostname, resources.GetString("Hostname.ToolTip"));
            // 
            // wanBindingSource
            // 
            wanBindingSource.DataSource = typeof(internet__wanPage);
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            IPErrorProvider.SetError(label11, resources.GetString("label11.Error"));
            IPErrorProvider.SetIconAlignment(label11, (ErrorIconAlignment)resources.GetObject("label11.IconAlignment"));
            IPErrorProvider.SetIconPadding(label11, (int)resources.GetObject("label11.IconPadding"));
            label11.Name = "label11";
            TheTooltip.SetToolTip(label11, resources.GetString("label11.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            IPErrorProvider.SetError(label10, resources.GetString("label10.Error"));
            IPErrorProvider.SetIconAlignment(label10, (ErrorIconAlignment)resources.GetObject("label10.IconAlignment"));
            IPErrorProvider.SetIconPadding(label10, (int)resources.GetObject("label10.IconPadding"));
            label10.Name = "label10";
            TheTooltip.SetToolTip(label10, resources.GetString("label10.ToolTip"));
            // 
            // ConnectionType
            // 
            resources.ApplyResources(ConnectionType, "ConnectionType");
            ConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            IPErrorProvider.SetError(ConnectionType, resources.GetString("ConnectionType.Error"));
            ConnectionType.FormattingEnabled = true;
            IPErrorProvider.SetIconAlignment(ConnectionType, (ErrorIconAlignment)resources.GetObject("ConnectionType.IconAlignment"));
            IPErrorProvider.SetIconPadding(ConnectionType, (int)resources.GetObject("ConnectionType.IconPadding"));
            ConnectionType.Items.AddRange(new object[] {
                resources.GetString("ConnectionType.Items"),
                resources.GetString("ConnectionType.Items1")});
            ConnectionType.Name = "ConnectionType";
            ConnectionType.Tag = "Update";
            TheTooltip.SetToolTip(ConnectionType, resources.GetString("ConnectionType.ToolTip"));
            ConnectionType.SelectedIndexChanged += ConnectionType_SelectedIndexChanged;
            // 
            // SecondaryDNS
            // 
            resources.ApplyResources(SecondaryDNS, "SecondaryDNS");
            SecondaryDNS.DataBindings.Add(new Binding("Text", wanBindingSource, "SecondaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(SecondaryDNS, resources.GetString("SecondaryDNS.Error"));
            IPErrorProvider.SetIconAlignment(SecondaryDNS, (ErrorIconAlignment)resources.GetObject("SecondaryDNS.IconAlignment"));
            IPErrorProvider.SetIconPadding(SecondaryDNS, (int)resources.GetObject("SecondaryDNS.IconPadding"));
            SecondaryDNS.Name = "SecondaryDNS";
            SecondaryDNS.Tag = "Update";
            TheTooltip.SetToolTip(SecondaryDNS, resources.GetString("SecondaryDNS.ToolTip"));
            SecondaryDNS.TextChanged += OnIPAddressChanged;
            SecondaryDNS.Validating += OnValidatingIPAddress;
            // 
            // SecondaryDNSLabel
            // 
            resources.ApplyResources(SecondaryDNSLabel, "SecondaryDNSLabel");
            IPErrorProvider.SetError(SecondaryDNSLabel, resources.GetString("SecondaryDNSLabel.Error"));
            IPErrorProvider.SetIconAlignment(SecondaryDNSLabel, (ErrorIconAlignment)resources.GetObject("SecondaryDNSLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(SecondaryDNSLabel, (int)resources.GetObject("SecondaryDNSLabel.IconPadding"));
            SecondaryDNSLabel.Name = "SecondaryDNSLabel";
            TheTooltip.SetToolTip(SecondaryDNSLabel, resources.GetString("SecondaryDNSLabel.ToolTip"));
            // 
            // PrimaryDNS
            // 
            resources.ApplyResources(PrimaryDNS, "PrimaryDNS");
            PrimaryDNS.DataBindings.Add(new Binding("Text", wanBindingSource, "PrimaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(PrimaryDNS, resources.GetString("PrimaryDNS.Error"));
            IPErrorProvider.SetIconAlignment(PrimaryDNS, (ErrorIconAlignment)resources.GetObject("PrimaryDNS.IconAlignment"));
            IPErrorProvider.SetIconPadding(PrimaryDNS, (int)resources.GetObject("PrimaryDNS.IconPadding"));
            PrimaryDNS.Name = "PrimaryDNS";
            PrimaryDNS.Tag = "Update";
            TheTooltip.SetToolTip(PrimaryDNS, resources.GetString("PrimaryDNS.ToolTip"));
            PrimaryDNS.TextChanged += OnIPAddressChanged;
            PrimaryDNS.Validating += OnValidatingIPAddress;
            // 
            // PrimaryDNSLabel
            // 
            resources.ApplyResources(PrimaryDNSLabel, "PrimaryDNSLabel");
            IPErrorProvider.SetError(PrimaryDNSLabel, resources.GetString("PrimaryDNSLabel.Error"));
            IPErrorProvider.SetIconAlignment(PrimaryDNSLabel, (ErrorIconAlignment)resources.GetObject("PrimaryDNSLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(PrimaryDNSLabel, (int)resources.GetObject("PrimaryDNSLabel.IconPadding"));
            PrimaryDNSLabel.Name = "PrimaryDNSLabel";
            TheTooltip.SetToolTip(PrimaryDNSLabel, resources.GetString("PrimaryDNSLabel.ToolTip"));
            // 
            // DefaultGateway
            // 
            resources.ApplyResources(DefaultGateway, "DefaultGateway");
            DefaultGateway.DataBindings.Add(new Binding("Text", wanBindingSource, "DefaultGateway", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(DefaultGateway, resources.GetString("DefaultGateway.Error"));
            IPErrorProvider.SetIconAlignment(DefaultGateway, (ErrorIconAlignment)resources.GetObject("DefaultGateway.IconAlignment"));
            IPErrorProvider.SetIconPadding(DefaultGateway, (int)resources.GetObject("DefaultGateway.IconPadding"));
            DefaultGateway.Name = "DefaultGateway";
            DefaultGateway.Tag = "Update";
            TheTooltip.SetToolTip(DefaultGateway, resources.GetString("DefaultGateway.ToolTip"));
            DefaultGateway.TextChanged += OnIPAddressChanged;
            DefaultGateway.Validating += OnValidatingIPAddress;
            // 
            // DefaultGatewayLabel
            // 
            resources.ApplyResources(DefaultGatewayLabel, "DefaultGatewayLabel");
            IPErrorProvider.SetError(DefaultGatewayLabel, resources.GetString("DefaultGatewayLabel.Error"));
            IPErrorProvider.SetIconAlignment(DefaultGatewayLabel, (ErrorIconAlignment)resources.GetObject("DefaultGatewayLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(DefaultGatewayLabel, (int)resources.GetObject("DefaultGatewayLabel.IconPadding"));
            DefaultGatewayLabel.Name = "DefaultGatewayLabel";
            TheTooltip.SetToolTip(DefaultGatewayLabel, resources.GetString("DefaultGatewayLabel.ToolTip"));
            // 
            // SubnetMask
            // 
            resources.ApplyResources(SubnetMask, "SubnetMask");
            SubnetMask.DataBindings.Add(new Binding("Text", wanBindingSource, "SubnetMask", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(SubnetMask, resources.GetString("SubnetMask.Error"));
            IPErrorProvider.SetIconAlignment(SubnetMask, (ErrorIconAlignment)resources.GetObject("SubnetMask.IconAlignment"));
            IPErrorProvider.SetIconPadding(SubnetMask, (int)resources.GetObject("SubnetMask.IconPadding"));
            SubnetMask.Name = "SubnetMask";
            SubnetMask.Tag = "Update";
            TheTooltip.SetToolTip(SubnetMask, resources.GetString("SubnetMask.ToolTip"));
            SubnetMask.TextChanged += OnIPAddressChanged;
            SubnetMask.Validating += OnValidatingIPAddress;
            // 
            // SubnetMaskLabel
            // 
            resources.ApplyResources(SubnetMaskLabel, "SubnetMaskLabel");
            IPErrorProvider.SetError(SubnetMaskLabel, resources.GetString("SubnetMaskLabel.Error"));
            IPErrorProvider.SetIconAlignment(SubnetMaskLabel, (ErrorIconAlignment)resources.GetObject("SubnetMaskLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(SubnetMaskLabel, (int)resources.GetObject("SubnetMaskLabel.IconPadding"));
            SubnetMaskLabel.Name = "SubnetMaskLabel";
            TheTooltip.SetToolTip(SubnetMaskLabel, resources.GetString("SubnetMaskLabel.ToolTip"));
            // 
            // LAN_IPAddress
            // 
            resources.ApplyResources(LAN_IPAddress, "LAN_IPAddress");
            LAN_IPAddress.DataBindings.Add(new Binding("Text", wanBindingSource, "LAN_IPAddress", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(LAN_IPAddress, resources.GetString("LAN_IPAddress.Error"));
            IPErrorProvider.SetIconAlignment(LAN_IPAddress, (ErrorIconAlignment)resources.GetObject("LAN_IPAddress.IconAlignment"));
            IPErrorProvider.SetIconPadding(LAN_IPAddress, (int)resources.GetObject("LAN_IPAddress.IconPadding"));
            LAN_IPAddress.Name = "LAN_IPAddress";
            LAN_IPAddress.Tag = "Update";
            TheTooltip.SetToolTip(LAN_IPAddress, resources.GetString("LAN_IPAddress.ToolTip"));
            LAN_IPAddress.TextChanged += OnIPAddressChanged;
            LAN_IPAddress.Validating += OnValidatingIPAddress;
            // 
            // LAN_IPAddressLabel
            // 
            resources.ApplyResources(LAN_IPAddressLabel, "LAN_IPAddressLabel");
            IPErrorProvider.SetError(LAN_IPAddressLabel, resources.GetString("LAN_IPAddressLabel.Error"));
            IPErrorProvider.SetIconAlignment(LAN_IPAddressLabel, (ErrorIconAlignment)resources.GetObject("LAN_IPAddressLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(LAN_IPAddressLabel, (int)resources.GetObject("LAN_IPAddressLabel.IconPadding"));
            LAN_IPAddressLabel.Name = "LAN_IPAddressLabel";
            TheTooltip.SetToolTip(LAN_IPAddressLabel, resources.GetString("LAN_IPAddressLabel.ToolTip"));
            // 
            // DR5000Group
            // 
            resources.ApplyResources(DR5000Group, "DR5000Group");
            DR5000Group.Controls.Add(label2);
            DR5000Group.Controls.Add(label1);
            DR5000Group.Controls.Add(Protocol_Combo);
            DR5000Group.Controls.Add(Protocol_Shadow);
            DR5000Group.Controls.Add(Timeout);
            DR5000Group.Controls.Add(C2_Port);
            DR5000Group.Controls.Add(label4);
            DR5000Group.Controls.Add(label3);
            DR5000Group.Controls.Add(C2_Protocol);
            IPErrorProvider.SetError(DR5000Group, resources.GetString("DR5000Group.Error"));
            IPErrorProvider.SetIconAlignment(DR5000Group, (ErrorIconAlignment)resources.GetObject("DR5000Group.IconAlignment"));
            IPErrorProvider.SetIconPadding(DR5000Group, (int)resources.GetObject("DR5000Group.IconPadding"));
            DR5000Group.Name = "DR5000Group";
            DR5000Group.TabStop = false;
            TheTooltip.SetToolTip(DR5000Group, resources.GetString("DR5000Group.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            IPErrorProvider.SetError(label2, resources.GetString("label2.Error"));
            label2.ForeColor = SystemColors.ControlDark;
            IPErrorProvider.SetIconAlignment(label2, (ErrorIconAlignment)resources.GetObject("label2.IconAlignment"));
            IPErrorProvider.SetIconPadding(label2, (int)resources.GetObject("label2.IconPadding"));
            label2.Name = "label2";
            TheTooltip.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            IPErrorProvider.SetError(label1, resources.GetString("label1.Error"));
            label1.ForeColor = SystemColors.ControlDark;
            IPErrorProvider.SetIconAlignment(label1, (ErrorIconAlignment)resources.GetObject("label1.IconAlignment"));
            IPErrorProvider.SetIconPadding(label1, (int)resources.GetObject("label1.IconPadding"));
            label1.Name = "label1";
            TheTooltip.SetToolTip(label1, resources.GetString("label1.ToolTip"));
            // 
            // OpmodeGroup
            // 
            resources.ApplyResources(OpmodeGroup, "OpmodeGroup");
            OpmodeGroup.Controls.Add(BridgeLabel);
            OpmodeGroup.Controls.Add(BridgeRadio);
            OpmodeGroup.Controls.Add(GatewayLabel);
            OpmodeGroup.Controls.Add(GatewayRadio);
            IPErrorProvider.SetError(OpmodeGroup, resources.GetString("OpmodeGroup.Error"));
            IPErrorProvider.SetIconAlignment(OpmodeGroup, (ErrorIconAlignment)resources.GetObject("OpmodeGroup.IconAlignment"));
            IPErrorProvider.SetIconPadding(OpmodeGroup, (int)resources.GetObject("OpmodeGroup.IconPadding"));
            OpmodeGroup.Name = "OpmodeGroup";
            OpmodeGroup.TabStop = false;
            TheTooltip.SetToolTip(OpmodeGroup, resources.GetString("OpmodeGroup.ToolTip"));
            // 
            // BridgeLabel
            // 
            resources.ApplyResources(BridgeLabel, "BridgeLabel");
            BridgeLabel.BorderStyle = BorderStyle.FixedSingle;
            BridgeLabel.DataBindings.Add(new Binding("Enabled", opmodeBindingSource, "BridgeRadio", true));
            IPErrorProvider.SetError(BridgeLabel, resources.GetString("BridgeLabel.Error"));
            BridgeLabel.ForeColor = SystemColors.WindowText;
            IPErrorProvider.SetIconAlignment(BridgeLabel, (ErrorIconAlignment)resources.GetObject("BridgeLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(BridgeLabel, (int)resources.GetObject("BridgeLabel.IconPadding"));
            BridgeLabel.Name = "BridgeLabel";
            BridgeLabel.Tag = "Update";
            TheTooltip.SetToolTip(BridgeLabel, resources.GetString("BridgeLabel.ToolTip"));
            // 
            // opmodeBindingSource
            // 
            opmodeBindingSource.DataSource = typeof(opmodePage);
            // 
            // BridgeRadio
            // 
            resources.ApplyResources(BridgeRadio, "BridgeRadio");
            BridgeRadio.AutoCheck = false;
            BridgeRadio.CausesValidation = false;
            BridgeRadio.DataBindings.Add(new Binding("Checked", opmodeBindingSource, "BridgeRadio", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(BridgeRadio, resources.GetString("BridgeRadio.Error"));
            IPErrorProvider.SetIconAlignment(BridgeRadio, (ErrorIconAlignment)resources.GetObject("BridgeRadio.IconAlignment"));
            IPErrorProvider.SetIconPadding(BridgeRadio, (int)resources.GetObject("BridgeRadio.IconPadding"));
            BridgeRadio.Name = "BridgeRadio";
            BridgeRadio.TabStop = true;
            BridgeRadio.Tag = "Update";
            TheTooltip.SetToolTip(BridgeRadio, resources.GetString("BridgeRadio.ToolTip"));
            BridgeRadio.UseVisualStyleBackColor = true;
            BridgeRadio.CheckedChanged += BridgeRadio_CheckedChanged;
            BridgeRadio.Click += BridgeRadio_Click;
            // 
            // GatewayLabel
            // 
            resources.ApplyResources(GatewayLabel, "GatewayLabel");
            GatewayLabel.BorderStyle = BorderStyle.FixedSingle;
            GatewayLabel.DataBindings.Add(new Binding("Enabled", opmodeBindingSource, "GatewayRadio", true));
            IPErrorProvider.SetError(GatewayLabel, resources.GetString("GatewayLabel.Error"));
            GatewayLabel.ForeColor = SystemColors.WindowText;
            IPErrorProvider.SetIconAlignment(GatewayLabel, (ErrorIconAlignment)resources.GetObject("GatewayLabel.IconAlignment"));
            IPErrorProvider.SetIconPadding(GatewayLabel, (int)resources.GetObject("GatewayLabel.IconPadding"));
            GatewayLabel.Name = "GatewayLabel";
            GatewayLabel.Tag = "Update";
            TheTooltip.SetToolTip(GatewayLabel, resources.GetString("GatewayLabel.ToolTip"));
            // 
            // GatewayRadio
            // 
            resources.ApplyResources(GatewayRadio, "GatewayRadio");
            GatewayRadio.AutoCheck = false;
            GatewayRadio.CausesValidation = false;
            GatewayRadio.DataBindings.Add(new Binding("Checked", opmodeBindingSource, "GatewayRadio", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(GatewayRadio, resources.GetString("GatewayRadio.Error"));
            IPErrorProvider.SetIconAlignment(GatewayRadio, (ErrorIconAlignment)resources.GetObject("GatewayRadio.IconAlignment"));
            IPErrorProvider.SetIconPadding(GatewayRadio, (int)resources.GetObject("GatewayRadio.IconPadding"));
            GatewayRadio.Name = "GatewayRadio";
            GatewayRadio.TabStop = true;
            GatewayRadio.Tag = "Update";
            TheTooltip.SetToolTip(GatewayRadio, resources.GetString("GatewayRadio.ToolTip"));
            GatewayRadio.UseVisualStyleBackColor = true;
            GatewayRadio.Click += GatewayRadio_Click;
            // 
            // WANSettings
            // 
            resources.ApplyResources(WANSettings, "WANSettings");
            WANSettings.ConnectionType = 0;
            WANSettings.DefaultGateway = null;
            IPErrorProvider.SetError(WANSettings, resources.GetString("WANSettings.Error"));
            WANSettings.Hostname = null;
            IPErrorProvider.SetIconAlignment(WANSettings, (ErrorIconAlignment)resources.GetObject("WANSettings.IconAlignment"));
            IPErrorProvider.SetIconPadding(WANSettings, (int)resources.GetObject("WANSettings.IconPadding"));
            WANSettings.LAN_IPAddress = null;
            WANSettings.Name = "WANSettings";
            WANSettings.PrimaryDNS = null;
            WANSettings.ScriptErrorsSuppressed = true;
            WANSettings.SecondaryDNS = null;
            WANSettings.SubnetMask = null;
            WANSettings.TabStop = false;
            TheTooltip.SetToolTip(WANSettings, resources.GetString("WANSettings.ToolTip"));
            WANSettings.DocumentCompleted += WANSettings_DocumentCompleted;
            // 
            // OpModeSettings
            // 
            resources.ApplyResources(OpModeSettings, "OpModeSettings");
            OpModeSettings.BridgeRadio = false;
            IPErrorProvider.SetError(OpModeSettings, resources.GetString("OpModeSettings.Error"));
            OpModeSettings.GatewayRadio = false;
            IPErrorProvider.SetIconAlignment(OpModeSettings, (ErrorIconAlignment)resources.GetObject("OpModeSettings.IconAlignment"));
            IPErrorProvider.SetIconPadding(OpModeSettings, (int)resources.GetObject("OpModeSettings.IconPadding"));
            OpModeSettings.Name = "OpModeSettings";
            OpModeSettings.ScriptErrorsSuppressed = true;
            OpModeSettings.TabStop = false;
            TheTooltip.SetToolTip(OpModeSettings, resources.GetString("OpModeSettings.ToolTip"));
            OpModeSettings.DocumentCompleted += OpModeSettings_DocumentCompleted;
            // 
            // Com2Settings
            // 
            resources.ApplyResources(Com2Settings, "Com2Settings");
            IPErrorProvider.SetError(Com2Settings, resources.GetString("Com2Settings.Error"));
            IPErrorProvider.SetIconAlignment(Com2Settings, (ErrorIconAlignment)resources.GetObject("Com2Settings.IconAlignment"));
            IPErrorProvider.SetIconPadding(Com2Settings, (int)resources.GetObject("Com2Settings.IconPadding"));
            Com2Settings.IPPort = 0;
            Com2Settings.LANTimeout = 0;
            Com2Settings.Name = "Com2Settings";
            Com2Settings.PacketLength = 0;
            Com2Settings.PacketTimeout = 0;
            Com2Settings.Password = null;
            Com2Settings.Protocol = 0;
            Com2Settings.ScriptErrorsSuppressed = true;
            Com2Settings.SSID = null;
            Com2Settings.TabStop = false;
            TheTooltip.SetToolTip(Com2Settings, resources.GetString("Com2Settings.ToolTip"));
            Com2Settings.DocumentCompleted += Com2Settings_DocumentCompleted;
            // 
            // SerialBindingSource
            // 
            SerialBindingSource.DataSource = typeof(ser2netPage);
            // 
            // Com2Group
            // 
            resources.ApplyResources(Com2Group, "Com2Group");
            Com2Group.Controls.Add(Protocol1_Combo);
            Com2Group.Controls.Add(Protocol1_Shadow);
            Com2Group.Controls.Add(Timeout1);
            Com2Group.Controls.Add(C1_Port);
            Com2Group.Controls.Add(label7);
            Com2Group.Controls.Add(label8);
            Com2Group.Controls.Add(C1_Protocol);
            IPErrorProvider.SetError(Com2Group, resources.GetString("Com2Group.Error"));
            IPErrorProvider.SetIconAlignment(Com2Group, (ErrorIconAlignment)resources.GetObject("Com2Group.IconAlignment"));
            IPErrorProvider.SetIconPadding(Com2Group, (int)resources.GetObject("Com2Group.IconPadding"));
            Com2Group.Name = "Com2Group";
            Com2Group.TabStop = false;
            TheTooltip.SetToolTip(Com2Group, resources.GetString("Com2Group.ToolTip"));
            // 
            // Protocol1_Combo
            // 
            resources.ApplyResources(Protocol1_Combo, "Protocol1_Combo");
            Protocol1_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            IPErrorProvider.SetError(Protocol1_Combo, resources.GetString("Protocol1_Combo.Error"));
            Protocol1_Combo.FormattingEnabled = true;
            IPErrorProvider.SetIconAlignment(Protocol1_Combo, (ErrorIconAlignment)resources.GetObject("Protocol1_Combo.IconAlignment"));
            IPErrorProvider.SetIconPadding(Protocol1_Combo, (int)resources.GetObject("Protocol1_Combo.IconPadding"));
            Protocol1_Combo.Items.AddRange(new object[] {
                resources.GetString("Protocol1_Combo.Items"),
                resources.GetString("Protocol1_Combo.Items1"),
                resources.GetString("Protocol1_Combo.Items2"),
                resources.GetString("Protocol1_Combo.Items3"),
                resources.GetString("Protocol1_Combo.Items4")});
            Protocol1_Combo.Name = "Protocol1_Combo";
            TheTooltip.SetToolTip(Protocol1_Combo, resources.GetString("Protocol1_Combo.ToolTip"));
            Protocol1_Combo.SelectedIndexChanged += Protocol1_Combo_SelectedIndexChanged;
            // 
            // Protocol1_Shadow
            // 
            resources.ApplyResources(Protocol1_Shadow, "Protocol1_Shadow");
            Protocol1_Shadow.BackColor = Color.White;
            Protocol1_Shadow.BorderStyle = BorderStyle.None;
            Protocol1_Shadow.DataBindings.Add(new Binding("Text", CommandStationBindingSource, "LA1Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(Protocol1_Shadow, resources.GetString("Protocol1_Shadow.Error"));
            Protocol1_Shadow.ForeColor = Color.White;
            IPErrorProvider.SetIconAlignment(Protocol1_Shadow, (ErrorIconAlignment)resources.GetObject("Protocol1_Shadow.IconAlignment"));
            IPErrorProvider.SetIconPadding(Protocol1_Shadow, (int)resources.GetObject("Protocol1_Shadow.IconPadding"));
            Protocol1_Shadow.Name = "Protocol1_Shadow";
            Protocol1_Shadow.ReadOnly = true;
            Protocol1_Shadow.TabStop = false;
            Protocol1_Shadow.Tag = "Update";
            TheTooltip.SetToolTip(Protocol1_Shadow, resources.GetString("Protocol1_Shadow.ToolTip"));
            Protocol1_Shadow.TextChanged += Protocol1_Shadow_TextChanged;
            // 
            // Timeout1
            // 
            resources.ApplyResources(Timeout1, "Timeout1");
            Timeout1.DataBindings.Add(new Binding("Value", CommandStationBindingSource, "LA1Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(Timeout1, resources.GetString("Timeout1.Error"));
            IPErrorProvider.SetIconAlignment(Timeout1, (ErrorIconAlignment)resources.GetObject("Timeout1.IconAlignment"));
            IPErrorProvider.SetIconPadding(Timeout1, (int)resources.GetObject("Timeout1.IconPadding"));
            Timeout1.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            Timeout1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            Timeout1.Name = "Timeout1";
            Timeout1.Tag = "Update";
            TheTooltip.SetToolTip(Timeout1, resources.GetString("Timeout1.ToolTip"));
            Timeout1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // C1_Port
            // 
            resources.ApplyResources(C1_Port, "C1_Port");
            C1_Port.DataBindings.Add(new Binding("Value", SerialBindingSource, "IPPort", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetError(C1_Port, resources.GetString("C1_Port.Error"));
            IPErrorProvider.SetIconAlignment(C1_Port, (ErrorIconAlignment)resources.GetObject("C1_Port.IconAlignment"));
            IPErrorProvider.SetIconPadding(C1_Port, (int)resources.GetObject("C1_Port.IconPadding"));
            C1_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            C1_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            C1_Port.Name = "C1_Port";
            C1_Port.Tag = "Update";
            TheTooltip.SetToolTip(C1_Port, resources.GetString("C1_Port.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            IPErrorProvider.SetError(label7, resources.GetString("label7.Error"));
            IPErrorProvider.SetIconAlignment(label7, (ErrorIconAlignment)resources.GetObject("label7.IconAlignment"));
            IPErrorProvider.SetIconPadding(label7, (int)resources.GetObject("label7.IconPadding"));
            label7.Name = "label7";
            TheTooltip.SetToolTip(label7, resources.GetString("label7.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            IPErrorProvider.SetError(label8, resources.GetString("label8.Error"));
            IPErrorProvider.SetIconAlignment(label8, (ErrorIconAlignment)resources.GetObject("label8.IconAlignment"));
            IPErrorProvider.SetIconPadding(label8, (int)resources.GetObject("label8.IconPadding"));
            label8.Name = "label8";
            TheTooltip.SetToolTip(label8, resources.GetString("label8.ToolTip"));
            // 
            // C1_Protocol
            // 
            resources.ApplyResources(C1_Protocol, "C1_Protocol");
            IPErrorProvider.SetError(C1_Protocol, resources.GetString("C1_Protocol.Error"));
            C1_Protocol.FormattingEnabled = true;
            IPErrorProvider.SetIconAlignment(C1_Protocol, (ErrorIconAlignment)resources.GetObject("C1_Protocol.IconAlignment"));
            IPErrorProvider.SetIconPadding(C1_Protocol, (int)resources.GetObject("C1_Protocol.IconPadding"));
            C1_Protocol.Items.AddRange(new object[] {
                resources.GetString("C1_Protocol.Items"),
                resources.GetString("C1_Protocol.Items1"),
                resources.GetString("C1_Protocol.Items2")});
            C1_Protocol.Name = "C1_Protocol";
            C1_Protocol.TabStop = false;
            C1_Protocol.Tag = "Update";
            TheTooltip.SetToolTip(C1_Protocol, resources.GetString("C1_Protocol.ToolTip"));
            // 
            // LAN_Props
            // 
            resources.ApplyResources(this, "$this");
            Name = "LAN_Props";
            TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            PropertyTabs.ResumeLayout(false);
            NetworkPage.ResumeLayout(false);
            AdvancedPage.ResumeLayout(false);
            ((ISupportInitialize)IPErrorProvider).EndInit();
            MainGroup.ResumeLayout(false);
            MainGroup.PerformLayout();
            ((ISupportInitialize)CommandStationBindingSource).EndInit();
            Button_Panel.ResumeLayout(false);
            Button_Panel.PerformLayout();
            ((ISupportInitialize)Property_Image).EndInit();
            Content_Panel.ResumeLayout(false);
            ((ISupportInitialize)Timeout).EndInit();
            ((ISupportInitialize)C2_Port).EndInit();
            ((ISupportInitialize)Serial2BindingSource).EndInit();
            AddressesGroup.ResumeLayout(false);
            AddressesGroup.PerformLayout();
            ((ISupportInitialize)wanBindingSource).EndInit();
            DR5000Group.ResumeLayout(false);
            DR5000Group.PerformLayout();
            OpmodeGroup.ResumeLayout(false);
            OpmodeGroup.PerformLayout();
            ((ISupportInitialize)opmodeBindingSource).EndInit();
            ((ISupportInitialize)SerialBindingSource).EndInit();
            Com2Group.ResumeLayout(false);
            Com2Group.PerformLayout();
            ((ISupportInitialize)Timeout1).EndInit();
            ((ISupportInitialize)C1_Port).EndInit();
            ResumeLayout(false);
        }
    }
}
