/*
 * Runs the borderless main window that draws a command station front panel and mirrors
 * CommandStation.Instance onto LED panels, labels and the property forms opened from each
 * HoverLabel. The constructor registers the form on the singleton, subscribes to its power,
 * emergency, short, product, version, property and yd9401 events, and wires the demo timers.
 * OnLoad assigns the ClickForms, rewrites tooltips through FixupText, then either sends the
 * opening query commands through WriteCOMPort or falls back to demo mode, and reopens switchboard
 * and driver windows from Program.ModuleKey. The power buttons send commands and, when IsDemo is
 * true, update the LEDs directly instead of waiting for a station event. OnClosing writes window
 * placement back to Program.ModuleKey in the same "x,y:n;" text that OnLoad parses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SolriRo
{
    /// <summary>
    /// Apart from powerState, emergencyState and the drag and zoom fields, state is read from
    /// CommandStation.Instance at each event rather than cached here.
    /// </summary>
    public class Module_Main : Form
    {
        // Form & drag fields
        private Size orgSize;
        /// <summary>
        /// Screen location stored when OnDoubleClick zooms the form, and put back when the second
        /// double-click restores it.
        /// </summary>
        private Point orgLocation;
        /// <summary>
        /// Mouse position inside the form at MouseDown; OnMouseMove subtracts it so the point that
        /// was grabbed stays under the cursor.
        /// </summary>
        private Point capturePoint;
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; OnMouseMove moves the form only while it is
        /// true.
        /// </summary>
        private bool captured;
        /// <summary>
        /// Chooses which branch of OnDoubleClick runs next: false zooms to screen width, true
        /// restores the stored size.
        /// </summary>
        private bool maximized;

        // Shared child UI controls
        private HoverLabel Control_Label;
        /// <summary>
        /// The ClickForms of Control_Label, LAN_Label and WiFi_Label switch between plain and
        /// _YD9401 form types in Instance_ProductNumberChanged, so code that uses them tests the
        /// type first.
        /// </summary>
        private HoverLabel WiFi_Label;
        private HoverLabel IR_Label;
        private HoverLabel TrackStatus_Label;
        /// <summary>
        /// Hidden by Instance_ProductNumberChanged for product "7003" and "7004".
        /// </summary>
        private HoverLabel RS_BUS_Label;
        private HoverLabel B_BUS_Label;
        private HoverLabel XBUS_Label;
        private HoverLabel LNET_T_Label;
        private HoverLabel LNET_B_Label;
        private HoverLabel Ext88N_Label;
        private HoverLabel LAN_Label;
        private HoverLabel ProgTrack_Label;
        private HoverLabel USB_Label;
        private HoverLabel Power_Label;
        private HoverLabel TrackOut_Label;
        /// <summary>
        /// Its Click runs hoverLabel15_Click, which opens ProductKey when Ctrl+Alt is held.
        /// </summary>
        private HoverLabel DR5000_Label;
        private HoverLabel SolriRo_Label;
        /// <summary>
        /// Its background image switches between Standby and StandbyOrange on mouse enter and
        /// leave.
        /// </summary>
        private HoverButton Exit_Button;
        private ImageList ButtonImageList;
        /// <summary>
        /// Clicking sends the power-on command; ContinueTimer_Tick also sets On for 50 ms and calls
        /// the click handler to act out a press.
        /// </summary>
        private ClickPanel GreenButton_panel;
        private ClickPanel RedButton_Panel;
        private ImageList PowerLedImageList;
        /// <summary>
        /// Lit steadily by do_GreenButton, blinked at 100 by an emergency stop and at 150 by a
        /// programming track short, and switched off by other faults.
        /// </summary>
        public OnOffPanel GreenPowerLed_Panel;
        /// <summary>
        /// Lit by do_RedButton and blinked at 150 for faults that cut track power.
        /// </summary>
        public OnOffPanel RedPowerLed_Panel;
        private ImageList RM04ImageList;
        private ImageList ext88ImageList;
        public OnOffPanel ext88Led_Panel;
        /// <summary>
        /// Lit while the yd9401 client list holds an entry whose Server is not "No Clients".
        /// </summary>
        public ClickPanel ClientLed_Panel;
        /// <summary>
        /// Phase follows the yd9401 link status; demo timers and the power handlers also call Flash
        /// on it.
        /// </summary>
        public OnOffPanel LANLed_Panel;
        public OnOffPanel WiFiLed_Panel;
        public OnOffPanel IRLed_Panel;
        private ImageList IRImageList;
        private ImageList BussesImageList;
        public OnOffPanel USB_RXLed_Panel;
        public OnOffPanel USB_TXLed_Panel;
        public OnOffPanel XBUS_TXLed_Panel;
        public OnOffPanel XBUS_RXLed_Panel;
        public OnOffPanel LNET_TXLed_Panel;
        public OnOffPanel LNET_RXLed_Panel;
        private AutoLabel productLabel;
        private AutoLabel sernumLabel;
        private AutoLabel IPLabel;
        private AutoLabel LNET_Label;
        private AutoLabel XNET_Label;
        /// <summary>
        /// Writing Text here runs ShortReasonLabel_TextChanged, which hides YCMD_Label while a
        /// reason is shown and shows it again when the text is cleared.
        /// </summary>
        private AutoLabel ShortReasonLabel;
        private HoverLabel OpenManual_Label;
        private HoverButton Throttle_Button;
        private HoverButton SwitchBoard_Button;
        /// <summary>
        /// Bound to COMPortName and coloured Lime by Instance_PropertyChanged while ConnectVia is
        /// Serial.
        /// </summary>
        private AutoLabel YCMD_Label;
        private ToolTip TheToolTip;
        private ImageList StatusImageList;
        /// <summary>
        /// Indexer slots 1 and 2 and Flash on slot 2 carry the power and fault indications; fault
        /// codes from StatusTimer_Tick and Instance_ShortChanged pass through the Flash call.
        /// </summary>
        public TripleOnOffPanel StatusLed_Panel;
        /// <summary>
        /// Holds CommandStation.Instance after the constructor adds it; the designer bindings read
        /// COMPortName, XNET_Port, LNET_Port, IPAddress and SerialNumber from it by name.
        /// </summary>
        private BindingSource commandStationBindingSource;

        // Dialogs
        private SaveFileDialog SaveFileDialog;
        /// <summary>
        /// Its FileName is copied from SaveFileDialog after an export, so the next import offers
        /// the file just written.
        /// </summary>
        private OpenFileDialog OpenFileDialog;

        // Timers for the demo LEDs
        private Timer ext88Timer = new Timer();
        /// <summary>
        /// Each demo timer has its own generator with a fixed seed, so the sequence of random
        /// intervals repeats from one run to the next and draws for one LED do not shift another's.
        /// </summary>
        private Random ext88Random = new Random(1265);

        private Timer IRTimer = new Timer();
        private Random IRRandom = new Random(1849);

        private Timer LANTimer = new Timer();
        private Random LANRandom = new Random(349);

        private Timer WiFiTimer = new Timer();
        private Random WiFiRandom = new Random(1489);

        private Timer USB_RXTimer = new Timer();
        private Random USB_RXRandom = new Random(517);

        private Timer USB_TXTimer = new Timer();
        /// <summary>
        /// USB_TXRandom, LNET_TXRandom and XBUS_TXRandom share seed 231, so they start from the
        /// same underlying sequence; each call still uses its own range.
        /// </summary>
        private Random USB_TXRandom = new Random(231);

        private Timer LNET_RXTimer = new Timer();
        private Random LNET_RXRandom = new Random(971);

        private Timer LNET_TXTimer = new Timer();
        private Random LNET_TXRandom = new Random(231);

        private Timer XBUS_RXTimer = new Timer();
        private Random XBUS_RXRandom = new Random(831);

        private Timer XBUS_TXTimer = new Timer();
        private Random XBUS_TXRandom = new Random(231);

        /// <summary>
        /// Left disabled here; do_GreenButton enables it, so demo faults are scheduled only after
        /// power is switched on.
        /// </summary>
        private Timer StatusTimer = new Timer();
        private Random StatusRandom = new Random(1821);

        /// <summary>
        /// One-shot 10 s timer started after a demo fault; its tick presses the green button to
        /// restore power.
        /// </summary>
        private Timer ContinueTimer = new Timer();

        /// <summary>
        /// Last state delivered by On_PowerChanged; read by the status LED rule and by red button
        /// action 2.
        /// </summary>
        private OnOff powerState = OnOff.Off;
        /// <summary>
        /// Set On by On_EmergencyChanged and cleared by a later power or emergency-off event; red
        /// button action 2 uses it to decide between stop and power off.
        /// </summary>
        private OnOff emergencyState = OnOff.Off;

        public Module_Main()
        {
            // Creates every control and the binding source, which the LED calls and the binding
            // source Add below need.
            InitializeComponent();
            // The singleton keeps this form; hoverLabel15_Click passes it back as the owner of the
            // ProductKey dialog.
            CommandStation.Instance.SolriRo = this;

            WiFiLed_Panel.Blink(750);
            StatusLed_Panel.Flash(0, 75, 1, 2000);

            // Hooks the timers before any event handler is attached, so demo ticks can begin as
            // soon as the message loop runs.
            InitializeDemoTimers();

            CommandStation.Instance.PowerChanged += new CommandStation.PowerEventHandler(On_PowerChanged);
            CommandStation.Instance.EmergencyChanged += new CommandStation.EmergencyEventHandler(On_EmergencyChanged);
            CommandStation.Instance.ShortChanged += new CommandStation.ShortEventHandler(Instance_ShortChanged);
            CommandStation.Instance.ProductNumberChanged += new CommandStation.ProductNumberEventHandler(Instance_ProductNumberChanged);
            CommandStation.Instance.VersionChanged += new CommandStation.VersionChangedEventHandler(Instance_VersionChanged);
            CommandStation.Instance.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);
            CommandStation.Instance.yd9401.YD9401Changed += new YD9401.YD9401EventHandler(YD9401_YD9401Changed);

            // Adding the instance feeds the designer bindings, which then show its port, address
            // and serial values and set the form Text from SerialNumber.
            commandStationBindingSource.Add(CommandStation.Instance);

            // Reads the key that OnClosing writes with SavePosition, so the window reopens where
            // it was closed.
            Utils.RestorePosition("Main/Location", this);
        }

        /// <summary>
        /// Hooks every demo timer and gives the free-running LED timers a random first interval;
        /// the three TX timers stay off until their RX tick arms them, StatusTimer until
        /// do_GreenButton, and ContinueTimer until a demo fault.
        /// </summary>
        private void InitializeDemoTimers()
        {
            this.ext88Timer.Tick += new System.EventHandler(this.ext88Timer_Tick);
            // Random.Next excludes the upper bound, so the first delay falls between 300 and 4999
            // ms; the tick handler later draws a new delay from its own range.
            ext88Timer.Interval = ext88Random.Next(300, 5000);
            ext88Timer.Enabled = true;

            this.IRTimer.Tick += new System.EventHandler(this.IRTimer_Tick);
            IRTimer.Interval = IRRandom.Next(300, 5000);
            IRTimer.Enabled = true;

            this.LANTimer.Tick += new System.EventHandler(this.LANTimer_Tick);
            LANTimer.Interval = LANRandom.Next(300, 3000);
            LANTimer.Enabled = true;

            this.WiFiTimer.Tick += new System.EventHandler(this.WiFiTimer_Tick);
            WiFiTimer.Interval = WiFiRandom.Next(300, 4000);
            WiFiTimer.Enabled = true;

            this.USB_RXTimer.Tick += new System.EventHandler(this.USB_RXTimer_Tick);
            USB_RXTimer.Interval = USB_RXRandom.Next(300, 3000);
            USB_RXTimer.Enabled = true;

            // No interval or Enabled here: USB_RXTimer_Tick sets both, so each TX flash follows a
            // receive flash.
            this.USB_TXTimer.Tick += new System.EventHandler(this.USB_TXTimer_Tick);

            this.LNET_RXTimer.Tick += new System.EventHandler(this.LNET_RXTimer_Tick);
            LNET_RXTimer.Interval = LNET_RXRandom.Next(300, 5000);
            LNET_RXTimer.Enabled = true;

            this.LNET_TXTimer.Tick += new System.EventHandler(this.LNET_TXTimer_Tick);

            this.XBUS_RXTimer.Tick += new System.EventHandler(this.XBUS_RXTimer_Tick);
            XBUS_RXTimer.Interval = XBUS_RXRandom.Next(750, 7000);
            XBUS_RXTimer.Enabled = true;

            this.XBUS_TXTimer.Tick += new System.EventHandler(this.XBUS_TXTimer_Tick);

            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // The interval is set now but the timer stays disabled; the first fault comes 15 to
            // 59.999 s after the first power-on.
            StatusTimer.Interval = StatusRandom.Next(15000, 60000);

            this.ContinueTimer.Tick += new System.EventHandler(this.ContinueTimer_Tick);
            // Fixed 10 s between a demo fault and the simulated power-on.
            ContinueTimer.Interval = 10000;
        }

        private void YD9401_YD9401Changed()
        {
            // The Count test runs first and && short-circuits, so index 0 is not read when the
            // list is empty.
            ClientLed_Panel.On = CommandStation.Instance.yd9401.YD9401_Clients.Count != 0 && CommandStation.Instance.yd9401.YD9401_Clients[0].Server != "No Clients";
            // True when the status text begins with "UP", for example "UP 100M"; any other text
            // turns Phase off.
            LANLed_Panel.Phase = CommandStation.Instance.yd9401.ETH_Link_Status.StartsWith("UP");
        }

        private void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Track_Current") || e.PropertyName.Equals("Track_Temperature"))
            {
                // Track_Current and Track_Temperature both re-evaluate the same rule: with power
                // on, a current of 6 lights slot 1 and a current of 5 leaves it dark.
                StatusLed_Panel[1] = powerState == OnOff.On && CommandStation.Instance.Track_Current > 5;
            }
            if (e.PropertyName.Equals("ConnectVia"))
            {
                // The active link's label turns Lime and the other Azure; for USB or Demo both
                // stay Azure.
                IPLabel.ForeColor = CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Network ? Color.Lime : Color.Azure;
                YCMD_Label.ForeColor = CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Serial ? Color.Lime : Color.Azure;
            }
        }

        /// <summary>
        /// The version argument is ignored; the text is built from CommandStation.Instance.Version
        /// and the program's own version.
        /// </summary>
        private void Instance_VersionChanged(string version)
        {
            string versions = string.Format(SolriRo_Properties.Resources.VERSIONS,
                Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf('.')),
                CommandStation.Instance.Version);
            // Both labels get the same tooltip, so hovering either shows program and station
            // versions.
            TheToolTip.SetToolTip(productLabel, versions);
            TheToolTip.SetToolTip(sernumLabel, versions);
        }

        private void Instance_ProductNumberChanged(string product)
        {
            // Sets the panel picture for the five known product codes; any other code leaves the
            // current background image in place.
            switch (product)
            {
                case "5000": this.BackgroundImage = YD700xResources.DR5000_frontal; break;
                case "7000": this.BackgroundImage = YD700xResources.YD7000_frontal; break;
                case "7001": this.BackgroundImage = YD700xResources.YD7001_frontal; break;
                case "7003": this.BackgroundImage = YD700xResources.YD7003_frontal; break;
                case "7004": this.BackgroundImage = YD700xResources.YD7004_frontal; break;
            }

            // Swaps the property forms to the family that fits the product; a form already of the
            // wanted type is kept as is.
            switch (product)
            {
                case "5000":
                case "7000":
                case "7003":
                    // The old form is closed with Close(true) before the new one is built; the
                    // constructor argument is evaluated before the assignment, so the log passed
                    // on comes from the form being replaced and the logging window carries over.
                    if (!(Control_Label.ClickForm is Control_Props))
                    {
                        Control_Label.ClickForm.Close(true);
                        Control_Label.ClickForm = new Control_Props((Control_Label.ClickForm as Control_Props_YD9401).log);
                    }
                    if (!(LAN_Label.ClickForm is LAN_Props))
                    {
                        LAN_Label.ClickForm.Close(true);
                        LAN_Label.ClickForm = new LAN_Props();
                    }
                    if (!(WiFi_Label.ClickForm is WiFi_Props))
                    {
                        WiFi_Label.ClickForm.Close(true);
                        WiFi_Label.ClickForm = new WiFi_Props();
                    }
                    break;

                case "7001":
                case "7004":
                    // In this branch each old form gets StopDiscover before it is closed and
                    // replaced by its _YD9401 counterpart.
                    if (!(Control_Label.ClickForm is Control_Props_YD9401))
                    {
                        (Control_Label.ClickForm as Control_Props).StopDiscover();
                        Control_Label.ClickForm.Close(true);
                        Control_Label.ClickForm = new Control_Props_YD9401((Control_Label.ClickForm as Control_Props).log);
                    }
                    if (!(LAN_Label.ClickForm is LAN_Props_YD9401))
                    {
                        (LAN_Label.ClickForm as LAN_Props).StopDiscover();
                        LAN_Label.ClickForm.Close(true);
                        LAN_Label.ClickForm = new LAN_Props_YD9401();
                    }
                    if (!(WiFi_Label.ClickForm is WiFi_Props_YD9401))
                    {
                        (WiFi_Label.ClickForm as WiFi_Props).StopDiscover();
                        WiFi_Label.ClickForm.Close(true);
                        WiFi_Label.ClickForm = new WiFi_Props_YD9401();
                    }
                    break;
            }

            // The product label shows Program.SolriRo followed by " -".
            productLabel.Text = Program.SolriRo + " -";
            // Example: "7001" keeps RS_BUS_Label visible, while "7003" and "7004" hide it.
            RS_BUS_Label.Visible = product != "7003" && product != "7004";

            // Reads every non-public instance field of the form by reflection and sends each one
            // that holds a Control through FixupTooltip; the public LED panel fields are not in
            // this list.
            foreach (FieldInfo thisfield in GetType().GetFields(
              BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
            {
                Control control = thisfield.GetValue(this) as Control;
                if (control != null) FixupTooltip(control);
            }

            // Dialog file names and titles get the same rewrite; a later call changes them again
            // only if the text still holds "DR" or "YD".
            SaveFileDialog.FileName = FixupText(SaveFileDialog.FileName);
            OpenFileDialog.FileName = FixupText(OpenFileDialog.FileName);
            SaveFileDialog.Title = FixupText(SaveFileDialog.Title);
            OpenFileDialog.Title = FixupText(OpenFileDialog.Title);
        }

        /// <summary>
        /// The body is empty, so calls to this public method change nothing.
        /// </summary>
        public void Instance_SerialVariantChanged(string serial)
        {
        }

        /// <summary>
        /// Returns the log form of whichever control form type is current, so callers need not test
        /// the type themselves.
        /// </summary>
        public Logging_Props GetLogForm()
        {
            if (Control_Label.ClickForm is Control_Props) return (Control_Label.ClickForm as Control_Props).log;
            else return (Control_Label.ClickForm as Control_Props_YD9401).log;
        }

        #region Export / Import settings
        /// <summary>
        /// With prompt true the values are first refreshed from the device and the user picks the
        /// file; with prompt false the file is written without a dialog.
        /// </summary>
        public bool ExportSettings(bool prompt = true, string filename = null)
        {
            if (prompt) CommandStation.Instance.LoadFromModule();

            if (!prompt || SaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Path choice: prompt true uses the dialog's file; otherwise the filename
                    // argument, or the dialog's current FileName when the argument is null, as in
                    // ExportSettings(false).
                    using (FileStream stream = File.Create(prompt ? SaveFileDialog.FileName : filename ?? SaveFileDialog.FileName))
                        new XmlSerializer(typeof(CommandStation)).Serialize(stream, CommandStation.Instance);
                    // The save dialog's name is copied, not the filename argument, so the import
                    // default follows the dialog.
                    OpenFileDialog.FileName = SaveFileDialog.FileName;
                    return true;
                }
                catch (Exception ex)
                {
                    // Any error during create or serialize is shown in full in a message box, and
                    // the method then returns false.
                    MessageBox.Show(ex.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors ExportSettings: prompt false reads the filename argument, or the open dialog's
        /// FileName when that is null, without showing a dialog.
        /// </summary>
        public bool ImportSettings(bool prompt = true, string filename = null)
        {
            if (!prompt || OpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // DTD processing is prohibited and no resolver is set, so a file carrying a
                    // DOCTYPE makes reading throw, which the empty catch below turns into a false
                    // result.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    // The singleton instance is replaced by the deserialized one and then written
                    // to the device. Any failure is swallowed and reported only through the false
                    // return value; the file is closed either way.
                    using (FileStream stream = File.OpenRead(prompt ? OpenFileDialog.FileName : filename ?? OpenFileDialog.FileName))
                    using (XmlReader reader = XmlReader.Create(stream, settings))
                        CommandStation.Instance = new XmlSerializer(typeof(CommandStation)).Deserialize(reader) as CommandStation;
                    // After the swap, the loaded values are pushed to the device through the new
                    // instance.
                    CommandStation.Instance.SaveToModule();
                    return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
        #endregion

        #region Tool tips
        /// <summary>
        /// When the main form gets focus while the USB form is visible and its DR5000_Combo offers
        /// more than one entry with none chosen, focus moves to that combo and its list drops down
        /// so a choice is made.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (USB_Label.ClickForm != null && USB_Label.ClickForm.Visible)
            {
                USB_Props usb = USB_Label.ClickForm as USB_Props;
                // Example: two ports listed and SelectedIndex -1 opens the list; a single entry or
                // an existing choice leaves focus here.
                if (usb.DR5000_Combo.Items.Count > 1 && usb.DR5000_Combo.SelectedIndex == -1)
                {
                    USB_Label.ClickForm.Focus();
                    usb.DR5000_Combo.Focus();
                    usb.DR5000_Combo.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Used for tooltips, dialog file names and dialog titles; string.Replace swaps every
        /// occurrence of the six matched characters, so "DR5000 on DR5000" has both copies
        /// replaced.
        /// </summary>
        private string FixupText(string textIn)
        {
            int drIndex = textIn.IndexOf("DR");
            int index = drIndex;
            // Replaces the six characters starting at the first "DR", or at the first "YD" if
            // there is no "DR", with the product name. For example "DR5000-Settings.xml" becomes
            // Program.SolriRo + "-Settings.xml". At least six characters must follow the match,
            // or Substring throws. Text with neither marker is returned unchanged.
            if (drIndex != -1 || (index = textIn.IndexOf("YD")) != -1) textIn = textIn.Replace(textIn.Substring(index, 6), Program.SolriRo);
            return textIn;
        }

        /// <summary>
        /// Reads the current tooltip, rewrites it through FixupText and sets it back on the same
        /// control.
        /// </summary>
        private void FixupTooltip(Control c)
        {
            TheToolTip.SetToolTip(c, FixupText(TheToolTip.GetToolTip(c)));
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The size after base.OnLoad is the reference for the zoom factor in OnDoubleClick.
            orgSize = this.Size;

            // Set the parent of any transparent labels, done this way to avoid the designer bug...
            foreach (Control c in Controls)
            {
                HoverLabel hl = c as HoverLabel;
                if (hl != null)
                {
                    hl.BackColor = Color.Transparent;
                }
            }

            // This is necessary to make sure the transparent labels do get transparent...
            // There's probably a better way to do it now, but I didn't spend
            // much time trying ;-)
            Refresh();

            #region Set the forms of the hover labels
            // Forms start as the _YD9401 variants for Control, LAN and WiFi;
            // Instance_ProductNumberChanged swaps them once a product number arrives.
            Control_Label.ClickForm = new Control_Props_YD9401();
            LAN_Label.ClickForm = new LAN_Props_YD9401();
            Ext88N_Label.ClickForm = new Ext88N_Props();
            LNET_T_Label.ClickForm = new LNET_Props();
            LNET_B_Label.ClickForm = new LNET_B_Props();
            TrackOut_Label.ClickForm = new DCC_Props();
            XBUS_Label.ClickForm = new XBUS_Props();
            B_BUS_Label.ClickForm = new B_BUS_Props();
            RS_BUS_Label.ClickForm = new RS_BUS_Props();
            ProgTrack_Label.ClickForm = new Programming_Props();
            Power_Label.ClickForm = new Power_Props();
            WiFi_Label.ClickForm = new WiFi_Props_YD9401();
            IR_Label.ClickForm = new IR_Props();
            TrackStatus_Label.ClickForm = new TrackStatus_Props();
            USB_Label.ClickForm = new USB_Props();
            #endregion

            #region Fix tool tips so the right product is shown
            // Runs the tooltip rewrite once at load, before any product number has been reported;
            // Instance_ProductNumberChanged repeats it later.
            foreach (FieldInfo thisfield in GetType().GetFields(
              BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
            {
                Control control = thisfield.GetValue(this) as Control;
                if (control != null) FixupTooltip(control);
            }
            #endregion

            // A connection is tried only when activated and the chosen link has a target: Serial
            // needs a COM port name and Network an IP address; any other case, USB and Demo
            // included, goes to the demo branch below.
            if (CommandStation.Instance.IsActivated &&
                ((CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Serial && !string.IsNullOrEmpty(CommandStation.Instance.COMPortName)) ||
                 (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Network && !string.IsNullOrEmpty(CommandStation.Instance.IPAddress))))
            {
                // Sent with a fixed "DR" prefix before the CommandSet-based commands, followed by
                // a 100 ms pause before anything else is sent.
                CommandStation.Instance.WriteCOMPort("DR.Q:V", "[DEM]");
                CommandStation.Delay(100);

                bool COMPortOpen = false;
                // In demo state with a real link chosen, the port is opened; on failure the error
                // names the port or address, the port is closed and cleared, and the serial number
                // becomes "DEMO".
                if (CommandStation.Instance.IsDemo && CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.Demo)
                {
                    if (CommandStation.Instance.OpenCOMPort(true))
                        COMPortOpen = true;
                    else
                    {
                        MessageBox.Show(SolriRo_Properties.Resources.COULD_NOT_OPEN_COMM + " " + Program.SolriRo + "@" + (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.Serial ? CommandStation.Instance.COMPortName : CommandStation.Instance.IPAddress),
                            Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        CommandStation.Instance.CloseCOMPort(true);
                        CommandStation.Instance.COMPortName = String.Empty;
                        CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                        CommandStation.Instance.SerialNumber = "DEMO";
                    }
                }

                // COMPortOpen is set only by a successful open above, so a Serial link gets these
                // queries only after that call, and only if IsDemo reads false by then.
                if (!CommandStation.Instance.IsDemo && (CommandStation.Instance.ConnectVia != CommandStation.ConnectionVia.Serial || COMPortOpen))
                {
                    // USB gets an extra "U:O" command before the query sequence; "Q:V" is sent
                    // both first and last.
                    if (CommandStation.Instance.ConnectVia == CommandStation.ConnectionVia.USB) CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "U:O", "[DEM]");
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:P", "[DEM]"); // To find out what product it is!
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:E", "[DEM]");
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:V", "[DEM]");
                }

                // The stored Measurements value, "1" when absent, is appended to the command,
                // giving for example "Q:M:1".
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:M:" + (Program.ModuleKey.GetValue("Measurements", "1") as string), "[DEM]");
            }
            else
            {
                CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                CommandStation.Instance.SerialNumber = "DEMO";
            }

            // Parses the same registry value: "0" turns measurements off, any other integer turns
            // them on, and non-numeric text makes int.Parse throw.
            CommandStation.Instance.TakeMeasurements = int.Parse(Program.ModuleKey.GetValue("Measurements", "1") as string) != 0;

            #region Initialize Switch Boards
            // Expects entries written by OnClosing, e.g. "100,200:17;" opens a switchboard at
            // (100,200) whose first turnout is 17; an absent or empty value opens none.
            string switchBoards = Program.ModuleKey.GetValue("Control/SwitchBoards") as string;
            if (!String.IsNullOrEmpty(switchBoards))
            {
                foreach (string s in switchBoards.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] pos = parts[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int posx = int.Parse(pos[0]);
                    int posy = int.Parse(pos[1]);
                    int nr = int.Parse(parts[1]);
                    // Manual start position is what makes the stored Location take effect instead
                    // of the system default.
                    Switchboard_Props board = new Switchboard_Props() { StartPosition = FormStartPosition.Manual, FirstTurnout = nr, Location = new Point(posx, posy) };
                    // Adding to the shared list lets OnClosing save this window on exit.
                    Control_Props.switchboards.Add(board);
                    board.Show();
                }
            }
            #endregion

            #region Initialize Drivers
            // Same "x,y:n;" format as the switchboards, with n used as the Loco number of each
            // driver window.
            string drivers = Program.ModuleKey.GetValue("Control/Drivers") as string;
            if (!String.IsNullOrEmpty(drivers))
            {
                foreach (string s in drivers.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] pos = parts[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int posx = int.Parse(pos[0]);
                    int posy = int.Parse(pos[1]);
                    int nr = int.Parse(parts[1]);
                    // Example: "40,60:3" opens a driver window at (40,60) for Loco 3.
                    Drive_Props driver = new Drive_Props() { StartPosition = FormStartPosition.Manual, Loco = nr, Location = new Point(posx, posy) };
                    Control_Props.drivers.Add(driver);
                    driver.Show();
                }
            }
            #endregion

            // Passes the current ConnectVia back through NotifyPropertyChanged so
            // Instance_PropertyChanged can colour IPLabel and YCMD_Label for the loaded setting.
            CommandStation.ConnectionVia connectVia = CommandStation.Instance.ConnectVia;
            CommandStation.Instance.NotifyPropertyChanged(ref connectVia, connectVia, "ConnectVia");
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            capturePoint = e.Location;
            captured = true;
            this.Cursor = Cursors.SizeAll;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // The new top-left is the cursor position less the grab point; grabbing at (10,10) and
            // moving to (15,12) shifts the form by (5,2).
            if (captured) this.Location = this.PointToScreen(new Point(e.Location.X - capturePoint.X, e.Location.Y - capturePoint.Y));
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            captured = false;
            this.Cursor = Cursors.Default;
        }
        #region YD700x Size fixer
        /// <summary>
        /// Toggles between the stored size and a zoom that fills the screen width; layout is
        /// suspended so the children are moved in one pass.
        /// </summary>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            // Stop painting
            this.SuspendLayout();
            if (!maximized)
            {
                // Calculate factor
                float f = (float)Screen.GetBounds(this).Width / orgSize.Width;

                // Store org position
                orgLocation = this.Location;
                // Update form size and location
                Size = new Size(Screen.GetBounds(this).Width, (int)(orgSize.Height * f));
                // The form goes to the screen's left edge and is centred vertically; 600 × 2.4 =
                // 1440 on a 1080-high screen gives Y = -180.
                Location = new Point(Screen.GetBounds(this).X, (Screen.GetBounds(this).Height - this.Size.Height) / 2);

                // Each child is scaled from its stored orgLocation and orgSize rather than its
                // current values, so zooming twice does not compound; only controls that cast to
                // one of these four types are moved.
                foreach (Control c in this.Controls)
                {
                    HoverButton hb = c as HoverButton;
                    if (hb != null)
                    {
                        hb.Location = new Point((int)(hb.orgLocation.Value.X * f), (int)(hb.orgLocation.Value.Y * f));
                        hb.Size = new Size((int)(hb.orgSize.Value.Width * f), (int)(hb.orgSize.Value.Height * f));
                    }

                    HoverLabel hl = c as HoverLabel;
                    if (hl != null)
                    {
                        hl.Location = new Point((int)(hl.orgLocation.Value.X * f), (int)(hl.orgLocation.Value.Y * f));
                        hl.Size = new Size((int)(hl.orgSize.Value.Width * f), (int)(hl.orgSize.Value.Height * f));
                        // Casting truncates toward zero: Skew 11 × 2.4 = 26.4 becomes 26 and -8 ×
                        // 2.4 = -19.2 becomes -19.
                        hl.Skew = (int)(hl.orgSkew.Value * f);
                    }

                    AutoLabel l = c as AutoLabel;
                    if (l != null)
                    {
                        l.Location = new Point((int)(l.orgLocation.Value.X * f), (int)(l.orgLocation.Value.Y * f));
                        l.Size = new Size((int)(l.orgSize.Value.Width * f), (int)(l.orgSize.Value.Height * f));
                        // Fonts are rebuilt in pixel units, e.g. a 12 px label becomes 28.8 px
                        // Tahoma bold.
                        l.Font = new Font("Tahoma", l.orgFSize.Value * f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    }

                    ValuePanel vp = c as ValuePanel;
                    if (vp != null)
                    {
                        vp.Location = new Point((int)(vp.orgLocation.Value.X * f), (int)(vp.orgLocation.Value.Y * f));
                        vp.Size = new Size((int)(vp.orgSize.Value.Width * f), (int)(vp.orgSize.Value.Height * f));
                    }
                }
                maximized = true;
            }
            else
            {
                // Restores the stored size and location, then sets every child back to its stored
                // values, so no rounding from the zoom remains.
                Size = orgSize;
                Location = orgLocation;
                foreach (Control c in this.Controls)
                {
                    HoverButton hb = c as HoverButton;
                    if (hb != null)
                    {
                        hb.Location = hb.orgLocation.Value;
                        hb.Size = hb.orgSize.Value;
                    }

                    HoverLabel hl = c as HoverLabel;
                    if (hl != null)
                    {
                        hl.Location = hl.orgLocation.Value;
                        hl.Size = hl.orgSize.Value;
                        hl.Skew = hl.orgSkew.Value;
                    }

                    AutoLabel l = c as AutoLabel;
                    if (l != null)
                    {
                        l.Location = l.orgLocation.Value;
                        l.Size = l.orgSize.Value;
                        l.Font = new Font("Tahoma", l.orgFSize.Value, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    }

                    ValuePanel vp = c as ValuePanel;
                    if (vp != null)
                    {
                        vp.Location = vp.orgLocation.Value;
                        vp.Size = vp.orgSize.Value;
                    }
                }
                maximized = false;
            }
            // Continue painting
            this.ResumeLayout();
        }
        #endregion

        #region Hover labels events
        /// <summary>
        /// Opens Utils.ShowWeb with an empty page argument.
        /// </summary>
        private void SolriRo_Label_Click(object sender, EventArgs e) // SolriRo logo
        {
            Utils.ShowWeb("");
        }

        /// <summary>
        /// A click with Ctrl and Alt opens the product key dialog; any other click opens the YD9401
        /// web page.
        /// </summary>
        private void hoverLabel15_Click(object sender, EventArgs e)
        {
            // The test compares for equality, so Ctrl+Alt+Shift does not match and the web page
            // opens instead.
            if ((Control.ModifierKeys == (Keys.Control | Keys.Alt)))
            {
                ProductKey k = new ProductKey();
                k.ShowDialog(CommandStation.Instance.SolriRo);
                if (!k.Applied)
                {
                    // A key that was not applied drops activation and puts the station into the
                    // same demo state that OnLoad uses when it cannot connect.
                    CommandStation.Instance.IsActivated = false;
                    CommandStation.Instance.CloseCOMPort(true);
                    CommandStation.Instance.COMPortName = String.Empty;
                    CommandStation.Instance.Log(SolriRo_Properties.Resources.RUNNING_IN_DEMO);
                    CommandStation.Instance.SerialNumber = "DEMO";
                }
                else CommandStation.Instance.IsActivated = true;
            }
            else Utils.ShowWeb("YD9401");
        }
        #endregion

        #region Button events
        private void Exit_Button_Click(object sender, EventArgs e)
        {
            // Sends "Q:M:0", the same command OnLoad sends with the stored flag, then waits 500 ms
            // before closing the port; Close then runs OnClosing.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:M:0", "[DEM]");
            CommandStation.Delay(500);
            CommandStation.Instance.CloseCOMPort(true);
            Close();
        }
        #endregion

        #region Set log locations
        /// <summary>
        /// Stores log window position and size under the "Logging" keys.
        /// </summary>
        private void SaveLogLocation(PropertyForm log)
        {
            Utils.SavePosition("Logging/Location", log);
            Utils.SaveSize("Logging/Size", log);
        }
        #endregion

        #region Winding down
        /// <summary>
        /// Writes open switchboard and driver windows, log placement and form positions to
        /// Program.ModuleKey before the base close runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            #region Save Switch Board Props
            // Two boards give, for example, "10,20:1;300,40:17;"; an empty list writes "", which
            // OnLoad skips.
            string switchBoards = "";
            foreach (Switchboard_Props board in Control_Props.switchboards)
                switchBoards += board.Location.X.ToString() + "," + board.Location.Y.ToString() + ":" + board.FirstTurnout.ToString() + ";";
            Program.ModuleKey.SetValue("Control/SwitchBoards", switchBoards);
            #endregion

            #region Save Driver Props
            string drivers = "";
            foreach (Drive_Props driver in Control_Props.drivers)
                drivers += driver.Location.X.ToString() + "," + driver.Location.Y.ToString() + ":" + driver.Loco.ToString() + ";";
            Program.ModuleKey.SetValue("Control/Drivers", drivers);
            #endregion

            // Saves the log placement from whichever control form type is current.
            if (Control_Label.ClickForm is Control_Props) SaveLogLocation((Control_Label.ClickForm as Control_Props).log);
            if (Control_Label.ClickForm is Control_Props_YD9401) SaveLogLocation((Control_Label.ClickForm as Control_Props_YD9401).log);

            // Save form position
            Utils.SavePosition("Main/Location", this);

            // LAN and WiFi save position only, while both LNET forms also save size; the keys
            // match the form variant that is current at close.
            Utils.SavePosition("LAN/Location", LAN_Label.ClickForm);
            Utils.SavePosition("WiFi/Location", WiFi_Label.ClickForm);
            Utils.SavePosition("LocoNet-T/Location", LNET_T_Label.ClickForm);
            Utils.SaveSize("LocoNet-T/Size", LNET_T_Label.ClickForm);
            Utils.SavePosition("LocoNet-B/Location", LNET_B_Label.ClickForm);
            Utils.SaveSize("LocoNet-B/Size", LNET_B_Label.ClickForm);

            base.OnClosing(e);
        }
        #endregion

        #region Green Button
        /// <summary>
        /// Puts the panel into the powered state: green LED steady, red off, status fault display
        /// cleared, and the activity LEDs flashed.
        /// </summary>
        private void do_GreenButton()
        {
            RedPowerLed_Panel.Blink(0);
            RedPowerLed_Panel.On = false;

            GreenPowerLed_Panel.Blink(0);
            GreenPowerLed_Panel.On = true;

            // Same rule as Instance_PropertyChanged, read after On_PowerChanged has stored the new
            // state.
            StatusLed_Panel[1] = powerState == OnOff.On && CommandStation.Instance.Track_Current > 5;
            StatusLed_Panel.Flash(2, 0, 1, 0);
            StatusLed_Panel[2] = false;
            // Arms the demo fault timer; StatusTimer_Tick draws the following interval and
            // disables the timer again.
            StatusTimer.Enabled = true;

            // Stops a pending automatic power-on so it does not repeat after power has returned.
            ContinueTimer.Enabled = false;

            // Clearing the text runs ShortReasonLabel_TextChanged, which brings YCMD_Label back.
            ShortReasonLabel.Text = String.Empty;

            LANLed_Panel.Flash(20, 2, 0);
            WiFiLed_Panel.Flash(20, 2, 0);
            LNET_TXLed_Panel.Flash(20, 2, 0);
            XBUS_TXLed_Panel.Flash(20, 2, 0);
            USB_TXLed_Panel.Flash(20, 2, 0);
        }
        private void GreenButton_panel_Click(object sender, EventArgs e)
        {
            // Outside demo mode this handler changes no LED; the display follows when
            // On_PowerChanged receives the new state.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "P:ON", "[DEM]");
            if (CommandStation.Instance.IsDemo) do_GreenButton();
        }
        #endregion

        #region Red Button
        /// <summary>
        /// Puts the panel into the unpowered state: red LED steady, green off, slot 1 cleared and
        /// demo faults stopped.
        /// </summary>
        private void do_RedButton()
        {
            GreenPowerLed_Panel.Blink(0);
            GreenPowerLed_Panel.On = false;

            RedPowerLed_Panel.Blink(0);
            RedPowerLed_Panel.On = true;

            StatusLed_Panel[1] = false;
            // With StatusTimer off, no demo fault fires while track power is off.
            StatusTimer.Enabled = false;

            LANLed_Panel.Flash(20, 2, 0);
            WiFiLed_Panel.Flash(20, 2, 0);
            LNET_TXLed_Panel.Flash(20, 2, 0);
            XBUS_TXLed_Panel.Flash(20, 2, 0);
            USB_TXLed_Panel.Flash(20, 2, 0);
        }
        private void RedButton_panel_Click(object sender, System.EventArgs e)
        {
            // ButtonAction 1 sends an emergency stop, 2 sends a stop on the first press and power
            // off on the next, and any other value sends power off.
            switch (CommandStation.Instance.cmd.ButtonAction)
            {
                case 1:
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "E:ON", "[DEM]");
                    // Demo mode has no station to reply, so the emergency event is raised locally
                    // with sender "[CS0]".
                    if (CommandStation.Instance.IsDemo) On_EmergencyChanged("[CS0]", OnOff.On);
                    break;

                case 2:
                    // Example for action 2: power on with no stop sends "E:ON"; after the stop is
                    // reported emergencyState is On, so the next press sends "P:OFF"; with power
                    // already off it sends "P:OFF" at once.
                    if (emergencyState == OnOff.On || powerState == OnOff.Off)
                    {
                        CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "P:OFF", "[DEM]");
                        if (CommandStation.Instance.IsDemo) do_RedButton();
                    }
                    else
                    {
                        CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "E:ON", "[DEM]");
                        if (CommandStation.Instance.IsDemo) On_EmergencyChanged("[CS0]", OnOff.On);
                    }
                    break;

                default:
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "P:OFF", "[DEM]");
                    if (CommandStation.Instance.IsDemo) do_RedButton();
                    break;
            }
        }
        #endregion

        #region Event handlers
        private void On_PowerChanged(string sender, OnOff state)
        {
            // powerState is updated before do_GreenButton/do_RedButton run, so the
            // StatusLed_Panel[1] test inside do_GreenButton sees the new power state.
            powerState = state;
            if (state == OnOff.On) do_GreenButton();
            if (state == OnOff.Off) do_RedButton();

            // A power change ends an emergency stop: the reason text is cleared and the state
            // reset, e.g. "E:ON" followed by "P:ON" removes "Emergency Stop".
            if (emergencyState == OnOff.On)
            {
                ShortReasonLabel.Text = String.Empty;
                emergencyState = OnOff.Off;
            }
        }

        /// <summary>
        /// Off restores the powered display through do_GreenButton; On blinks the green LED at 100,
        /// cancels any automatic power-on and shows the stop text, which hides YCMD_Label.
        /// </summary>
        private void On_EmergencyChanged(string sender, OnOff state)
        {
            if (state == OnOff.Off) { do_GreenButton(); emergencyState = state; }
            if (state == OnOff.On)
            {
                GreenPowerLed_Panel.Blink(100);
                GreenPowerLed_Panel.On = true;

                ContinueTimer.Enabled = false;

                ShortReasonLabel.Text = "Emergency Stop"; // Not a good idea to localize as not all languages are loaded dynamically
                emergencyState = state;
            }
        }
        #endregion

        #region Demo timers
        /// <summary>
        /// One-shot: the timer disables itself first, then in demo mode lights the green button for
        /// 50 ms and runs the same click handler a user press would, followed by a beep.
        /// </summary>
        private void ContinueTimer_Tick(object sender, System.EventArgs e)
        {
            ContinueTimer.Enabled = false;
            if (CommandStation.Instance.IsDemo)
            {
                GreenButton_panel.On = true;
                CommandStation.Delay(50);
                GreenButton_panel.On = false;
                GreenButton_panel_Click(sender, e);
                SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// A new 15 to 60 s interval is drawn but the timer is left off; the cycle is power on,
        /// fault, ContinueTimer after 10 s, simulated green press, and do_GreenButton enabling this
        /// timer again.
        /// </summary>
        private void StatusTimer_Tick(object sender, System.EventArgs e)
        {
            StatusTimer.Interval = StatusRandom.Next(15000, 60000);
            StatusTimer.Enabled = false;
            if (CommandStation.Instance.IsDemo)
            {
                // Next(-1, 5) yields -1..4 and -1 is clamped to 0, so case 0 comes up on 2 of 6
                // draws while 1..4 each come up on 1 of 6; the fault code is then passed to Flash.
                int faultCode = StatusRandom.Next(-1, 5);
                if (faultCode < 0) faultCode = 0;

                switch (faultCode)
                {
                    // Code 0 acts out a track output short like bus 0 in Instance_ShortChanged:
                    // slot 2 lit, green off, activity flashes and red blinking.
                    case 0:
                        SystemSounds.Hand.Play();
                        StatusLed_Panel[1] = false;
                        StatusLed_Panel[2] = true;
                        GreenPowerLed_Panel.On = false;

                        LANLed_Panel.Flash(50, 5, 0);
                        WiFiLed_Panel.Flash(50, 5, 0);
                        LNET_TXLed_Panel.Flash(50, 5, 0);
                        XBUS_TXLed_Panel.Flash(50, 5, 0);
                        USB_TXLed_Panel.Flash(50, 5, 0);

                        RedPowerLed_Panel.Blink(150);
                        break;

                    // Code 2 flashes the status code and blinks the green LED but leaves track
                    // power LEDs and slot 1 unchanged.
                    case 2: // Short circuit on programming track
                        SystemSounds.Exclamation.Play();
                        StatusLed_Panel.Flash(2, 200, faultCode, 800);
                        GreenPowerLed_Panel.Blink(150);
                        break;

                    // Codes 1, 3 and 4 flash their own code, e.g. 3 gives Flash(2, 200, 3, 800),
                    // and cut the track power display like code 0.
                    default:
                        SystemSounds.Asterisk.Play();
                        StatusLed_Panel[1] = false;
                        StatusLed_Panel.Flash(2, 200, faultCode, 800);
                        GreenPowerLed_Panel.On = false;

                        LANLed_Panel.Flash(50, 5, 0);
                        WiFiLed_Panel.Flash(50, 5, 0);
                        LNET_TXLed_Panel.Flash(50, 5, 0);
                        XBUS_TXLed_Panel.Flash(50, 5, 0);
                        USB_TXLed_Panel.Flash(50, 5, 0);

                        RedPowerLed_Panel.Blink(150);
                        break;
                }
                // Arms the 10 s ContinueTimer so power returns on its own after the simulated
                // fault.
                ContinueTimer.Enabled = true;
                ContinueTimer.Start();
            }
        }

        /// <summary>
        /// The timer keeps ticking outside demo mode but does nothing, and its interval is redrawn
        /// only in demo mode.
        /// </summary>
        private void ext88Timer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                ext88Timer.Interval = ext88Random.Next(300, 5000);
                ext88Led_Panel.Flash(100, 2, 0);
            }
        }

        private void IRTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                // After the first tick the range widens from 300..4999 to 500..14999 ms.
                IRTimer.Interval = IRRandom.Next(500, 15000);
                IRLed_Panel.Flash(100, 1, 0);
            }
        }

        private void LANTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                LANTimer.Interval = LANRandom.Next(200, 7500);
                LANLed_Panel.Flash(50, 3, 0);
            }
        }

        private void WiFiTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                WiFiTimer.Interval = WiFiRandom.Next(200, 7500);
                WiFiLed_Panel.Flash(50, 3, 0);
            }
        }

        /// <summary>
        /// Each receive flash schedules a single transmit flash 50 to 399 ms later;
        /// USB_TXTimer_Tick disables its timer after one flash.
        /// </summary>
        private void USB_RXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                USB_RXTimer.Interval = USB_RXRandom.Next(200, 10000);
                USB_RXLed_Panel.Flash(50, 3, 0);
                USB_TXTimer.Interval = USB_TXRandom.Next(50, 400);
                USB_TXTimer.Enabled = true;
            }
        }

        private void USB_TXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                USB_TXLed_Panel.Flash(50, 3, 0);
                USB_TXTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Same receive-then-reply pattern as USB, with the reply 50 to 999 ms after the receive
        /// flash.
        /// </summary>
        private void LNET_RXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                LNET_RXTimer.Interval = LNET_RXRandom.Next(500, 5000);
                LNET_RXLed_Panel.Flash(50, 3, 0);
                LNET_TXTimer.Interval = LNET_TXRandom.Next(50, 1000);
                LNET_TXTimer.Enabled = true;
            }
        }

        private void LNET_TXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                LNET_TXLed_Panel.Flash(50, 3, 0);
                LNET_TXTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern again; receive gaps run 750 to 19999 ms and the reply follows within 50 to
        /// 1499 ms.
        /// </summary>
        private void XBUS_RXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                XBUS_RXTimer.Interval = XBUS_RXRandom.Next(750, 20000);
                XBUS_RXLed_Panel.Flash(50, 2, 0);
                XBUS_TXTimer.Interval = XBUS_TXRandom.Next(50, 1500);
                XBUS_TXTimer.Enabled = true;
            }
        }

        private void XBUS_TXTimer_Tick(object sender, System.EventArgs e)
        {
            if (CommandStation.Instance.IsDemo)
            {
                XBUS_TXLed_Panel.Flash(50, 1, 0);
                XBUS_TXTimer.Enabled = false;
            }
        }
        #endregion

        #region Exit label
        private void Exit_Button_MouseEnter(object sender, EventArgs e)
        {
            Exit_Button.BackgroundImage = SolriRo_Properties.Resources.StandbyOrange;
        }

        private void Exit_Button_MouseLeave(object sender, EventArgs e)
        {
            Exit_Button.BackgroundImage = SolriRo_Properties.Resources.Standby;
        }

        /// <summary>
        /// Opens the YD9401 manual through Utils.ShowPDF.
        /// </summary>
        private void OpenManual_Label_Click(object sender, EventArgs e)
        {
            Utils.ShowPDF("YD9401");
        }
        #endregion

        #region Change focus between forms
        /// <summary>
        /// When the main form is activated, the visible log window is placed directly behind it in
        /// z-order, keeping its position, size and focus state.
        /// </summary>
        private void DR5000_Main_Activated(object sender, EventArgs e)
        {
            if (Control_Label.ClickForm is Control_Props && (Control_Label.ClickForm as Control_Props).log.Visible)
            {
                User32.SetWindowPos((Control_Label.ClickForm as Control_Props).log.Handle, this.Handle, 0, 0, 0, 0, User32.SWP.NOMOVE | User32.SWP.NOSIZE | User32.SWP.NOACTIVATE);
            }
            else if (Control_Label.ClickForm is Control_Props_YD9401 && (Control_Label.ClickForm as Control_Props_YD9401).log.Visible)
            {
                User32.SetWindowPos((Control_Label.ClickForm as Control_Props_YD9401).log.Handle, this.Handle, 0, 0, 0, 0, User32.SWP.NOMOVE | User32.SWP.NOSIZE | User32.SWP.NOACTIVATE);
            }
        }
        #endregion

        #region Evaluate Short Circuit
        /// <summary>
        /// Shows a reason for the reported bus and then drives the LEDs; the first switch picks the
        /// text and the second the LED pattern.
        /// </summary>
        private void Instance_ShortChanged(string sender, int bus)
        {
            switch (bus)
            {
                case 0: ShortReasonLabel.Text = "TRACK OUT"; break;
                case 1: ShortReasonLabel.Text = "B-BUS    "; break;
                case 2: ShortReasonLabel.Text = "PROG TRACK"; break;
                case 3: ShortReasonLabel.Text = "LOCONET  "; break;
                case 253: ShortReasonLabel.Text = "HBRIDGE HOT"; break;
                case 254: ShortReasonLabel.Text = "Vin LOW  "; break;
                case 255: ShortReasonLabel.Text = "CPU HOT  "; break;
                // Every other value counts as a booster: bus 4 shows "BOOSTER 0" and bus 10 shows
                // "BOOSTER 6".
                default: ShortReasonLabel.Text = "BOOSTER " + (bus - 4).ToString(); break;
            }

            switch (bus)
            {
                // Bus 0 gives the full track output fault: hand sound, slot 1 off, slot 2 on,
                // green off, activity flashes and the red LED blinking.
                case 0:
                    SystemSounds.Hand.Play();

                    StatusLed_Panel[1] = false;
                    StatusLed_Panel[2] = true;

                    GreenPowerLed_Panel.On = false;

                    LANLed_Panel.Flash(50, 5, 0);
                    WiFiLed_Panel.Flash(50, 5, 0);
                    LNET_TXLed_Panel.Flash(50, 5, 0);
                    XBUS_TXLed_Panel.Flash(50, 5, 0);
                    USB_TXLed_Panel.Flash(50, 5, 0);

                    RedPowerLed_Panel.Blink(150);
                    break;

                case 2: // Short circuit on programming track
                    SystemSounds.Exclamation.Play();

                    // The code flashed is bus + 1, so bus 2 flashes 3; here with 300 and 1000
                    // instead of the demo's 200 and 800.
                    StatusLed_Panel.Flash(2, 300, bus + 1, 1000);

                    GreenPowerLed_Panel.Blink(150);
                    break;

                // Covers 1, 3, the booster numbers and 253 to 255; for example bus 253 flashes
                // code 254 and cuts the track power display.
                default:
                    SystemSounds.Asterisk.Play();

                    StatusLed_Panel[1] = false;
                    StatusLed_Panel.Flash(2, 300, bus + 1, 1000);

                    GreenPowerLed_Panel.On = false;

                    LANLed_Panel.Flash(50, 5, 0);
                    WiFiLed_Panel.Flash(50, 5, 0);
                    LNET_TXLed_Panel.Flash(50, 5, 0);
                    XBUS_TXLed_Panel.Flash(50, 5, 0);
                    USB_TXLed_Panel.Flash(50, 5, 0);

                    RedPowerLed_Panel.Blink(150);
                    break;
            }
        }
        #endregion

        #region Launch Throttle
        /// <summary>
        /// Opens a blank driver window; putting it in Control_Props.drivers lets OnClosing save its
        /// position and Loco.
        /// </summary>
        private void Throttle_Button_Click(object sender, EventArgs e)
        {
            Drive_Props dp = new Drive_Props();
            Control_Props.drivers.Add(dp);
            dp.Show();
        }
        #endregion

        #region Launch Switch Board
        /// <summary>
        /// Opens a blank switchboard window and registers it for saving in OnClosing.
        /// </summary>
        private void SwitchBoard_Button_Click(object sender, EventArgs e)
        {
            Switchboard_Props sp = new Switchboard_Props();
            Control_Props.switchboards.Add(sp);
            sp.Show();
        }
        #endregion

        #region Raise / Lower YCMD_Label as needed
        private void ShortReasonLabel_TextChanged(object sender, EventArgs e)
        {
            // Empty or whitespace text counts as no reason: the label goes behind and YCMD_Label
            // shows; any other text brings the label forward and hides YCMD_Label.
            if (String.IsNullOrWhiteSpace(ShortReasonLabel.Text))
            {
                ShortReasonLabel.SendToBack();
                YCMD_Label.Visible = true;
            }
            else
            {
                ShortReasonLabel.BringToFront();
                YCMD_Label.Visible = false;
            }
        }
        #endregion

        #region Activate/deactivate Child forms
        /// <summary>
        /// Forms that are already hidden are left as they are.
        /// </summary>
        private void HideForm(Form f)
        {
            if (f.Visible)
            {
                f.WindowState = FormWindowState.Minimized; // This will make the form loose it's parent and appear in the task bar.
                f.Visible = false; // Now we can hide the form :-)
            }
        }

        /// <summary>
        /// Accepts null and restores only minimized forms, so forms hidden by HideForm come back
        /// while forms that were never opened stay closed.
        /// </summary>
        private void ShowForm(Form f)
        {
            if (f != null)
            {
                if (f.WindowState == FormWindowState.Minimized)
                {
                    f.Visible = true;
                    f.WindowState = FormWindowState.Normal; // It'll get it's parent back
                }
            }
        }

        /// <summary>
        /// Mirrors the main window's visibility onto every ClickForm and the current log window.
        /// </summary>
        private void Module_Main_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowForm(Control_Label.ClickForm);
                ShowForm(LAN_Label.ClickForm);
                ShowForm(Ext88N_Label.ClickForm);
                ShowForm(LNET_T_Label.ClickForm);
                ShowForm(LNET_B_Label.ClickForm);
                ShowForm(TrackOut_Label.ClickForm);
                ShowForm(XBUS_Label.ClickForm);
                ShowForm(B_BUS_Label.ClickForm);
                ShowForm(RS_BUS_Label.ClickForm);
                ShowForm(ProgTrack_Label.ClickForm);
                ShowForm(Power_Label.ClickForm);
                ShowForm(WiFi_Label.ClickForm);
                ShowForm(IR_Label.ClickForm);
                ShowForm(TrackStatus_Label.ClickForm);
                ShowForm(USB_Label.ClickForm);
                Logging_Props l = Control_Label.ClickForm is Control_Props_YD9401 ? (Control_Label.ClickForm as Control_Props_YD9401).log :
                                  Control_Label.ClickForm is Control_Props ? (Control_Label.ClickForm as Control_Props).log : null;
                ShowForm(l);
            }
            else
            {
                HideForm(Control_Label.ClickForm);
                HideForm(LAN_Label.ClickForm);
                HideForm(Ext88N_Label.ClickForm);
                HideForm(LNET_T_Label.ClickForm);
                HideForm(LNET_B_Label.ClickForm);
                HideForm(TrackOut_Label.ClickForm);
                HideForm(XBUS_Label.ClickForm);
                HideForm(B_BUS_Label.ClickForm);
                HideForm(RS_BUS_Label.ClickForm);
                HideForm(ProgTrack_Label.ClickForm);
                HideForm(Power_Label.ClickForm);
                HideForm(WiFi_Label.ClickForm);
                HideForm(IR_Label.ClickForm);
                HideForm(TrackStatus_Label.ClickForm);
                HideForm(USB_Label.ClickForm);
                Logging_Props l = Control_Label.ClickForm is Control_Props_YD9401 ? (Control_Label.ClickForm as Control_Props_YD9401).log : 
                                  Control_Label.ClickForm is Control_Props ? (Control_Label.ClickForm as Control_Props).log : null;
                HideForm(l);
            }
        }
        #endregion

        #region Component designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, which holds the image lists, tooltip and binding
            // source created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout: the form's BackColor equals its TransparencyKey, so those areas
        /// are see-through and only the panel image shows; controls added first sit in front; both
        /// dialogs default to "DR5000-Settings.xml", which FixupText later rewrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Module_Main));
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.PowerLedImageList = new System.Windows.Forms.ImageList(this.components);
            this.RM04ImageList = new System.Windows.Forms.ImageList(this.components);
            this.ext88ImageList = new System.Windows.Forms.ImageList(this.components);
            this.IRImageList = new System.Windows.Forms.ImageList(this.components);
            this.BussesImageList = new System.Windows.Forms.ImageList(this.components);
            this.StatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SwitchBoard_Button = new SolriRo.HoverButton();
            this.Throttle_Button = new SolriRo.HoverButton();
            this.OpenManual_Label = new SolriRo.HoverLabel();
            this.Exit_Button = new SolriRo.HoverButton();
            this.TrackOut_Label = new SolriRo.HoverLabel();
            this.Power_Label = new SolriRo.HoverLabel();
            this.USB_Label = new SolriRo.HoverLabel();
            this.ProgTrack_Label = new SolriRo.HoverLabel();
            this.LAN_Label = new SolriRo.HoverLabel();
            this.Ext88N_Label = new SolriRo.HoverLabel();
            this.LNET_B_Label = new SolriRo.HoverLabel();
            this.LNET_T_Label = new SolriRo.HoverLabel();
            this.XBUS_Label = new SolriRo.HoverLabel();
            this.B_BUS_Label = new SolriRo.HoverLabel();
            this.RS_BUS_Label = new SolriRo.HoverLabel();
            this.TrackStatus_Label = new SolriRo.HoverLabel();
            this.IR_Label = new SolriRo.HoverLabel();
            this.WiFi_Label = new SolriRo.HoverLabel();
            this.Control_Label = new SolriRo.HoverLabel();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.YCMD_Label = new SolriRo.AutoLabel();
            this.commandStationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ShortReasonLabel = new SolriRo.AutoLabel();
            this.XNET_Label = new SolriRo.AutoLabel();
            this.LNET_Label = new SolriRo.AutoLabel();
            this.IPLabel = new SolriRo.AutoLabel();
            this.sernumLabel = new SolriRo.AutoLabel();
            this.productLabel = new SolriRo.AutoLabel();
            this.StatusLed_Panel = new SolriRo.TripleOnOffPanel();
            this.LNET_TXLed_Panel = new SolriRo.OnOffPanel();
            this.LNET_RXLed_Panel = new SolriRo.OnOffPanel();
            this.XBUS_TXLed_Panel = new SolriRo.OnOffPanel();
            this.XBUS_RXLed_Panel = new SolriRo.OnOffPanel();
            this.USB_TXLed_Panel = new SolriRo.OnOffPanel();
            this.USB_RXLed_Panel = new SolriRo.OnOffPanel();
            this.IRLed_Panel = new SolriRo.OnOffPanel();
            this.WiFiLed_Panel = new SolriRo.OnOffPanel();
            this.LANLed_Panel = new SolriRo.OnOffPanel();
            this.ClientLed_Panel = new SolriRo.ClickPanel();
            this.ext88Led_Panel = new SolriRo.OnOffPanel();
            this.RedPowerLed_Panel = new SolriRo.OnOffPanel();
            this.GreenPowerLed_Panel = new SolriRo.OnOffPanel();
            this.RedButton_Panel = new SolriRo.ClickPanel();
            this.GreenButton_panel = new SolriRo.ClickPanel();
            this.SolriRo_Label = new SolriRo.HoverLabel();
            this.DR5000_Label = new SolriRo.HoverLabel();
            ((System.ComponentModel.ISupportInitialize)(this.commandStationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonImageList.Images.SetKeyName(0, "GreenButton_Up.png");
            this.ButtonImageList.Images.SetKeyName(1, "GreenButton_Down.png");
            this.ButtonImageList.Images.SetKeyName(2, "RedButton_Up.png");
            this.ButtonImageList.Images.SetKeyName(3, "RedButton_Down.png");
            // 
            // PowerLedImageList
            // 
            this.PowerLedImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PowerLedImageList.ImageStream")));
            this.PowerLedImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.PowerLedImageList.Images.SetKeyName(0, "GreenPowerLed_Off.png");
            this.PowerLedImageList.Images.SetKeyName(1, "GreenPowerLed_On.png");
            this.PowerLedImageList.Images.SetKeyName(2, "RedPowerLed_Off.png");
            this.PowerLedImageList.Images.SetKeyName(3, "RedPowerLed_On.png");
            // 
            // RM04ImageList
            // 
            this.RM04ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RM04ImageList.ImageStream")));
            this.RM04ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.RM04ImageList.Images.SetKeyName(0, "RouterLED_Off.png");
            this.RM04ImageList.Images.SetKeyName(1, "RouterLED_On.png");
            this.RM04ImageList.Images.SetKeyName(2, "LANLED_Off.png");
            this.RM04ImageList.Images.SetKeyName(3, "LANLED_On.png");
            this.RM04ImageList.Images.SetKeyName(4, "WiFiLED_Off.png");
            this.RM04ImageList.Images.SetKeyName(5, "WiFiLED_On.png");
            // 
            // ext88ImageList
            // 
            this.ext88ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ext88ImageList.ImageStream")));
            this.ext88ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ext88ImageList.Images.SetKeyName(0, "ext88Led_Off.png");
            this.ext88ImageList.Images.SetKeyName(1, "ext88Led_On.png");
            // 
            // IRImageList
            // 
            this.IRImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IRImageList.ImageStream")));
            this.IRImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.IRImageList.Images.SetKeyName(0, "IRLED_Off.png");
            this.IRImageList.Images.SetKeyName(1, "IRLED_On.png");
            // 
            // BussesImageList
            // 
            this.BussesImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BussesImageList.ImageStream")));
            this.BussesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.BussesImageList.Images.SetKeyName(0, "USB_RXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(1, "USB_RXLED_On.png");
            this.BussesImageList.Images.SetKeyName(2, "USB_TXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(3, "USB_TXLED_On.png");
            this.BussesImageList.Images.SetKeyName(4, "LNET_RXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(5, "LNET_RXLED_On.png");
            this.BussesImageList.Images.SetKeyName(6, "LNET_TXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(7, "LNET_TXLED_On.png");
            this.BussesImageList.Images.SetKeyName(8, "XBUS_RXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(9, "XBUS_RXLED_On.png");
            this.BussesImageList.Images.SetKeyName(10, "XBUS_TXLED_Off.png");
            this.BussesImageList.Images.SetKeyName(11, "XBUS_TXLED_On.png");
            // 
            // StatusImageList
            // 
            this.StatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("StatusImageList.ImageStream")));
            this.StatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.StatusImageList.Images.SetKeyName(0, "StatusLED_0.png");
            this.StatusImageList.Images.SetKeyName(1, "StatusLED_1.png");
            this.StatusImageList.Images.SetKeyName(2, "StatusLED_2.png");
            this.StatusImageList.Images.SetKeyName(3, "StatusLED_3.png");
            this.StatusImageList.Images.SetKeyName(4, "StatusLED_4.png");
            this.StatusImageList.Images.SetKeyName(5, "StatusLED_5.png");
            this.StatusImageList.Images.SetKeyName(6, "StatusLED_6.png");
            this.StatusImageList.Images.SetKeyName(7, "StatusLED_7.png");
            // 
            // TheToolTip
            // 
            this.TheToolTip.BackColor = System.Drawing.Color.Gainsboro;
            this.TheToolTip.ForeColor = System.Drawing.Color.Navy;
            this.TheToolTip.IsBalloon = true;
            // 
            // SwitchBoard_Button
            // 
            resources.ApplyResources(this.SwitchBoard_Button, "SwitchBoard_Button");
            this.SwitchBoard_Button.BackColor = System.Drawing.Color.Transparent;
            this.SwitchBoard_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SwitchBoard_Button.FlatAppearance.BorderSize = 0;
            this.SwitchBoard_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SandyBrown;
            this.SwitchBoard_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MediumBlue;
            this.SwitchBoard_Button.Name = "SwitchBoard_Button";
            this.SwitchBoard_Button.TabStop = false;
            this.TheToolTip.SetToolTip(this.SwitchBoard_Button, resources.GetString("SwitchBoard_Button.ToolTip"));
            this.SwitchBoard_Button.UseVisualStyleBackColor = false;
            this.SwitchBoard_Button.Click += new System.EventHandler(this.SwitchBoard_Button_Click);
            // 
            // Throttle_Button
            // 
            resources.ApplyResources(this.Throttle_Button, "Throttle_Button");
            this.Throttle_Button.BackColor = System.Drawing.Color.Transparent;
            this.Throttle_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Throttle_Button.FlatAppearance.BorderSize = 0;
            this.Throttle_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SandyBrown;
            this.Throttle_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MediumBlue;
            this.Throttle_Button.Name = "Throttle_Button";
            this.Throttle_Button.TabStop = false;
            this.TheToolTip.SetToolTip(this.Throttle_Button, resources.GetString("Throttle_Button.ToolTip"));
            this.Throttle_Button.UseVisualStyleBackColor = false;
            this.Throttle_Button.Click += new System.EventHandler(this.Throttle_Button_Click);
            // 
            // OpenManual_Label
            // 
            resources.ApplyResources(this.OpenManual_Label, "OpenManual_Label");
            this.OpenManual_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.OpenManual_Label.ClickForm = null;
            this.OpenManual_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OpenManual_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.OpenManual_Label.Name = "OpenManual_Label";
            this.OpenManual_Label.Skew = 2;
            this.TheToolTip.SetToolTip(this.OpenManual_Label, resources.GetString("OpenManual_Label.ToolTip"));
            this.OpenManual_Label.Click += new System.EventHandler(this.OpenManual_Label_Click);
            // 
            // Exit_Button
            // 
            resources.ApplyResources(this.Exit_Button, "Exit_Button");
            this.Exit_Button.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Button.BackgroundImage = global::SolriRo.SolriRo_Properties.Resources.Standby;
            this.Exit_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit_Button.FlatAppearance.BorderSize = 0;
            this.Exit_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Exit_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Exit_Button.Name = "Exit_Button";
            this.Exit_Button.TabStop = false;
            this.TheToolTip.SetToolTip(this.Exit_Button, resources.GetString("Exit_Button.ToolTip"));
            this.Exit_Button.UseVisualStyleBackColor = false;
            this.Exit_Button.Click += new System.EventHandler(this.Exit_Button_Click);
            this.Exit_Button.MouseEnter += new System.EventHandler(this.Exit_Button_MouseEnter);
            this.Exit_Button.MouseLeave += new System.EventHandler(this.Exit_Button_MouseLeave);
            // 
            // TrackOut_Label
            // 
            resources.ApplyResources(this.TrackOut_Label, "TrackOut_Label");
            this.TrackOut_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.TrackOut_Label.ClickForm = null;
            this.TrackOut_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackOut_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.TrackOut_Label.Name = "TrackOut_Label";
            this.TrackOut_Label.Skew = 0;
            this.TheToolTip.SetToolTip(this.TrackOut_Label, resources.GetString("TrackOut_Label.ToolTip"));
            // 
            // Power_Label
            // 
            resources.ApplyResources(this.Power_Label, "Power_Label");
            this.Power_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Power_Label.ClickForm = null;
            this.Power_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Power_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Power_Label.Name = "Power_Label";
            this.Power_Label.Skew = -8;
            this.TheToolTip.SetToolTip(this.Power_Label, resources.GetString("Power_Label.ToolTip"));
            // 
            // USB_Label
            // 
            resources.ApplyResources(this.USB_Label, "USB_Label");
            this.USB_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.USB_Label.ClickForm = null;
            this.USB_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.USB_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.USB_Label.Name = "USB_Label";
            this.USB_Label.Skew = -7;
            this.TheToolTip.SetToolTip(this.USB_Label, resources.GetString("USB_Label.ToolTip"));
            // 
            // ProgTrack_Label
            // 
            resources.ApplyResources(this.ProgTrack_Label, "ProgTrack_Label");
            this.ProgTrack_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.ProgTrack_Label.ClickForm = null;
            this.ProgTrack_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProgTrack_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.ProgTrack_Label.Name = "ProgTrack_Label";
            this.ProgTrack_Label.Skew = -5;
            this.TheToolTip.SetToolTip(this.ProgTrack_Label, resources.GetString("ProgTrack_Label.ToolTip"));
            // 
            // LAN_Label
            // 
            resources.ApplyResources(this.LAN_Label, "LAN_Label");
            this.LAN_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LAN_Label.ClickForm = null;
            this.LAN_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LAN_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LAN_Label.Name = "LAN_Label";
            this.LAN_Label.Skew = 11;
            this.TheToolTip.SetToolTip(this.LAN_Label, resources.GetString("LAN_Label.ToolTip"));
            // 
            // Ext88N_Label
            // 
            resources.ApplyResources(this.Ext88N_Label, "Ext88N_Label");
            this.Ext88N_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Ext88N_Label.ClickForm = null;
            this.Ext88N_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Ext88N_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Ext88N_Label.Name = "Ext88N_Label";
            this.Ext88N_Label.Skew = 8;
            this.TheToolTip.SetToolTip(this.Ext88N_Label, resources.GetString("Ext88N_Label.ToolTip"));
            // 
            // LNET_B_Label
            // 
            resources.ApplyResources(this.LNET_B_Label, "LNET_B_Label");
            this.LNET_B_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LNET_B_Label.ClickForm = null;
            this.LNET_B_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LNET_B_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LNET_B_Label.Name = "LNET_B_Label";
            this.LNET_B_Label.Skew = 6;
            this.TheToolTip.SetToolTip(this.LNET_B_Label, resources.GetString("LNET_B_Label.ToolTip"));
            // 
            // LNET_T_Label
            // 
            resources.ApplyResources(this.LNET_T_Label, "LNET_T_Label");
            this.LNET_T_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LNET_T_Label.ClickForm = null;
            this.LNET_T_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LNET_T_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.LNET_T_Label.Name = "LNET_T_Label";
            this.LNET_T_Label.Skew = 3;
            this.TheToolTip.SetToolTip(this.LNET_T_Label, resources.GetString("LNET_T_Label.ToolTip"));
            // 
            // XBUS_Label
            // 
            resources.ApplyResources(this.XBUS_Label, "XBUS_Label");
            this.XBUS_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.XBUS_Label.ClickForm = null;
            this.XBUS_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XBUS_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.XBUS_Label.Name = "XBUS_Label";
            this.XBUS_Label.Skew = -3;
            this.TheToolTip.SetToolTip(this.XBUS_Label, resources.GetString("XBUS_Label.ToolTip"));
            // 
            // B_BUS_Label
            // 
            resources.ApplyResources(this.B_BUS_Label, "B_BUS_Label");
            this.B_BUS_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.B_BUS_Label.ClickForm = null;
            this.B_BUS_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_BUS_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.B_BUS_Label.Name = "B_BUS_Label";
            this.B_BUS_Label.Skew = -4;
            this.TheToolTip.SetToolTip(this.B_BUS_Label, resources.GetString("B_BUS_Label.ToolTip"));
            // 
            // RS_BUS_Label
            // 
            resources.ApplyResources(this.RS_BUS_Label, "RS_BUS_Label");
            this.RS_BUS_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.RS_BUS_Label.ClickForm = null;
            this.RS_BUS_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RS_BUS_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.RS_BUS_Label.Name = "RS_BUS_Label";
            this.RS_BUS_Label.Skew = -4;
            this.TheToolTip.SetToolTip(this.RS_BUS_Label, resources.GetString("RS_BUS_Label.ToolTip"));
            // 
            // TrackStatus_Label
            // 
            resources.ApplyResources(this.TrackStatus_Label, "TrackStatus_Label");
            this.TrackStatus_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.TrackStatus_Label.ClickForm = null;
            this.TrackStatus_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackStatus_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.TrackStatus_Label.Name = "TrackStatus_Label";
            this.TrackStatus_Label.Skew = -11;
            this.TheToolTip.SetToolTip(this.TrackStatus_Label, resources.GetString("TrackStatus_Label.ToolTip"));
            // 
            // IR_Label
            // 
            resources.ApplyResources(this.IR_Label, "IR_Label");
            this.IR_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.IR_Label.ClickForm = null;
            this.IR_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IR_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.IR_Label.Name = "IR_Label";
            this.IR_Label.Skew = -7;
            this.TheToolTip.SetToolTip(this.IR_Label, resources.GetString("IR_Label.ToolTip"));
            // 
            // WiFi_Label
            // 
            resources.ApplyResources(this.WiFi_Label, "WiFi_Label");
            this.WiFi_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.WiFi_Label.ClickForm = null;
            this.WiFi_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WiFi_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.WiFi_Label.Name = "WiFi_Label";
            this.WiFi_Label.Skew = 10;
            this.TheToolTip.SetToolTip(this.WiFi_Label, resources.GetString("WiFi_Label.ToolTip"));
            // 
            // Control_Label
            // 
            resources.ApplyResources(this.Control_Label, "Control_Label");
            this.Control_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Control_Label.ClickForm = null;
            this.Control_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Control_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Control_Label.Name = "Control_Label";
            this.Control_Label.Skew = 0;
            this.TheToolTip.SetToolTip(this.Control_Label, resources.GetString("Control_Label.ToolTip"));
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.DefaultExt = "xml";
            this.SaveFileDialog.FileName = "DR5000-Settings.xml";
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            this.SaveFileDialog.RestoreDirectory = true;
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.DefaultExt = "xml";
            this.OpenFileDialog.FileName = "DR5000-Settings.xml";
            resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // YCMD_Label
            // 
            resources.ApplyResources(this.YCMD_Label, "YCMD_Label");
            this.YCMD_Label.BackColor = System.Drawing.Color.Transparent;
            this.YCMD_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YCMD_Label.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "COMPortName", true));
            this.YCMD_Label.ForeColor = System.Drawing.Color.Azure;
            this.YCMD_Label.Name = "YCMD_Label";
            // 
            // commandStationBindingSource
            // 
            this.commandStationBindingSource.DataSource = typeof(SolriRo.CommandStation);
            // 
            // ShortReasonLabel
            // 
            resources.ApplyResources(this.ShortReasonLabel, "ShortReasonLabel");
            this.ShortReasonLabel.BackColor = System.Drawing.Color.Transparent;
            this.ShortReasonLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShortReasonLabel.ForeColor = System.Drawing.Color.Red;
            this.ShortReasonLabel.Name = "ShortReasonLabel";
            this.ShortReasonLabel.TextChanged += new System.EventHandler(this.ShortReasonLabel_TextChanged);
            // 
            // XNET_Label
            // 
            resources.ApplyResources(this.XNET_Label, "XNET_Label");
            this.XNET_Label.BackColor = System.Drawing.Color.Transparent;
            this.XNET_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XNET_Label.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "XNET_Port", true));
            this.XNET_Label.ForeColor = System.Drawing.Color.Azure;
            this.XNET_Label.Name = "XNET_Label";
            // 
            // LNET_Label
            // 
            resources.ApplyResources(this.LNET_Label, "LNET_Label");
            this.LNET_Label.BackColor = System.Drawing.Color.Transparent;
            this.LNET_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LNET_Label.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "LNET_Port", true));
            this.LNET_Label.ForeColor = System.Drawing.Color.Azure;
            this.LNET_Label.Name = "LNET_Label";
            // 
            // IPLabel
            // 
            resources.ApplyResources(this.IPLabel, "IPLabel");
            this.IPLabel.BackColor = System.Drawing.Color.Transparent;
            this.IPLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IPLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "IPAddress", true));
            this.IPLabel.ForeColor = System.Drawing.Color.Azure;
            this.IPLabel.Name = "IPLabel";
            // 
            // sernumLabel
            // 
            resources.ApplyResources(this.sernumLabel, "sernumLabel");
            this.sernumLabel.BackColor = System.Drawing.Color.Transparent;
            this.sernumLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sernumLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "SerialNumber", true));
            this.sernumLabel.ForeColor = System.Drawing.Color.Azure;
            this.sernumLabel.Name = "sernumLabel";
            // 
            // productLabel
            // 
            resources.ApplyResources(this.productLabel, "productLabel");
            this.productLabel.BackColor = System.Drawing.Color.Transparent;
            this.productLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.productLabel.ForeColor = System.Drawing.Color.Azure;
            this.productLabel.Name = "productLabel";
            // 
            // StatusLed_Panel
            // 
            resources.ApplyResources(this.StatusLed_Panel, "StatusLed_Panel");
            this.StatusLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.StatusLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.StatusLed_Panel.ImageList = this.StatusImageList;
            this.StatusLed_Panel.Name = "StatusLed_Panel";
            this.StatusLed_Panel.Value = 1;
            // 
            // LNET_TXLed_Panel
            // 
            resources.ApplyResources(this.LNET_TXLed_Panel, "LNET_TXLed_Panel");
            this.LNET_TXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.LNET_TXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LNET_TXLed_Panel.ImageList = this.BussesImageList;
            this.LNET_TXLed_Panel.Name = "LNET_TXLed_Panel";
            // 
            // LNET_RXLed_Panel
            // 
            resources.ApplyResources(this.LNET_RXLed_Panel, "LNET_RXLed_Panel");
            this.LNET_RXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.LNET_RXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LNET_RXLed_Panel.ImageList = this.BussesImageList;
            this.LNET_RXLed_Panel.Name = "LNET_RXLed_Panel";
            // 
            // XBUS_TXLed_Panel
            // 
            resources.ApplyResources(this.XBUS_TXLed_Panel, "XBUS_TXLed_Panel");
            this.XBUS_TXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.XBUS_TXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.XBUS_TXLed_Panel.ImageList = this.BussesImageList;
            this.XBUS_TXLed_Panel.Name = "XBUS_TXLed_Panel";
            // 
            // XBUS_RXLed_Panel
            // 
            resources.ApplyResources(this.XBUS_RXLed_Panel, "XBUS_RXLed_Panel");
            this.XBUS_RXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.XBUS_RXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.XBUS_RXLed_Panel.ImageList = this.BussesImageList;
            this.XBUS_RXLed_Panel.Name = "XBUS_RXLed_Panel";
            // 
            // USB_TXLed_Panel
            // 
            resources.ApplyResources(this.USB_TXLed_Panel, "USB_TXLed_Panel");
            this.USB_TXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.USB_TXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.USB_TXLed_Panel.ImageList = this.BussesImageList;
            this.USB_TXLed_Panel.Name = "USB_TXLed_Panel";
            // 
            // USB_RXLed_Panel
            // 
            resources.ApplyResources(this.USB_RXLed_Panel, "USB_RXLed_Panel");
            this.USB_RXLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.USB_RXLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.USB_RXLed_Panel.ImageList = this.BussesImageList;
            this.USB_RXLed_Panel.Name = "USB_RXLed_Panel";
            // 
            // IRLed_Panel
            // 
            resources.ApplyResources(this.IRLed_Panel, "IRLed_Panel");
            this.IRLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.IRLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.IRLed_Panel.ImageList = this.IRImageList;
            this.IRLed_Panel.Name = "IRLed_Panel";
            // 
            // WiFiLed_Panel
            // 
            resources.ApplyResources(this.WiFiLed_Panel, "WiFiLed_Panel");
            this.WiFiLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.WiFiLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WiFiLed_Panel.ImageList = this.RM04ImageList;
            this.WiFiLed_Panel.Name = "WiFiLed_Panel";
            this.WiFiLed_Panel.On = true;
            this.WiFiLed_Panel.Value = 1;
            // 
            // LANLed_Panel
            // 
            resources.ApplyResources(this.LANLed_Panel, "LANLed_Panel");
            this.LANLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.LANLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LANLed_Panel.ImageList = this.RM04ImageList;
            this.LANLed_Panel.Name = "LANLed_Panel";
            this.LANLed_Panel.On = true;
            this.LANLed_Panel.Value = 1;
            // 
            // ClientLed_Panel
            // 
            resources.ApplyResources(this.ClientLed_Panel, "ClientLed_Panel");
            this.ClientLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ClientLed_Panel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClientLed_Panel.ImageList = this.RM04ImageList;
            this.ClientLed_Panel.Name = "ClientLed_Panel";
            // 
            // ext88Led_Panel
            // 
            resources.ApplyResources(this.ext88Led_Panel, "ext88Led_Panel");
            this.ext88Led_Panel.BackColor = System.Drawing.Color.Transparent;
            this.ext88Led_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ext88Led_Panel.ImageList = this.ext88ImageList;
            this.ext88Led_Panel.Name = "ext88Led_Panel";
            // 
            // RedPowerLed_Panel
            // 
            resources.ApplyResources(this.RedPowerLed_Panel, "RedPowerLed_Panel");
            this.RedPowerLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.RedPowerLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.RedPowerLed_Panel.ImageList = this.PowerLedImageList;
            this.RedPowerLed_Panel.Name = "RedPowerLed_Panel";
            this.RedPowerLed_Panel.On = true;
            this.RedPowerLed_Panel.Value = 1;
            // 
            // GreenPowerLed_Panel
            // 
            resources.ApplyResources(this.GreenPowerLed_Panel, "GreenPowerLed_Panel");
            this.GreenPowerLed_Panel.BackColor = System.Drawing.Color.Transparent;
            this.GreenPowerLed_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.GreenPowerLed_Panel.ImageList = this.PowerLedImageList;
            this.GreenPowerLed_Panel.Name = "GreenPowerLed_Panel";
            // 
            // RedButton_Panel
            // 
            resources.ApplyResources(this.RedButton_Panel, "RedButton_Panel");
            this.RedButton_Panel.BackColor = System.Drawing.Color.Transparent;
            this.RedButton_Panel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RedButton_Panel.ImageList = this.ButtonImageList;
            this.RedButton_Panel.Name = "RedButton_Panel";
            this.RedButton_Panel.Click += new System.EventHandler(this.RedButton_panel_Click);
            // 
            // GreenButton_panel
            // 
            resources.ApplyResources(this.GreenButton_panel, "GreenButton_panel");
            this.GreenButton_panel.BackColor = System.Drawing.Color.Transparent;
            this.GreenButton_panel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GreenButton_panel.ImageList = this.ButtonImageList;
            this.GreenButton_panel.Name = "GreenButton_panel";
            this.GreenButton_panel.Click += new System.EventHandler(this.GreenButton_panel_Click);
            // 
            // SolriRo_Label
            // 
            resources.ApplyResources(this.SolriRo_Label, "SolriRo_Label");
            this.SolriRo_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.SolriRo_Label.ClickForm = null;
            this.SolriRo_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SolriRo_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.SolriRo_Label.Name = "SolriRo_Label";
            this.SolriRo_Label.Skew = 5;
            this.SolriRo_Label.Click += new System.EventHandler(this.SolriRo_Label_Click);
            // 
            // DR5000_Label
            // 
            resources.ApplyResources(this.DR5000_Label, "DR5000_Label");
            this.DR5000_Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.DR5000_Label.ClickForm = null;
            this.DR5000_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DR5000_Label.LeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.DR5000_Label.Name = "DR5000_Label";
            this.DR5000_Label.Skew = 8;
            this.DR5000_Label.Click += new System.EventHandler(this.hoverLabel15_Click);
            // 
            // Module_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(21)))), ((int)(((byte)(3)))));
            this.Controls.Add(this.YCMD_Label);
            this.Controls.Add(this.SwitchBoard_Button);
            this.Controls.Add(this.Throttle_Button);
            this.Controls.Add(this.OpenManual_Label);
            this.Controls.Add(this.ShortReasonLabel);
            this.Controls.Add(this.XNET_Label);
            this.Controls.Add(this.LNET_Label);
            this.Controls.Add(this.IPLabel);
            this.Controls.Add(this.sernumLabel);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.StatusLed_Panel);
            this.Controls.Add(this.LNET_TXLed_Panel);
            this.Controls.Add(this.LNET_RXLed_Panel);
            this.Controls.Add(this.XBUS_TXLed_Panel);
            this.Controls.Add(this.XBUS_RXLed_Panel);
            this.Controls.Add(this.USB_TXLed_Panel);
            this.Controls.Add(this.USB_RXLed_Panel);
            this.Controls.Add(this.IRLed_Panel);
            this.Controls.Add(this.WiFiLed_Panel);
            this.Controls.Add(this.LANLed_Panel);
            this.Controls.Add(this.ClientLed_Panel);
            this.Controls.Add(this.ext88Led_Panel);
            this.Controls.Add(this.RedPowerLed_Panel);
            this.Controls.Add(this.GreenPowerLed_Panel);
            this.Controls.Add(this.RedButton_Panel);
            this.Controls.Add(this.GreenButton_panel);
            this.Controls.Add(this.Exit_Button);
            this.Controls.Add(this.SolriRo_Label);
            this.Controls.Add(this.DR5000_Label);
            this.Controls.Add(this.TrackOut_Label);
            this.Controls.Add(this.Power_Label);
            this.Controls.Add(this.USB_Label);
            this.Controls.Add(this.ProgTrack_Label);
            this.Controls.Add(this.LAN_Label);
            this.Controls.Add(this.Ext88N_Label);
            this.Controls.Add(this.LNET_B_Label);
            this.Controls.Add(this.LNET_T_Label);
            this.Controls.Add(this.XBUS_Label);
            this.Controls.Add(this.B_BUS_Label);
            this.Controls.Add(this.RS_BUS_Label);
            this.Controls.Add(this.TrackStatus_Label);
            this.Controls.Add(this.IR_Label);
            this.Controls.Add(this.WiFi_Label);
            this.Controls.Add(this.Control_Label);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.commandStationBindingSource, "SerialNumber", true));
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Module_Main";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(21)))), ((int)(((byte)(3)))));
            this.Activated += new System.EventHandler(this.DR5000_Main_Activated);
            this.VisibleChanged += new System.EventHandler(this.Module_Main_VisibleChanged);
            this.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.commandStationBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
