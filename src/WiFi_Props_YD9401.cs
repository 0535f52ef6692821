/*
 * Edits the WiFi, IP and DHCP settings of the YD9401 object held in
 * CommandStation.Instance.yd9401, sends them to the device as text commands over the COM port, and
 * flashes its firmware by running esptool. Controls are bound to the object through
 * YD9401BindingSource, and its YD9401Changed and WiFi_AP_Added events refresh the client grid, the
 * operating mode and the scanned network lists. Validating the IP address or subnet mask rewrites
 * the gateway, DNS and DHCP range so they stay in the same network. For a flash, the COM port is
 * closed, and esptool's output is read one byte at a time on pool threads. Each byte is passed to
 * the UI thread to drive the progress bar and log, and the port is reopened afterwards. A save
 * sets a flag that makes the next LoadFromModule skip one reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolriRo.SolriRo_Properties;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace SolriRo
{
    /// <summary>
    /// Property window for the WiFi side of a YD9401; the shared network form behavior comes from
    /// Network_Props_YD9401, and this class adds the WiFi fields, the flashing workflow and the
    /// scan of access points.
    /// </summary>
    public class WiFi_Props_YD9401 : SolriRo.Network_Props_YD9401
    {
        /// <summary>
        /// OperatingMode index saved by Yd9401_BeforeSuspend and put back by Yd9401_AfterResume, so
        /// the combo comes back to the same choice whatever happens between the two calls.
        /// </summary>
        int WiFi_Mode_Expert_index;
        int WiFi_DHCP_index;
        /// <summary>
        /// Set at the end of SaveToModule and cleared by the next LoadFromModule, which skips one
        /// reload while it is set.
        /// </summary>
        bool justsaved = false;
        /// <summary>
        /// True only while SaveToDR5000ForImport runs its base call; SaveToModule reads it to leave
        /// out its closing U:B command.
        /// </summary>
        bool forImport = false;

        /// <summary>
        /// The two SelectedIndex bindings are added here with OnPropertyChanged, so a change in
        /// either combo reaches the model at once. The indices are then copied from the model
        /// directly, so the combos start in step with it before the first bind cycle. Both model
        /// events are detached again in Dispose.
        /// </summary>
        public WiFi_Props_YD9401()
        {
            InitializeComponent();

            DHCP.DataBindings.Add(new Binding("SelectedIndex", YD9401BindingSource, "DHCP_Enabled", true, DataSourceUpdateMode.OnPropertyChanged));
            OperatingMode.DataBindings.Add(new Binding("SelectedIndex", YD9401BindingSource, "WiFi_OperatingMode", true, DataSourceUpdateMode.OnPropertyChanged));

            DHCP.SelectedIndex = CommandStation.Instance.yd9401.DHCP_Enabled;
            OperatingMode.SelectedIndex = CommandStation.Instance.yd9401.WiFi_OperatingMode;

            CommandStation.Instance.yd9401.YD9401Changed += Yd9401_YD9401Changed;
            CommandStation.Instance.yd9401.WiFi_AP_Added += Yd9401_WiFi_AP_Added;

            // The ModuleDefaults button is shown only when the program was started with a TEST9401
            // argument.
            if (Program.Args.Contains("TEST9401")) ModuleDefaults.Visible = true;
        }

        /// <summary>
        /// Raised by the model when scanned access points arrive. Both combos are cleared and
        /// refilled from the whole WiFi_AP_List. Repeated events therefore never duplicate entries,
        /// and the "Scannning..." placeholders put in by ScanSSID_Click are replaced.
        /// </summary>
        void Yd9401_WiFi_AP_Added()
        {
            SSID_Combo.Items.Clear();
            SSID_Combo.Items.AddRange(CommandStation.Instance.yd9401.WiFi_AP_List.ToArray());
            SSID_Basic_Combo.Items.Clear();
            SSID_Basic_Combo.Items.AddRange(CommandStation.Instance.yd9401.WiFi_AP_List.ToArray());
        }

        /// <summary>
        /// ResetBindings(false) makes the grid reread the client rows without rebuilding its
        /// columns. The selection is cleared so no row shows as picked after a refresh. The mode
        /// combo and its label are then re-synced from the model.
        /// </summary>
        void Yd9401_YD9401Changed()
        {
            clientsBindingSource.ResetBindings(false);
            ClientsGridView.ClearSelection();
            OperatingMode.SelectedIndex = CommandStation.Instance.yd9401.WiFi_OperatingMode;
            // SelectedItem is null when the index is -1, so the label is set to null rather than
            // throwing.
            OperatingMode_Label.Text = OperatingMode.SelectedItem?.ToString();
        }

        protected override void Yd9401_BeforeSuspend()
        {
            WiFi_Mode_Expert_index = OperatingMode.SelectedIndex;
            WiFi_DHCP_index = DHCP.SelectedIndex;
        }

        protected override void Yd9401_AfterResume()
        {
            OperatingMode.SelectedIndex = WiFi_Mode_Expert_index;
            DHCP.SelectedIndex = WiFi_DHCP_index;
        }

        public override void RestorePosition()
        {
            base.RestorePosition();
            // The base position is applied first, then the "WiFi/Location" entry, so the saved
            // WiFi placement wins.
            Utils.RestorePosition("WiFi/Location", this);
        }

        protected override void OnValidatingIPAddress(object sender, CancelEventArgs e)
        {
            base.OnValidatingIPAddress(sender, e);
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
        }

        /// <summary>
        /// Sends the settings as five WIF and DHC commands, each prefixed with the CommandSet and
        /// marked "[DEM]". Short delays sit between the writes. The operating mode goes out as
        /// index plus one, so index 0 is sent as 1 and index 3 as 4.
        /// </summary>
        public override void SaveToModule()
        {
            var yd = CommandStation.Instance.yd9401;

            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:WIF OM " + (yd.WiFi_OperatingMode + 1) + " MN " + yd.mDNS_Name + " HN " + yd.WiFi_HostName, "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:WIF SS " + yd.WiFi_SSID + " PW " + yd.WiFi_PassWord, "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:WIF IP " + yd.WiFi_IP_Address + " SN " + yd.WiFi_SubnetMask + " GW " + yd.WiFi_DefaultGateway, "[DEM]");
            CommandStation.Delay(50);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:WIF D1 " + yd.WiFi_PrimaryDNS + " D2 " + yd.WiFi_SecondaryDNS, "[DEM]");
            CommandStation.Delay(100);
            // DHCP_Enabled is sent as the DHCP combo's index, 0 or 1, followed by the start and
            // end of the range.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:DHC EN " + yd.DHCP_Enabled + " IS " + yd.DHCP_Start_IP_Address + " IE " + yd.DHCP_End_IP_Address, "[DEM]");
            // The U:B command goes out only on a normal save, not during an import.
            if (!forImport)
            {
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:B:" + "YD9401" + " ", "[DEM]");
                CommandStation.Delay(50);
            }
            // Makes the next LoadFromModule skip its reload, so the values just written are not at
            // once replaced by a read from the device.
            justsaved = true;
         }

        /// <summary>
        /// The flag is raised only for the length of the base call, so any SaveToModule reached
        /// through it leaves out the U:B command.
        /// </summary>
        public override void SaveToDR5000ForImport()
        {
            forImport = true;
            base.SaveToDR5000ForImport();
            forImport = false;
        }

        /// <summary>
        /// One call after a save is skipped and the flag is cleared. Two loads in a row after a
        /// save therefore do one reload.
        /// </summary>
        public override void LoadFromModule()
        {
            if (!justsaved)
                base.LoadFromModule();
            justsaved = false;
        }
        private void FixupDHCPRange()
        {
            IPAddress ip = IPAddress.Parse(IP_Address.Text);
            byte[] ipBytes = ip.GetAddressBytes();
            IPAddress subn = IPAddress.Parse(SubnetMask.Text);
            byte[] subBytes = subn.GetAddressBytes();
            IPAddress start = IPAddress.Parse(Start_IPAddress.Text);
            byte[] startBytes = start.GetAddressBytes();
            IPAddress end = IPAddress.Parse(End_IPAddress.Text);
            byte[] endBytes = end.GetAddressBytes();

            // Works byte by byte over the first four bytes, which is all of an IPv4 address.
            for (int i = 0; i != 4; i++)
            {
                // ipBytes becomes the network address: IP AND mask.
                ipBytes[i] &= subBytes[i];

                // Clears the network bits of start and end, leaving only their host bits, which
                // the next two lines combine with the network address.
                startBytes[i] &= (byte)(~subBytes[i]);
                endBytes[i] &= (byte)(~subBytes[i]);

                startBytes[i] |= ipBytes[i];
                endBytes[i] |= ipBytes[i];
            }

            // The result is written to both the text box and the model, so it holds even when the
            // box's binding has not pushed yet.
            CommandStation.Instance.yd9401.DHCP_Start_IP_Address = Start_IPAddress.Text = string.Format("{0}.{1}.{2}.{3}", startBytes[0], startBytes[1], startBytes[2], startBytes[3]);
            CommandStation.Instance.yd9401.DHCP_End_IP_Address = End_IPAddress.Text = string.Format("{0}.{1}.{2}.{3}", endBytes[0], endBytes[1], endBytes[2], endBytes[3]);
        }

        private void WiFi_SubnetMask_Validated(object sender, EventArgs e)
        {
            FixupDHCPRange();
        }

        /// <summary>
        /// The basic page's IP box is copied into the advanced IP box. Empty mask and range boxes
        /// are filled from the model, then from fixed values. Finally the advanced handler runs,
        /// which also sets gateway, DNS and range.
        /// </summary>
        private void WiFi_Basic_IPAddress_Validated(object sender, EventArgs e)
        {
            IP_Address.Text = IP_Address_Basic.Text;
            if (string.IsNullOrWhiteSpace(SubnetMask.Text)) SubnetMask.Text = CommandStation.Instance.yd9401.WiFi_SubnetMask;
            if (string.IsNullOrWhiteSpace(Start_IPAddress.Text)) Start_IPAddress.Text = CommandStation.Instance.yd9401.DHCP_Start_IP_Address;
            if (string.IsNullOrWhiteSpace(End_IPAddress.Text)) End_IPAddress.Text = CommandStation.Instance.yd9401.DHCP_End_IP_Address;
            if (string.IsNullOrWhiteSpace(SubnetMask.Text)) SubnetMask.Text = "255.255.255.0";
            if (string.IsNullOrWhiteSpace(Start_IPAddress.Text)) Start_IPAddress.Text = "255.255.255.100";
            if (string.IsNullOrWhiteSpace(End_IPAddress.Text)) End_IPAddress.Text = "255.255.255.200";
            WiFi_IPAddress_Validated(sender, e);
        }

        /// <summary>
        /// Primary DNS and default gateway are both set to the device's own IP, then the DHCP range
        /// is moved into that IP's network.
        /// </summary>
        private void WiFi_IPAddress_Validated(object sender, EventArgs e)
        {
            PrimaryDNS.Text = IP_Address.Text;
            DefaultGateway.Text = IP_Address.Text;
            FixupDHCPRange();
        }

        private void FactorySSID_Click(object sender, EventArgs e)
        {
            // Uses the serial number without its first four characters. Example: serial
            // "ABCD1234567" gives "<Program.SolriRo>-1234567". Serial numbers of four characters
            // or fewer get the fixed fallback.
            SSID_Basic.Text =
                Program.SolriRo + "-" +
                (CommandStation.Instance.SerialNumber.Length > 4 ? CommandStation.Instance.SerialNumber.Substring(4) : "X0000000");
            SSID.Text = SSID_Basic.Text;
            IsDirty = true;
        }

        private void FactoryHostName_Click(object sender, EventArgs e)
        {
            // Same rule as the SSID, with "-WIFI" appended. Serial "ABCD1234567" gives
            // "<Program.SolriRo>-1234567-WIFI".
            Hostname.Text =
                Program.SolriRo + "-" +
                (CommandStation.Instance.SerialNumber.Length > 4 ? CommandStation.Instance.SerialNumber.Substring(4) : "X0000000") +
                "-WIFI";
            // IsDirty is set because these assignments come from code, not from typing, and the
            // form must still count them as edits.
            IsDirty = true;
        }

        private void Factory_mDNS_Name_Click(object sender, EventArgs e)
        {
            mDNS_Name.Text = Program.SolriRo;
            IsDirty = true;
        }

        /// <summary>
        /// Index 1 enables the range, gateway and DNS fields with their labels. Any other index,
        /// including -1, disables them.
        /// </summary>
        private void DHCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            Start_IPAddressLabel.Enabled = Start_IPAddress.Enabled =
                End_IPAddressLabel.Enabled = End_IPAddress.Enabled =
                DefaultGatewayLabel.Enabled = DefaultGateway.Enabled =
                PrimaryDNSLabel.Enabled = PrimaryDNS.Enabled =
                SecondaryDNSLabel.Enabled = SecondaryDNS.Enabled = (DHCP.SelectedIndex == 1);
        }

        /// <summary>
        /// The label and tooltip show the chosen mode's text. The model's mode is written before
        /// the switch, and the visibility lines at the end read WiFi_is_AP and WiFi_is_STA from the
        /// model.
        /// </summary>
        private void OperatingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            TheTooltip.SetToolTip(OperatingMode, OperatingMode_Label.Text = OperatingMode.SelectedItem?.ToString());

            CommandStation.Instance.yd9401.WiFi_OperatingMode = OperatingMode.SelectedIndex;
            switch (OperatingMode.SelectedIndex)
            {
                // AP enables everything. STA disables IP and DHCP. STA_AP disables only DHCP. OFF
                // also disables SSID and password.
                case (int)CommandStation.WiFiMode.AP:
                    IP_Group.Enabled = true; IP_Address_Basic.Enabled = true; 
                    DHCP_Group.Enabled = true;  
                    FactorySSID.Enabled = true; SSID.Enabled = true; SSIDLabel.Enabled = true;
                    Password.Enabled = true; PasswordLabel.Enabled = true;
                    FactorySSID_Basic.Enabled = true; SSID_Basic.Enabled = true; Password_Basic.Enabled = true;
                    break;
                case (int)CommandStation.WiFiMode.STA:
                    IP_Group.Enabled = false; IP_Address_Basic.Enabled = false;
                    DHCP_Group.Enabled = false;
                    FactorySSID.Enabled = true; SSID.Enabled = true; SSIDLabel.Enabled = true;
                    Password.Enabled = true; PasswordLabel.Enabled = true;
                    FactorySSID_Basic.Enabled = true; SSID_Basic.Enabled = true; Password_Basic.Enabled = true;
                    break;
                case (int)CommandStation.WiFiMode.STA_AP:
                    IP_Group.Enabled = true; IP_Address_Basic.Enabled = true;
                    DHCP_Group.Enabled = false; 
                    FactorySSID.Enabled = true; SSID.Enabled = true; SSIDLabel.Enabled = true;
                    Password.Enabled = true; PasswordLabel.Enabled = true;
                    FactorySSID_Basic.Enabled = true; SSID_Basic.Enabled = true; Password_Basic.Enabled = true;
                    break;
                case (int)CommandStation.WiFiMode.OFF:
                    IP_Group.Enabled = false; IP_Address_Basic.Enabled = false;
                    DHCP_Group.Enabled = false;
                    FactorySSID.Enabled = false; SSID.Enabled = false; SSIDLabel.Enabled = false;
                    Password.Enabled = false; PasswordLabel.Enabled = false;
                    FactorySSID_Basic.Enabled = false; SSID_Basic.Enabled = false; Password_Basic.Enabled = false;
                    break;
            }
            // The SSID text boxes show for AP and the scan combo with its button for STA. In a
            // mode where both flags are true, both sets show.
            FactorySSID_Basic.Visible = SSID_Basic.Visible = CommandStation.Instance.yd9401.WiFi_is_AP;
            ScanSSID_Basic.Visible = SSID_Basic_Combo.Visible = CommandStation.Instance.yd9401.WiFi_is_STA;
            FactorySSID.Visible = SSID.Visible = CommandStation.Instance.yd9401.WiFi_is_AP;
            ScanSSID.Visible = SSID_Combo.Visible = CommandStation.Instance.yd9401.WiFi_is_STA;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a change made by the user, so a change from code
        /// never starts a scan. When the new mode is STA, a scan starts at once. The sender is the
        /// combo, so ScanSSID_Click opens neither dropdown.
        /// </summary>
        private void OperatingMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CommandStation.Instance.yd9401.WiFi_OperatingMode = OperatingMode.SelectedIndex;
            if (CommandStation.Instance.yd9401.WiFi_is_STA) ScanSSID_Click(sender, e);
        }

        /// <summary>
        /// A full flash without the silent flag. NoDemo is cleared afterwards whatever the result,
        /// undoing the true set inside DoUpdateFirmware.
        /// </summary>
        private void UpdateFirmware_Click(object sender, EventArgs e)
        {
            DoUpdateFirmware(false, false);
            CommandStation.Instance.NoDemo = false;
        }

        /// <summary>
        /// spiffsOnly true makes DoUpdateFirmware write only the config image, which this button
        /// uses as the factory reset.
        /// </summary>
        private void FactoryDefaultsReset_Click(object sender, EventArgs e)
        {
            DoUpdateFirmware(false, true);
            CommandStation.Instance.NoDemo = false;
        }

        /// <summary>
        /// Each time the window is shown, the old flash log is hidden and the tab logic runs, as if
        /// the current tab had just been picked.
        /// </summary>
        private void WiFi_Props_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                programUpdateStatus.Visible = false;
                PropertyTabs_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// On the network page, the client selection is cleared and a Q:C:STA query is sent after a
        /// 200 ms pause. The update button's EnabledChanged handler then runs on every tab, which
        /// also sets noUpdatePanel's visibility for the new tab.
        /// </summary>
        private void PropertyTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            programUpdateStatus.Visible = false;

            if (PropertyTabs.SelectedTab == NetworkPage)
            {
                ClientsGridView.ClearSelection();
                CommandStation.Delay(200);
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:STA", "[DEM]");
            }
            UpdateFirmware_EnabledChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Text used in log lines and status messages: "Factory Reset" for a config-only flash,
        /// else "Firmware Update".
        /// </summary>
        private string UpdateType(bool spiffsOnly)
        {
            return spiffsOnly ? "Factory Reset" : "Firmware Update";
        }

        /// <summary>
        /// Read by Process_Data on the UI thread. When it is true, esptool output goes to the log
        /// only, not to the status box. It is set only once esptool has started and is cleared on
        /// every way out of the wait loop.
        /// </summary>
        bool isSilentUpdate = false;
        /// <summary>
        /// Result of the last flash. It also decides at the end whether NET is queried and ReBoot
        /// is called.
        /// </summary>
        bool FWUpdateSuccess = false;

        /// <summary>
        /// Runs one flash and returns true only if esptool exits with code 0. When silent is false,
        /// the user must first confirm. With silent true, no confirmation is asked, the output is
        /// not shown, and the wait loop blocks instead of pumping messages. The timeout and error
        /// message boxes still appear.
        /// </summary>
        private bool DoUpdateFirmware(bool silent, bool spiffsOnly)
        {
            isSilentUpdate = false;

            FWUpdateSuccess = false;

            // The default button is No, so Enter cancels. Any answer other than Yes returns false
            // before any control or the port is touched.
            if (!silent && MessageBox.Show(this,
                    string.Format(spiffsOnly ? SolriRo_Properties.Resources.SURE_TO_FACTORY_RESET : SolriRo_Properties.Resources.SURE_TO_UPDATE, SolriRo_Properties.Resources.YD9401_FOR +" "+ Program.SolriRo),
                    (spiffsOnly ? SolriRo_Properties.Resources.YD9401_FACTORY : SolriRo_Properties.Resources.YD9401_UPDATE) +" "+ Program.SolriRo, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2)
                != DialogResult.Yes)
                return false;

            // These controls stay disabled for the whole flash. This blocks a second start while
            // DoEvents keeps pumping clicks in the wait loop below.
            UpdateFirmware.Enabled = false;
            FactoryDefaultsReset.Enabled = false;
            ModuleRestart.Enabled = false;
            PropertyTabs.Enabled = false;

            UpdateFirmware.Refresh();
            FactoryDefaultsReset.Refresh();
            ModuleRestart.Refresh();

            progressLabel.Text = "Wait...";
            progressLabel.Visible = true;
            progressBar.Value = 0;
            progressBar.Visible = true;
            programUpdateStatus.Visible = false;
            programUpdateStatus.Text = string.Empty;

            // The system's device disconnect and connect sounds are read from the user's sound
            // scheme. If a key or value is missing, the exception is swallowed, the player stays
            // null, and the later ?.Play() calls do nothing.
            SoundPlayer Port_Close_Sound = null;
            SoundPlayer Port_Open_Sound = null;

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("AppEvents\\Schemes\\Apps\\.Default\\DeviceDisconnect\\.Current", false);
                Port_Close_Sound = new SoundPlayer((string)key.GetValue(null)); key.Close();
            }
            catch { }

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("AppEvents\\Schemes\\Apps\\.Default\\DeviceConnect\\.Current", false);
                Port_Open_Sound = new SoundPlayer((string)key.GetValue(null)); key.Close();
            }
            catch { }

            // Q:M:0 is sent only when a port name is known, followed by a 100 ms pause.
            if (!string.IsNullOrEmpty(CommandStation.Instance.COMPortName))
            {
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:M:0", "[DEM]");
                CommandStation.Delay(100);
            }

            // With no port name, the flash goes ahead without the U:N command. Otherwise the
            // command must be written for the flash to start. The serial suffix is appended after
            // a space only when it is not empty.
            if (string.IsNullOrEmpty(CommandStation.Instance.COMPortName) || CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:N:"+CommandStation.Instance.SerialNumber + (string.IsNullOrEmpty(CommandStation.Instance.SerialSuffix) ? "" : " "+CommandStation.Instance.SerialSuffix), "[DEM]"))
            {
                CommandStation.Instance.NoDemo = true;
                // The port name is copied before the port is closed, because esptool gets it as
                // --port.
                string COMPortName = CommandStation.Instance.COMPortName;

                // The port is closed after a 500 ms pause, and 2.5 s are then allowed to pass
                // before esptool is started.
                CommandStation.Delay(500);
                CommandStation.Instance.CloseCOMPort(true);
                CommandStation.Instance.Log("[FWU] Port closed, waiting...\n");
                try { Port_Close_Sound?.Play(); } catch { }
                Thread.Sleep(2500);
                FWUpdateSuccess = false;

                Process cmd = new Process();
                // All images live in a prog folder beside the executable. BootPath and LoaderPath
                // are built here, before the subfolder check, so they always point at prog itself.
                // App, partitions and config default to flat names such as
                // "<Program.SolriRo>-YD9401.bin".
                string BinPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\prog\\";
                cmd.StartInfo.FileName = BinPath + "esptool.exe";
                string BootPath = string.Format(@"{0}boot_app0.bin", BinPath);
                string LoaderPath = string.Format(@"{0}bootloader_qio_80m.bin", BinPath);
                string AppPath = string.Format(@"{0}{1}-YD9401.bin", BinPath, Program.SolriRo);
                string PartitionsPath = string.Format(@"{0}{1}-YD9401.partitions.bin", BinPath, Program.SolriRo);
                string ConfigPath = string.Format(@"{0}{1}-YD9401.spiffs.bin", BinPath, Program.SolriRo);

                // A subfolder named YD9401-<Program.SolriRo> takes priority, then YD9401-Base,
                // else the flat files in prog are used.
                if (Directory.Exists(BinPath + "YD9401-" + Program.SolriRo))
                {
                    BinPath = BinPath + "YD9401-"+Program.SolriRo + "\\";
                    AppPath          = string.Format(@"{0}{1}.bin",             BinPath, "YD9401-"+Program.SolriRo); 
                    PartitionsPath   = string.Format(@"{0}{1}.partitions.bin",  BinPath, "YD9401-"+Program.SolriRo);
                    ConfigPath       = string.Format(@"{0}{1}.spiffs.bin",      BinPath, "YD9401-"+Program.SolriRo);
                }
                else if (Directory.Exists(BinPath + "YD9401-Base"))
                {
                    BinPath = BinPath + "YD9401-Base\\";
                    AppPath          = string.Format(@"{0}{1}.bin",             BinPath, "YD9401-Base"); 
                    PartitionsPath   = string.Format(@"{0}{1}.partitions.bin",  BinPath, "YD9401-Base");
                    ConfigPath       = string.Format(@"{0}{1}.spiffs.bin",      BinPath, "YD9401-Base");
                }

                // Baud rate defaults to 115200. Every argument starting with BAUD overrides it,
                // and the last one wins. Substring(5) skips "BAUD" plus one separator, so
                // "BAUD=921600" gives "921600".
                string baudrate="115200";
                foreach (string item in Program.Args.Where(x=>x.StartsWith("BAUD")))
                {
                    baudrate = item.Substring(5);
                }

                cmd.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                // A config-only flash writes ConfigPath alone. A full flash writes boot, loader,
                // app and partitions, each at its own offset. Placeholder {1} adds the config
                // image only when UpdateSPIFFS is checked and is empty otherwise.
                cmd.StartInfo.Arguments = spiffsOnly
                    ? string.Format(" --chip esp32 --port {0}  --baud {2} --before no_reset --after hard_reset write_flash --compress --flash_mode dio --flash_freq 80m --flash_size detect 0x290000 \"{1}\"", COMPortName, ConfigPath, baudrate)
                    : string.Format(" --chip esp32 --port {0}  --baud {6} --before no_reset --after hard_reset write_flash --compress --flash_mode dio --flash_freq 80m --flash_size detect 0xE000  \"{2}\" 0x1000  \"{3}\" 0x10000 \"{4}\" 0x8000  \"{5}\"{1}", COMPortName, UpdateSPIFFS.Checked ? string.Format(" 0x290000 \"{0}\"", ConfigPath) : "", BootPath, LoaderPath, AppPath, PartitionsPath, baudrate);

                // Only the app, partitions and config images are checked for here. If one of them
                // is missing, an error naming the files is shown and no process is started.
                if (File.Exists(AppPath) && File.Exists(PartitionsPath) && File.Exists(ConfigPath))
                {
                    cmd.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    cmd.StartInfo.CreateNoWindow = true;
                    // Redirecting stdout and stderr needs UseShellExecute false; CreateNoWindow
                    // keeps a console from opening.
                    cmd.StartInfo.RedirectStandardOutput = true;
                    cmd.StartInfo.RedirectStandardError = true;
                    cmd.StartInfo.UseShellExecute = false;

                    try
                    {
                        // Logs the full command line; the arguments begin with a space, so the
                        // file name and its options stay apart.
                        CommandStation.Instance.Log(cmd.StartInfo.FileName + cmd.StartInfo.Arguments);
                        if (cmd.Start())
                        {
                            cmd.PriorityClass = ProcessPriorityClass.Idle;
                            double updateStarted = (System.DateTime.Now - System.DateTime.MinValue).TotalSeconds;
                            CommandStation.Instance.Log("[FWU] " + UpdateType(spiffsOnly) + " started\n");
                            isSilentUpdate = silent;
                            stdOutputReadIndex = 0;
                            // Each read asks for one byte at the stream's current index. The
                            // callback handles that byte before queuing the next read, so the
                            // buffer fills strictly in order. Output and error each have their own
                            // buffer and index.
                            cmd.StandardOutput.BaseStream.BeginRead(stdOutputReadBuffer, stdOutputReadIndex, 1, new AsyncCallback(OutputReadCallback), cmd);
                            stdErrorReadIndex = 0;
                            cmd.StandardError.BaseStream.BeginRead(stdErrorReadBuffer, stdErrorReadIndex, 1, new AsyncCallback(ErrorReadCallback), cmd);
                            cmd.PriorityClass = ProcessPriorityClass.AboveNormal;
                            while (!cmd.HasExited)
                            {
                                // On the UI thread, and when not silent, DoEvents pumps messages.
                                // This lets the read callbacks' Invoke calls run and the progress
                                // bar repaint. Otherwise the loop waits up to a second per turn
                                // for the process to exit.
                                if (silent == false && this.InvokeRequired == false)
                                    Application.DoEvents();
                                else
                                    cmd.WaitForExit(1000);

                                // The clock is read as seconds since a fixed date, so the 300 second
                                // limit holds past midnight too.
                                if ((System.DateTime.Now - System.DateTime.MinValue).TotalSeconds - updateStarted > 300) // longer than 300 sec ?!
                                {
                                    // The process may exit between the loop check and here, so
                                    // HasExited is tested again before Kill.
                                    if (!cmd.HasExited)
                                        cmd.Kill();
                                    MessageBox.Show(this, "Update took too long ( more than 300 seconds ), \n\nterminated " + cmd.StartInfo.FileName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    UpdateFirmware.Enabled = true;
                                    FactoryDefaultsReset.Enabled = true;
                                    ModuleRestart.Enabled = true;
                                    PropertyTabs.Enabled = true;
                                    isSilentUpdate = false;
                                    progressLabel.Visible = false;
                                    progressBar.Visible = false;
                                    // The port is reopened on this path too.
                                    CommandStation.Instance.OpenCOMPort(true);
                                    return false;
                                }
                            }
                            // Reached only once the process has exited, so ExitCode is readable.
                            // Any nonzero code counts as a failure.
                            isSilentUpdate = false;
                            if (cmd.ExitCode != 0)
                            {
                                // TopMost is cleared so the failure message box is not hidden
                                // behind this window.
                                TopMost = false;
                                CommandStation.Instance.Log("[FWU] " + UpdateType(spiffsOnly) + " failed (" + cmd.ExitCode + ") !\n");
                                if (!silent)
                                {
                                    // On failure, the progress widgets are hidden and the
                                    // collected esptool output is shown with the caret at the end,
                                    // so the last lines are in view.
                                    programUpdateStatus.Text += UpdateType(spiffsOnly) + " failed !\r\n";
                                    progressLabel.Visible = false;
                                    progressBar.Visible = false;
                                    programUpdateStatus.Visible = true;
                                    programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                                    programUpdateStatus.SelectionLength = 0;
                                    programUpdateStatus.ScrollToCaret();
                                    MessageBox.Show(this, spiffsOnly ? SolriRo_Properties.Resources.FACTORY__RESET_FAIL : SolriRo_Properties.Resources.FIRMWARE_UPDATE_FAIL, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                if (!silent)
                                {
                                    programUpdateStatus.Text += UpdateType(spiffsOnly) + " successfull !";
                                    programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                                    programUpdateStatus.SelectionLength = 0;
                                    programUpdateStatus.ScrollToCaret();
                                }

                                CommandStation.Instance.Log("[FWU] " + UpdateType(spiffsOnly) + " successfull !\n");
                                FWUpdateSuccess = true;
                            }
                        }
                        else
                            MessageBox.Show(this, "Could not start updater:\n\n" + cmd.StartInfo.FileName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from starting or watching the process ends up here. The
                        // port is then still reopened and the controls enabled by the code after
                        // this block.
                        MessageBox.Show(this, "Could not start updater:\n\n" + cmd.StartInfo.FileName+"\n\nReason: "+ex.Message, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    MessageBox.Show(this, string.Format(SolriRo_Properties.Resources.COULD_NOT_FIND_FILE, AppPath, PartitionsPath + "/" + ConfigPath), Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(this, SolriRo_Properties.Resources.COULD_NOT_COMMUNICATE + " " + Program.SolriRo + "@" + CommandStation.Instance.COMPortName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Every path except a declined confirmation and the timeout ends here. The port is
            // reopened after 100 ms whatever the result, and the connect sound plays if one was
            // found.
            CommandStation.Delay(100);
            CommandStation.Instance.OpenCOMPort(true);
            try { Port_Open_Sound?.Play(); } catch { }
            // After a good flash, Q:C:NET is sent between two short pauses.
            if (FWUpdateSuccess)
            {
                CommandStation.Delay(100);
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:NET", "[DEM]");
                CommandStation.Delay(100);
            }

            // The controls disabled at the start are restored and the progress widgets hidden.
            // ReBoot is called only after a good flash.
            UpdateFirmware.Enabled = true;
            FactoryDefaultsReset.Enabled = true;
            ModuleRestart.Enabled = true;
            PropertyTabs.Enabled = true;
            progressLabel.Visible = false;
            progressBar.Visible = false;
            programUpdateStatus.Visible = false;
            if(FWUpdateSuccess) CommandStation.Instance.yd9401.ReBoot(false);
            return FWUpdateSuccess;
        }

        /// <summary>
        /// Receives each finished line of esptool output. Lines starting with "Traceback" or "
        /// File " are dropped from both the log and the status box. Every other line is logged, and
        /// it is shown in the box, scrolled to the end, unless the update is silent.
        /// </summary>
        void Process_Data(string sender, string s)
        {
            if (s.StartsWith("Traceback")) return;
            if (s.StartsWith("  File ")) return;

            CommandStation.Instance.Log("[FWU] " + s);
            if (isSilentUpdate == false)
            {
                programUpdateStatus.Text += s + "\r\n";
                programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                programUpdateStatus.SelectionLength = 0;
                programUpdateStatus.ScrollToCaret();
            }
        }

        /// <summary>
        /// Called on the UI thread after one new byte has landed at buffer[index]. b is that byte,
        /// and s is the text before it. A CR, or text that starts with one of the marker words,
        /// ends a line and passes it on. Dots and underscores step the progress bar. In a "Writing
        /// " line, the percentage drives it. Every other byte is kept, and the buffer is flushed
        /// when full.
        /// </summary>
        void ProcessReadBuffer(byte[] buffer, ref int index, string sender)
        {
            byte b = buffer[index];
            string s = Encoding.ASCII.GetString(buffer, 0, index);

            // The marker test fires as soon as the marker word is complete. When "Connecting." is
            // followed by '.', s = "Connecting." is passed on, and the label becomes
            // "Connecting...". The new '.' is moved to buffer[0] with index 1.
            if( b==0x0d || s.StartsWith("Wrote ") || s.StartsWith("Uploading ") || s.StartsWith("Running ") || s.StartsWith("Connecting.") )
            {
                Process_Data(sender, s);

                if (b != 0x0d)
                {
                    progressLabel.Text = s.Split(new char[] {' ', '.'})[0]+"...";
                    progressBar.Maximum = 70;
                    progressBar.Value = 0;
                    buffer[0] = b;
                    index = 1;
                }
                else
                    index = 0;
            }
            else
            if (b == 0x0a)
            {
                index = 0;
            }
            else
            if (b == '.' || b == '_')
            {
                progressBar.PerformStep();
                index += 1;
            }
            else
            if (s.StartsWith("Writing "))
            {
                progressLabel.Text = "Writing...";
                // The digits are taken from three to one bytes before the byte ahead of '%', which
                // assumes one space before the sign. In "(12 %)" those bytes are '(', '1', '2',
                // giving 12. In "(100 %)" they give 100. Any byte that is not a digit is left out.
                if (b == '%')
                {
                    if (progressBar.Maximum != 100) progressBar.Maximum = 100;
                    StringBuilder sb = new StringBuilder();
                    if (char.IsDigit((char)buffer[index - 4])) sb.Append((char)buffer[index - 4]);
                    if (char.IsDigit((char)buffer[index - 3])) sb.Append((char)buffer[index - 3]);
                    if (char.IsDigit((char)buffer[index - 2])) sb.Append((char)buffer[index - 2]);
                    progressBar.Value = int.Parse(sb.ToString());
                    index += 1;
                }
                else
                {
                    index += 1;
                    // Flushing at 2048 sends the full buffer on as one line and resets index. The
                    // next one-byte read is then placed inside the 2048-byte buffer.
                    if (index == 2048)
                    {
                        Process_Data(sender, Encoding.ASCII.GetString(buffer, 0, index));
                        index = 0;
                    }
                }
            }
            else
            {
                index += 1;
                if (index == 2048)
                {
                    Process_Data(sender, Encoding.ASCII.GetString(buffer, 0, index));
                    index = 0;
                }
            }
        }

        /// <summary>
        /// One buffer and write position for each stream. Read callbacks put the next byte at
        /// buffer[index], and ProcessReadBuffer moves index forward or back.
        /// </summary>
        byte[] stdErrorReadBuffer = new Byte[2048];
        byte[] stdOutputReadBuffer = new Byte[2048];
        int stdErrorReadIndex = 0;
        int stdOutputReadIndex = 0;

        /// <summary>
        /// Parameterless delegate used to run DoOut or DoErr on the UI thread through Invoke.
        /// </summary>
        private delegate void ProcessDelegate();

        void DoOut()
        {
            ProcessReadBuffer(stdOutputReadBuffer, ref stdOutputReadIndex, "[OUT] ");
        }

        void DoErr()
        {
            ProcessReadBuffer(stdErrorReadBuffer, ref stdErrorReadIndex, "[ERR] ");
        }

        /// <summary>
        /// Runs on a pool thread when a one-byte read finishes. EndRead returning 0 means the
        /// stream has ended, so it is closed and no more reads are queued. Invoke blocks until
        /// DoOut has run on the UI thread. The next read therefore uses the index that
        /// ProcessReadBuffer just set.
        /// </summary>
        void OutputReadCallback(IAsyncResult ar)
        {
            Process p = ar.AsyncState as Process;

            if (p.StandardOutput.BaseStream.EndRead(ar) == 0)
                p.StandardOutput.Close();
            else
            {
                this.Invoke(new ProcessDelegate(DoOut));
                p.StandardOutput.BaseStream.BeginRead(stdOutputReadBuffer, stdOutputReadIndex, 1, new AsyncCallback(OutputReadCallback), ar.AsyncState);
            }
        }

        /// <summary>
        /// Same chain as OutputReadCallback, for stderr, with its own buffer and index.
        /// </summary>
        void ErrorReadCallback(IAsyncResult ar)
        {
            Process p = ar.AsyncState as Process;

            if (p.StandardError.BaseStream.EndRead(ar) == 0)
                p.StandardError.Close();
            else
            {
                this.Invoke(new ProcessDelegate(DoErr));
                p.StandardError.BaseStream.BeginRead(stdErrorReadBuffer, stdErrorReadIndex, 1, new AsyncCallback(ErrorReadCallback), ar.AsyncState);
            }
        }

        /// <summary>
        /// Colors and image follow the Enabled state: red with the flash image when enabled, grey
        /// with a grayscale copy when disabled. noUpdatePanel shows only on the advanced page and
        /// only when the connection is not USB.
        /// </summary>
        private void UpdateFirmware_EnabledChanged(object sender, EventArgs e)
        {
            UpdateFirmware.BackColor = UpdateFirmware.Enabled ? Color.Red : SystemColors.ControlDark;
            UpdateFirmware.ForeColor = UpdateFirmware.Enabled ? Color.LightYellow : SystemColors.GrayText;
            UpdateFirmware.BackgroundImage = UpdateFirmware.Enabled
                ? Resources.flash
                : Utils.ConvertToGrayscale(Resources.flash);
            // This line also runs from PropertyTabs_SelectedIndexChanged, so the panel tracks tab
            // changes, not just Enabled changes.
            noUpdatePanel.Visible = CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.USB && PropertyTabs.SelectedTab == AdvancedPage;
        }

        private void FactoryDefaultsReset_EnabledChanged(object sender, EventArgs e)
        {
            FactoryDefaultsReset.BackColor = FactoryDefaultsReset.Enabled ? Color.Red : SystemColors.ControlDark;
            FactoryDefaultsReset.ForeColor = FactoryDefaultsReset.Enabled ? Color.LightYellow : SystemColors.GrayText;
            FactoryDefaultsReset.BackgroundImage = FactoryDefaultsReset.Enabled
                ? Resources.factory
                : Utils.ConvertToGrayscale(Resources.factory);
        }

        /// <summary>
        /// Passes the check change on to PropertyForm's shared handler.
        /// </summary>
        private void MeasureTemps_CheckedChanged(object sender, EventArgs e)
        {
            PropertyForm.CheckBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Sends U:S:YD9401, then calls ReBoot(false) on the model straight after, with no pause
        /// between.
        /// </summary>
        private void ModuleRestart_Click(object sender, EventArgs e)
        {
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:S:YD9401", "[DEM]");
            CommandStation.Instance.yd9401.ReBoot(false);
        }

        private void ModuleRestart_EnabledChanged(object sender, EventArgs e)
        {
            ModuleRestart.BackColor = ModuleRestart.Enabled ? Color.Red : SystemColors.ControlDark;
            ModuleRestart.ForeColor = ModuleRestart.Enabled ? Color.LightYellow : SystemColors.GrayText;
            ModuleRestart.BackgroundImage = ModuleRestart.Enabled
                ? Resources.refresh_flat
                : Utils.ConvertToGrayscale(Resources.refresh_flat);
        }

        /// <summary>
        /// Both combos get placeholder items until WiFi_AP_Added replaces them with the list from
        /// the device. The Q:C:APL query is sent, and only the combo next to the clicked button
        /// drops open.
        /// </summary>
        private void ScanSSID_Click(object sender, EventArgs e)
        {
            SSID_Basic_Combo.Items.Clear();
            SSID_Basic_Combo.Items.Add("Scannning...");
            SSID_Basic_Combo.Items.Add("Please wait");
            SSID_Combo.Items.Clear();
            SSID_Combo.Items.Add("Scannning...");
            SSID_Combo.Items.Add("Please wait");
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:APL", "[DEM]");
            if(sender == ScanSSID) SSID_Combo.DroppedDown = true;
            else if(sender == ScanSSID_Basic) SSID_Basic_Combo.DroppedDown = true;
        }

        /// <summary>
        /// Switching ConnectVia to USB is what noUpdatePanel's visibility test checks, so the panel
        /// hides when the tabs or the button's Enabled state next change.
        /// </summary>
        private void SetViaUSB_Click(object sender, EventArgs e)
        {
            CommandStation.Instance.ConnectVia = CommandStation.ConnectionVia.USB;
        }

        /// <summary>
        /// Applies the factory SSID, host name and mDNS name in turn; each handler marks the form
        /// dirty.
        /// </summary>
        private void ModuleDefaults_Click(object sender, EventArgs e)
        {
            FactorySSID_Click(sender, e);
            FactoryHostName_Click(sender, e);
            Factory_mDNS_Name_Click(sender, e);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The model outlives this window: its handlers go with it.
                CommandStation.Instance.yd9401.YD9401Changed -= Yd9401_YD9401Changed;
                CommandStation.Instance.yd9401.WiFi_AP_Added -= Yd9401_WiFi_AP_Added;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Most text boxes are bound two-way to YD9401BindingSource
        /// properties. The SSID text boxes and both SSID combos all bind to WiFi_SSID, so the basic
        /// and advanced views edit one value. The update buttons and UpdateSPIFFS take Enabled from
        /// IsConnectViaUSB. The client grid reads the "Clients" member through
        /// clientsBindingSource. Address boxes use OnValidatingIPAddress for Validating, and the IP
        /// and mask boxes also chain the Validated handlers that rewrite the range.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WiFi_Props_YD9401));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            SSID_Group = new GroupBox();
            SSID_Basic_Combo = new ComboBox();
            ScanSSID_Basic = new Button();
            FactorySSID_Basic = new Button();
            IP_Address_Basic = new TextBox();
            Password_Basic = new TextBox();
            PasswordLabel = new Label();
            SSID_Basic = new TextBox();
            SSIDLabel = new Label();
            label1 = new Label();
            ClientsGroup = new GroupBox();
            ClientsGridView = new DataGridView();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            mACAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            iPAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            expiresInDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            clientsBindingSource = new BindingSource(components);
            IP_Group = new GroupBox();
            SecondaryDNS = new TextBox();
            FactoryHostName = new Button();
            SecondaryDNSLabel = new Label();
            Hostname = new TextBox();
            PrimaryDNS = new TextBox();
            WiFi_HostnameLabel = new Label();
            PrimaryDNSLabel = new Label();
            SubnetMask = new TextBox();
            DefaultGateway = new TextBox();
            DefaultGatewayLabel = new Label();
            WiFi_IPAddressLabel = new Label();
            IP_Address = new TextBox();
            WiFi_SubnetMaskLabel = new Label();
            DHCP_Group = new GroupBox();
            End_IPAddress = new TextBox();
            End_IPAddressLabel = new Label();
            DHCP_Label = new Label();
            DHCP = new ComboBox();
            Start_IPAddress = new TextBox();
            Start_IPAddressLabel = new Label();
            groupBox1 = new GroupBox();
            SSID_Combo = new ComboBox();
            ScanSSID = new Button();
            Factory_mDNS_Name = new Button();
            mDNS_Name = new TextBox();
            label7 = new Label();
            label4 = new Label();
            OperatingMode = new ComboBox();
            FactorySSID = new Button();
            Password = new TextBox();
            label2 = new Label();
            SSID = new TextBox();
            label3 = new Label();
            YD9401_Picture = new PictureBox();
            groupBox2 = new GroupBox();
            MeasureTemps = new CheckBox();
            label12 = new Label();
            label11 = new Label();
            ESP_temperature = new TextBox();
            Eth_Link = new TextBox();
            label8 = new Label();
            Eth_MAC_Address = new TextBox();
            label5 = new Label();
            FirmWare_Version_Label = new Label();
            FW_Version = new TextBox();
            MiscGroup = new GroupBox();
            ModuleRestart = new Button();
            label6 = new Label();
            UpdateSPIFFS = new CheckBox();
            UpdateFirmware = new Button();
            label9 = new Label();
            FactoryDefaultsReset = new Button();
            label10 = new Label();
            OperatingMode_Label = new Label();
            progressBar = new ProgressBar();
            progressLabel = new Label();
            programUpdateStatus = new TextBox();
            noUpdatePanel = new GroupBox();
            SetViaUSB = new Button();
            label13 = new Label();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            ModuleDefaults = new Button();
            PropertyTabs.SuspendLayout();
            NetworkPage.SuspendLayout();
            AdvancedPage.SuspendLayout();
            ((ISupportInitialize)IPErrorProvider).BeginInit();
            ((ISupportInitialize)YD9401BindingSource).BeginInit();
            MainGroup.SuspendLayout();
            ((ISupportInitialize)CommandStationBindingSource).BeginInit();
            Button_Panel.SuspendLayout();
            ((ISupportInitialize)Property_Image).BeginInit();
            Content_Panel.SuspendLayout();
            SSID_Group.SuspendLayout();
            ClientsGroup.SuspendLayout();
            ((ISupportInitialize)ClientsGridView).BeginInit();
            ((ISupportInitialize)clientsBindingSource).BeginInit();
            IP_Group.SuspendLayout();
            DHCP_Group.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)YD9401_Picture).BeginInit();
            groupBox2.SuspendLayout();
            MiscGroup.SuspendLayout();
            noUpdatePanel.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(PropertyTabs, "PropertyTabs");
            PropertyTabs.SelectedIndexChanged += new EventHandler(PropertyTabs_SelectedIndexChanged);

            NetworkPage.Controls.Add(OperatingMode_Label);
            NetworkPage.Controls.Add(YD9401_Picture);
            NetworkPage.Controls.Add(ClientsGroup);
            NetworkPage.Controls.Add(SSID_Group);

            AdvancedPage.Controls.Add(MiscGroup);
            AdvancedPage.Controls.Add(DHCP_Group);
            AdvancedPage.Controls.Add(groupBox2);
            AdvancedPage.Controls.Add(groupBox1);
            AdvancedPage.Controls.Add(IP_Group);

            resources.ApplyResources(MainGroup, "MainGroup");

            Button_Panel.Controls.Add(noUpdatePanel);
            Button_Panel.Controls.Add(progressBar);
            Button_Panel.Controls.Add(progressLabel);
            Button_Panel.Controls.Add(programUpdateStatus);
            resources.ApplyResources(Button_Panel, "Button_Panel");
            Button_Panel.Controls.SetChildIndex(programUpdateStatus, 0);
            Button_Panel.Controls.SetChildIndex(Cancel_Button, 0);
            Button_Panel.Controls.SetChildIndex(Apply_Button, 0);
            Button_Panel.Controls.SetChildIndex(progressLabel, 0);
            Button_Panel.Controls.SetChildIndex(progressBar, 0);
            Button_Panel.Controls.SetChildIndex(noUpdatePanel, 0);

            resources.ApplyResources(Apply_Button, "Apply_Button");
            Apply_Button.FlatAppearance.BorderColor = Color.White;
            Apply_Button.FlatAppearance.BorderSize = 0;
            Apply_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Apply_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            TheTooltip.SetToolTip(Apply_Button, resources.GetString("Apply_Button.ToolTip"));

            resources.ApplyResources(Cancel_Button, "Cancel_Button");
            Cancel_Button.FlatAppearance.BorderColor = Color.White;
            Cancel_Button.FlatAppearance.BorderSize = 0;
            Cancel_Button.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            Cancel_Button.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            TheTooltip.SetToolTip(Cancel_Button, resources.GetString("Cancel_Button.ToolTip"));

            resources.ApplyResources(Property_Image, "Property_Image");
            TheTooltip.SetToolTip(Property_Image, resources.GetString("Property_Image.ToolTip"));

            resources.ApplyResources(Content_Panel, "Content_Panel");

            CheckBoxImageList.ImageStream = (ImageListStreamer)resources.GetObject("CheckBoxImageList.ImageStream");
            CheckBoxImageList.Images.SetKeyName(0, "switch3_off.png");
            CheckBoxImageList.Images.SetKeyName(1, "switch3_on.png");
            CheckBoxImageList.Images.SetKeyName(2, "switch4_off.png");
            CheckBoxImageList.Images.SetKeyName(3, "switch4_on.png");

            RadioImageList.ImageStream = (ImageListStreamer)resources.GetObject("RadioImageList.ImageStream");
            RadioImageList.Images.SetKeyName(0, "switch4_off.png");
            RadioImageList.Images.SetKeyName(1, "switch4_on.png");

            SSID_Group.Controls.Add(SSID_Basic_Combo);
            SSID_Group.Controls.Add(ScanSSID_Basic);
            SSID_Group.Controls.Add(FactorySSID_Basic);
            SSID_Group.Controls.Add(IP_Address_Basic);
            SSID_Group.Controls.Add(Password_Basic);
            SSID_Group.Controls.Add(PasswordLabel);
            SSID_Group.Controls.Add(SSID_Basic);
            SSID_Group.Controls.Add(SSIDLabel);
            resources.ApplyResources(SSID_Group, "SSID_Group");
            SSID_Group.Name = "SSID_Group";
            SSID_Group.TabStop = false;

            SSID_Basic_Combo.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SSID", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(SSID_Basic_Combo, "SSID_Basic_Combo");
            SSID_Basic_Combo.FormattingEnabled = true;
            SSID_Basic_Combo.Name = "SSID_Basic_Combo";
            SSID_Basic_Combo.Tag = "Update";

            resources.ApplyResources(ScanSSID_Basic, "ScanSSID_Basic");
            ScanSSID_Basic.Name = "ScanSSID_Basic";
            TheTooltip.SetToolTip(ScanSSID_Basic, resources.GetString("ScanSSID_Basic.ToolTip"));
            ScanSSID_Basic.UseVisualStyleBackColor = true;
            ScanSSID_Basic.Click += new EventHandler(ScanSSID_Click);

            resources.ApplyResources(FactorySSID_Basic, "FactorySSID_Basic");
            FactorySSID_Basic.Name = "FactorySSID_Basic";
            TheTooltip.SetToolTip(FactorySSID_Basic, resources.GetString("FactorySSID_Basic.ToolTip"));
            FactorySSID_Basic.UseVisualStyleBackColor = true;
            FactorySSID_Basic.Click += new EventHandler(FactorySSID_Click);

            resources.ApplyResources(IP_Address_Basic, "IP_Address_Basic");
            IP_Address_Basic.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_IP_Address", true));
            IPErrorProvider.SetIconAlignment(IP_Address_Basic, (ErrorIconAlignment)resources.GetObject("IP_Address_Basic.IconAlignment"));
            IP_Address_Basic.Name = "IP_Address_Basic";
            IP_Address_Basic.Tag = "Update";
            IP_Address_Basic.Validating += new CancelEventHandler(OnValidatingIPAddress);
            IP_Address_Basic.Validated += new EventHandler(WiFi_Basic_IPAddress_Validated);

            resources.ApplyResources(Password_Basic, "Password_Basic");
            Password_Basic.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_PassWord", true, DataSourceUpdateMode.OnPropertyChanged));
            Password_Basic.Name = "Password_Basic";
            Password_Basic.Tag = "Update";

            resources.ApplyResources(PasswordLabel, "PasswordLabel");
            PasswordLabel.Name = "PasswordLabel";

            resources.ApplyResources(SSID_Basic, "SSID_Basic");
            SSID_Basic.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SSID", true, DataSourceUpdateMode.OnPropertyChanged));
            SSID_Basic.Name = "SSID_Basic";
            SSID_Basic.Tag = "Update";

            resources.ApplyResources(SSIDLabel, "SSIDLabel");
            SSIDLabel.Name = "SSIDLabel";

            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            ClientsGroup.Controls.Add(ClientsGridView);
            resources.ApplyResources(ClientsGroup, "ClientsGroup");
            ClientsGroup.Name = "ClientsGroup";
            ClientsGroup.TabStop = false;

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
                dataGridViewTextBoxColumn4,
                mACAddressDataGridViewTextBoxColumn,
                iPAddressDataGridViewTextBoxColumn,
                expiresInDataGridViewTextBoxColumn});
            ClientsGridView.DataSource = clientsBindingSource;
            resources.ApplyResources(ClientsGridView, "ClientsGridView");
            ClientsGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            ClientsGridView.GridColor = Color.RoyalBlue;
            ClientsGridView.MultiSelect = false;
            ClientsGridView.Name = "ClientsGridView";
            ClientsGridView.ReadOnly = true;
            ClientsGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ClientsGridView.RowHeadersVisible = false;
            ClientsGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ClientsGridView.RowTemplate.Height = 24;
            ClientsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dataGridViewTextBoxColumn4.DataPropertyName = "Hostname";
            resources.ApplyResources(dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;

            mACAddressDataGridViewTextBoxColumn.DataPropertyName = "MAC_Address";
            resources.ApplyResources(mACAddressDataGridViewTextBoxColumn, "mACAddressDataGridViewTextBoxColumn");
            mACAddressDataGridViewTextBoxColumn.Name = "mACAddressDataGridViewTextBoxColumn";
            mACAddressDataGridViewTextBoxColumn.ReadOnly = true;

            iPAddressDataGridViewTextBoxColumn.DataPropertyName = "IPAddress";
            resources.ApplyResources(iPAddressDataGridViewTextBoxColumn, "iPAddressDataGridViewTextBoxColumn");
            iPAddressDataGridViewTextBoxColumn.Name = "iPAddressDataGridViewTextBoxColumn";
            iPAddressDataGridViewTextBoxColumn.ReadOnly = true;

            expiresInDataGridViewTextBoxColumn.DataPropertyName = "ExpiresIn";
            resources.ApplyResources(expiresInDataGridViewTextBoxColumn, "expiresInDataGridViewTextBoxColumn");
            expiresInDataGridViewTextBoxColumn.Name = "expiresInDataGridViewTextBoxColumn";
            expiresInDataGridViewTextBoxColumn.ReadOnly = true;

            clientsBindingSource.DataMember = "Clients";
            clientsBindingSource.DataSource = YD9401BindingSource;

            IP_Group.Controls.Add(SecondaryDNS);
            IP_Group.Controls.Add(FactoryHostName);
            IP_Group.Controls.Add(SecondaryDNSLabel);
            IP_Group.Controls.Add(Hostname);
            IP_Group.Controls.Add(PrimaryDNS);
            IP_Group.Controls.Add(WiFi_HostnameLabel);
            IP_Group.Controls.Add(PrimaryDNSLabel);
            IP_Group.Controls.Add(SubnetMask);
            IP_Group.Controls.Add(DefaultGateway);
            IP_Group.Controls.Add(DefaultGatewayLabel);
            IP_Group.Controls.Add(WiFi_IPAddressLabel);
            IP_Group.Controls.Add(IP_Address);
            IP_Group.Controls.Add(WiFi_SubnetMaskLabel);
            resources.ApplyResources(IP_Group, "IP_Group");
            IP_Group.Name = "IP_Group";
            IP_Group.TabStop = false;

            resources.ApplyResources(SecondaryDNS, "SecondaryDNS");
            SecondaryDNS.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SecondaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(SecondaryDNS, (ErrorIconAlignment)resources.GetObject("SecondaryDNS.IconAlignment"));
            SecondaryDNS.Name = "SecondaryDNS";
            SecondaryDNS.Tag = "Update";
            SecondaryDNS.Validating += new CancelEventHandler(OnValidatingIPAddress);

            resources.ApplyResources(FactoryHostName, "FactoryHostName");
            FactoryHostName.Name = "FactoryHostName";
            TheTooltip.SetToolTip(FactoryHostName, resources.GetString("FactoryHostName.ToolTip"));
            FactoryHostName.UseVisualStyleBackColor = true;
            FactoryHostName.Click += new EventHandler(FactoryHostName_Click);

            resources.ApplyResources(SecondaryDNSLabel, "SecondaryDNSLabel");
            SecondaryDNSLabel.Name = "SecondaryDNSLabel";

            resources.ApplyResources(Hostname, "Hostname");
            Hostname.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_HostName", true, DataSourceUpdateMode.OnPropertyChanged));
            Hostname.Name = "Hostname";
            Hostname.Tag = "Update";

            resources.ApplyResources(PrimaryDNS, "PrimaryDNS");
            PrimaryDNS.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_PrimaryDNS", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(PrimaryDNS, (ErrorIconAlignment)resources.GetObject("PrimaryDNS.IconAlignment"));
            PrimaryDNS.Name = "PrimaryDNS";
            PrimaryDNS.Tag = "Update";
            PrimaryDNS.Validating += new CancelEventHandler(OnValidatingIPAddress);

            resources.ApplyResources(WiFi_HostnameLabel, "WiFi_HostnameLabel");
            WiFi_HostnameLabel.Name = "WiFi_HostnameLabel";

            resources.ApplyResources(PrimaryDNSLabel, "PrimaryDNSLabel");
            PrimaryDNSLabel.Name = "PrimaryDNSLabel";

            resources.ApplyResources(SubnetMask, "SubnetMask");
            SubnetMask.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SubnetMask", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(SubnetMask, (ErrorIconAlignment)resources.GetObject("SubnetMask.IconAlignment"));
            SubnetMask.Name = "SubnetMask";
            SubnetMask.Tag = "Update";
            SubnetMask.Validating += new CancelEventHandler(OnValidatingIPAddress);
            SubnetMask.Validated += new EventHandler(WiFi_SubnetMask_Validated);

            resources.ApplyResources(DefaultGateway, "DefaultGateway");
            DefaultGateway.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_DefaultGateway", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(DefaultGateway, (ErrorIconAlignment)resources.GetObject("DefaultGateway.IconAlignment"));
            DefaultGateway.Name = "DefaultGateway";
            DefaultGateway.Tag = "Update";
            DefaultGateway.Validating += new CancelEventHandler(OnValidatingIPAddress);

            resources.ApplyResources(DefaultGatewayLabel, "DefaultGatewayLabel");
            DefaultGatewayLabel.Name = "DefaultGatewayLabel";

            resources.ApplyResources(WiFi_IPAddressLabel, "WiFi_IPAddressLabel");
            WiFi_IPAddressLabel.Name = "WiFi_IPAddressLabel";

            resources.ApplyResources(IP_Address, "IP_Address");
            IP_Address.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_IP_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(IP_Address, (ErrorIconAlignment)resources.GetObject("IP_Address.IconAlignment"));
            IP_Address.Name = "IP_Address";
            IP_Address.Tag = "Update";
            IP_Address.Validating += new CancelEventHandler(OnValidatingIPAddress);
            IP_Address.Validated += new EventHandler(WiFi_IPAddress_Validated);

            resources.ApplyResources(WiFi_SubnetMaskLabel, "WiFi_SubnetMaskLabel");
            WiFi_SubnetMaskLabel.Name = "WiFi_SubnetMaskLabel";

            DHCP_Group.Controls.Add(End_IPAddress);
            DHCP_Group.Controls.Add(End_IPAddressLabel);
            DHCP_Group.Controls.Add(DHCP_Label);
            DHCP_Group.Controls.Add(DHCP);
            DHCP_Group.Controls.Add(Start_IPAddress);
            DHCP_Group.Controls.Add(Start_IPAddressLabel);
            resources.ApplyResources(DHCP_Group, "DHCP_Group");
            DHCP_Group.Name = "DHCP_Group";
            DHCP_Group.TabStop = false;

            resources.ApplyResources(End_IPAddress, "End_IPAddress");
            End_IPAddress.DataBindings.Add(new Binding("Text", YD9401BindingSource, "DHCP_End_IP_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(End_IPAddress, (ErrorIconAlignment)resources.GetObject("End_IPAddress.IconAlignment"));
            End_IPAddress.Name = "End_IPAddress";
            End_IPAddress.Tag = "Update";
            End_IPAddress.Validating += new CancelEventHandler(OnValidatingIPAddress);

            resources.ApplyResources(End_IPAddressLabel, "End_IPAddressLabel");
            End_IPAddressLabel.Name = "End_IPAddressLabel";

            resources.ApplyResources(DHCP_Label, "DHCP_Label");
            DHCP_Label.Name = "DHCP_Label";

            resources.ApplyResources(DHCP, "DHCP");
            DHCP.DropDownStyle = ComboBoxStyle.DropDownList;
            DHCP.FormattingEnabled = true;
            DHCP.Items.AddRange(new object[] {
                resources.GetString("DHCP.Items"),
                resources.GetString("DHCP.Items1")});
            DHCP.Name = "DHCP";
            DHCP.Tag = "Update";
            DHCP.SelectedIndexChanged += new EventHandler(DHCP_SelectedIndexChanged);

            resources.ApplyResources(Start_IPAddress, "Start_IPAddress");
            Start_IPAddress.DataBindings.Add(new Binding("Text", YD9401BindingSource, "DHCP_Start_IP_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(Start_IPAddress, (ErrorIconAlignment)resources.GetObject("Start_IPAddress.IconAlignment"));
            Start_IPAddress.Name = "Start_IPAddress";
            Start_IPAddress.Tag = "Update";
            Start_IPAddress.Validating += new CancelEventHandler(OnValidatingIPAddress);

            resources.ApplyResources(Start_IPAddressLabel, "Start_IPAddressLabel");
            Start_IPAddressLabel.Name = "Start_IPAddressLabel";

            groupBox1.Controls.Add(SSID_Combo);
            groupBox1.Controls.Add(ScanSSID);
            groupBox1.Controls.Add(Factory_mDNS_Name);
            groupBox1.Controls.Add(mDNS_Name);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(OperatingMode);
            groupBox1.Controls.Add(FactorySSID);
            groupBox1.Controls.Add(Password);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(SSID);
            groupBox1.Controls.Add(label3);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            SSID_Combo.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SSID", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(SSID_Combo, "SSID_Combo");
            SSID_Combo.FormattingEnabled = true;
            SSID_Combo.Name = "SSID_Combo";
            SSID_Combo.Tag = "Update";

            resources.ApplyResources(ScanSSID, "ScanSSID");
            ScanSSID.Name = "ScanSSID";
            TheTooltip.SetToolTip(ScanSSID, resources.GetString("ScanSSID.ToolTip"));
            ScanSSID.UseVisualStyleBackColor = true;
            ScanSSID.Click += new EventHandler(ScanSSID_Click);

            resources.ApplyResources(Factory_mDNS_Name, "Factory_mDNS_Name");
            Factory_mDNS_Name.Name = "Factory_mDNS_Name";
            TheTooltip.SetToolTip(Factory_mDNS_Name, resources.GetString("Factory_mDNS_Name.ToolTip"));
            Factory_mDNS_Name.UseVisualStyleBackColor = true;
            Factory_mDNS_Name.Click += new EventHandler(Factory_mDNS_Name_Click);

            resources.ApplyResources(mDNS_Name, "mDNS_Name");
            mDNS_Name.DataBindings.Add(new Binding("Text", YD9401BindingSource, "mDNS_Name", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(mDNS_Name, (ErrorIconAlignment)resources.GetObject("mDNS_Name.IconAlignment"));
            mDNS_Name.Name = "mDNS_Name";
            mDNS_Name.Tag = "Update";
            TheTooltip.SetToolTip(mDNS_Name, resources.GetString("mDNS_Name.ToolTip"));

            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";

            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";

            resources.ApplyResources(OperatingMode, "OperatingMode");
            OperatingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            OperatingMode.FormattingEnabled = true;
            OperatingMode.Items.AddRange(new object[] {
                resources.GetString("OperatingMode.Items"),
                resources.GetString("OperatingMode.Items1"),
                resources.GetString("OperatingMode.Items2"),
                resources.GetString("OperatingMode.Items3")});
            OperatingMode.Name = "OperatingMode";
            OperatingMode.Tag = "Update";
            OperatingMode.SelectedIndexChanged += new EventHandler(OperatingMode_SelectedIndexChanged);
            OperatingMode.SelectionChangeCommitted += new EventHandler(OperatingMode_SelectionChangeCommitted);

            resources.ApplyResources(FactorySSID, "FactorySSID");
            FactorySSID.Name = "FactorySSID";
            TheTooltip.SetToolTip(FactorySSID, resources.GetString("FactorySSID.ToolTip"));
            FactorySSID.UseVisualStyleBackColor = true;
            FactorySSID.Click += new EventHandler(FactorySSID_Click);

            resources.ApplyResources(Password, "Password");
            Password.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_PassWord", true, DataSourceUpdateMode.OnPropertyChanged));
            Password.Name = "Password";
            Password.Tag = "Update";

            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            resources.ApplyResources(SSID, "SSID");
            SSID.DataBindings.Add(new Binding("Text", YD9401BindingSource, "WiFi_SSID", true, DataSourceUpdateMode.OnPropertyChanged));
            SSID.Name = "SSID";
            SSID.Tag = "Update";

            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";

            resources.ApplyResources(YD9401_Picture, "YD9401_Picture");
            YD9401_Picture.Name = "YD9401_Picture";
            YD9401_Picture.TabStop = false;

            groupBox2.Controls.Add(MeasureTemps);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(ESP_temperature);
            groupBox2.Controls.Add(Eth_Link);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(Eth_MAC_Address);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(FirmWare_Version_Label);
            groupBox2.Controls.Add(FW_Version);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;

            resources.ApplyResources(MeasureTemps, "MeasureTemps");
            MeasureTemps.DataBindings.Add(new Binding("Checked", CommandStationBindingSource, "TakeMeasurements", true, DataSourceUpdateMode.OnPropertyChanged));
            MeasureTemps.FlatAppearance.BorderSize = 0;
            MeasureTemps.FlatAppearance.CheckedBackColor = Color.Transparent;
            MeasureTemps.FlatAppearance.MouseDownBackColor = Color.Transparent;
            MeasureTemps.FlatAppearance.MouseOverBackColor = Color.Transparent;
            MeasureTemps.ImageList = CheckBoxImageList;
            MeasureTemps.Name = "MeasureTemps";
            MeasureTemps.Tag = "Update";
            MeasureTemps.UseVisualStyleBackColor = true;
            MeasureTemps.CheckedChanged += new EventHandler(MeasureTemps_CheckedChanged);

            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";

            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";

            resources.ApplyResources(ESP_temperature, "ESP_temperature");
            ESP_temperature.DataBindings.Add(new Binding("Text", CommandStationBindingSource, "Network_Temp", true, DataSourceUpdateMode.Never, null, "N1"));
            IPErrorProvider.SetIconAlignment(ESP_temperature, (ErrorIconAlignment)resources.GetObject("ESP_temperature.IconAlignment"));
            ESP_temperature.Name = "ESP_temperature";
            ESP_temperature.ReadOnly = true;
            ESP_temperature.Tag = "Update";

            resources.ApplyResources(Eth_Link, "Eth_Link");
            Eth_Link.DataBindings.Add(new Binding("Text", YD9401BindingSource, "ETH_Link_Status", true, DataSourceUpdateMode.OnPropertyChanged));
            Eth_Link.Name = "Eth_Link";
            Eth_Link.ReadOnly = true;
            Eth_Link.Tag = "Update";

            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";

            resources.ApplyResources(Eth_MAC_Address, "Eth_MAC_Address");
            Eth_MAC_Address.DataBindings.Add(new Binding("Text", YD9401BindingSource, "ETH_MAC_Address", true, DataSourceUpdateMode.OnPropertyChanged));
            Eth_MAC_Address.Name = "Eth_MAC_Address";
            Eth_MAC_Address.ReadOnly = true;
            Eth_MAC_Address.Tag = "Update";

            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";

            resources.ApplyResources(FirmWare_Version_Label, "FirmWare_Version_Label");
            FirmWare_Version_Label.Name = "FirmWare_Version_Label";

            resources.ApplyResources(FW_Version, "FW_Version");
            FW_Version.DataBindings.Add(new Binding("Text", YD9401BindingSource, "FW_Version", true, DataSourceUpdateMode.OnPropertyChanged));
            IPErrorProvider.SetIconAlignment(FW_Version, (ErrorIconAlignment)resources.GetObject("FW_Version.IconAlignment"));
            FW_Version.Name = "FW_Version";
            FW_Version.ReadOnly = true;
            FW_Version.Tag = "Update";

            MiscGroup.Controls.Add(ModuleDefaults);
            MiscGroup.Controls.Add(ModuleRestart);
            MiscGroup.Controls.Add(label6);
            MiscGroup.Controls.Add(UpdateSPIFFS);
            MiscGroup.Controls.Add(UpdateFirmware);
            MiscGroup.Controls.Add(label9);
            MiscGroup.Controls.Add(FactoryDefaultsReset);
            MiscGroup.Controls.Add(label10);
            resources.ApplyResources(MiscGroup, "MiscGroup");
            MiscGroup.Name = "MiscGroup";
            MiscGroup.TabStop = false;

            ModuleRestart.BackColor = Color.Red;
            ModuleRestart.BackgroundImage = Resources.refresh_flat;
            resources.ApplyResources(ModuleRestart, "ModuleRestart");
            ModuleRestart.Cursor = Cursors.Hand;
            ModuleRestart.FlatAppearance.BorderColor = Color.FromArgb(64, 0, 64);
            ModuleRestart.ForeColor = Color.LightYellow;
            ModuleRestart.Name = "ModuleRestart";
            TheTooltip.SetToolTip(ModuleRestart, resources.GetString("ModuleRestart.ToolTip"));
            ModuleRestart.UseVisualStyleBackColor = false;
            ModuleRestart.EnabledChanged += new EventHandler(ModuleRestart_EnabledChanged);
            ModuleRestart.Click += new EventHandler(ModuleRestart_Click);

            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";

            resources.ApplyResources(UpdateSPIFFS, "UpdateSPIFFS");
            UpdateSPIFFS.DataBindings.Add(new Binding("Enabled", CommandStationBindingSource, "IsConnectViaUSB", true, DataSourceUpdateMode.Never));
            UpdateSPIFFS.Name = "UpdateSPIFFS";
            UpdateSPIFFS.Tag = "Update";
            UpdateSPIFFS.UseVisualStyleBackColor = true;

            UpdateFirmware.BackColor = Color.Red;
            UpdateFirmware.BackgroundImage = Resources.flash_flat;
            resources.ApplyResources(UpdateFirmware, "UpdateFirmware");
            UpdateFirmware.Cursor = Cursors.Hand;
            UpdateFirmware.DataBindings.Add(new Binding("Enabled", CommandStationBindingSource, "IsConnectViaUSB", true, DataSourceUpdateMode.Never));
            UpdateFirmware.FlatAppearance.BorderColor = Color.FromArgb(64, 0, 64);
            UpdateFirmware.ForeColor = Color.LightYellow;
            UpdateFirmware.Name = "UpdateFirmware";
            TheTooltip.SetToolTip(UpdateFirmware, resources.GetString("UpdateFirmware.ToolTip"));
            UpdateFirmware.UseVisualStyleBackColor = false;
            UpdateFirmware.EnabledChanged += new EventHandler(UpdateFirmware_EnabledChanged);
            UpdateFirmware.Click += new EventHandler(UpdateFirmware_Click);

            resources.ApplyResources(label9, "label9");
            label9.DataBindings.Add(new Binding("Enabled", CommandStationBindingSource, "IsConnectViaUSB", true, DataSourceUpdateMode.Never));
            label9.Name = "label9";

            FactoryDefaultsReset.BackColor = Color.Red;
            resources.ApplyResources(FactoryDefaultsReset, "FactoryDefaultsReset");
            FactoryDefaultsReset.Cursor = Cursors.Hand;
            FactoryDefaultsReset.DataBindings.Add(new Binding("Enabled", CommandStationBindingSource, "IsConnectViaUSB", true, DataSourceUpdateMode.OnPropertyChanged));
            FactoryDefaultsReset.FlatAppearance.BorderColor = Color.FromArgb(64, 0, 64);
            FactoryDefaultsReset.ForeColor = Color.LightYellow;
            FactoryDefaultsReset.Name = "FactoryDefaultsReset";
            TheTooltip.SetToolTip(FactoryDefaultsReset, resources.GetString("FactoryDefaultsReset.ToolTip"));
            FactoryDefaultsReset.UseVisualStyleBackColor = false;
            FactoryDefaultsReset.EnabledChanged += new EventHandler(FactoryDefaultsReset_EnabledChanged);
            FactoryDefaultsReset.Click += new EventHandler(FactoryDefaultsReset_Click);

            resources.ApplyResources(label10, "label10");
            label10.DataBindings.Add(new Binding("Enabled", CommandStationBindingSource, "IsConnectViaUSB", true));
            label10.Name = "label10";

            resources.ApplyResources(OperatingMode_Label, "OperatingMode_Label");
            OperatingMode_Label.ForeColor = Color.Black;
            OperatingMode_Label.Name = "OperatingMode_Label";
            OperatingMode_Label.Tag = "Update";

            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Maximum = 50;
            progressBar.Name = "progressBar";
            progressBar.Step = 1;

            resources.ApplyResources(progressLabel, "progressLabel");
            progressLabel.Name = "progressLabel";
            progressLabel.UseCompatibleTextRendering = true;

            programUpdateStatus.BackColor = Color.White;
            programUpdateStatus.BorderStyle = BorderStyle.FixedSingle;
            programUpdateStatus.ForeColor = Color.Red;
            resources.ApplyResources(programUpdateStatus, "programUpdateStatus");
            programUpdateStatus.Name = "programUpdateStatus";
            programUpdateStatus.ReadOnly = true;

            noUpdatePanel.Controls.Add(SetViaUSB);
            noUpdatePanel.Controls.Add(label13);
            resources.ApplyResources(noUpdatePanel, "noUpdatePanel");
            noUpdatePanel.Name = "noUpdatePanel";
            noUpdatePanel.TabStop = false;

            SetViaUSB.BackgroundImage = Resources.plug_usb;
            resources.ApplyResources(SetViaUSB, "SetViaUSB");
            SetViaUSB.FlatAppearance.BorderColor = Color.White;
            SetViaUSB.FlatAppearance.BorderSize = 0;
            SetViaUSB.FlatAppearance.MouseOverBackColor = SystemColors.MenuHighlight;
            SetViaUSB.Name = "SetViaUSB";
            TheTooltip.SetToolTip(SetViaUSB, resources.GetString("SetViaUSB.ToolTip"));
            SetViaUSB.UseCompatibleTextRendering = true;
            SetViaUSB.UseVisualStyleBackColor = true;
            SetViaUSB.Click += new EventHandler(SetViaUSB_Click);

            resources.ApplyResources(label13, "label13");
            label13.ForeColor = Color.Crimson;
            label13.Name = "label13";

            dataGridViewTextBoxColumn1.DataPropertyName = "Hostname";
            resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;

            dataGridViewTextBoxColumn2.DataPropertyName = "MAC_Address";
            resources.ApplyResources(dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;

            dataGridViewTextBoxColumn3.DataPropertyName = "IPAddress";
            resources.ApplyResources(dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;

            dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn5.DataPropertyName = "MAC_Address";
            resources.ApplyResources(dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";

            dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn6.DataPropertyName = "IPAddress";
            resources.ApplyResources(dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";

            dataGridViewTextBoxColumn7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn7.DataPropertyName = "ExpiresIn";
            resources.ApplyResources(dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";

            ModuleDefaults.BackColor = Color.Red;
            ModuleDefaults.BackgroundImage = Resources.refresh_flat;
            resources.ApplyResources(ModuleDefaults, "ModuleDefaults");
            ModuleDefaults.Cursor = Cursors.Hand;
            ModuleDefaults.FlatAppearance.BorderColor = Color.FromArgb(64, 0, 64);
            ModuleDefaults.ForeColor = Color.LightYellow;
            ModuleDefaults.Name = "ModuleDefaults";
            TheTooltip.SetToolTip(ModuleDefaults, resources.GetString("ModuleDefaults.ToolTip"));
            ModuleDefaults.UseVisualStyleBackColor = false;
            ModuleDefaults.Click += new EventHandler(ModuleDefaults_Click);

            resources.ApplyResources(this, "$this");
            Name = "WiFi_Props_YD9401";
            VisibleChanged += new EventHandler(WiFi_Props_VisibleChanged);
            Controls.SetChildIndex(Button_Panel, 0);
            Controls.SetChildIndex(Content_Panel, 0);
            PropertyTabs.ResumeLayout(false);
            NetworkPage.ResumeLayout(false);
            AdvancedPage.ResumeLayout(false);
            ((ISupportInitialize)IPErrorProvider).EndInit();
            ((ISupportInitialize)YD9401BindingSource).EndInit();
            MainGroup.ResumeLayout(false);
            ((ISupportInitialize)CommandStationBindingSource).EndInit();
            Button_Panel.ResumeLayout(false);
            Button_Panel.PerformLayout();
            ((ISupportInitialize)Property_Image).EndInit();
            Content_Panel.ResumeLayout(false);
            SSID_Group.ResumeLayout(false);
            SSID_Group.PerformLayout();
            ClientsGroup.ResumeLayout(false);
            ((ISupportInitialize)ClientsGridView).EndInit();
            ((ISupportInitialize)clientsBindingSource).EndInit();
            IP_Group.ResumeLayout(false);
            IP_Group.PerformLayout();
            DHCP_Group.ResumeLayout(false);
            DHCP_Group.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)YD9401_Picture).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            MiscGroup.ResumeLayout(false);
            MiscGroup.PerformLayout();
            noUpdatePanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private GroupBox SSID_Group;
        private TextBox Password_Basic;
        private Label PasswordLabel;
        private TextBox SSID_Basic;
        private Label SSIDLabel;
        private GroupBox ClientsGroup;
        protected Button FactorySSID_Basic;
        private Label label1;
        /// <summary>
        /// Bound to the same WiFi_IP_Address as IP_Address, with the default update mode, and
        /// copied into IP_Address when it validates.
        /// </summary>
        private TextBox IP_Address_Basic;
        private GroupBox groupBox1;
        protected Button FactorySSID;
        private TextBox Password;
        private Label label2;
        private TextBox SSID;
        private Label label3;
        private GroupBox IP_Group;
        private TextBox Hostname;
        private Label WiFi_HostnameLabel;
        private TextBox SubnetMask;
        private Label WiFi_IPAddressLabel;
        /// <summary>
        /// Validating an edit here resets gateway, primary DNS and the DHCP range through
        /// WiFi_IPAddress_Validated.
        /// </summary>
        private TextBox IP_Address;
        private Label WiFi_SubnetMaskLabel;
        private GroupBox DHCP_Group;
        private TextBox SecondaryDNS;
        private Label SecondaryDNSLabel;
        private TextBox PrimaryDNS;
        private Label PrimaryDNSLabel;
        private TextBox DefaultGateway;
        private Label DefaultGatewayLabel;
        private TextBox End_IPAddress;
        private Label End_IPAddressLabel;
        private Label DHCP_Label;
        /// <summary>
        /// Index 1 enables the range, gateway and DNS fields, and SaveToModule sends the index as
        /// DHC EN.
        /// </summary>
        private ComboBox DHCP;
        private TextBox Start_IPAddress;
        private Label Start_IPAddressLabel;
        private PictureBox YD9401_Picture;
        private Label label4;
        /// <summary>
        /// Its index is the model's WiFi_OperatingMode and is sent to the device as index plus one.
        /// </summary>
        private ComboBox OperatingMode;
        private GroupBox groupBox2;
        private TextBox Eth_MAC_Address;
        private Label label5;
        private Label FirmWare_Version_Label;
        private TextBox FW_Version;
        protected Button FactoryHostName;
        private TextBox Eth_Link;
        private Label label8;
        private DataGridView ClientsGridView;
        private GroupBox MiscGroup;
        private Button UpdateFirmware;
        private Label label9;
        private Button FactoryDefaultsReset;
        private Label label10;
        private Label OperatingMode_Label;
        /// <summary>
        /// Starts with Maximum 50. ProcessReadBuffer switches it to 70 at each marker and to 100
        /// once percentages appear.
        /// </summary>
        private ProgressBar progressBar;
        private Label progressLabel;
        /// <summary>
        /// Collects esptool output during a flash. It is shown after a failure and hidden again
        /// when the window becomes visible or the tab changes.
        /// </summary>
        private TextBox programUpdateStatus;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        /// <summary>
        /// When checked, a full flash also writes the config image.
        /// </summary>
        private CheckBox UpdateSPIFFS;
        private Label label11;
        private TextBox ESP_temperature;
        private CheckBox MeasureTemps;
        private Label label12;
        /// <summary>
        /// Bound to the model's Clients list and reset on each YD9401Changed, so the grid reflects
        /// the latest client table.
        /// </summary>
        private BindingSource clientsBindingSource;
        protected Button Factory_mDNS_Name;
        private TextBox mDNS_Name;
        private Label label7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn mACAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iPAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn expiresInDataGridViewTextBoxColumn;
        private Button ModuleRestart;
        private Label label6;
        /// <summary>
        /// Shown on the advanced page when the connection is not USB. Its SetViaUSB button switches
        /// the connection to USB.
        /// </summary>
        private GroupBox noUpdatePanel;
        private Label label13;
        private ComboBox SSID_Basic_Combo;
        protected Button ScanSSID_Basic;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Filled with scanned access points; typing or picking here writes WiFi_SSID through its
        /// binding.
        /// </summary>
        private ComboBox SSID_Combo;
        protected Button ScanSSID;
        private Button SetViaUSB;
        /// <summary>
        /// Hidden unless the program was started with TEST9401; it fills the factory SSID, host
        /// name and mDNS name together.
        /// </summary>
        private Button ModuleDefaults;
    }
}
