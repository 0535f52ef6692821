/*
 * Property page for the command station: it chooses the connection type (USB, network or demo),
 * finds network hosts by mDNS browsing, and sends CMD settings to the module or queries them from
 * it. Construct wires the log window, the service browser events and the binding to the shared
 * CommandStation.Instance.cmd object. OnLoad fills the language list and restores the connection
 * choice. Showing the page starts browsing and hiding it stops browsing. Matching announcements
 * refill the ipAddress list and update the station's IP address and port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Media;
using System.Windows.Forms;
using SolriRo.mDNS;
using SolriRo.SolriRo_Properties;
using Microsoft.Win32;

namespace SolriRo
{
    public partial class Control_Props_YD9401 : PropertyForm
    {
        public Logging_Props log;

        /// <summary>
        /// Added and changed announcements go to HandleAnnouncement; removals are ignored.
        /// </summary>
        private readonly ServiceBrowser serviceBrowser = new ServiceBrowser();
        /// <summary>
        /// Kept parallel to Language.Items, so combo index i maps to cultures[i]; ApplyForm relies
        /// on this.
        /// </summary>
        private readonly List<CultureInfo> cultures = new List<CultureInfo>();
        /// <summary>
        /// Set by StartBrowsing, so the first _ydcommand._tcp announcement clears the seeded
        /// LAN/WiFi entries, even if that host does not match.
        /// </summary>
        private bool first = false;

        public Control_Props_YD9401()
        {
            InitializeComponent();
            // The parameterless form creates its own logging window.
            Construct(new Logging_Props());
        }

        public Control_Props_YD9401(Logging_Props logging)
        {
            InitializeComponent();
            Construct(logging);
        }

        private void Construct(Logging_Props logging)
        {
            log = logging;
            // Setting Checked fires logWindow_CheckedChanged, which shows or hides the log, so log
            // must already be assigned. The stored value must be a string that bool.Parse accepts;
            // a missing value gives "True".
            logWindow.Checked = bool.Parse(Program.ModuleKey.GetValue("LoggingVisible", "True") as string);
            log.VisibleChanged += Log_VisibleChanged;
            serviceBrowser.ServiceAdded += onServiceAdded;
            serviceBrowser.ServiceRemoved += onServiceRemoved;
            serviceBrowser.ServiceChanged += onServiceChanged;
            // Binds the shared cmd object, so edits in the bound settings controls write straight
            // into it as soon as they change.
            CMDBindingSource.Add(CommandStation.Instance.cmd);
            ButtonAction.DataBindings.Add(new Binding("SelectedIndex", CMDBindingSource, "ButtonAction", true, DataSourceUpdateMode.OnPropertyChanged));
            // Sets the combo from the stored value once the binding exists.
            ButtonAction.SelectedIndex = CommandStation.Instance.cmd.ButtonAction;
        }

        #region Parent overrides and events

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            CultureInfo[] neutral = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
            foreach (CultureInfo c in neutral)
            {
                // Only neutral cultures the program supports are offered, and the one whose name
                // prefixes the UI culture is selected, e.g. "de" for "de-DE".
                if (Program.SupportedLanguage(c))
                {
                    cultures.Add(c);
                    Language.Items.Add(c.DisplayName);
                    if (CultureInfo.CurrentUICulture.Name.StartsWith(c.Name))
                        Language.SelectedItem = c.DisplayName;
                }
            }

            // The combo index equals the ConnectionVia value, so the item order must follow the
            // enum order.
            Connect_Combo.SelectedIndex = (int)CommandStation.Instance.ConnectVia;
            ShowConnectVia();
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
            // The comparison is by prefix, so "de-DE" counts as "de". A different choice is stored
            // under "Language" and the application restarts after the base apply has run.
            if (!CultureInfo.CurrentUICulture.Name.StartsWith(cultures[Language.SelectedIndex].Name))
            {
                Program.ModuleKey.SetValue("Language", cultures[Language.SelectedIndex].Name);
                Application.Restart();
            }
        }

        #endregion

        #region Load/Save

        /// <summary>
        /// Sends the serial-number line, waits 100 ms, then sends the CMD line. Flags go as 1 or 0,
        /// and StartupDelay is divided by 100: 2500 is sent as SD 25. The 100–25000 range set on
        /// StartupDelay gives 1–250.
        /// </summary>
        public override void SaveToModule()
        {
            //save to module
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Y:S " + CommandStation.Instance.SerialNumber + " " + CommandStation.Instance.SerialSuffix, "[DEM]");
            CommandStation.Delay(100);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet +
                "C:CMD" +
                " SR " + (CommandStation.Instance.cmd.SaveRestoreSlots ? 1 : 0) +
                " PO " + (CommandStation.Instance.cmd.PowerOnAtStartup ? 1 : 0) +
                " BA " + CommandStation.Instance.cmd.ButtonAction.ToString() +
                " SD " + (CommandStation.Instance.cmd.StartupDelay / 100), "[DEM]");
        }

        public override void LoadFromModule()
        {
            // The three lists are emptied before the CMD and NET queries are sent 200 ms apart.
            CommandStation.Instance.cmd.AddressSteps.Clear();
            CommandStation.Instance.cmd.SavedSlots.Clear();
            CommandStation.Instance.cmd.ActualSlots.Clear();
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:CMD", "[DEM]");
            CommandStation.Delay(200);
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:NET", "[DEM]");
        }

        #endregion

        #region Control events

        private void DoDriveButton_Click(object sender, System.EventArgs e)
        {
            // Each click opens a new window and registers it in Control_Props.drivers.
            Drive_Props drive = new Drive_Props();
            Control_Props.drivers.Add(drive);
            drive.Show();
        }

        private void DoSwitchButton_Click(object sender, System.EventArgs e)
        {
            Switchboard_Props switchboard = new Switchboard_Props();
            Control_Props.switchboards.Add(switchboard);
            switchboard.Show();
        }

        private void logWindow_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs the shared base checkbox handler first. Only the hide path checks log for null.
            CheckBox_CheckedChanged(sender, e);
            if (logWindow.Checked)
                log.Visible = true;
            else if (log != null)
                log.Visible = false;
        }

        private void Log_VisibleChanged(object sender, System.EventArgs e)
        {
            // Persists visibility on every change, so Construct restores it on the next start.
            Program.ModuleKey.SetValue("LoggingVisible", log.Visible.ToString());
        }

        private void Control_Props_VisibleChanged(object sender, System.EventArgs e)
        {
            // The log may have been closed on its own, so the checkbox is synced to it whenever
            // the page is shown.
            if (Visible && log != null)
                logWindow.Checked = log.Visible;

            if (Visible)
                StartBrowsing();
            else
                StopBrowsing();
        }

        private void ExportButton_Click(object sender, System.EventArgs e)
        {
            // The message appears only when ExportSettings reports success.
            if (CommandStation.Instance.SolriRo.ExportSettings(true, null))
                MessageBox.Show(String.Format(Resources.DR5000_EXPORTED, Program.SolriRo),
                    Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ImportButton_Click(object sender, System.EventArgs e)
        {
            // The message appears only when ImportSettings reports success.
            if (CommandStation.Instance.SolriRo.ImportSettings(true, null))
                MessageBox.Show(String.Format(Resources.DR5000_IMPORTED, Program.SolriRo),
                    Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Connect_Combo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            CommandStation.Instance.ConnectVia = (CommandStation.ConnectionVia)Connect_Combo.SelectedIndex;
            // Stores the enum name under "Connection" and also saves a non-empty IP address.
            Program.ModuleKey.SetValue("Connection", CommandStation.Instance.ConnectVia.ToString());
            if (!string.IsNullOrEmpty(CommandStation.Instance.IPAddress))
                Program.ModuleKey.SetValue("IPAddress", CommandStation.Instance.IPAddress);
            ShowConnectVia();
        }

        private void ipAddress_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The chosen entry becomes both the combo text and the station's IP address, then is
            // saved to the registry.
            CommandStation.Instance.IPAddress = ipAddress.Text = ipAddress.SelectedItem.ToString();
            Program.ModuleKey.SetValue("IPAddress", CommandStation.Instance.IPAddress);
        }

        private void ShowConnectVia()
        {
            // USB shows the COM port label, Network shows the IP list, and Demo hides both. Other
            // values leave visibility unchanged.
            switch (CommandStation.Instance.ConnectVia)
            {
                case CommandStation.ConnectionVia.USB:
                    comPortName.Visible = true;
                    ipAddress.Visible = false;
                    break;

                case CommandStation.ConnectionVia.Network:
                    comPortName.Visible = false;
                    ipAddress.Visible = true;
                    break;
                case CommandStation.ConnectionVia.Demo:
                    comPortName.Visible = false;
                    ipAddress.Visible = false;
                    break;
            }
        }

        private void StartBrowsing()
        {
            try
            {
                first = true;
                ipAddress.Items.Clear();
                if (CommandStation.Instance.yd9401.LAN_IP_Address != "0.0.0.0")
                    ipAddress.Items.Add(CommandStation.Instance.yd9401.LAN_IP_Address);
                ipAddress.Items.Add(CommandStation.Instance.yd9401.WiFi_IP_Address);
                CommandStation.Instance.CMD_Port = CommandStation.Instance.yd9401.YCMD_Port;
                // Any exception is swallowed, so the list may be left partly filled.
                serviceBrowser.StartBrowse("_ydcommand._tcp", true);
            }
            catch (Exception)
            {
            }
        }

        private void StopBrowsing()
        {
            serviceBrowser.StopBrowse();
        }

        private void HandleAnnouncement(ServiceAnnouncementEventArgs e)
        {
            if (e.Announcement.Type == "_ydcommand._tcp")
            {
                if (first)
                {
                    first = false;
                    ipAddress.Items.Clear();
                }

                // Pads the stored name to at least five characters so Substring(0, 5) below cannot
                // throw. For example, "YD1" becomes "YD1  ", and TrimEnd gives back "YD1". The
                // padding stays on the stored name.
                while (CommandStation.Instance.yd9401.mDNS_Name.Length < 5)
                    CommandStation.Instance.yd9401.mDNS_Name += " ";

                // Skips the first five characters of the first TXT entry (a shorter one, or none,
                // gives an empty name) and drops the last character of the domain, e.g. "local."
                // is logged as "local".
                CommandStation.Instance.Log("[NET] found: " + (e.Announcement.Txt.Count > 0 && e.Announcement.Txt[0].Length >= 5 ? e.Announcement.Txt[0].Substring(5) : "") +
                    " at " + e.Announcement.Hostname + "." + e.Announcement.Domain.Substring(0, Math.Max(e.Announcement.Domain.Length - 1, 0)) +
                    " (" + e.Announcement.Addresses[0]?.ToString() + ":" + e.Announcement.Port.ToString() + ")");

                // A host matches on its full configured name, on the first five characters of that
                // name, or on the first five characters of Program.SolriRo.
                if ((e.Announcement.Hostname == CommandStation.Instance.yd9401.mDNS_Name.TrimEnd()) || (e.Announcement.Hostname.StartsWith(CommandStation.Instance.yd9401.mDNS_Name.Substring(0, 5).TrimEnd()))
                    || (e.Announcement.Hostname.StartsWith(Program.SolriRo.Substring(0, 5))))
                {
                    // Every matching announcement appends its first address and overwrites
                    // IPAddress and CMD_Port, so the last matching host wins. A host announced
                    // again by a change event is added again.
                    ipAddress.Items.Add(e.Announcement.Addresses[0].ToString());
                    CommandStation.Instance.IPAddress = e.Announcement.Addresses[0].ToString();
                    CommandStation.Instance.CMD_Port = e.Announcement.Port;
                }
            }
        }

        #region Events

        private void onServiceChanged(object sender, ServiceAnnouncementEventArgs e)
        {
            HandleAnnouncement(e);
        }

        /// <summary>
        /// Removals leave the list and the chosen address unchanged.
        /// </summary>
        private void onServiceRemoved(object sender, ServiceAnnouncementEventArgs e)
        {
        }

        private void onServiceAdded(object sender, ServiceAnnouncementEventArgs e)
        {
            HandleAnnouncement(e);
        }

        #endregion Events

        #endregion Control events

        private void ipAddress_DropDown(object sender, System.EventArgs e)
        {
            // Opening either drop-down restarts browsing, which clears and reseeds the IP list.
            // Connect_Combo uses this handler too.
            StopBrowsing();
            StartBrowsing();
        }

        private void MeasureTemps_CheckedChanged(object sender, System.EventArgs e)
        {
            // Forwards to the shared base handler.
            CheckBox_CheckedChanged(sender, e);
        }

        private void CheckBoxes_CheckChanged(object sender, System.EventArgs e)
        {
            // PowerOnAtStart and SaveRestore share this forwarder to the base handler.
            CheckBox_CheckedChanged(sender, e);
        }

        private void Connect_Combo_TextChanged(object sender, System.EventArgs e)
        {
            // Also fires when the ConnectVia binding sets the text, so visibility follows changes
            // made in code.
            ShowConnectVia();
        }
    }
}
