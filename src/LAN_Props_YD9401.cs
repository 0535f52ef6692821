/*
 * Provides the property window for a YD9401 module's network settings: basic and expert address
 * fields, six protocol servers with their ports and timeouts, a connected-clients grid and
 * Ethernet link status, all bound through YD9401BindingSource to the shared
 * CommandStation.Instance.yd9401 model. SaveToModule turns the model into a fixed sequence of text
 * commands written over the COM port, and LoadFromModule reads back unless a save has just
 * happened. While the window is visible, an mDNS browser watches for the module's own service
 * announcements and colours each protocol check box green or crimson. Model events refresh the
 * client list and play a sound on link changes, and Dispose removes those subscriptions again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SolriRo.mDNS;

namespace SolriRo
{
    public class LAN_Props_YD9401 : Network_Props_YD9401
    {
        /// <summary>
        /// Static players are shared by every instance; the ding plays when the link state starts
        /// with "UP" and the dong when it starts with "DOWN".
        /// </summary>
        private static System.Media.SoundPlayer dingPlayer = new System.Media.SoundPlayer(global::SolriRo.SolriRo_Properties.Resources.ding);
        private static System.Media.SoundPlayer dongPlayer = new System.Media.SoundPlayer(global::SolriRo.SolriRo_Properties.Resources.dong);
        /// <summary>
        /// Hold the three combo selections between Yd9401_BeforeSuspend and Yd9401_AfterResume.
        /// </summary>
        int LAN_Mode_Base_index;
        int LAN_Mode_Expert_index;
        int LAN_DHCP_index;

        private GroupBox ProtocolGroup;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private Label label6;
        private ComboBox ConnectionType_Basic;
        private TextBox LAN_IPAddress_Basic;
        private Label LAN_IPAddressLabel_Basic;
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
        private CheckBox Z21_Check;
        private GroupBox groupBox2;
        private Label Z21_Label;
        private NumericUpDown Z21_TimeOut;
        private Label Z21_Port_Label;
        private NumericUpDown Z21_Port;
        private Label Z21_Timout_Label;
        private CheckBox YCMD_Check;
        private CheckBox XNET_LAN_Check;
        private CheckBox WiThrottle_Check;
        private CheckBox LN_LBServer_Check;
        private CheckBox LN_Binary_Check;
        private Label YCMD_Label;
        private NumericUpDown YCMD_TimeOut;
        private NumericUpDown YCMD_Port;
        private Label XNetLAN_Label;
        private NumericUpDown XNetLAN_TimeOut;
        private NumericUpDown XNetLAN_Port;
        private Label WiThrottle_Label;
        private NumericUpDown WiThrottle_TimeOut;
        private NumericUpDown WiThrottle_Port;
        private Label LNLBS_Label;
        private NumericUpDown LNLBS_TimeOut;
        private NumericUpDown LNLBS_Port;
        private Label LNBin_Label;
        private NumericUpDown LNBin_TimeOut;
        private NumericUpDown LNBin_Port;
        private PictureBox pictureBox1;
        private Label label7;
        protected Button FactoryHostName;
        private GroupBox groupBox3;
        private TextBox Eth_Link;
        private Label label8;
        private TextBox Eth_MAC_Address;
        private Label label3;
        private Label label4;
        private TextBox FW_Version;
        private Label DHCP_Label;
        private ComboBox DHCP;
        private DataGridView ClientsGridView;
        private Label label12;
        private BindingSource clientsBindingSource;
        private DataGridViewTextBoxColumn Server;
        private DataGridViewTextBoxColumn Client;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn serverDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn clientDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn portDataGridViewTextBoxColumn;
        private Label label5;
        private Label LinkStatus;

        /// <summary>
        /// Runs only while this window is visible or its Network tab is selected; its added and
        /// removed events feed handleAnnouncement.
        /// </summary>
        ServiceBrowser serviceBrowser = new ServiceBrowser();

        /// <summary>
        /// Set by SaveToModule so the next LoadFromModule skips one read-back; that load clears it
        /// again.
        /// </summary>
        bool justsaved = false;
        /// <summary>
        /// True only while SaveToDR5000ForImport runs, and then SaveToModule leaves out its final
        /// "U:B:YD9401" command.
        /// </summary>
        bool forImport = false;

        private System.ComponentModel.IContainer components = null;

        public LAN_Props_YD9401()
        {
            InitializeComponent();
            // The basic and expert combos bind to the same LAN_ConnectionType property, and their
            // shared SelectedIndexChanged handler also writes it directly.
            ConnectionType_Basic.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", YD9401BindingSource, "LAN_ConnectionType", true, DataSourceUpdateMode.OnPropertyChanged));
            ConnectionType.DataBindings.Add(new Binding("SelectedIndex", YD9401BindingSource, "LAN_ConnectionType", true, DataSourceUpdateMode.OnPropertyChanged));
            // Setting both from the model runs ConnectionType_SelectedIndexChanged whenever the
            // index actually changes, so the address fields start enabled or disabled to match the
            // stored type.
            ConnectionType_Basic.SelectedIndex = ConnectionType.SelectedIndex 
                = CommandStation.Instance.yd9401.LAN_ConnectionType;


            Instance_ProductNumberChanged(string.Empty);
            CommandStation.Instance.ProductNumberChanged += new CommandStation.ProductNumberEventHandler(Instance_ProductNumberChanged);

            serviceBrowser.ServiceAdded += onServiceAdded;
            serviceBrowser.ServiceRemoved += onServiceRemoved;

            // These four subscriptions on the long-lived model are removed again in Dispose.
            CommandStation.Instance.yd9401.YD9401Changed += Yd9401_YD9401Changed;
            CommandStation.Instance.yd9401.ETH_LinkChanged += Yd9401_ETH_LinkChanged;

            CommandStation.Instance.USBDisconnected += Instance_USBDisconnected;
        }

        /// <summary>
        /// Writes a placeholder into the link status, e.g. device "COM3" gives "&lt;usb (COM3)
        /// disconnected&gt;"; it starts with neither "UP" nor "DOWN", so LinkStatus_TextChanged
        /// would show it in black.
        /// </summary>
        private void Instance_USBDisconnected(string device)
        {
            CommandStation.Instance.yd9401.ETH_Link_Status = "<usb (" + device + ") disconnected>";
        }

        /// <summary>
        /// Plays a sound only while the window is visible and only for states that start with "UP"
        /// or "DOWN"; any other state stays silent.
        /// </summary>
        private void Yd9401_ETH_LinkChanged(string state)
        {
            if (Visible)
            {
                if (state.StartsWith("UP"))
                    dingPlayer.Play();
                else if (state.StartsWith("DOWN"))
                    dongPlayer.Play();
            }
        }

        private void Yd9401_YD9401Changed()
        {
            // Re-reads the client list without rebuilding the column metadata, then clears the
            // selection so no row looks picked after the refresh.
            clientsBindingSource.ResetBindings(false);
            ClientsGridView.ClearSelection();
        }

        private void Instance_ProductNumberChanged(string product)
        {
        }

        public override void RestorePosition()
        {
            base.RestorePosition();
            // Restores the base layout first, then this window's own location under the
            // "LAN/Location" key.
            Utils.RestorePosition(@"LAN/Location", this);
        }

        protected override void OnControlValueChanged(object sender, EventArgs e)
        {
            base.OnControlValueChanged(sender, e);
        }

        protected override void OnValidatingIPAddress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidatingIPAddress(sender, e);
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
        }

        /// <summary>
        /// Sends the whole configuration in a fixed order: six protocol lines, then connection type
        /// and hostname, addresses, and DNS, pausing with CommandStation.Delay between commands and
        /// longer after the last ETH line.
        /// </summary>
        public override void SaveToModule()
        {
            YD9401 yd = CommandStation.Instance.yd9401;

            // Each protocol line is "<flag>.<port>.<timeout>" where the flag is that protocol's
            // code (1 to 6 down these six lines) when enabled and 0 when not; e.g. Z21 enabled on
            // 21105 with 120 gives "C:UDP:Z21L 1.21105.120" after CommandSet.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:UDP:Z21L " + (yd.Z21_Protocol ? "1" : "0") + "." + yd.Z21_Port.ToString() + "." + yd.Z21_Timeout.ToString(),"[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:TCP:LBIN " + (yd.LN_Binary_Protocol ?"2" : "0") + "." + yd.LN_Binary_Port.ToString() + "." + yd.LN_Binary_Timeout.ToString(), "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:TCP:LLBS " + (yd.LN_LBServer_Protocol ? "3" : "0") + "." + yd.LN_LBServer_Port.ToString() + "." + yd.LN_LBServer_Timeout.ToString(), "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:TCP:WITH " + (yd.WiThrottle_Protocol?"4" : "0") + "." + yd.WiThrottle_Port.ToString() + "." + yd.WiThrottle_Timeout.ToString(), "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:TCP:XNET " + (yd.XN_LAN_Protocol?"5" : "0") + "." + yd.XN_LAN_Port.ToString() + "." + yd.XN_LAN_Timeout.ToString(), "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:TCP:YCMD " + (yd.YCMD_Protocol?"6" : "0") + "." + yd.YCMD_Port.ToString() + "." + yd.YCMD_Timeout.ToString(), "[DEM]");
            CommandStation.Delay(50);
            // The combo index is zero-based but the command is one-based, so index 1 is sent as
            // "CT 2".
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:ETH CT " + (yd.LAN_ConnectionType + 1).ToString() + " HN " + yd.LAN_HostName, "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:ETH IP " + yd.LAN_IP_Address + " SN " + yd.LAN_SubnetMask + " GW " + yd.LAN_DefaultGateway, "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:ETH D1 " + yd.LAN_PrimaryDNS + " D2 " + yd.LAN_SecondaryDNS, "[DEM]");
            CommandStation.Delay(100);

            // The closing "U:B:YD9401" command is only sent on a normal save, not while forImport
            // is set.
            if (!forImport)
            {
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:B:YD9401", "[DEM]");
                CommandStation.Delay(50);
            }

            // Lets the next LoadFromModule skip reading back values that were just written.
            justsaved = true;
        }

        /// <summary>
        /// Keeps forImport true only for the span of the base call, so any SaveToModule reached
        /// from it skips the final command.
        /// </summary>
        public override void SaveToDR5000ForImport()
        {
            forImport = true;
            base.SaveToDR5000ForImport();
            forImport = false;
        }

        /// <summary>
        /// After a save, the first load does nothing but clear justsaved; the one after that reads
        /// from the module again and asks for the client list.
        /// </summary>
        public override void LoadFromModule()
        {
            if (!justsaved)
            {
                base.LoadFromModule();
                CommandStation.Delay(50);
                // The same client list query is also sent when the Network tab is selected.
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:CLI", "[DEM]");
            }
            justsaved = false;
        }

        /// <summary>
        /// Records the selected index of the basic, expert and DHCP combos before the binding
        /// source suspends.
        /// </summary>
        protected override void Yd9401_BeforeSuspend()
        {
            LAN_Mode_Base_index = ConnectionType_Basic.SelectedIndex;
            LAN_Mode_Expert_index = ConnectionType.SelectedIndex;
            LAN_DHCP_index = DHCP.SelectedIndex;
        }

        /// <summary>
        /// Puts the recorded selections back after resume, so the choices shown before the suspend
        /// are shown again.
        /// </summary>
        protected override void Yd9401_AfterResume()
        {
            ConnectionType_Basic.SelectedIndex = LAN_Mode_Base_index;
            ConnectionType.SelectedIndex = LAN_Mode_Expert_index;
            DHCP.SelectedIndex = LAN_DHCP_index;
        }


        /// <summary>
        /// Shared by both connection type combos: stores the index in the model and enables the
        /// twelve static address labels and boxes only for index 1; index 0, 2 or -1 disables all
        /// of them.
        /// </summary>
        private void ConnectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            CommandStation.Instance.yd9401.LAN_ConnectionType = combo.SelectedIndex;

            LAN_IPAddressLabel_Basic.Enabled
                = LAN_IPAddress_Basic.Enabled
                = LAN_IPAddressLabel.Enabled
                = LAN_IPAddress.Enabled
                = SubnetMaskLabel.Enabled
                = SubnetMask.Enabled
                = DefaultGatewayLabel.Enabled
                = DefaultGateway.Enabled
                = PrimaryDNSLabel.Enabled
                = PrimaryDNS.Enabled
                = SecondaryDNSLabel.Enabled
                = SecondaryDNS.Enabled = combo.SelectedIndex==1;
        }

        /// <summary>
        /// Builds a default hostname from Program.SolriRo and the serial number and marks the form
        /// dirty.
        /// </summary>
        private void FactoryHostName_Click(object sender, EventArgs e)
        {
            // If the serial number is longer than 4 characters, the first 4 are dropped. For
            // example, "ABCD1234567" gives "<Program.SolriRo>-1234567-LAN". Shorter serials get
            // the fixed "X0000000".
            Hostname.Text = Program.SolriRo + "-" + (CommandStation.Instance.SerialNumber.Length>4
                ? CommandStation.Instance.SerialNumber.Substring(4):"X0000000") + "-LAN";
            // The text is set from code, so the form is told explicitly that there is an unsaved
            // change.
            IsDirty = true;
        }

        /// <summary>
        /// Stops any running browse before starting a new one for the six service types, so calling
        /// this twice leaves a single browse running.
        /// </summary>
        private void StartBrowsing()
        {
            if (serviceBrowser.IsBrowsing)
                StopBrowsing();
            serviceBrowser.StartBrowse(new[] {"_ydcommand._tcp","_lnlbserver._tcp","_lnbinary._tcp", 
                "_withrottle._tcp", "_xpressnet._tcp", "_z21._udp"},true);
        }

        private void StopBrowsing()
        {
            serviceBrowser.StopBrowse();
        }

        /// <summary>
        /// Reacts only to announcements whose Hostname exactly matches the model's mDNS_Name, so
        /// other devices on the network change nothing; unknown types fall through the switch.
        /// </summary>
        void handleAnnouncement(ServiceAnnouncement Announcement, bool added)
        {
            YD9401 yd = CommandStation.Instance.yd9401;
            if ( Announcement.Hostname == yd.mDNS_Name)
            {
                // The colours land in the model's *_Color properties, which the check boxes bind
                // one way (Never) to their ForeColor.
                switch (Announcement.Type)
                {
                    case "_ydcommand._tcp":
                        yd.YCMD_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                    case "_xpressnet._tcp":
                        yd.XN_LAN_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                    case "_withrottle._tcp":
                        yd.WiThrottle_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                    case "_lnlbserver._tcp":
                        yd.LN_LBServer_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                    case "_lnbinary._tcp":
                        yd.LN_Binary_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                    case "_z21._udp":
                        yd.Z21_Color = added ? Color.ForestGreen : Color.Crimson;
                        break;
                }
            }
        }

        /// <summary>
        /// Removal paints the matching protocol crimson through handleAnnouncement.
        /// </summary>
        void onServiceRemoved(object sender, ServiceAnnouncementEventArgs e)
        {
            handleAnnouncement(e.Announcement,false);
        }

        void onServiceAdded(object sender, ServiceAnnouncementEventArgs e)
        {
            // Expects Addresses to hold at least one entry. A first TXT entry of fewer than 5
            // characters, or none, logs as an empty name. The last character of Domain is
            // dropped, so "local." logs as "local".
            CommandStation.Instance.Log("[NET] found: " + (e.Announcement.Txt.Count > 0 && e.Announcement.Txt[0].Length >= 5 ? e.Announcement.Txt[0].Substring(5) : "")
                + " at " + e.Announcement.Hostname + "." + 
                e.Announcement.Domain.Substring(0,Math.Max(e.Announcement.Domain.Length-1, 0)) +
                " (" + e.Announcement.Addresses[0] + ":" + e.Announcement.Port + ")");
            handleAnnouncement(e.Announcement,true);
        }

        /// <summary>
        /// Ties browsing to visibility: showing the window starts a browse, hiding it stops it.
        /// </summary>
        private void LAN_Props_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                StartBrowsing();
            else
                StopBrowsing();
        }

        /// <summary>
        /// Ignores CheckedChanged while the binding source is suspended, so changes made while
        /// values are reloaded do not reach PropertyForm.CheckBox_CheckedChanged.
        /// </summary>
        private void Checks_CheckedChanged(object sender, EventArgs e)
        {
            if (!YD9401BindingSource.IsBindingSuspended)
                PropertyForm.CheckBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Selecting the Network tab restarts browsing and asks the module for its client list.
        /// </summary>
        private void PropertyTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PropertyTabs.SelectedTab == NetworkPage)
            {
                StartBrowsing();
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:CLI", "[DEM]");
            }
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its default error dialog for cells it
        /// cannot display.
        /// </summary>
        private void ClientsGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Colours both link fields from the status text: "DOWN..." is red, "UP..." is green and
        /// anything else black; "DOWN" is tested first.
        /// </summary>
        private void LinkStatus_TextChanged(object sender, EventArgs e)
        {
            Eth_Link.ForeColor = LinkStatus.ForeColor = LinkStatus.Text.StartsWith("DOWN") ? Color.Red : LinkStatus.Text.StartsWith("UP") ? Color.Green : Color.Black;
        }

        /// <summary>
        /// Releases the model and CommandStation subscriptions first, then the components
        /// container, then the base window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The model outlives this window: its handlers go with it.
                CommandStation.Instance.ProductNumberChanged -= Instance_ProductNumberChanged;
                CommandStation.Instance.yd9401.YD9401Changed -= Yd9401_YD9401Changed;
                CommandStation.Instance.yd9401.ETH_LinkChanged -= Yd9401_ETH_LinkChanged;
                CommandStation.Instance.USBDisconnected -= Instance_USBDisconnected;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies the localized resources and wires the bindings and events.
        /// Each protocol check box binds Checked to its *_Protocol flag and ForeColor to its
        /// *_Color, and its port and timeout boxes follow the flag through Enabled. Ports run from
        /// 0 to 65535 and timeouts from 0 to 255, both stepping by 10.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LAN_Props_YD9401));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            ProtocolGroup = new GroupBox();
            label12 = new Label();
            ClientsGridView = new DataGridView();
            Server = new DataGridViewTextBoxColumn();
            Client = new DataGridViewTextBoxColumn();
            Port = new DataGridViewTextBoxColumn();
            serverDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            clientDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            portDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            clientsBindingSource = new BindingSource(components);
            label7 = new Label();
            YCMD_Check = new CheckBox();
            XNET_LAN_Check = new CheckBox();
            WiThrottle_Check = new CheckBox();
            LN_LBServer_Check = new CheckBox();
            LN_Binary_Check = new CheckBox();
            Z21_Check = new CheckBox();
            label2 = new Label();
            label1 = new Label();
            AddressesGroup = new GroupBox();
            DHCP_Label = new Label();
            DHCP = new ComboBox();
            FactoryHostName = new Button();
            Hostname = new TextBox();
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
            groupBox1 = new GroupBox();
            label6 = new Label();
            label5 = new Label();
            ConnectionType_Basic = new ComboBox();
            LAN_IPAddress_Basic = new TextBox();
            LAN_IPAddressLabel_Basic = new Label();
            groupBox2 = new GroupBox();
            YCMD_Label = new Label();
            YCMD_TimeOut = new NumericUpDown();
            YCMD_Port = new NumericUpDown();
            XNetLAN_Label = new Label();
            XNetLAN_TimeOut = new NumericUpDown();
            XNetLAN_Port = new NumericUpDown();
            WiThrottle_Label = new Label();
            WiThrottle_TimeOut = new NumericUpDown();
            WiThrottle_Port = new NumericUpDown();
            LNLBS_Label = new Label();
            LNLBS_TimeOut = new NumericUpDown();
            LNLBS_Port = new NumericUpDown();
            LNBin_Label = new Label();
            LNBin_TimeOut = new NumericUpDown();
            LNBin_Port = new NumericUpDown();
            Z21_Label = new Label();
            Z21_TimeOut = new NumericUpDown();
            Z21_Port_Label = new Label();
            Z21_Port = new NumericUpDown();
            Z21_Timout_Label = new Label();
            pictureBox1 = new PictureBox();
            groupBox3 = new GroupBox();
            Eth_Link = new TextBox();
            label8 = new Label();
            Eth_MAC_Address = new TextBox();
            label3 = new Label();
            label4 = new Label();
            FW_Version = new TextBox();
            LinkStatus = new Label();
            PropertyTabs.SuspendLayout();
            NetworkPage.SuspendLayout();
            AdvancedPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IPErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)YD9401BindingSource).BeginInit();
            MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CommandStationBindingSource).BeginInit();
            Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Property_Image).BeginInit();
            Content_Panel.SuspendLayout();
            ProtocolGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ClientsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)clientsBindingSource).BeginInit();
            AddressesGroup.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)YCMD_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)YCMD_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)XNetLAN_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)XNetLAN_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WiThrottle_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WiThrottle_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LNLBS_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LNLBS_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LNBin_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LNBin_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Z21_TimeOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Z21_Port).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // PropertyTabs
            // 
            resources.ApplyResources(PropertyTabs, "PropertyTabs");
            PropertyTabs.SelectedIndexChanged += new EventHandler(PropertyTabs_SelectedIndexChanged);
            // 
            // NetworkPage
            // 
            NetworkPage.Controls.Add(LinkStatus);
            NetworkPage.Controls.Add(pictureBox1);
            NetworkPage.Controls.Add(groupBox1);
            NetworkPage.Controls.Add(ProtocolGroup);
            // 
            // AdvancedPage
            // 
            AdvancedPage.Controls.Add(groupBox3);
            AdvancedPage.Controls.Add(groupBox2);
            AdvancedPage.Controls.Add(AddressesGroup);
            // 
            // MainGroup
            // 
            resources.ApplyResources(MainGroup, "MainGroup");
            // 
            // Button_Panel
            // 
            Button_Panel.Controls.Add(label2);
            Button_Panel.Controls.Add(label1);
            resources.ApplyResources(Button_Panel, "Button_Panel");
            Button_Panel.Controls.SetChildIndex(label1, 0);
            Button_Panel.Controls.SetChildIndex(label2, 0);
            Button_Panel.Controls.SetChildIndex(Cancel_Button, 0);
            Button_Panel.Controls.SetChildIndex(Apply_Button, 0);
            // 
            // Apply_Button
            // 
            Apply_Button.FlatAppearance.BorderColor = Color.White;
            Apply_Button.FlatAppearance.BorderSize = 0;
            Apply_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Apply_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            TheTooltip.SetToolTip(Apply_Button, resources.GetString("Apply_Button.ToolTip"));
            // 
            // Cancel_Button
            // 
            Cancel_Button.FlatAppearance.BorderColor = Color.White;
            Cancel_Button.FlatAppearance.BorderSize = 0;
            Cancel_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Cancel_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            // 
            // Property_Image
            // 
            resources.ApplyResources(Property_Image, "Property_Image");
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
            // ProtocolGroup
            // 
            ProtocolGroup.Controls.Add(label12);
            ProtocolGroup.Controls.Add(ClientsGridView);
            ProtocolGroup.Controls.Add(label7);
            ProtocolGroup.Controls.Add(YCMD_Check);
            ProtocolGroup.Controls.Add(XNET_LAN_Check);
            ProtocolGroup.Controls.Add(WiThrottle_Check);
            ProtocolGroup.Controls.Add(LN_LBServer_Check);
            ProtocolGroup.Controls.Add(LN_Binary_Check);
            ProtocolGroup.Controls.Add(Z21_Check);
            resources.ApplyResources(ProtocolGroup, "ProtocolGroup");
            ProtocolGroup.Name = "ProtocolGroup";
            ProtocolGroup.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.ForeColor = Color.Black;
            label12.Name = "label12";
            // 
            // ClientsGridView
            // 
            ClientsGridView.AllowUserToAddRows = false;
            ClientsGridView.AllowUserToDeleteRows = false;
            ClientsGridView.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = Color.PowderBlue;
            ClientsGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            ClientsGridView.AutoGenerateColumns = false;
            ClientsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ClientsGridView.BackgroundColor = Color.White;
            ClientsGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Tahoma", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            ClientsGridView.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            ClientsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ClientsGridView.Columns.AddRange(new DataGridViewColumn[] {
                Server,
                Client,
                Port,
                serverDataGridViewTextBoxColumn,
                clientDataGridViewTextBoxColumn,
                portDataGridViewTextBoxColumn});
            ClientsGridView.DataSource = clientsBindingSource;
            ClientsGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            ClientsGridView.GridColor = Color.RoyalBlue;
            resources.ApplyResources(ClientsGridView, "ClientsGridView");
            ClientsGridView.MultiSelect = false;
            ClientsGridView.Name = "ClientsGridView";
            ClientsGridView.ReadOnly = true;
            ClientsGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ClientsGridView.RowHeadersVisible = false;
            ClientsGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ClientsGridView.RowTemplate.Height = 24;
            ClientsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClientsGridView.DataError += new DataGridViewDataErrorEventHandler(ClientsGridView_DataError);
            // 
            // Server
            // 
            Server.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Server.DataPropertyName = "Server";
            Server.FillWeight = 85.82888F;
            resources.ApplyResources(Server, "Server");
            Server.Name = "Server";
            Server.ReadOnly = true;
            // 
            // Client
            // 
            Client.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Client.DataPropertyName = "Client";
            Client.FillWeight = 85.82888F;
            resources.ApplyResources(Client, "Client");
            Client.Name = "Client";
            Client.ReadOnly = true;
            // 
            // Port
            // 
            Port.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Port.DataPropertyName = "Port";
            Port.FillWeight = 128.3422F;
            resources.ApplyResources(Port, "Port");
            Port.Name = "Port";
            Port.ReadOnly = true;
            // 
            // serverDataGridViewTextBoxColumn
            // 
            serverDataGridViewTextBoxColumn.DataPropertyName = "Server";
            resources.ApplyResources(serverDataGridViewTextBoxColumn, "serverDataGridViewTextBoxColumn");
            serverDataGridViewTextBoxColumn.Name = "serverDataGridViewTextBoxColumn";
            serverDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clientDataGridViewTextBoxColumn
            // 
            clientDataGridViewTextBoxColumn.DataPropertyName = "Client";
            resources.ApplyResources(clientDataGridViewTextBoxColumn, "clientDataGridViewTextBoxColumn");
            clientDataGridViewTextBoxColumn.Name = "clientDataGridViewTextBoxColumn";
            clientDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // portDataGridViewTextBoxColumn
            // 
            portDataGridViewTextBoxColumn.DataPropertyName = "Port";
            resources.ApplyResources(portDataGridViewTextBoxColumn, "portDataGridViewTextBoxColumn");
            portDataGridViewTextBoxColumn.Name = "portDataGridViewTextBoxColumn";
            portDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clientsBindingSource
            // 
            clientsBindingSource.DataMember = "YD9401_Clients";
            clientsBindingSource.DataSource = YD9401BindingSource;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.BackColor = Color.White;
            label7.Name = "label7";
            // 
            // YCMD_Check
            // 
            resources.ApplyResources(YCMD_Check, "YCMD_Check");
            YCMD_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "YCMD_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            YCMD_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "YCMD_Color", true, DataSourceUpdateMode.Never));
            YCMD_Check.FlatAppearance.BorderSize = 0;
            YCMD_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            YCMD_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            YCMD_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            YCMD_Check.ImageList = CheckBoxImageList;
            YCMD_Check.Name = "YCMD_Check";
            YCMD_Check.Tag = "Update";
            YCMD_Check.UseVisualStyleBackColor = true;
            YCMD_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // XNET_LAN_Check
            // 
            resources.ApplyResources(XNET_LAN_Check, "XNET_LAN_Check");
            XNET_LAN_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "XN_LAN_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            XNET_LAN_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "XN_LAN_Color", true, DataSourceUpdateMode.Never));
            XNET_LAN_Check.FlatAppearance.BorderSize = 0;
            XNET_LAN_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            XNET_LAN_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            XNET_LAN_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            XNET_LAN_Check.ImageList = CheckBoxImageList;
            XNET_LAN_Check.Name = "XNET_LAN_Check";
            XNET_LAN_Check.Tag = "Update";
            XNET_LAN_Check.UseVisualStyleBackColor = true;
            XNET_LAN_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // WiThrottle_Check
            // 
            resources.ApplyResources(WiThrottle_Check, "WiThrottle_Check");
            WiThrottle_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "WiThrottle_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "WiThrottle_Color", true, DataSourceUpdateMode.Never));
            WiThrottle_Check.FlatAppearance.BorderSize = 0;
            WiThrottle_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            WiThrottle_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            WiThrottle_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            WiThrottle_Check.ImageList = CheckBoxImageList;
            WiThrottle_Check.Name = "WiThrottle_Check";
            WiThrottle_Check.Tag = "Update";
            WiThrottle_Check.UseVisualStyleBackColor = true;
            WiThrottle_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // LN_LBServer_Check
            // 
            resources.ApplyResources(LN_LBServer_Check, "LN_LBServer_Check");
            LN_LBServer_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "LN_LBServer_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LN_LBServer_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "LN_LBServer_Color", true, DataSourceUpdateMode.Never));
            LN_LBServer_Check.FlatAppearance.BorderSize = 0;
            LN_LBServer_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            LN_LBServer_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            LN_LBServer_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            LN_LBServer_Check.ImageList = CheckBoxImageList;
            LN_LBServer_Check.Name = "LN_LBServer_Check";
            LN_LBServer_Check.Tag = "Update";
            LN_LBServer_Check.UseVisualStyleBackColor = true;
            LN_LBServer_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // LN_Binary_Check
            // 
            resources.ApplyResources(LN_Binary_Check, "LN_Binary_Check");
            LN_Binary_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "LN_Binary_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LN_Binary_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "LN_Binary_Color", true, DataSourceUpdateMode.Never));
            LN_Binary_Check.FlatAppearance.BorderSize = 0;
            LN_Binary_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            LN_Binary_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            LN_Binary_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            LN_Binary_Check.ImageList = CheckBoxImageList;
            LN_Binary_Check.Name = "LN_Binary_Check";
            LN_Binary_Check.Tag = "Update";
            LN_Binary_Check.UseVisualStyleBackColor = true;
            LN_Binary_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // Z21_Check
            // 
            resources.ApplyResources(Z21_Check, "Z21_Check");
            Z21_Check.DataBindings.Add(new Binding("Checked", YD9401BindingSource, "Z21_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_Check.DataBindings.Add(new Binding("ForeColor", YD9401BindingSource, "Z21_Color", true, DataSourceUpdateMode.Never));
            Z21_Check.FlatAppearance.BorderSize = 0;
            Z21_Check.FlatAppearance.CheckedBackColor = Color.Transparent;
            Z21_Check.FlatAppearance.MouseDownBackColor = Color.Transparent;
            Z21_Check.FlatAppearance.MouseOverBackColor = Color.Transparent;
            Z21_Check.ImageList = CheckBoxImageList;
            Z21_Check.Name = "Z21_Check";
            Z21_Check.Tag = "Update";
            Z21_Check.UseVisualStyleBackColor = true;
            Z21_Check.CheckedChanged += new EventHandler(Checks_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = SystemColors.ControlDark;
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = SystemColors.ControlDark;
            label1.Name = "label1";
            // 
            // AddressesGroup
            // 
            AddressesGroup.Controls.Add(DHCP_Label);
            AddressesGroup.Controls.Add(DHCP);
            AddressesGroup.Controls.Add(FactoryHostName);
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
            resources.ApplyResources(AddressesGroup, "AddressesGroup");
            AddressesGroup.Name = "AddressesGroup";
            AddressesGroup.TabStop = false;
            // 
            // DHCP_Label
            // 
            resources.ApplyResources(DHCP_Label, "DHCP_Label");
            DHCP_Label.Name = "DHCP_Label";
            // 
            // DHCP
            // 
            resources.ApplyResources(DHCP, "DHCP");
            DHCP.DropDownStyle = ComboBoxStyle.DropDownList;
            DHCP.FormattingEnabled = true;
            DHCP.Items.AddRange(new object[] {
                resources.GetString("DHCP.Items"),
                resources.GetString("DHCP.Items1")});
            DHCP.Name = "DHCP";
            DHCP.Tag = "Update";
            // 
            // FactoryHostName
            // 
            FactoryHostName.BackgroundImage = global::SolriRo.SolriRo_Properties.Resources.factory;
            resources.ApplyResources(FactoryHostName, "FactoryHostName");
            FactoryHostName.Name = "FactoryHostName";
            TheTooltip.SetToolTip(FactoryHostName, resources.GetString("FactoryHostName.ToolTip"));
            FactoryHostName.UseVisualStyleBackColor = true;
            FactoryHostName.Click += new EventHandler(FactoryHostName_Click);
            // 
            // Hostname
            // 
            resources.ApplyResources(Hostname, "Hostname");
            Hostname.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_HostName", true, DataSourceUpdateMode.OnPropertyChanged));
            Hostname.Name = "Hostname";
            Hostname.Tag = "Update";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // ConnectionType
            // 
            resources.ApplyResources(ConnectionType, "ConnectionType");
            ConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            ConnectionType.FormattingEnabled = true;
            ConnectionType.Items.AddRange(new object[] {
                resources.GetString("ConnectionType.Items"),
                resources.GetString("ConnectionType.Items1"),
                resources.GetString("ConnectionType.Items2")});
            ConnectionType.Name = "ConnectionType";
            ConnectionType.Tag = "Update";
            ConnectionType.SelectedIndexChanged += new EventHandler(ConnectionType_SelectedIndexChanged);
            // 
            // SecondaryDNS
            // 
            resources.ApplyResources(SecondaryDNS, "SecondaryDNS");
            SecondaryDNS.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_SecondaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(SecondaryDNS, (ErrorIconAlignment)resources.GetObject("SecondaryDNS.IconAlignment"));
            SecondaryDNS.Name = "SecondaryDNS";
            SecondaryDNS.Tag = "Update";
            SecondaryDNS.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // SecondaryDNSLabel
            // 
            resources.ApplyResources(SecondaryDNSLabel, "SecondaryDNSLabel");
            SecondaryDNSLabel.Name = "SecondaryDNSLabel";
            // 
            // PrimaryDNS
            // 
            resources.ApplyResources(PrimaryDNS, "PrimaryDNS");
            PrimaryDNS.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_PrimaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(PrimaryDNS, (ErrorIconAlignment)resources.GetObject("PrimaryDNS.IconAlignment"));
            PrimaryDNS.Name = "PrimaryDNS";
            PrimaryDNS.Tag = "Update";
            PrimaryDNS.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // PrimaryDNSLabel
            // 
            resources.ApplyResources(PrimaryDNSLabel, "PrimaryDNSLabel");
            PrimaryDNSLabel.Name = "PrimaryDNSLabel";
            // 
            // DefaultGateway
            // 
            resources.ApplyResources(DefaultGateway, "DefaultGateway");
            DefaultGateway.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_DefaultGateway", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(DefaultGateway, (ErrorIconAlignment)resources.GetObject("DefaultGateway.IconAlignment"));
            DefaultGateway.Name = "DefaultGateway";
            DefaultGateway.Tag = "Update";
            DefaultGateway.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // DefaultGatewayLabel
            // 
            resources.ApplyResources(DefaultGatewayLabel, "DefaultGatewayLabel");
            DefaultGatewayLabel.Name = "DefaultGatewayLabel";
            // 
            // SubnetMask
            // 
            resources.ApplyResources(SubnetMask, "SubnetMask");
            SubnetMask.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_SubnetMask", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(SubnetMask, (ErrorIconAlignment)resources.GetObject("SubnetMask.IconAlignment"));
            SubnetMask.Name = "SubnetMask";
            SubnetMask.Tag = "Update";
            SubnetMask.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // SubnetMaskLabel
            // 
            resources.ApplyResources(SubnetMaskLabel, "SubnetMaskLabel");
            SubnetMaskLabel.Name = "SubnetMaskLabel";
            // 
            // LAN_IPAddress
            // 
            resources.ApplyResources(LAN_IPAddress, "LAN_IPAddress");
            LAN_IPAddress.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_IP_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(LAN_IPAddress, (ErrorIconAlignment)resources.GetObject("LAN_IPAddress.IconAlignment"));
            LAN_IPAddress.Name = "LAN_IPAddress";
            LAN_IPAddress.Tag = "Update";
            LAN_IPAddress.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // LAN_IPAddressLabel
            // 
            resources.ApplyResources(LAN_IPAddressLabel, "LAN_IPAddressLabel");
            LAN_IPAddressLabel.Name = "LAN_IPAddressLabel";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(ConnectionType_Basic);
            groupBox1.Controls.Add(LAN_IPAddress_Basic);
            groupBox1.Controls.Add(LAN_IPAddressLabel_Basic);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // ConnectionType_Basic
            // 
            resources.ApplyResources(ConnectionType_Basic, "ConnectionType_Basic");
            ConnectionType_Basic.DropDownStyle = ComboBoxStyle.DropDownList;
            ConnectionType_Basic.FormattingEnabled = true;
            ConnectionType_Basic.Items.AddRange(new object[] {
                resources.GetString("ConnectionType_Basic.Items"),
                resources.GetString("ConnectionType_Basic.Items1"),
                resources.GetString("ConnectionType_Basic.Items2")});
            ConnectionType_Basic.Name = "ConnectionType_Basic";
            ConnectionType_Basic.Tag = "Update";
            ConnectionType_Basic.SelectedIndexChanged += new EventHandler(ConnectionType_SelectedIndexChanged);
            // 
            // LAN_IPAddress_Basic
            // 
            resources.ApplyResources(LAN_IPAddress_Basic, "LAN_IPAddress_Basic");
            LAN_IPAddress_Basic.DataBindings.Add(new Binding("Text", YD9401BindingSource, "LAN_IP_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(LAN_IPAddress_Basic, (ErrorIconAlignment)resources.GetObject("LAN_IPAddress_Basic.IconAlignment"));
            LAN_IPAddress_Basic.Name = "LAN_IPAddress_Basic";
            LAN_IPAddress_Basic.Tag = "Update";
            LAN_IPAddress_Basic.Validating += new System.ComponentModel.CancelEventHandler(OnValidatingIPAddress);
            // 
            // LAN_IPAddressLabel_Basic
            // 
            resources.ApplyResources(LAN_IPAddressLabel_Basic, "LAN_IPAddressLabel_Basic");
            LAN_IPAddressLabel_Basic.Name = "LAN_IPAddressLabel_Basic";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(YCMD_Label);
            groupBox2.Controls.Add(YCMD_TimeOut);
            groupBox2.Controls.Add(YCMD_Port);
            groupBox2.Controls.Add(XNetLAN_Label);
            groupBox2.Controls.Add(XNetLAN_TimeOut);
            groupBox2.Controls.Add(XNetLAN_Port);
            groupBox2.Controls.Add(WiThrottle_Label);
            groupBox2.Controls.Add(WiThrottle_TimeOut);
            groupBox2.Controls.Add(WiThrottle_Port);
            groupBox2.Controls.Add(LNLBS_Label);
            groupBox2.Controls.Add(LNLBS_TimeOut);
            groupBox2.Controls.Add(LNLBS_Port);
            groupBox2.Controls.Add(LNBin_Label);
            groupBox2.Controls.Add(LNBin_TimeOut);
            groupBox2.Controls.Add(LNBin_Port);
            groupBox2.Controls.Add(Z21_Label);
            groupBox2.Controls.Add(Z21_TimeOut);
            groupBox2.Controls.Add(Z21_Port_Label);
            groupBox2.Controls.Add(Z21_Port);
            groupBox2.Controls.Add(Z21_Timout_Label);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // YCMD_Label
            // 
            resources.ApplyResources(YCMD_Label, "YCMD_Label");
            YCMD_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "YCMD_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            YCMD_Label.Name = "YCMD_Label";
            // 
            // YCMD_TimeOut
            // 
            resources.ApplyResources(YCMD_TimeOut, "YCMD_TimeOut");
            YCMD_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "YCMD_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            YCMD_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "YCMD_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            YCMD_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            YCMD_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            YCMD_TimeOut.Name = "YCMD_TimeOut";
            YCMD_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(YCMD_TimeOut, resources.GetString("YCMD_TimeOut.ToolTip"));
            YCMD_TimeOut.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // YCMD_Port
            // 
            resources.ApplyResources(YCMD_Port, "YCMD_Port");
            YCMD_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "YCMD_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            YCMD_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "YCMD_Protocol", true));
            YCMD_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            YCMD_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            YCMD_Port.Name = "YCMD_Port";
            YCMD_Port.Tag = "Update";
            TheTooltip.SetToolTip(YCMD_Port, resources.GetString("YCMD_Port.ToolTip"));
            YCMD_Port.Value = new decimal(new int[] { 5580, 0, 0, 0 });
            // 
            // XNetLAN_Label
            // 
            resources.ApplyResources(XNetLAN_Label, "XNetLAN_Label");
            XNetLAN_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "XN_LAN_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            XNetLAN_Label.Name = "XNetLAN_Label";
            // 
            // XNetLAN_TimeOut
            // 
            resources.ApplyResources(XNetLAN_TimeOut, "XNetLAN_TimeOut");
            XNetLAN_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "XN_LAN_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            XNetLAN_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "XN_LAN_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            XNetLAN_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            XNetLAN_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            XNetLAN_TimeOut.Name = "XNetLAN_TimeOut";
            XNetLAN_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(XNetLAN_TimeOut, resources.GetString("XNetLAN_TimeOut.ToolTip"));
            XNetLAN_TimeOut.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // XNetLAN_Port
            // 
            resources.ApplyResources(XNetLAN_Port, "XNetLAN_Port");
            XNetLAN_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "XN_LAN_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            XNetLAN_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "XN_LAN_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            XNetLAN_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            XNetLAN_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            XNetLAN_Port.Name = "XNetLAN_Port";
            XNetLAN_Port.Tag = "Update";
            TheTooltip.SetToolTip(XNetLAN_Port, resources.GetString("XNetLAN_Port.ToolTip"));
            XNetLAN_Port.Value = new decimal(new int[] { 5550, 0, 0, 0 });
            // 
            // WiThrottle_Label
            // 
            resources.ApplyResources(WiThrottle_Label, "WiThrottle_Label");
            WiThrottle_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "WiThrottle_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_Label.Name = "WiThrottle_Label";
            // 
            // WiThrottle_TimeOut
            // 
            resources.ApplyResources(WiThrottle_TimeOut, "WiThrottle_TimeOut");
            WiThrottle_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "WiThrottle_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "WiThrottle_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            WiThrottle_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            WiThrottle_TimeOut.Name = "WiThrottle_TimeOut";
            WiThrottle_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(WiThrottle_TimeOut, resources.GetString("WiThrottle_TimeOut.ToolTip"));
            WiThrottle_TimeOut.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // WiThrottle_Port
            // 
            resources.ApplyResources(WiThrottle_Port, "WiThrottle_Port");
            WiThrottle_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "WiThrottle_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "WiThrottle_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            WiThrottle_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            WiThrottle_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            WiThrottle_Port.Name = "WiThrottle_Port";
            WiThrottle_Port.Tag = "Update";
            TheTooltip.SetToolTip(WiThrottle_Port, resources.GetString("WiThrottle_Port.ToolTip"));
            WiThrottle_Port.Value = new decimal(new int[] { 12090, 0, 0, 0 });
            // 
            // LNLBS_Label
            // 
            resources.ApplyResources(LNLBS_Label, "LNLBS_Label");
            LNLBS_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_LBServer_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNLBS_Label.Name = "LNLBS_Label";
            // 
            // LNLBS_TimeOut
            // 
            resources.ApplyResources(LNLBS_TimeOut, "LNLBS_TimeOut");
            LNLBS_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "LN_LBServer_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            LNLBS_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_LBServer_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNLBS_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            LNLBS_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            LNLBS_TimeOut.Name = "LNLBS_TimeOut";
            LNLBS_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(LNLBS_TimeOut, resources.GetString("LNLBS_TimeOut.ToolTip"));
            LNLBS_TimeOut.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // LNLBS_Port
            // 
            resources.ApplyResources(LNLBS_Port, "LNLBS_Port");
            LNLBS_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "LN_LBServer_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            LNLBS_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_LBServer_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNLBS_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            LNLBS_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            LNLBS_Port.Name = "LNLBS_Port";
            LNLBS_Port.Tag = "Update";
            TheTooltip.SetToolTip(LNLBS_Port, resources.GetString("LNLBS_Port.ToolTip"));
            LNLBS_Port.Value = new decimal(new int[] { 5561, 0, 0, 0 });
            // 
            // LNBin_Label
            // 
            resources.ApplyResources(LNBin_Label, "LNBin_Label");
            LNBin_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_Binary_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNBin_Label.Name = "LNBin_Label";
            // 
            // LNBin_TimeOut
            // 
            resources.ApplyResources(LNBin_TimeOut, "LNBin_TimeOut");
            LNBin_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "LN_Binary_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            LNBin_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_Binary_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNBin_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            LNBin_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            LNBin_TimeOut.Name = "LNBin_TimeOut";
            LNBin_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(LNBin_TimeOut, resources.GetString("LNBin_TimeOut.ToolTip"));
            LNBin_TimeOut.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // LNBin_Port
            // 
            resources.ApplyResources(LNBin_Port, "LNBin_Port");
            LNBin_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "LN_Binary_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            LNBin_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "LN_Binary_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            LNBin_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            LNBin_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            LNBin_Port.Name = "LNBin_Port";
            LNBin_Port.Tag = "Update";
            TheTooltip.SetToolTip(LNBin_Port, resources.GetString("LNBin_Port.ToolTip"));
            LNBin_Port.Value = new decimal(new int[] { 5560, 0, 0, 0 });
            // 
            // Z21_Label
            // 
            resources.ApplyResources(Z21_Label, "Z21_Label");
            Z21_Label.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "Z21_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_Label.Name = "Z21_Label";
            // 
            // Z21_TimeOut
            // 
            resources.ApplyResources(Z21_TimeOut, "Z21_TimeOut");
            Z21_TimeOut.DataBindings.Add(new Binding("Value", YD9401BindingSource, "Z21_Timeout", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_TimeOut.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "Z21_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_TimeOut.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            Z21_TimeOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            Z21_TimeOut.Name = "Z21_TimeOut";
            Z21_TimeOut.Tag = "Update";
            TheTooltip.SetToolTip(Z21_TimeOut, resources.GetString("Z21_TimeOut.ToolTip"));
            Z21_TimeOut.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // Z21_Port_Label
            // 
            resources.ApplyResources(Z21_Port_Label, "Z21_Port_Label");
            Z21_Port_Label.BackColor = Color.White;
            Z21_Port_Label.Name = "Z21_Port_Label";
            // 
            // Z21_Port
            // 
            resources.ApplyResources(Z21_Port, "Z21_Port");
            Z21_Port.DataBindings.Add(new Binding("Value", YD9401BindingSource, "Z21_Port", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_Port.DataBindings.Add(new Binding("Enabled", YD9401BindingSource, "Z21_Protocol", true, DataSourceUpdateMode.OnPropertyChanged));
            Z21_Port.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            Z21_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            Z21_Port.Name = "Z21_Port";
            Z21_Port.Tag = "Update";
            TheTooltip.SetToolTip(Z21_Port, resources.GetString("Z21_Port.ToolTip"));
            Z21_Port.Value = new decimal(new int[] { 21105, 0, 0, 0 });
            // 
            // Z21_Timout_Label
            // 
            resources.ApplyResources(Z21_Timout_Label, "Z21_Timout_Label");
            Z21_Timout_Label.BackColor = Color.White;
            Z21_Timout_Label.Name = "Z21_Timout_Label";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(Eth_Link);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(Eth_MAC_Address);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(FW_Version);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // Eth_Link
            // 
            resources.ApplyResources(Eth_Link, "Eth_Link");
            Eth_Link.DataBindings.Add(new Binding("Text", YD9401BindingSource, "ETH_Link_Status", true, DataSourceUpdateMode.OnPropertyChanged));
            Eth_Link.Name = "Eth_Link";
            Eth_Link.ReadOnly = true;
            Eth_Link.Tag = "Update";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // Eth_MAC_Address
            // 
            resources.ApplyResources(Eth_MAC_Address, "Eth_MAC_Address");
            Eth_MAC_Address.DataBindings.Add(new Binding("Text", YD9401BindingSource, "ETH_MAC_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            Eth_MAC_Address.Name = "Eth_MAC_Address";
            Eth_MAC_Address.ReadOnly = true;
            Eth_MAC_Address.Tag = "Update";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // FW_Version
            // 
            resources.ApplyResources(FW_Version, "FW_Version");
            FW_Version.DataBindings.Add(new Binding("Text", YD9401BindingSource, "FW_Version", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(FW_Version, (ErrorIconAlignment)resources.GetObject("FW_Version.IconAlignment"));
            FW_Version.Name = "FW_Version";
            FW_Version.ReadOnly = true;
            FW_Version.Tag = "Update";
            // 
            // LinkStatus
            // 
            LinkStatus.BackColor = SystemColors.ControlLight;
            LinkStatus.BorderStyle = BorderStyle.FixedSingle;
            LinkStatus.DataBindings.Add(new Binding("Text", YD9401BindingSource, "ETH_Link_Status", true));
            resources.ApplyResources(LinkStatus, "LinkStatus");
            LinkStatus.Name = "LinkStatus";
            LinkStatus.Tag = "Update";
            LinkStatus.TextChanged += new EventHandler(LinkStatus_TextChanged);
            // 
            // LAN_Props_YD9401
            // 
            resources.ApplyResources(this, "$this");
            Name = "LAN_Props_YD9401";
            VisibleChanged += new EventHandler(LAN_Props_VisibleChanged);
            PropertyTabs.ResumeLayout(false);
            NetworkPage.ResumeLayout(false);
            AdvancedPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)IPErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)YD9401BindingSource).EndInit();
            MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CommandStationBindingSource).EndInit();
            Button_Panel.ResumeLayout(false);
            Button_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Property_Image).EndInit();
            Content_Panel.ResumeLayout(false);
            ProtocolGroup.ResumeLayout(false);
            ProtocolGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ClientsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)clientsBindingSource).EndInit();
            AddressesGroup.ResumeLayout(false);
            AddressesGroup.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)YCMD_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)YCMD_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)XNetLAN_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)XNetLAN_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)WiThrottle_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)WiThrottle_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)LNLBS_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)LNLBS_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)LNBin_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)LNBin_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)Z21_TimeOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)Z21_Port).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }

    }
}
