/*
 * Shows and manages the USB connection of the command station. It finds attached units in Windows
 * registry Enum keys, resolves each unit's COM ports from the Device Parameters key of its
 * interfaces, and lets the user pick one unit in the combo box. A WMI device-change watcher and a
 * pair of polling creation/deletion watchers route each PnP device ID to own-unit, other-device or
 * programmer handling, and drop to DEMO mode when the connected unit goes away. A firmware update
 * exports the settings, sends an update command, waits on ProgrammerInserted for a programmer to
 * appear, and runs an external flashing tool whose output is parsed byte by byte into the progress
 * bar. After reconnection, DoLoadCombo imports the saved settings. FWUpdating, FWUpdateSuccess,
 * FWUpdated and exportFile are shared across these paths, and watcher callbacks use Invoke to run
 * UI work on the form thread.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// Property page derived from PropertyForm. Its WMI handlers run on watcher threads, so each
    /// step that touches controls goes through Invoke when InvokeRequired is true.
    /// </summary>
    public class USB_Props : PropertyForm
    {
        #region strings for VID_PID and SERNO prefixes
        /// <summary>
        /// Own-unit VID/PID prefixes, split from VIDPID_5XXXs on ';'. The single entry given here
        /// yields a one-element array, so FindModuleUSB skips its second registry scan whenever the
        /// first scan found a unit.
        /// </summary>
        string[] VIDPID_5XXX;
        /// <summary>
        /// Serial prefixes for which ConnectOwnDevID waits for the command COM port to appear.
        /// SERNO_STARTs is null, so the ?. in the constructor leaves this null and no serial
        /// triggers that wait.
        /// </summary>
        string[] SERNO_START;
        const string VIDPID_5XXXs = "VID_03EB&PID_245A";
        const string SERNO_STARTs = null;

        /// <summary>
        /// Interface numbers of the command, XNET and LNET serial functions. GetPort inserts each
        /// one twice into the registry path: as "&amp;MI_nn" after the VID/PID and as "&amp;00nn"
        /// after ParentIdPrefix.
        /// </summary>
        const string MI_DCMD_5XXX = "04";
        const string MI_XNET_5XXX = "02";
        const string MI_LNET_5XXX = "00";
        /// <summary>
        /// VID/PID of a unit in firmware-update mode. IsInFWUpdate matches it case-insensitively
        /// against the libusb0 Enum entries after splitting it on ';'.
        /// </summary>
        const string VIDPID_FWUPD = "VID_03EB&PID_2FE7";
        #endregion

        #region ModuleCheck

        /// <summary>
        /// Registry instance prefix of the chosen unit. GetParentIdPrefix writes it and GetPort
        /// reads it. It is static, so every instance sees the last value written, and it falls back
        /// to the serial number when the registry has none.
        /// </summary>
        public static string ParentIdPrefix;
        /// <summary>
        /// Polling watchers created by StartEventQueries and torn down by StopEventQueries. They
        /// are null whenever stopped, so the two calls can be paired repeatedly to change the poll
        /// interval.
        /// </summary>
        ManagementEventWatcher insertWatcher;
        ManagementEventWatcher removeWatcher;
        WqlEventQuery insertQuery;
        WqlEventQuery removeQuery;
        /// <summary>
        /// Event-driven watcher for device arrival and removal, separate from the polling pair.
        /// Only the form-close handler stops it.
        /// </summary>
        ManagementEventWatcher deviceWatcher;
        WqlEventQuery deviceQuery;
        #endregion ModuleCheck

        #region Format Strings
        /// <summary>
        /// Designer texts captured once in the constructor and used as composite format strings.
        /// This lets SetProductText rebuild labels and tooltips any number of times from the
        /// original placeholders.
        /// </summary>
        string formatLabelDR_Name;
        string formatLabelDR_Version;
        string formatUpdateFirmware_Button;
        string formatToolTipUpdateFirmware_Button;
        string formatToolTipFactoryReset;
        #endregion

        /// <summary>
        /// Class GUID compared case-insensitively with a PnP entity's ClassGuid, so the insert and
        /// remove handlers can tell port entities from other entities.
        /// </summary>
        const string GUID_DEVCLASS_PORTS = "{4d36e978-e325-11ce-bfc1-08002be10318}";
        /// <summary>
        /// Write positions in stdErrorReadBuffer and stdOutputReadBuffer. Each async read puts one
        /// byte at this index, and ProcessReadBuffer sets it back to 0 or 1 when a line is flushed.
        /// </summary>
        int stdErrorReadIndex;
        int stdOutputReadIndex;

        /// <summary>
        /// Set in the constructor, so it refers to the most recently created USB_Props.
        /// </summary>
        public static USB_Props Instance { get; set; }

        /// <summary>
        /// True after the flashing tool exits with code 0. It outlives DoUpdateFirmware so that
        /// DoLoadCombo, once the unit is back, imports exportFile instead of reloading from the
        /// module. DoLoadCombo clears it.
        /// </summary>
        bool FWUpdateSuccess = false;
        /// <summary>
        /// Names the registry key or value set that FindModuleUSB could not read. It is logged and
        /// reset to empty after each scan.
        /// </summary>
        string detectionFail = string.Empty;

        /// <summary>
        /// Chooses the flashing executable and the time limit in DoUpdateFirmware. SAMD picks the
        /// other executable and 240 s; every other value uses the default executable and 120 s.
        /// </summary>
        enum ProgrammerType { UNKNOWN = 0, XMEGA = 1, SAMD = 2, TINY = 3 }
        /// <summary>
        /// Overwritten by ConnectProgrammer when a programmer appears, and reset to XMEGA by every
        /// IsInFWUpdate call.
        /// </summary>
        ProgrammerType FWUpdater = ProgrammerType.XMEGA;

        /// <summary>
        /// Device ID of the programmer without its leading 4-character "USB\" part.
        /// ConnectProgrammer and IsInFWUpdate write it.
        /// </summary>
        private string FWUpdDevId = "";
        /// <summary>
        /// Temp file holding the settings exported before flashing. Null means there is nothing to
        /// import after the restart.
        /// </summary>
        private string exportFile = null;
        /// <summary>
        /// Re-entry flag for OnSerialNumberChanged, so a nested call does not repeat the activation
        /// check.
        /// </summary>
        private bool _serialChanging = false;

        /// <summary>
        /// True only while DoLoadCombo runs LoadCombo, where it mirrors FWUpdateSuccess. This makes
        /// the SelectedIndexChanged handler fired by that reload skip LoadFromModule after a
        /// successful flash.
        /// </summary>
        bool FWUpdated = false;
        /// <summary>
        /// True from the update confirmation until DoUpdateFirmware returns. While it is set,
        /// DoLoadCombo does nothing, DisconnectOwnDevID marks DEMO without reconnecting, and the
        /// selection handler skips its version query.
        /// </summary>
        bool FWUpdating = false;
        /// <summary>
        /// Auto-reset event that ConnectProgrammer signals and DoUpdateFirmware waits on. Each Set
        /// releases a single wait.
        /// </summary>
        AutoResetEvent ProgrammerInserted = new AutoResetEvent(false);

        public USB_Props()
        {
            VIDPID_5XXX = VIDPID_5XXXs.Split(new char[] { ';' });
            SERNO_START = SERNO_STARTs?.Split(new char[] { ';' });

            Instance = this;
            InitializeComponent();

            #region Format Strings
            // Must follow InitializeComponent, which loads the designer texts used as format
            // strings from the resources.
            formatLabelDR_Name = this.labelDR_Name.Text;
            formatLabelDR_Version = this.labelDR_Version.Text;
            formatUpdateFirmware_Button = this.updateFirmware_Button.Text;
            formatToolTipUpdateFirmware_Button = TheTooltip.GetToolTip(updateFirmware_Button);
            formatToolTipFactoryReset = TheTooltip.GetToolTip(factoryReset);
            #endregion

            // Fills the name, version label, button and tooltips for the serial known at start-up.
            SetProductText(CommandStation.Instance.SerialNumber);
            this.currentVersion.Text = Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf('.'));

            #region setup ProductMenu
            productMenuStrip.Items.Clear();

            // The command label is prefixed with the station's CommandSet.
            drCommandLabel.Text = CommandStation.Instance.CommandSet + "Control";
            productMenuStrip.Items.Add(new ToolStripMenuItem("YD7001"));
            productMenuStrip.Items.Add(new ToolStripMenuItem("YD7001-E"));
            // Extra product entries appear only when their text is among the program arguments.
            // Three entries are always added, so ShowSplit below is always true.
            if (Program.Args.Contains("7000")) productMenuStrip.Items.Add(new ToolStripMenuItem("YD7000"));
            if (Program.Args.Contains("7003")) productMenuStrip.Items.Add(new ToolStripMenuItem("YD7003"));
            if (Program.Args.Contains("7004")) productMenuStrip.Items.Add(new ToolStripMenuItem("YD7004"));
            productMenuStrip.Items.Add(new ToolStripMenuItem("DR5000"));

            updateFirmware_Button.ShowSplit = productMenuStrip.Items.Count != 0;
            #endregion

            // LoadCombo fills the unit list and returns its count. IsInFWUpdate reports whether a
            // unit is already in update mode.
            int comboItems = LoadCombo();
            bool FWUpdateRunning = IsInFWUpdate();

            // The form shows itself topmost and centred in two cases: several units are attached
            // over USB and the user must pick one, or a unit sits in update mode. Only the first
            // case opens the drop-down.
            if ((comboItems > 1 && CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB) || FWUpdateRunning)
            {
                TopMost = true;
                StartPosition = FormStartPosition.CenterScreen;
                Show();
                if (!FWUpdateRunning)
                {
                    DR5000_Combo.Focus();
                    DR5000_Combo.DroppedDown = true;
                }
            }
            DR5000_Combo.DropDownClosed += DR5000_Combo_DropDownClosed;

            // Both watchers start only after the first LoadCombo, so their handlers always find
            // the combo already filled.
            StartDeviceWatcher();
            StartEventQueries();
        }

        #region ModuleCheck

        #region StartWatcher
        /// <summary>
        /// Subscribes to Win32_DeviceChangeEvent with EventType 2 (arrival) or 3 (removal). The
        /// handler runs on a WMI thread, not the UI thread.
        /// </summary>
        private void StartDeviceWatcher()
        {
            deviceQuery = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 2 OR EventType = 3");
            deviceWatcher = new ManagementEventWatcher(deviceQuery);
            deviceWatcher.EventArrived += new EventArrivedEventHandler(DeviceWatcher_EventArrived);
            deviceWatcher.Start();
        }

        /// <summary>
        /// Stops, detaches and disposes the watcher, then nulls the field, so a second call does
        /// nothing.
        /// </summary>
        private void StopDeviceWatcher()
        {
            if (deviceWatcher != null)
            {
                deviceWatcher.Stop();
                deviceWatcher.EventArrived -= new EventArrivedEventHandler(DeviceWatcher_EventArrived);
                deviceWatcher.Dispose();
                deviceWatcher = null;
            }
        }

        /// <summary>
        /// Reads EventType from the event properties. If the property is missing it stays 0, and
        /// neither branch runs.
        /// </summary>
        private void DeviceWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            UInt16 EventType = 0;
            foreach (PropertyData pd in e.NewEvent.Properties)
            {
                if (pd.Name == "EventType")
                {
                    EventType = (UInt16)pd.Value;
                    break;
                }
            }

            if (EventType == 2) // Device arrived
            {
                // Arrival only matters in DEMO mode. The list is then reloaded through DoLoadCombo
                // on the UI thread so a newly attached unit can be taken up.
                if (CommandStation.Instance.SerialNumber == "DEMO")
                {
                    CommandStation.Instance.Log("[USB] Device Inserted");
                    if (this.InvokeRequired)
                        this.Invoke(new LoadComboDelegate(DoLoadCombo));
                    else
                        DoLoadCombo();
                }
            }
            else if (EventType == 3) 
            {
                // Removal only matters while a real unit is connected. The registry is rescanned,
                // and the connection is dropped only if the current serial is no longer found.
                if (CommandStation.Instance.SerialNumber != "DEMO")
                {
                    var modules = new List<string>(FindModuleUSB());
                    if (!modules.Contains(CommandStation.Instance.SerialNumber))
                    {
                        CommandStation.Instance.Log("[USB] Device Removed");
                        // The port is closed and IsActivated set to true before the list is
                        // reloaded.
                        CommandStation.Instance.CloseCOMPort(true);
                        CommandStation.Instance.IsActivated = true;
                        if (this.InvokeRequired)
                            this.Invoke(new LoadComboDelegate(LoadCombo));
                        else
                            LoadCombo();
                        // If the reload left a port name and the station is in demo, it
                        // reconnects. Otherwise DEMO is set and the disconnect is reported on the
                        // UI thread.
                        if (!string.IsNullOrEmpty(CommandStation.Instance.COMPortName) && CommandStation.Instance.IsDemo)
                            CommandStation.Instance.OpenCOMPort(true);
                        else
                        {
                            Action set = new Action(() =>
                            {
                                CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                                CommandStation.Instance.SerialNumber = "DEMO";
                                CommandStation.Instance.USBDisconnect(Program.SolriRo);
                            });
                            if (this.InvokeRequired)
                                this.Invoke(set);
                            else
                                set();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls WMI every queryInterval seconds for creation and deletion of USB hubs and PnP
        /// entities. A shorter interval reports devices sooner. Callers stop the old pair first,
        /// because this method replaces both watcher fields without stopping the watchers already
        /// running.
        /// </summary>
        private void StartEventQueries( int queryInterval = 10)
        {
            insertQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent " +
                                            "WITHIN " + queryInterval.ToString() +
                                            " WHERE TargetInstance ISA 'Win32_USBHub'" +
                                            " OR TargetInstance ISA 'Win32_PnPEntity'");
            insertWatcher = new ManagementEventWatcher(insertQuery);
            insertWatcher.EventArrived += new EventArrivedEventHandler(DeviceInsertedEvent);
            insertWatcher.Start();
            removeQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent " +
                                            "WITHIN " + queryInterval.ToString() +
                                            " WHERE TargetInstance ISA 'Win32_USBHub'" +
                                            " OR TargetInstance ISA 'Win32_PnPEntity'");
            removeWatcher = new ManagementEventWatcher(removeQuery);
            removeWatcher.EventArrived += new EventArrivedEventHandler(DeviceRemovedEvent);
            removeWatcher.Start();

        }

        /// <summary>
        /// Stops, detaches and disposes each polling watcher and nulls its field. The null checks
        /// let it run when nothing is started.
        /// </summary>
        private void StopEventQueries()
        {
            if (insertWatcher != null)
            {
                insertWatcher.Stop();
                insertWatcher.EventArrived -= new EventArrivedEventHandler(DeviceInsertedEvent);
                insertWatcher.Dispose();
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher.EventArrived -= new EventArrivedEventHandler(DeviceRemovedEvent);
                removeWatcher.Dispose();
                removeWatcher = null;
            }

        }
        #endregion

        #region ModuleStuff
        /// <summary>
        /// Rebuilds the name label, version label, update button text and tooltips from the
        /// captured format strings. It runs through Invoke when called from a watcher thread.
        /// </summary>
        private void SetProductText(string sernum)
        {
            Action set = new Action(() =>
            {
                // The name is set only for a non-empty serial, and only once: after the label
                // contains "via", it is no longer rewritten.
                if (!string.IsNullOrEmpty(sernum) && !labelDR_Name.Text.Contains("via"))
                {
                    // The product digits are characters 2 to 5 of Program.SolriRo. For example, a
                    // name like "AB1234" gives "1234".
                    bool isClone = sernum?.Length >= 4 && !sernum.StartsWith(Program.SolriRo.Substring(2, 4));
                    // 'Y' + "D" joins a char and a string into "YD". For example, serial
                    // "1234ABCD" against product digits "9999" counts as another unit, gives clone
                    // "YD1234", and puts " via " between the two names.
                    string clone = isClone ? 'Y' + "D" + sernum.Substring(0, 4) : "";
                    labelDR_Name.Text = string.Format(formatLabelDR_Name, Program.SolriRo, isClone? " via ":string.Empty, clone);
                }
                // These texts are refreshed on every call, even when sernum is empty.
                this.labelDR_Version.Text = string.Format(formatLabelDR_Version, Program.SolriRo);
                updateFirmware_Button.Text = string.Format(formatUpdateFirmware_Button, Program.SolriRo);
                TheTooltip.SetToolTip(updateFirmware_Button, string.Format(formatToolTipUpdateFirmware_Button, Program.SolriRo));
                TheTooltip.SetToolTip(factoryReset, string.Format(formatToolTipFactoryReset, Program.SolriRo));
            });
            if (this.InvokeRequired)
                this.Invoke(set);
            else
                set();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Sends the CommandSet + "Q:V" command before the base closing logic. Every
            // WriteCOMPort call in this form passes "[DEM]" as its second argument.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
            base.OnClosing(e);
        }

        public override void LoadFromModule()
        { 
            base.LoadFromModule();
            // The same query follows the base reload, so the module is asked again after every
            // LoadFromModule.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
        }
        protected override void OnProductNumberChanged(string product)
        {
            base.OnProductNumberChanged(product);
            // Passes an empty serial so that only the version label, button and tooltips change,
            // and the name label is left alone.
            SetProductText(string.Empty);
        }

        protected override void OnRevisionChanged(string revision)
        {
            base.OnRevisionChanged(revision);
            // Rebuilds the texts with the current serial after a revision change.
            SetProductText(CommandStation.Instance.SerialNumber);
        }

        protected override void OnSerialNumberChanged(string serial)
        {
            base.OnSerialNumberChanged(serial);
            SetProductText(serial);
            // The label updates on every call, but a nested call made while the check below runs
            // returns here.
            if (_serialChanging) return;
            _serialChanging = true;
            // Only a real serial of this product, one that starts with characters 2 to 5 of
            // Program.SolriRo, triggers the activation check. DEMO and other units skip it.
            if (!string.IsNullOrEmpty(serial) &&
                CommandStation.Instance.SerialNumber != "DEMO" &&
                serial.StartsWith(Program.SolriRo.Substring(2, 4)))
            {

                if (!ProductKey.CheckActivated())
                {
                    // Without activation the product key dialog opens modally. If no key is
                    // applied, the port is closed, its name cleared and the station dropped to
                    // DEMO, in that order.
                    ProductKey pk = new ProductKey();
                    pk.ShowDialog(CommandStation.Instance.SolriRo);
                    if (!pk.Applied)
                    {
                        CommandStation.Instance.IsActivated = false;
                        CommandStation.Instance.CloseCOMPort(true);
                        CommandStation.Instance.COMPortName = string.Empty;
                        CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                        CommandStation.Instance.SerialNumber = "DEMO";
                    }
                    else
                        CommandStation.Instance.IsActivated = true;
                }
                else
                    CommandStation.Instance.IsActivated = true;

                // Recomputes the update button and the no-update panel for the new activation
                // state.
                USB_Props_Activated(this, EventArgs.Empty);

            }
            // Cleared whether or not the check ran, so the next serial change is handled.
            _serialChanging = false;
        }

        void DR5000_Combo_DropDownClosed(object sender, EventArgs e)
        {   
        }
        /// <summary>
        /// Delegate types used to pass LoadCombo, DoLoadCombo and LoadFromModule to Control.Invoke,
        /// which needs a concrete delegate type.
        /// </summary>
        delegate int LoadComboDelegate();
        delegate void LoadFromModuleDelegate();

        /// <summary>
        /// Reloads the unit list and reacts to the count. With one unit it imports the saved
        /// settings after an update, or otherwise loads from the module. With several units it
        /// shows the list for a choice. At the end it restores 10 s polling. It returns the unit
        /// count, or 0 while an update runs.
        /// </summary>
        int DoLoadCombo()
        {
            if (FWUpdating) 
                return 0;
            // FWUpdated mirrors FWUpdateSuccess only while LoadCombo runs, and is reset right
            // after.
            FWUpdated = FWUpdateSuccess;
            int comboItems = this.InvokeRequired? (int)this.Invoke(new LoadComboDelegate(LoadCombo)): LoadCombo();
            FWUpdated = false;
            if (comboItems == 1)
            {
                // After a successful flash with exported settings, it waits 5 s, then 2.5 s,
                // imports the file, and clears exportFile so it is imported only once. It then
                // waits 1 s and queries the unit. These Delay calls hold this method for 8.5 s in
                // total while the bar runs as a marquee.
                if (FWUpdateSuccess && exportFile != null)
                {
                    progressLabel.Visible = true;
                    progressBar.Visible = true;
                    progressBar.Value = progressBar.Maximum / 2;
                    progressBar.Style = ProgressBarStyle.Marquee;
                    CommandStation.Instance.Log("[FWU] waiting for device\n");
                    AppendProgramUpdateStatus("Waiting for device... ");
                    progressLabel.Text = "Waiting...";
                    CommandStation.Delay(5000);
                    CommandStation.Instance.Log("[FWU] importing Settings\n");
                    AppendProgramUpdateStatus("Importing Settings... ");
                    progressLabel.Text = "Importing...";
                    CommandStation.Delay(2500);
                    CommandStation.Instance.SolriRo.ImportSettings(false, exportFile);
                    exportFile = null;
                    CommandStation.Instance.Log("[FWU] Settings imported\n");
                    AppendProgramUpdateStatus("Settings imported.");
                    CommandStation.Delay(1000);
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
                    progressLabel.Visible = false;
                    progressBar.Visible = false;
                    progressBar.Style = ProgressBarStyle.Blocks;
                }
                else
                    CommandStation.Instance.LoadFromModule();
                // Cleared here, so any later reconnection reloads from the module instead of
                // importing.
                FWUpdateSuccess = false;
                // A form that was shown topmost so a unit could be chosen is hidden again once
                // only one unit remains.
                if (TopMost)
                {
                    TopMost = false;
                    this.Visible = false;
                }
            }
            else if (comboItems != 0)
            {
                // Several units: the form comes up topmost with the list open. Zero units change
                // nothing here.
                TopMost = true;
                this.Visible = true;
                DR5000_Combo.Focus();
                DR5000_Combo.DroppedDown = true;
            }
            // Restarting at 10 s undoes the 1 s interval that UpdateFirmware set.
            StopEventQueries();
            StartEventQueries(10);
            return comboItems;
        }

        /// <summary>
        /// Handles the arrival of an own unit. It returns false when devId matches no VIDPID_5XXX
        /// prefix, so the caller moves on to ConnectOtherDevID.
        /// </summary>
        private bool ConnectOwnDevID(string devId)
        {
            foreach (string VIDPID in VIDPID_5XXX)
                if (devId.StartsWith(@"USB\" + VIDPID))
                {
                    // The serial is the text after the last backslash, e.g.
                    // "USB\VID_x&PID_y\ABC123" gives "ABC123".
                    string sernum = devId.Substring(devId.LastIndexOf('\\') + 1);
                    CommandStation.Instance.Log("\r\n" + Program.SolriRo + "-" + sernum + " Connected\r\n\n");
                    CommandStation.Instance.SerialVidPid = VIDPID;
                    // Resolves ParentIdPrefix now so that GetPort can find the interface keys.
                    GetParentIdPrefix(sernum);
                    int wait = 0;
                    bool waitForCom = false;
                    if (SERNO_START != null)
                        foreach (string serno in SERNO_START)
                            if (sernum.StartsWith(serno))
                            {
                                waitForCom = true;
                                break;
                            }
                    // Polls for the command port up to 30 times, 1 s apart, re-reading
                    // ParentIdPrefix each round because GetPort depends on it. This blocks the WMI
                    // thread for up to 30 s.
                    if (waitForCom)
                        while (wait != 30 && string.IsNullOrEmpty(GetPort(MI_DCMD_5XXX)))
                        {
                            CommandStation.Instance.Log("[USB] Waiting(" + wait + ") for COM port of " + sernum);
                            Thread.Sleep(1000);
                            GetParentIdPrefix(sernum);
                            wait++;
                        }

                    // The list is reloaded and a connection tried only when no unit or DEMO is
                    // active. A unit that is already connected keeps its port.
                    if (string.IsNullOrEmpty(CommandStation.Instance.SerialNumber) || CommandStation.Instance.SerialNumber == "DEMO")
                    {
                        if (this.InvokeRequired)
                            this.Invoke(new LoadComboDelegate(DoLoadCombo));
                        else
                            DoLoadCombo();
                        if (!string.IsNullOrEmpty(CommandStation.Instance.COMPortName)&&CommandStation.Instance.IsDemo)
                        {
                            CommandStation.Instance.OpenCOMPort(true);
                        }
                        else if (CommandStation.Instance.IsDemo)
                        {
                            CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                            CommandStation.Instance.SerialNumber = "DEMO";
                        }
                    }
                    // USBConnect runs for every matching own unit, and the method reports the
                    // device as handled.
                    CommandStation.Instance.USBConnect(Program.SolriRo);
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Maps the VID/PID prefix of a device that is not an own unit to the product label passed
        /// to USBConnect. Unknown devices are only logged.
        /// </summary>
        private void ConnectOtherDevID(string devId)
        {
                if (devId.StartsWith(@"USB\VID_03EB&PID_3B01"))
                {
                    CommandStation.Instance.Log("YD7100 Connected");
                    CommandStation.Instance.USBConnect("YD7100");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_3B02"))
                {
                    CommandStation.Instance.Log("YD7100P Connected");
                    CommandStation.Instance.USBConnect("YD7100P");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_3B03"))
                {
                    CommandStation.Instance.Log("YD9101 Connected");
                    CommandStation.Instance.USBConnect("YD9101");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245B"))
                {
                    CommandStation.Instance.Log("YD7088 Connected");
                    CommandStation.Instance.USBConnect("YD7088");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245C"))
                {
                    CommandStation.Instance.Log("YD7202 Connected");
                    CommandStation.Instance.USBConnect("YD7202");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245D"))
                {
                    CommandStation.Instance.Log("DR5052 Connected");
                    CommandStation.Instance.USBConnect("DR5052");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245E"))
                {
                    CommandStation.Instance.Log("YD7103 Connected");
                    CommandStation.Instance.USBConnect("YD7103");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245F"))
                {
                    CommandStation.Instance.Log("DR5013 Connected");
                    CommandStation.Instance.USBConnect("DR5013");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_2460"))
                {
                    CommandStation.Instance.Log("YD8016 Connected");
                    CommandStation.Instance.USBConnect("YD8016");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245A"))
                {
                    CommandStation.Instance.Log("YD7000 Connected");
                    CommandStation.Instance.USBConnect("YD7000");
                }
                else if (devId.StartsWith(@"USB\VID_0403&PID_6001"))
                {
                    // This VID/PID serves several products, so the start of the serial after the
                    // last backslash picks the label. Serials with no listed prefix are only
                    // logged.
                    if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("4050"))
                    {
                        CommandStation.Instance.Log("DR4050 Connected");
                        CommandStation.Instance.USBConnect("DR4050");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("9100"))
                    {
                        CommandStation.Instance.Log("YD9100 Connected");
                        CommandStation.Instance.USBConnect("YD9100");
                    }
                    else
                        CommandStation.Instance.Log(devId + " Connected");
                }
                else if (devId.StartsWith(@"USB\VID_0403&PID_6015"))
                {
                    // Same serial-prefix choice for the second shared VID/PID, with four known
                    // prefixes.
                    if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6016"))
                    {
                        CommandStation.Instance.Log("YD6016LN Connected");
                        CommandStation.Instance.USBConnect("YD6016LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6024"))
                    {
                        CommandStation.Instance.Log("YD6024LN Connected");
                        CommandStation.Instance.USBConnect("YD6024LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6096"))
                    {
                        CommandStation.Instance.Log("YD6096LN Connected");
                        CommandStation.Instance.USBConnect("YD6096LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("9100"))
                    {
                        CommandStation.Instance.Log("YD9100 Connected");
                        CommandStation.Instance.USBConnect("YD9100");
                    }
                    else
                        CommandStation.Instance.Log(devId + " Connected");
                }
                else
                    CommandStation.Instance.Log(devId + " Connected");
        }

        /// <summary>
        /// Removal counterpart of ConnectOwnDevID. It returns true only for an own unit whose ID
        /// ends with the serial selected in the combo. Other own units fall through to
        /// DisconnectOtherDevID.
        /// </summary>
        bool DisconnectOwnDevID(string devId)
        {
            foreach (string VIDPID in VIDPID_5XXX)
            {
                string selectedItem = null;
                // The selection is read on the UI thread because this runs on a WMI thread. It is
                // re-read for each VID/PID entry.
                Action set = new Action(() =>
                {
                    selectedItem = DR5000_Combo.SelectedItem as string;
                });
                if (this.InvokeRequired)
                    this.Invoke(set);
                else
                    set();

                // When nothing is selected, selectedItem is null, and no unit counts as the own one.
                if ( devId.StartsWith(@"USB\" + VIDPID) && selectedItem != null && devId.EndsWith(selectedItem))
                {
                    CommandStation.Instance.Log("\r\n" + Program.SolriRo + "-" + devId.Substring(devId.LastIndexOf('\\')+1) + " Disconnected\r\n\n");
                    // Only when the removed unit is also the connected one is the port closed and
                    // the list reloaded. Removing a unit that is selected but not connected only
                    // logs it and calls USBDisconnect.
                    if (devId.EndsWith(CommandStation.Instance.SerialNumber))
                    {
                        CommandStation.Instance.CloseCOMPort(true);
                        CommandStation.Instance.IsActivated = true;
                        if (this.InvokeRequired)
                            this.Invoke(new LoadComboDelegate(DoLoadCombo));
                        else
                            DoLoadCombo();
                        // During an update no reconnect is tried: the station is marked DEMO, and
                        // DoLoadCombo above has already returned without reloading.
                        if (FWUpdating)
                        {
                            CommandStation.Instance.Log("Updating Firmware");
                            CommandStation.Instance.SerialNumber = "DEMO";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(CommandStation.Instance.COMPortName) && CommandStation.Instance.IsDemo)
                                CommandStation.Instance.OpenCOMPort(true);
                            else
                            {
                                CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                                CommandStation.Instance.SerialNumber = "DEMO";
                            }
                        }
                    }
                    CommandStation.Instance.USBDisconnect(Program.SolriRo);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removal mirror of ConnectOtherDevID. It uses the same prefix table and serial checks and
        /// passes the same labels to USBDisconnect.
        /// </summary>
        private void DisconnectOtherDevID(string devId)
        {
                if (devId.StartsWith(@"USB\VID_03EB&PID_3B01"))
                {
                    CommandStation.Instance.Log("YD7100 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7100");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_3B02"))
                {
                    CommandStation.Instance.Log("YD7100P Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7100P");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_3B03"))
                {
                    CommandStation.Instance.Log("YD9101 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD9101");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245B"))
                {
                    CommandStation.Instance.Log("YD7088 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7088");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245C"))
                {
                    CommandStation.Instance.Log("YD7202 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7202");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245D"))
                {
                    CommandStation.Instance.Log("DR5052 Disconnected");
                    CommandStation.Instance.USBDisconnect("DR5052");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245E"))
                {
                    CommandStation.Instance.Log("YD7103 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7103");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245F"))
                {
                    CommandStation.Instance.Log("DR5013 Disconnected");
                    CommandStation.Instance.USBDisconnect("DR5013");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_2460"))
                {
                    CommandStation.Instance.Log("YD8016 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD8016");
                }
                else if (devId.StartsWith(@"USB\VID_03EB&PID_245A"))
                {
                    CommandStation.Instance.Log("YD7000 Disconnected");
                    CommandStation.Instance.USBDisconnect("YD7000");
                }

                else if (devId.StartsWith(@"USB\VID_0403&PID_6001"))
                {
                    if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("4050"))
                    {
                        CommandStation.Instance.Log("DR4050 Disconnected");
                        CommandStation.Instance.USBDisconnect("DR4050");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("9100"))
                    {
                        CommandStation.Instance.Log("YD9100 Disconnected");
                        CommandStation.Instance.USBDisconnect("YD9100");
                    }
                    else
                        CommandStation.Instance.Log(devId + " Disconnected");
                }
                else if (devId.StartsWith(@"USB\VID_0403&PID_6015"))
                {
                    if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6016"))
                    {
                        CommandStation.Instance.Log("YD6016LN Disconnected");
                        CommandStation.Instance.USBDisconnect("YD6016LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6024"))
                    {
                        CommandStation.Instance.Log("YD6024LN Disconnected");
                        CommandStation.Instance.USBDisconnect("YD6024LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("6096"))
                    {
                        CommandStation.Instance.Log("YD6096LN Disconnected");
                        CommandStation.Instance.USBDisconnect("YD6096LN");
                    }
                    else if (devId.Substring(devId.LastIndexOf('\\') + 1).StartsWith("9100"))
                    {
                        CommandStation.Instance.Log("YD9100 Disconnected");
                        CommandStation.Instance.USBDisconnect("YD9100");
                    }
                    else
                        CommandStation.Instance.Log(devId + " Disconnected");
                }
                else
                    CommandStation.Instance.Log(devId + " Disconnected");
        }

        /// <summary>
        /// Recognises a programmer by one of four VID/PID prefixes. It signals ProgrammerInserted
        /// so a waiting DoUpdateFirmware can go on, and records the programmer type and device ID.
        /// Any other device sets FWUpdater to UNKNOWN.
        /// </summary>
        private void ConnectProgrammer(string devId, ManagementBaseObject instance)
        {
            if (devId.StartsWith(@"USB\VID_03EB&PID_3BFF") ||
                devId.StartsWith(@"USB\VID_03EB&PID_2FE6") ||
                devId.StartsWith(@"USB\VID_03EB&PID_2FE7") ||
                devId.StartsWith(@"USB\VID_03EB&PID_2FDE"))
            {
                string description = instance["Description"] as string;
                // A null Description is logged as the device ID followed by " in FW update mode".
                CommandStation.Instance.Log((description??devId) + " Connected" + (description==null?" in FW update mode":string.Empty)+"\n");
                ProgrammerInserted.Set();
                // Only the 3BFF prefix counts as SAMD; the other three select XMEGA.
                FWUpdater = devId.StartsWith(@"USB\VID_03EB&PID_3BFF") ? ProgrammerType.SAMD : ProgrammerType.XMEGA;
                // Drops the 4-character "USB\" prefix, e.g. "USB\ABC" becomes "ABC".
                FWUpdDevId = devId.Substring(4);
            }
            else FWUpdater = ProgrammerType.UNKNOWN;
        }

        /// <summary>
        /// Routes a WMI creation event. Entries without a PNPDeviceID are ignored. Hubs go to
        /// own-unit handling first, then to other devices. PnP entities are split by whether their
        /// ClassGuid is the ports class.
        /// </summary>
        private void DeviceInsertedEvent(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            string devId = instance["PNPDeviceID"] as string;
            if (devId== null) return;
            switch (instance["CreationClassName"] as string)
            {
                case "Win32_USBHub":
                    if (!ConnectOwnDevID(devId))
                        ConnectOtherDevID(devId);
                    break;
                case "Win32_PnPEntity":
                    {
                        if (GUID_DEVCLASS_PORTS.Equals(instance["ClassGuid"] as string, StringComparison.OrdinalIgnoreCase))
                        {
                            // Port entities with these serial-device prefixes go to
                            // ConnectOtherDevID. Of the programmer prefixes, only 3BFF appears as
                            // a port entity.
                            if (devId.StartsWith(@"USB\VID_0403&PID_6001") ||
                                devId.StartsWith(@"USB\VID_0403&PID_6015") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245C") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245F") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_2460") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_3B03") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245D"))
                            {
                                ConnectOtherDevID(devId);
                            }
                            else
                            {
                                if (devId.StartsWith(@"USB\VID_03EB&PID_3BFF"))
                                    ConnectProgrammer(devId, instance);
                            }
                        }
                        else
                            if (devId.StartsWith(@"USB\VID_03EB&PID_2FE6") || devId.StartsWith(@"USB\VID_03EB&PID_2FE7") || devId.StartsWith(@"USB\VID_03EB&PID_2FDE"))
                            {
                                ConnectProgrammer(devId, instance);
                            }
                        break;
                    }
            }
        }

        /// <summary>
        /// Mirror of the insert routing for deletions. A departing programmer is only logged;
        /// FWUpdater and ProgrammerInserted are left alone.
        /// </summary>
        private void DeviceRemovedEvent(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            string devId = instance["PNPDeviceID"] as string;
            if (devId == null)
                return;
            switch (instance["CreationClassName"] as string)
            {
                case "Win32_USBHub":
                    if (!DisconnectOwnDevID(devId))
                        DisconnectOtherDevID(devId);
                    break;
                case "Win32_PnPEntity":
                    {
                        if (GUID_DEVCLASS_PORTS.Equals(instance["ClassGuid"] as string, StringComparison.OrdinalIgnoreCase))
                        {
                            if (devId.StartsWith(@"USB\VID_0403&PID_6001") ||
                                devId.StartsWith(@"USB\VID_0403&PID_6015") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245C") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245F") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_2460") ||
                                devId.StartsWith(@"USB\VID_03EB&PID_245D"))
                            {
                                DisconnectOtherDevID(devId);
                            }
                        }
                        // Checked for every removed PnP entity, whether or not it is in the ports
                        // class.
                        if (devId.StartsWith(@"USB\VID_03EB&PID_3BFF") ||
                            devId.StartsWith(@"USB\VID_03EB&PID_2FE6") ||
                            devId.StartsWith(@"USB\VID_03EB&PID_2FE7") ||
                            devId.StartsWith(@"USB\VID_03EB&PID_2FDE"))
                        {
                            string description = instance["Description"] as string;
                            CommandStation.Instance.Log("\n" + (description ?? "DR5xxx") + " Disconnected" + (description == null? " from FW update mode":string.Empty));
                        }
                            

                        break;
                    }
            }
        }


        /// <summary>
        /// Detects a unit already in update mode at start-up by scanning the values of the libusb0
        /// service's Enum key. Returns true if any entry starts, case-insensitively, with USB\ plus
        /// VIDPID_FWUPD.
        /// </summary>
        private bool IsInFWUpdate()
        {
            RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\libusb0\Enum");
            // FWUpdater is reset to XMEGA on every call, even when the key is missing.
            FWUpdater = ProgrammerType.XMEGA;
            if (usb == null)
                return false;
            string[] valueNames = usb.GetValueNames();
            var list = new List<string>();
            if (valueNames != null)
            {
                foreach (string num in valueNames)
                {
                    try
                    {
                        // Only integer value names are device entries. For any other name,
                        // int.Parse throws FormatException and the catch skips it.
                        int.Parse(num);
                        string dev = usb.GetValue(num) as string;
                        foreach (string vidpid in VIDPID_FWUPD.Split(new char[] { ';' }))
                            if (dev.ToLower().StartsWith(("USB\\" + vidpid).ToLower()))
                            {
                                // Only the number of matches decides the result. The log line is
                                // written once per match.
                                list.Add(dev.Substring(dev.LastIndexOf('\\') + 1));
                                CommandStation.Instance.Log(Program.SolriRo + " Connected in FW update mode\n");
                                FWUpdDevId = dev.Substring(4);
                                break;
                            }
                    }
                    catch (FormatException) { }
                }
            }
            usb.Close();
            return list.Count > 0;
        }

        /// <summary>
        /// Lists the serials of attached own units from the registry. It scans the composite-device
        /// driver's Enum key first, and the USB serial driver's Enum key next if nothing was found
        /// or more than one VID/PID is configured. SerialVidPid ends up as the VID/PID of the last
        /// match, and a missing key or value set is logged once per scan.
        /// </summary>
        string[] FindModuleUSB()
        {
            List<string> list = new List<string>();
            RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\usbccgp\Enum");
            string[] valueNames;
            if (usb != null)
            {
                valueNames = usb.GetValueNames();
                if (valueNames != null)
                {
                    foreach (string num in valueNames)
                    {
                        try
                        {
                            // Non-integer value names throw here and are skipped by the
                            // FormatException catch.
                            int.Parse(num);
                            string devId = usb.GetValue(num) as string;
                            foreach (string VIDPID in VIDPID_5XXX)
                            {
                                if (devId.ToLower().StartsWith(("USB\\" + VIDPID).ToLower()))
                                {
                                    CommandStation.Instance.SerialVidPid = VIDPID;
                                    list.Add(devId.Substring(devId.LastIndexOf('\\') + 1));
                                }
                            }
                        }
                        catch (FormatException) { }
                    }
                }
                else
                    detectionFail = @"Values usbccgp\Enum";
                usb.Close();
            }
            else
                detectionFail = @"Key usbccgp\Enum";
            if (detectionFail != string.Empty)
            {
                CommandStation.Instance.Log(@"[USB] Detect: no " + detectionFail);
                detectionFail = string.Empty;
            }

            // With the single VID/PID here, the serial-driver scan runs only when the composite
            // scan found nothing, so a unit is not listed from both keys.
            if (list.Count == 0 || VIDPID_5XXX.Length > 1)
            {
                usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\usbser\Enum");
                if (usb != null)
                {
                    valueNames = usb.GetValueNames();
                    if (valueNames != null)
                    {
                        foreach (string num in valueNames)
                        {
                            try
                            {
                                int.Parse(num);
                                string devId = usb.GetValue(num) as string;
                                foreach (string VIDPID in VIDPID_5XXX)
                                {
                                    if (devId.ToLower().StartsWith(("USB\\" + VIDPID).ToLower()))
                                    {
                                        string dev = devId.Substring(devId.LastIndexOf('\\') + 1);
                                        CommandStation.Instance.SerialVidPid = VIDPID;
                                        list.Add(dev);
                                    }
                                }
                            }
                            catch (FormatException) { }
                        }
                    }
                    else
                        detectionFail = @"Values usbser\Enum";
                    usb.Close();
                }
                else
                    detectionFail = @"Key usbser\Enum";
                if (detectionFail != string.Empty)
                {
                    CommandStation.Instance.Log(@"[USB] Detect: no " + detectionFail);
                    detectionFail = string.Empty;
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Reads ParentIdPrefix from the unit's Enum\USB\&lt;SerialVidPid&gt;\&lt;serial&gt; key. A
        /// missing key or value falls back to the serial, e.g. "ABC123" with no value gives
        /// ParentIdPrefix "ABC123".
        /// </summary>
        private void GetParentIdPrefix(string sernum)
        {
            using (RegistryKey device = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\" + CommandStation.Instance.SerialVidPid + @"\" + sernum))
                ParentIdPrefix = device != null ? device.GetValue("ParentIdPrefix") as string : null;
            if (string.IsNullOrEmpty(ParentIdPrefix))
                ParentIdPrefix = sernum;
        }

        /// <summary>
        /// Builds the Device Parameters key of one interface and returns its PortName. With mi
        /// "04", SerialVidPid V and prefix P, the key is Enum\USB\V&amp;MI_04\P&amp;0004\Device
        /// Parameters. An empty mi drops both added parts. It returns "" when the key is missing.
        /// </summary>
        private string GetPort(string mi)
        {
            string portRegKey = @"SYSTEM\CurrentControlSet\Enum\USB\" + CommandStation.Instance.SerialVidPid +(string.IsNullOrEmpty(mi)?"":"&MI_" + mi) + @"\" + ParentIdPrefix + (string.IsNullOrEmpty(mi) ? "" : "&00" + mi) + @"\" + "Device Parameters";
            using (RegistryKey device = Registry.LocalMachine.OpenSubKey(portRegKey))
                return device == null ? "" : device.GetValue("PortName") as string;
        }

        /// <summary>
        /// Same PortName lookup, with the whole VID/PID and instance path given as devId.
        /// </summary>
        private string GetPortNameFromDevId(string devId)
        {
            string portRegKey = @"SYSTEM\CurrentControlSet\Enum\USB\" + devId + @"\" + "Device Parameters";
            using (RegistryKey device = Registry.LocalMachine.OpenSubKey(portRegKey))
                return device == null ? "" : device.GetValue("PortName") as string;
        }

        /// <summary>
        /// Re-entry guard for LoadCombo: a call made while a load is running returns 0 instead of
        /// clearing the list partway through.
        /// </summary>
        bool comboLoading = false;
        

        /// <summary>
        /// Rebuilds the unit list from FindModuleUSB and returns its count. With exactly one unit,
        /// its three COM ports are resolved and it is selected, and the count is logged when it is
        /// zero or more than one.
        /// </summary>
        int LoadCombo()
        {
            if (comboLoading)
                return 0;
            // The lookups read the Windows registry, so on Unix the list is left untouched and 0
            // is returned.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return 0;
            comboLoading = true;
            // The port name, the serial (unless connected in demo) and the version are cleared
            // before the scan, so a failed scan leaves no old connection data.
            CommandStation.Instance.COMPortName = "";
            if (CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.Demo)
                CommandStation.Instance.SerialNumber = "";
            CommandStation.Instance.SetVersion("--.--.--");
            string[] items = FindModuleUSB();
            DR5000_Combo.Items.Clear();
            // The selection is cleared before the items are added, so setting index 0 below raises
            // SelectedIndexChanged even when the same serial is found again.
            DR5000_Combo.SelectedIndex = -1;
            DR5000_Combo.Items.AddRange(items);
            CommandStation.Instance.XNET_Port = XNET_Port.Text = "";
            CommandStation.Instance.LNET_Port = LNET_Port.Text = "";
            if (DR5000_Combo.Items.Count == 1)
                try
                {
                    GetParentIdPrefix(DR5000_Combo.Items[0] as string);
                    CommandStation.Instance.COMPortName = DCMD_Port.Text = GetPort(MI_DCMD_5XXX);
                    CommandStation.Instance.XNET_Port = XNET_Port.Text = GetPort(MI_XNET_5XXX);
                    CommandStation.Instance.LNET_Port = LNET_Port.Text = GetPort(MI_LNET_5XXX);
                    // Setting the index fires DR5000_Combo_SelectedIndexChanged, which reopens the
                    // port and may load from the module.
                    DR5000_Combo.SelectedIndex = 0;
                }
                catch (Exception e)
                {
                    // Any failure while resolving the ports empties the list and drops the station
                    // to DEMO.
                    CommandStation.Instance.Log("[USB] Failed to get portname: " + e.Message);
                    DR5000_Combo.Items.Clear();
                    DR5000_Combo.SelectedIndex = -1;
                    CommandStation.Instance.COMPortName = "";
                    CommandStation.Instance.SerialNumber = "DEMO";
                }
            int comboitems = DR5000_Combo.Items.Count;
            if (comboitems == 0)
                CommandStation.Instance.Log("[USB] No " + Program.SolriRo + " detected,\r\n" + "      " + "Please connect your " + Program.SolriRo);
            if (comboitems > 1)
                CommandStation.Instance.Log("[USB] " + comboitems + " " + Program.SolriRo + "s " + "detected,\r\n" + "      " + "Please select one " + Program.SolriRo + " from USB Properties");
            // Reset only on the normal path through the method.
            comboLoading = false;
            return comboitems;
        }

        private void DR5000_Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {   
        }

        /// <summary>
        /// Runs whenever a unit becomes selected, by the user or by LoadCombo. It resolves the
        /// unit's ParentIdPrefix and three ports, and over USB it reopens the command port and
        /// sends a fixed query sequence.
        /// </summary>
        private void DR5000_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DR5000_Combo.SelectedIndex != -1)
            {
                GetParentIdPrefix(DR5000_Combo.Text);
                CommandStation.Instance.COMPortName = DCMD_Port.Text = GetPort(MI_DCMD_5XXX);
                CommandStation.Instance.XNET_Port = XNET_Port.Text = GetPort(MI_XNET_5XXX);
                CommandStation.Instance.LNET_Port = LNET_Port.Text = GetPort(MI_LNET_5XXX);

                if (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB)
                {
                    // The command port is closed and reopened 200 ms later, even if the name did
                    // not change. Nothing more happens if the reopen fails.
                    CommandStation.Instance.CloseCOMPort(true);
                    Thread.Sleep(200);
                    if (CommandStation.Instance.OpenCOMPort(false))
                    {
                        // The first query uses the fixed "DR." prefix instead of CommandSet. The
                        // CommandSet queries follow 100 ms later.
                        CommandStation.Instance.WriteCOMPort("DR.Q:V", "[DEM]");
                        CommandStation.Delay(100);
                        CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:O", "[DEM]");
                        CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:P", "[DEM]");
                        CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:E", "[DEM]");
                        // Outside an update, Notify is off while Q:V is sent. If no update ran and
                        // none just succeeded, Notify turns on after 500 ms and LoadFromModule
                        // runs on the UI thread. Notify is true again in every case.
                        if (!FWUpdating)
                        {
                            CommandStation.Instance.Notify = false;
                            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
                        }
                        if (!FWUpdated&&!FWUpdating)
                        {
                            CommandStation.Delay(500);
                            CommandStation.Instance.Notify = true;
                            if (this.InvokeRequired)
                                this.Invoke(new LoadFromModuleDelegate(CommandStation.Instance.LoadFromModule));
                            else
                                CommandStation.Instance.LoadFromModule();
                        }
                        CommandStation.Instance.Notify = true;
                    }
                }
            }
        }

        /// <summary>
        /// Appends to the status box and scrolls to the end, through Invoke when needed. Refresh
        /// repaints at once, because the update loop only pumps messages now and then.
        /// </summary>
        private void AppendProgramUpdateStatus(string message)
        {
            Action set = new Action(() =>
            {
                programUpdateStatus.Text += message;
                programUpdateStatus.SelectionStart = programUpdateStatus.Text.Length;
                programUpdateStatus.SelectionLength = 0;
                programUpdateStatus.ScrollToCaret();
                programUpdateStatus.Refresh();
            });
            if (this.InvokeRequired)
                this.Invoke(set);
            else
                set();
        }
        #endregion ModuleStuff

        #region FWUpdate
        /// <summary>
        /// Polls for device changes every second during the update, so the programmer shows up
        /// quickly. On failure the 10 s default is restored. On success it stays at 1 s until
        /// DoLoadCombo restarts it once the unit returns.
        /// </summary>
        public bool UpdateFirmware(bool silent = false)
        {
            StopEventQueries();
            StartEventQueries(1);
            bool result = DoUpdateFirmware(silent);
            if (!result)
            {
                StopEventQueries();
                StartEventQueries();
            }
            return result;
        }

        /// <summary>
        /// Set to silent only while the flashing tool runs. Process_Data reads it from the output
        /// callbacks to decide whether lines are echoed into the status box.
        /// </summary>
        bool isSilentUpdate = false;

        /// <summary>
        /// Runs one firmware update and returns FWUpdateSuccess. The steps are: reload from the
        /// module, check that the XNET and LNET ports are free, confirm, export the settings, send
        /// the update command, wait up to 20 s for the programmer, run the flashing tool under a
        /// time limit, and report. Each early return hides the progress controls and undoes
        /// whichever of ProductNumberLock or FWUpdating it had set.
        /// </summary>
        bool DoUpdateFirmware(bool silent)
        {
            bool forceUpdate = false;
            isSilentUpdate = false;
            FWUpdateSuccess = false;
            // ProductNumberLock is held while the module is reloaded and the ports are checked. It
            // is released on the abort and confirm-cancel paths and again once the export is done.
            CommandStation.Instance.ProductNumberLock = true;
            // The reload and port checks apply only to a real unit and are skipped in demo.
            if (!CommandStation.Instance.IsDemo)
            {
                this.progressLabel.Text = "Prepare...";
                this.progressLabel.Visible = true;
                this.progressBar.Style = ProgressBarStyle.Marquee;
                this.progressBar.Value = 0;
                this.progressBar.Visible = true;
                this.Refresh();
                // Silent updates skip the reload from the module.
                if (!silent)
                    CommandStation.Instance.LoadFromModule();
                bool retry;
                // Check if ports are freed
                do
                {
                    retry = false;
                    try
                    {
                        CommandStation.Delay(50);
                        // Opening and briefly holding the port tests whether another program has
                        // it. UnauthorizedAccessException means it is busy. Other exceptions are
                        // only logged, and the check moves on.
                        SerialPort comport = new SerialPort(XNET_Port.Text);
                        comport.Open();
                        CommandStation.Delay(250);
                        comport.Close();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Abort ends the update, Retry repeats the test, and Ignore carries on
                        // with the port still busy.
                        switch (MessageBox.Show("XpressNet port: "+ XNET_Port.Text + " " + string.Format(SolriRo_Properties.Resources.STILL_OPEN_PLEASE_CLOSE, XNET_Port.Text), "Update "+Program.SolriRo, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
                        {
                            case DialogResult.Abort:
                                CommandStation.Instance.ProductNumberLock = false;
                                this.progressLabel.Visible = false;
                                this.progressBar.Visible = false;
                                return false;
                            case DialogResult.Retry:
                                retry = true;
                                // In a do-while, continue jumps to the while(retry) test, which is
                                // true here, so the port is tried again.
                                continue;
                            default:
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        CommandStation.Instance.Log(e.ToString());
                    }
                }
                while (retry);

                // Same free-port test for the LNET port.
                do
                {
                    retry = false;
                    try
                    {
                        CommandStation.Delay(50);
                        SerialPort comport = new SerialPort(LNET_Port.Text);
                        comport.Open();
                        CommandStation.Delay(250);
                        comport.Close();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        switch (MessageBox.Show("LocoNet port: " + LNET_Port.Text + " " + string.Format(SolriRo_Properties.Resources.STILL_OPEN_PLEASE_CLOSE, LNET_Port.Text), "Update " + Program.SolriRo, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
                        {
                            case DialogResult.Abort:
                                CommandStation.Instance.ProductNumberLock = false;
                                this.progressLabel.Visible = false;
                                this.progressBar.Visible = false;
                                return false;
                            case DialogResult.Retry:
                                retry = true;
                                continue;
                            default:
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        CommandStation.Instance.Log(e.ToString());
                    }
                }
                while (retry);
            }
            // Holding exactly Ctrl at this point forces the update. It skips the confirmation and,
            // further down, the update command to the unit.
            if (ModifierKeys == Keys.Control)
                forceUpdate = true;
            // The default button is No, and any answer other than Yes cancels.
            if (!forceUpdate && !silent && MessageBox.Show(string.Format(SolriRo_Properties.Resources.SURE_TO_UPDATE, Program.SolriRo), "Update " + Program.SolriRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                CommandStation.Instance.ProductNumberLock = false;
                this.progressLabel.Visible = false;
                this.progressBar.Visible = false;
                return false;
            }
            // From here until the common exit, DoLoadCombo ignores device events.
            FWUpdating = true;

            if (!silent && !CommandStation.Instance.IsDemo)
            {
                try
                {
                    CommandStation.Instance.Log("[FWU] exporting Settings\n");
                    // The settings are saved to a temp file with a unique name. After the restart,
                    // DoLoadCombo imports this file again and then sets exportFile to null. If the
                    // export fails, no file is kept for that import and the update goes on.
                    exportFile = Path.GetTempPath() + Program.SolriRo + "-Update-" + Guid.NewGuid().ToString() + ".xml";
                    if (CommandStation.Instance.SolriRo.ExportSettings(false, exportFile))
                        CommandStation.Instance.Log("[FWU] Settings exported\n");
                    else exportFile = null;
                }
                catch (Exception)
                {
                    exportFile = null;
                }
            }
            else exportFile = null;
            CommandStation.Instance.ProductNumberLock = false;
            this.updateFirmware_Button.Enabled = false;
            this.updateFirmware_Button.Refresh();
            this.programUpdateStatus.Text = string.Empty;
            this.programUpdateStatus.Refresh();
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressLabel.Text = "Wait...";
            this.progressLabel.Visible = true;
            this.progressBar.Value = 0;
            this.progressBar.Visible = true;
            // Reset just before the update command, so only a programmer that appears after it can
            // release the wait below.
            this.ProgrammerInserted.Reset();

            // Firmware files are looked for in a prog folder next to the executable and are named
            // after Program.SolriRo: .hex and .eep.hex for the default tool, .bin for the SAMD
            // one.
            string progDir = Path.GetDirectoryName(Application.ExecutablePath) + @"\prog\";
            string file = progDir + Program.SolriRo + ".hex";
            string eep = progDir + Program.SolriRo + ".eep.hex";
            string bin = progDir + Program.SolriRo + ".bin";
            // The update goes ahead when forced, when no command port is known, or when the
            // U:F:<serial>[ <suffix>] command is written. The || order means the command is sent
            // only when the first two tests are false. A failed write shows the
            // could-not-communicate message instead.
            if (forceUpdate || string.IsNullOrEmpty(CommandStation.Instance.COMPortName) || CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:F:"+CommandStation.Instance.SerialNumber+(string.IsNullOrEmpty(CommandStation.Instance.SerialSuffix)?"":" "+CommandStation.Instance.SerialSuffix), "[DEM]"))
            {
                if (Program.Args.Contains("STARTUPDATE"))
                    MessageBox.Show(this, "Start Update");

                // The programmer wait only happens when a command port was known. Otherwise the
                // tool starts at once.
                if (!string.IsNullOrEmpty(CommandStation.Instance.COMPortName))
                {
                    bool result = false;
                    double t1 = (DateTime.Now - DateTime.MinValue).TotalSeconds;
                    while (!result)
                    {
                        // Silent mode blocks in a single 20.5 s wait, which already passes the 20
                        // s limit. Interactive mode waits 50 ms at a time and pumps messages in
                        // between.
                        result = ProgrammerInserted.WaitOne(silent?20500:50);
                        if (!silent)
                            Application.DoEvents();
                        // The elapsed time counts from a fixed date, so a wait that runs past
                        // midnight times out as well.
                        if ((DateTime.Now - DateTime.MinValue).TotalSeconds - t1 > 20)
                        {
                            break;
                        }
                    }
                    // The command port is closed whether or not the programmer appeared.
                    CommandStation.Instance.CloseCOMPort(false);
                    if (!result)
                    {
                        MessageBox.Show(Program.SolriRo +" did not enter FW update mode within 20 seconds\n\nDisconnect and re-connect the " + Program.SolriRo + " from and to USB\n\nand try Firmware Update again." , Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.updateFirmware_Button.Enabled = true;
                        this.progressLabel.Visible = false;
                        this.progressBar.Visible = false;
                        FWUpdating = false;
                        return false;
                    }
                }

                FWUpdateSuccess = false;
                Process UpdProc = new Process();
                // The executable depends on FWUpdater, which ConnectProgrammer set when the
                // programmer appeared.
                UpdProc.StartInfo.FileName = progDir + (this.FWUpdater == ProgrammerType.SAMD?"bossac.exe":"avrdude.exe");
                UpdProc.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                UpdProc.StartInfo.Arguments = string.Format(@"-p x192a3u -c flip2 -e -V -Uapplication:w:""{0}"":i -Ueeprom:w:""{1}"":i -E reset",file,eep);
                // && binds tighter than ||, so this needs both hex files, or the .bin file on its
                // own.
                if (File.Exists(file) && File.Exists(eep) || File.Exists(bin))
                {
                    UpdProc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    UpdProc.StartInfo.CreateNoWindow = true;
                    // Both output streams are redirected and read asynchronously, so the progress
                    // bar can follow the tool's output as it arrives.
                    UpdProc.StartInfo.RedirectStandardOutput = true;
                    UpdProc.StartInfo.RedirectStandardError = true;
                    UpdProc.StartInfo.UseShellExecute = false;
                    try
                    {
                        CommandStation.Instance.Log("[FWU] " + UpdProc.StartInfo.Arguments);
                        if (UpdProc.Start())
                        {
                            UpdProc.PriorityClass = ProcessPriorityClass.Idle;
                            double t1 = (DateTime.Now - DateTime.MinValue).TotalSeconds;
                            CommandStation.Instance.Log("[FWU] Firmware Update started\n");
                            isSilentUpdate = silent;
                            // Each read fetches one byte into the buffer at the current index,
                            // which starts at 0 here. The callbacks then chain the next read.
                            UpdProc.StandardOutput.BaseStream.BeginRead(stdOutputReadBuffer, stdOutputReadIndex=0, 1, OutputReadCallback, UpdProc);
                            UpdProc.StandardError.BaseStream.BeginRead(stdErrorReadBuffer, stdErrorReadIndex=0, 1, ErrorReadCallback, UpdProc);
                            
                            UpdProc.PriorityClass = ProcessPriorityClass.AboveNormal;
                            // On the UI thread, interactive runs pump messages, which is where the
                            // Invoke calls from the read callbacks execute. Otherwise the loop
                            // waits in 1 s steps.
                            while (!UpdProc.HasExited)
                            {
                                if (!silent && !this.InvokeRequired)
                                    Application.DoEvents();
                                else
                                    UpdProc.WaitForExit(1000);
                                // The limit is 240 s for SAMD and 120 s otherwise, counted from
                                // the tool's start. When it is exceeded, the tool is killed and
                                // the update counts as failed.
                                if ((DateTime.Now - DateTime.MinValue).TotalSeconds - t1 > (this.FWUpdater == ProgrammerType.SAMD ? 240 : 120))
                                {
                                    if (!UpdProc.HasExited)
                                        UpdProc.Kill();
                                    MessageBox.Show("Update took too long ( more than "+ (this.FWUpdater == ProgrammerType.SAMD ? "240" : "120") + " seconds ), \n\n" + "terminated " + UpdProc.StartInfo.FileName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    updateFirmware_Button.Enabled = true;
                                    isSilentUpdate = false;
                                    progressLabel.Visible = false;
                                    progressBar.Visible = false;
                                    FWUpdating = false;
                                    return false;
                                }
                            }
                            isSilentUpdate = false;
                            // Exit code 0 is the only success. A failure shows a message box only
                            // when not silent, but is always logged.
                            if (UpdProc.ExitCode != 0)
                            {
                                TopMost = false;
                                CommandStation.Instance.Log("[FWU] Firmware Update failed (" + UpdProc.ExitCode.ToString() + ") !\n");
                                if (!silent)
                                {
                                    AppendProgramUpdateStatus("Firmware Update failed !");
                                    MessageBox.Show(SolriRo_Properties.Resources.FIRMWARE_UPDATE_FAIL, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                if (!silent)
                                    AppendProgramUpdateStatus("Firmware Update successfull !");
                                CommandStation.Instance.Log("[FWU] Firmware Update successfull !\n");
                                FWUpdateSuccess = true;
                            }
                        }
                        else
                            MessageBox.Show("Could not start updater:\n\n" + UpdProc.StartInfo.FileName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception e)
                    {
                        // Both a failed Start and an exception leave FWUpdateSuccess false.
                        MessageBox.Show("Could not start updater:\n\n" + UpdProc.StartInfo.FileName + "\n\nReason: " + e.Message, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    MessageBox.Show(string.Format(SolriRo_Properties.Resources.COULD_NOT_FIND_FILE , this.FWUpdater == ProgrammerType.SAMD ?bin:file, this.FWUpdater == ProgrammerType.SAMD ? string.Empty: eep ), Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(SolriRo_Properties.Resources.COULD_NOT_COMMUNICATE + " " + Program.SolriRo + "@" + CommandStation.Instance.COMPortName, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Common exit: re-enables the button, hides the progress controls and clears
            // FWUpdating, so DoLoadCombo handles device events again.
            updateFirmware_Button.Enabled = true;
            this.progressLabel.Visible = false;
            this.progressBar.Visible = false;
            FWUpdating = false;
            return FWUpdateSuccess;
        }

        /// <summary>
        /// Logs and shows one line of tool output. A line that starts with the 11-character tool
        /// name and ':' loses those 12 characters and the one after them. A line that starts with
        /// the name alone gets "Programming" in place of the name. Lines starting with "Reading" or
        /// "Writing" are not logged; instead they set resetProgress, so the next '#' or '['
        /// restarts the bar from 0.
        /// </summary>
        void Process_Data(string sender, string s)
        {
            if (s.ToLower().StartsWith(@"avrdude.exe:"))
                s = s.Substring(13);
            else if (s.ToLower().StartsWith(@"avrdude.exe"))
                s = @"Programming" + s.Substring(11);
            if (!s.StartsWith("Reading")&&!s.StartsWith("Writing"))
                CommandStation.Instance.Log("[FWU] " + s);
            else
                resetProgress = true;
            // In silent runs nothing reaches the status box.
            if (!isSilentUpdate)
            {
                AppendProgramUpdateStatus(s + "\r\n");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Tells the next '#' or '[' to set the bar to 0 before stepping. Set by phase lines and
        /// cleared on the first step.
        /// </summary>
        bool resetProgress = true;

        /// <summary>
        /// Handles the byte just read into buffer[index]. The byte either ends and flushes the
        /// current line, steps the progress bar, or is kept for later. The updated write index is
        /// returned through index_in.
        /// </summary>
        void ProcessReadBuffer(byte[] buffer, ref int index_in, string sender)
        {
            // A ref parameter cannot be used inside a lambda, so the index is copied in here and
            // written back after the Invoke returns.
            int index = index_in;
            Action set = new Action(() =>
            {
                // buffer[index] is the new byte, and line is everything gathered before it.
                byte current = buffer[index];
                string line = System.Text.Encoding.ASCII.GetString(buffer, 0, index);
                // A CR ends the line. A line starting with "Write ", "Erase " or "Verify " is
                // flushed as soon as the next byte arrives. For example, after "Erase " comes 'c':
                // "Erase " is reported, the label reads "Erase...", and 'c' moves to buffer[0]
                // with index 1.
                if (current == 13 || line.StartsWith("Write ") || line.StartsWith("Erase ") || line.StartsWith("Verify "))
                {
                    Process_Data(sender, line);
                    index = 0;
                    if (current != 13)
                    {
                        progressLabel.Text = (line.Split(new char[] { ' ' })[0] + "...");
                        // Maximum becomes 12 and resetProgress is set, so the phase that starts
                        // here restarts the bar.
                        progressBar.Maximum = 12;
                        resetProgress = true;
                        buffer[0] = current;
                        index = 1;
                    }
                }
                else if (current == 10)
                    index = 0;
                else
                {
                    // An LF drops what was gathered, and after a CR that is nothing. A '#' steps
                    // the bar and labels it with the first word gathered so far, while '[' only
                    // steps it. Both bytes stay in the buffer.
                    if (current == '#')
                    {
                        if (resetProgress)
                            this.progressBar.Value = 0;
                        resetProgress = false;
                        this.progressLabel.Text = (System.Text.Encoding.ASCII.GetString(buffer, 0, index).Split(new char[] { ' ' })[0] + "...");
                        progressBar.PerformStep();
                        index++;
                    }
                    else if (current == '[')
                    {
                        if (resetProgress)
                            this.progressBar.Value = 0;
                        resetProgress = false;
                        this.progressBar.PerformStep();
                        index++;
                    }
                    else
                    {
                        index++;
                        // A full 2048-byte buffer is flushed as one line so the next read still
                        // has room.
                        if (index == 2048)
                        {
                            Process_Data(sender, System.Text.Encoding.ASCII.GetString(buffer, 0, index));
                            index = 0;
                        }
                    }
                }
            });
            if (this.InvokeRequired)
                this.Invoke(set);
            else
                set();
            // Carries the new position back to the caller's index field for the next read.
            index_in = index;
        }

        /// <summary>
        /// 2048 bytes each, matching the flush limit in ProcessReadBuffer.
        /// </summary>
        byte[] stdErrorReadBuffer = new byte[2048];
        byte[] stdOutputReadBuffer = new byte[2048];

        /// <summary>
        /// Chains one-byte reads of the tool's standard output on a thread-pool thread. EndRead
        /// returning 0 means the stream ended, and it is closed. Otherwise the byte is processed
        /// and the next read targets the updated index.
        /// </summary>
        private void OutputReadCallback(IAsyncResult ar)
        {
            Process process = ar.AsyncState as Process;

            if (process.StandardOutput.BaseStream.EndRead(ar) == 0)
            {
                process.StandardOutput.Close();
            }
            else
            {
                ProcessReadBuffer(stdOutputReadBuffer, ref stdOutputReadIndex, "[OUT] ");
                process.StandardOutput.BaseStream.BeginRead(stdOutputReadBuffer, stdOutputReadIndex, 1, OutputReadCallback, ar.AsyncState);
            }
        }

        /// <summary>
        /// Same chain for standard error, with its own buffer and index, so the two streams never
        /// mix within a line.
        /// </summary>
        private void ErrorReadCallback(IAsyncResult ar)
        {
            Process process = ar.AsyncState as Process;
            if (process.StandardError.BaseStream.EndRead(ar) == 0)
            {
                process.StandardError.Close();
            }
            else
            {
                ProcessReadBuffer(stdErrorReadBuffer, ref stdErrorReadIndex, "[ERR] ");
                process.StandardError.BaseStream.BeginRead(stdErrorReadBuffer, stdErrorReadIndex, 1, ErrorReadCallback, ar.AsyncState);

            }
        }

        #endregion FWUpdate

        private void updateFirmware_Button_Click(object sender, EventArgs e)
        {
            // The button is disabled and repainted first because UpdateFirmware blocks until the
            // update is over.
            this.updateFirmware_Button.Enabled = false;
            this.updateFirmware_Button.Refresh();
            UpdateFirmware();
        }

        private void productMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The product number comes from characters 2 to 5 of the item text, and the revision
            // from character 7 on when the text contains '-'. For example "AB1234-E" gives "1234"
            // and "E". The null serial then refreshes everything except the name label.
            CommandStation.Instance.ProductNumber = e.ClickedItem.Text.Substring(2, 4);
            CommandStation.Instance.Revision = e.ClickedItem.Text.Contains('-') ? e.ClickedItem.Text.Substring(7): string.Empty;
            SetProductText(null);
        }

        private void productMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Highlights the menu entry whose text equals the current product name.
            foreach (ToolStripMenuItem item in productMenuStrip.Items)
                if (item.Text == Program.SolriRo)
                {
                    item.Select();
                    break;
                }
        }

        /// <summary>
        /// Sends U:R:&lt;serial&gt;[ &lt;suffix&gt;] after confirmation (default No), or at once
        /// when silent. It then waits 500 ms and reloads from the module. Returns true when it went
        /// ahead and false when the user declined.
        /// </summary>
        public bool FactoryReset(bool silent = false)
        {
            if (silent || MessageBox.Show(string.Format(SolriRo_Properties.Resources.SURE_TO_FACTORY_RESET, Program.SolriRo), Program.SolriRo, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:R:"+ CommandStation.Instance.SerialNumber + (string.IsNullOrEmpty(CommandStation.Instance.SerialSuffix) ? "" : " " + CommandStation.Instance.SerialSuffix), "[DEM]");
                CommandStation.Delay(500);
                CommandStation.Instance.LoadFromModule();
                return true;
            }
            else
                return false;
        }

        private void factoryReset_Click(object sender, EventArgs e)
        {
            FactoryReset(false);
        }

        private void USB_Props_Activated(object sender, EventArgs e)
        {
            // Update is allowed only over USB with an activated station. Otherwise the panel with
            // the switch-to-USB button is shown instead.
            this.updateFirmware_Button.Enabled = (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB && CommandStation.Instance.IsActivated);
            this.noUpdatePanel.Visible = !this.updateFirmware_Button.Enabled;
        }

        /// <summary>
        /// Stops and disposes all three WMI watchers when the form closes.
        /// </summary>
        public void USB_Props_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopDeviceWatcher();
            if (insertWatcher!=null)
            {
                insertWatcher.Stop();
                insertWatcher.Dispose();
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher.Dispose();
                removeWatcher = null;
            }
        }

        private void SetViaUSB_Click(object sender, EventArgs e)
        {
            // Switches the connection mode to USB. The update button state is recomputed the next
            // time the form is activated.
            CommandStation.Instance.ConnectVia = CommandStation.ConnectionVia.USB;
        }
        #endregion

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label labelDR_Name;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label drCommandLabel;
        private System.Windows.Forms.TextBox LNET_Port;
        private System.Windows.Forms.TextBox DCMD_Port;
        private System.Windows.Forms.Label labelLNET;
        private System.Windows.Forms.Label labelXNET;
        private System.Windows.Forms.TextBox XNET_Port;
        private System.Windows.Forms.GroupBox firmwareGroup;
        private System.Windows.Forms.Label labelDR_Version;
        private System.Windows.Forms.TextBox dr5000Version;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox currentVersion;
        private System.Windows.Forms.TextBox programUpdateStatus;
        private System.Windows.Forms.Button factoryReset;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Designer-created control; it is public, unlike the other controls listed here.
        /// </summary>
        public System.Windows.Forms.ComboBox DR5000_Combo;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private SplitButton updateFirmware_Button;
        private System.Windows.Forms.ContextMenuStrip productMenuStrip;
        private System.Windows.Forms.GroupBox noUpdatePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SetViaUSB;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls from the resources. Beyond layout, it binds
        /// DCMD_Port's text to COMPortName (updated on property change) and dr5000Version to
        /// Version through CommandStationBindingSource. It also wires the combo, menu, button and
        /// form events handled above, and gives the progress bar 50 steps of 1, which
        /// ProcessReadBuffer later rescales to 12.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USB_Props));
            this.labelDR_Name = new System.Windows.Forms.Label();
            this.DR5000_Combo = new System.Windows.Forms.ComboBox();
            this.drCommandLabel = new System.Windows.Forms.Label();
            this.DCMD_Port = new System.Windows.Forms.TextBox();
            this.XNET_Port = new System.Windows.Forms.TextBox();
            this.labelXNET = new System.Windows.Forms.Label();
            this.LNET_Port = new System.Windows.Forms.TextBox();
            this.labelLNET = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.firmwareGroup = new System.Windows.Forms.GroupBox();
            this.noUpdatePanel = new System.Windows.Forms.GroupBox();
            this.SetViaUSB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.updateFirmware_Button = new SplitButton();
            this.productMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.factoryReset = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.programUpdateStatus = new System.Windows.Forms.TextBox();
            this.labelDR_Version = new System.Windows.Forms.Label();
            this.dr5000Version = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.currentVersion = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.progressLabel = new System.Windows.Forms.Label();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            this.Content_Panel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.firmwareGroup.SuspendLayout();
            this.noUpdatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            this.MainGroup.Controls.Add(this.firmwareGroup);
            this.MainGroup.Controls.Add(this.groupBox1);
            this.MainGroup.Controls.Add(this.DR5000_Combo);
            this.MainGroup.Controls.Add(this.labelDR_Name);
            resources.ApplyResources(this.MainGroup, "MainGroup");
            // 
            // Button_Panel
            // 
            this.Button_Panel.Controls.Add(this.progressBar);
            this.Button_Panel.Controls.Add(this.progressLabel);
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            this.Button_Panel.Controls.SetChildIndex(this.progressLabel, 0);
            this.Button_Panel.Controls.SetChildIndex(this.Cancel_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.Apply_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.progressBar, 0);
            // 
            // Apply_Button
            // 
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.Apply_Button, "Apply_Button");
            this.TheTooltip.SetToolTip(this.Apply_Button, resources.GetString("Apply_Button.ToolTip"));
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            // 
            // Property_Image
            // 
            resources.ApplyResources(this.Property_Image, "Property_Image");
            // 
            // Content_Panel
            // 
            resources.ApplyResources(this.Content_Panel, "Content_Panel");
            // 
            // CheckBoxImageList
            // 
            this.CheckBoxImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CheckBoxImageList.ImageStream")));
            this.CheckBoxImageList.Images.SetKeyName(0, "switch3_off.png");
            this.CheckBoxImageList.Images.SetKeyName(1, "switch3_on.png");
            this.CheckBoxImageList.Images.SetKeyName(2, "switch4_off.png");
            this.CheckBoxImageList.Images.SetKeyName(3, "switch4_on.png");
            // 
            // RadioImageList
            // 
            this.RadioImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RadioImageList.ImageStream")));
            this.RadioImageList.Images.SetKeyName(0, "switch4_off.png");
            this.RadioImageList.Images.SetKeyName(1, "switch4_on.png");
            // 
            // labelDR_Name
            // 
            resources.ApplyResources(this.labelDR_Name, "labelDR_Name");
            this.labelDR_Name.Name = "labelDR_Name";
            this.labelDR_Name.UseCompatibleTextRendering = true;
            // 
            // DR5000_Combo
            // 
            this.DR5000_Combo.BackColor = System.Drawing.Color.White;
            this.DR5000_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DR5000_Combo.ForeColor = System.Drawing.Color.Black;
            this.DR5000_Combo.FormattingEnabled = true;
            resources.ApplyResources(this.DR5000_Combo, "DR5000_Combo");
            this.DR5000_Combo.Name = "DR5000_Combo";
            this.DR5000_Combo.SelectedIndexChanged += new System.EventHandler(this.DR5000_Combo_SelectedIndexChanged);
            this.DR5000_Combo.SelectionChangeCommitted += new System.EventHandler(this.DR5000_Combo_SelectionChangeCommitted);
            // 
            // drCommandLabel
            // 
            resources.ApplyResources(this.drCommandLabel, "drCommandLabel");
            this.drCommandLabel.Name = "drCommandLabel";
            this.drCommandLabel.UseCompatibleTextRendering = true;
            // 
            // DCMD_Port
            // 
            this.DCMD_Port.BackColor = System.Drawing.Color.White;
            this.DCMD_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DCMD_Port.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "COMPortName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DCMD_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DCMD_Port, "DCMD_Port");
            this.DCMD_Port.Name = "DCMD_Port";
            this.DCMD_Port.ReadOnly = true;
            // 
            // XNET_Port
            // 
            this.XNET_Port.BackColor = System.Drawing.Color.White;
            this.XNET_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.XNET_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.XNET_Port, "XNET_Port");
            this.XNET_Port.Name = "XNET_Port";
            this.XNET_Port.ReadOnly = true;
            // 
            // labelXNET
            // 
            resources.ApplyResources(this.labelXNET, "labelXNET");
            this.labelXNET.Name = "labelXNET";
            this.labelXNET.UseCompatibleTextRendering = true;
            // 
            // LNET_Port
            // 
            this.LNET_Port.BackColor = System.Drawing.Color.White;
            this.LNET_Port.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LNET_Port.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.LNET_Port, "LNET_Port");
            this.LNET_Port.Name = "LNET_Port";
            this.LNET_Port.ReadOnly = true;
            // 
            // labelLNET
            // 
            resources.ApplyResources(this.labelLNET, "labelLNET");
            this.labelLNET.Name = "labelLNET";
            this.labelLNET.UseCompatibleTextRendering = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.drCommandLabel);
            this.groupBox1.Controls.Add(this.LNET_Port);
            this.groupBox1.Controls.Add(this.DCMD_Port);
            this.groupBox1.Controls.Add(this.labelLNET);
            this.groupBox1.Controls.Add(this.labelXNET);
            this.groupBox1.Controls.Add(this.XNET_Port);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // firmwareGroup
            // 
            this.firmwareGroup.Controls.Add(this.noUpdatePanel);
            this.firmwareGroup.Controls.Add(this.updateFirmware_Button);
            this.firmwareGroup.Controls.Add(this.factoryReset);
            this.firmwareGroup.Controls.Add(this.label6);
            this.firmwareGroup.Controls.Add(this.programUpdateStatus);
            this.firmwareGroup.Controls.Add(this.labelDR_Version);
            this.firmwareGroup.Controls.Add(this.dr5000Version);
            this.firmwareGroup.Controls.Add(this.label7);
            this.firmwareGroup.Controls.Add(this.currentVersion);
            resources.ApplyResources(this.firmwareGroup, "firmwareGroup");
            this.firmwareGroup.Name = "firmwareGroup";
            this.firmwareGroup.TabStop = false;
            // 
            // noUpdatePanel
            // 
            this.noUpdatePanel.Controls.Add(this.SetViaUSB);
            this.noUpdatePanel.Controls.Add(this.label1);
            resources.ApplyResources(this.noUpdatePanel, "noUpdatePanel");
            this.noUpdatePanel.Name = "noUpdatePanel";
            this.noUpdatePanel.TabStop = false;
            // 
            // SetViaUSB
            // 
            this.SetViaUSB.BackgroundImage = SolriRo_Properties.Resources.plug_usb;
            resources.ApplyResources(this.SetViaUSB, "SetViaUSB");
            this.SetViaUSB.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.SetViaUSB.FlatAppearance.BorderSize = 0;
            this.SetViaUSB.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.SetViaUSB.Name = "SetViaUSB";
            this.TheTooltip.SetToolTip(this.SetViaUSB, resources.GetString("SetViaUSB.ToolTip"));
            this.SetViaUSB.UseCompatibleTextRendering = true;
            this.SetViaUSB.UseVisualStyleBackColor = true;
            this.SetViaUSB.Click += new System.EventHandler(this.SetViaUSB_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Name = "label1";
            // 
            // updateFirmware_Button
            // 
            this.updateFirmware_Button.ContextMenuStrip = this.productMenuStrip;
            resources.ApplyResources(this.updateFirmware_Button, "updateFirmware_Button");
            this.updateFirmware_Button.ForeColor = System.Drawing.Color.Black;
            this.updateFirmware_Button.Image = SolriRo_Properties.Resources.flash_flat;
            this.updateFirmware_Button.Name = "updateFirmware_Button";
            this.updateFirmware_Button.SplitMenuStrip = this.productMenuStrip;
            this.TheTooltip.SetToolTip(this.updateFirmware_Button, resources.GetString("updateFirmware_Button.ToolTip"));
            this.updateFirmware_Button.UseVisualStyleBackColor = true;
            this.updateFirmware_Button.Click += new System.EventHandler(this.updateFirmware_Button_Click);
            // 
            // productMenuStrip
            // 
            this.productMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.productMenuStrip.Name = "productMenuStrip";
            resources.ApplyResources(this.productMenuStrip, "productMenuStrip");
            this.productMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.productMenuStrip_Opening);
            this.productMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productMenuStrip_ItemClicked);
            // 
            // factoryReset
            // 
            resources.ApplyResources(this.factoryReset, "factoryReset");
            this.factoryReset.ForeColor = System.Drawing.Color.Black;
            this.factoryReset.Name = "factoryReset";
            this.TheTooltip.SetToolTip(this.factoryReset, resources.GetString("factoryReset.ToolTip"));
            this.factoryReset.UseCompatibleTextRendering = true;
            this.factoryReset.UseVisualStyleBackColor = true;
            this.factoryReset.Click += new System.EventHandler(this.factoryReset_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // programUpdateStatus
            // 
            this.programUpdateStatus.BackColor = System.Drawing.Color.White;
            this.programUpdateStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.programUpdateStatus, "programUpdateStatus");
            this.programUpdateStatus.Name = "programUpdateStatus";
            this.programUpdateStatus.ReadOnly = true;
            // 
            // labelDR_Version
            // 
            resources.ApplyResources(this.labelDR_Version, "labelDR_Version");
            this.labelDR_Version.Name = "labelDR_Version";
            this.labelDR_Version.UseCompatibleTextRendering = true;
            // 
            // dr5000Version
            // 
            this.dr5000Version.BackColor = System.Drawing.Color.White;
            this.dr5000Version.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dr5000Version.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "Version", true));
            this.dr5000Version.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dr5000Version, "dr5000Version");
            this.dr5000Version.Name = "dr5000Version";
            this.dr5000Version.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.UseCompatibleTextRendering = true;
            // 
            // currentVersion
            // 
            this.currentVersion.BackColor = System.Drawing.Color.White;
            this.currentVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.currentVersion.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.currentVersion, "currentVersion");
            this.currentVersion.Name = "currentVersion";
            this.currentVersion.ReadOnly = true;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Maximum = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            // 
            // progressLabel
            // 
            resources.ApplyResources(this.progressLabel, "progressLabel");
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.UseCompatibleTextRendering = true;
            // 
            // USB_Props
            // 
            resources.ApplyResources(this, "$this");
            this.HasApplyButton = false;
            this.Name = "USB_Props";
            this.Activated += new System.EventHandler(this.USB_Props_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.USB_Props_FormClosed);
            this.Controls.SetChildIndex(this.Content_Panel, 0);
            this.Controls.SetChildIndex(this.Button_Panel, 0);
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            this.Button_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            this.Content_Panel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.firmwareGroup.ResumeLayout(false);
            this.firmwareGroup.PerformLayout();
            this.noUpdatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
