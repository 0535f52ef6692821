/*
 * Properties form for the command station, used to choose the connection type, find network
 * addresses, show temperatures, edit the startup settings sent to the module, open drive and
 * switchboard windows, and change the UI language. Both constructors build the controls first and
 * then call Construct, which connects the log window, creates the discoverer with the shared timer
 * and binds the command station's cmd object. Each time the form becomes visible, discovery
 * starts. The timer's first tick ends discovery and fills the address list from
 * CommandStation.Instance.IPAddresses. Module settings travel as text commands through
 * WriteCOMPort, and user choices are stored through Program.ModuleKey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace SolriRo
{
    public class Control_Props : PropertyForm
    {
        /// <summary>
        /// Static, so every Control_Props instance shares these lists; this class only ever adds
        /// the windows it opens.
        /// </summary>
        public static List<Drive_Props> drivers = new List<Drive_Props>();
        public static List<Switchboard_Props> switchboards = new List<Switchboard_Props>();
        public Logging_Props log = null;
        /// <summary>
        /// Listens on port 5002 and is given discoverTimer, which ends each discovery round.
        /// </summary>
        private Network_Props.HLK_Discoverer discoverer = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Connect_Combo;
        private System.Windows.Forms.Label comPortName;
        private System.Windows.Forms.Button doDriveButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button doSwitchButton;
        private System.Windows.Forms.CheckBox logWindow;
        private System.Windows.Forms.TabControl ControlTabs;
        private System.Windows.Forms.TabPage ContolPage;
        private System.Windows.Forms.TabPage SettingsPage;
        private System.Windows.Forms.CheckBox SaveRestore;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.ComboBox ipAddress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown StartupDelay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox PowerOnAtStart;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox Language;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Kept in the same order as Language.Items, so Language.SelectedIndex also indexes this
        /// list.
        /// </summary>
        private readonly List<CultureInfo> cultures = new List<CultureInfo>();
        private System.Windows.Forms.Timer discoverTimer;
        private System.Windows.Forms.TabPage ScriptingPage;
        private Script_Panel Script_Panel;
        private System.Windows.Forms.CheckBox MeasureTemps;
        private System.Windows.Forms.BindingSource CMDBindingSource;
        private IContainer components = null;

        public Control_Props()
        {
            InitializeComponent();
            Construct(new Logging_Props());
        }

        public Control_Props(Logging_Props logging)
        {
            InitializeComponent();
            Construct(logging);
        }

        /// <summary>
        /// Must run after InitializeComponent, because it uses logWindow, discoverTimer and
        /// CMDBindingSource.
        /// </summary>
        private void Construct(Logging_Props logging)
        {
            log = logging;
            // A missing value defaults to "True". Setting Checked runs logWindow_CheckedChanged,
            // which shows or hides log, so log is assigned first.
            logWindow.Checked = bool.Parse(Program.ModuleKey.GetValue("LoggingVisible", "True") as string); 
            // Attached after the initial Checked assignment, so that first show or hide is not
            // written back to ModuleKey.
            log.VisibleChanged += new EventHandler(Log_VisibleChanged);

            discoverer = new Network_Props.HLK_Discoverer(5002, discoverTimer);
            // The SettingsPage controls are bound to this object, so their edits change cmd
            // directly.
            CMDBindingSource.Add(CommandStation.Instance.cmd);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only neutral cultures are offered. The current one is preselected by prefix, so a UI
            // culture of "de-DE" selects the neutral "de".
            CultureInfo[] cis = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
            foreach (CultureInfo CI in cis)
                if (Program.SupportedLanguage(CI))
                {
                    cultures.Add(CI);
                    Language.Items.Add(CI.DisplayName);
                    if (CultureInfo.CurrentUICulture.Name.StartsWith(CI.Name))
                        Language.SelectedItem = CI.DisplayName;
                }

            // The combo index is cast to the ConnectionVia enum, so the order of
            // Connect_Combo.Items must match the enum values.
            Connect_Combo.SelectedIndex = (int)CommandStation.Instance.ConnectVia;
            ShowConnectVia();
        }

        protected override void ApplyForm()
        {
            base.ApplyForm();
            // A restart happens only when the chosen language differs from the running one, for
            // example "de" chosen while "en-US" is active. The choice is stored first so the
            // restarted process can read it.
            if (Language.SelectedIndex >= 0 && !CultureInfo.CurrentUICulture.Name.StartsWith(cultures[Language.SelectedIndex].Name))
            {
                Program.ModuleKey.SetValue("Language", cultures[Language.SelectedIndex].Name);
                Application.Restart();
            }
        }

        public override void SaveToModule()
        {
            // Booleans are sent as '1' or '0' and the delay is divided by 100. With slots on,
            // power-on off and a 2500 delay, the command ends "C:CMD SR 1 PO 0 SD 25". The bound
            // control allows 100 to 25000, which gives 1 to 250.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:CMD" + " SR " + ((CommandStation.Instance.cmd.SaveRestoreSlots) ? '1' : '0') + " PO " + ((CommandStation.Instance.cmd.PowerOnAtStartup) ? '1' : '0') + " SD " + (CommandStation.Instance.cmd.StartupDelay/100), "[DEM]");
        }

        public override void LoadFromModule()
        {
            // Sends the query form, "Q:C:CMD", of the same command that SaveToModule writes.
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:CMD", "[DEM]");
        }

        private void DoDriveButton_Click(object sender, EventArgs e)
        {
            Drive_Props drive = new Drive_Props();
            drivers.Add(drive);
            drive.Show();
        }

        private void DoSwitchButton_Click(object sender, EventArgs e)
        {
            Switchboard_Props switchboard = new Switchboard_Props();
            switchboards.Add(switchboard);
            switchboard.Show();
        }

        /// <summary>
        /// The base CheckBox_CheckedChanged handler runs first, then log visibility follows the
        /// checkbox.
        /// </summary>
        private void logWindow_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox_CheckedChanged(sender, e);
            if (logWindow.Checked)
            {
                log.Visible = true;
            }
            else if (log != null)
                log.Visible = false;
        }

        private void Log_VisibleChanged(object sender, EventArgs e)
        {
            Program.ModuleKey.SetValue("LoggingVisible", log.Visible.ToString());
        }

        /// <summary>
        /// When the form is shown, the checkbox is synced to the log's actual visibility. Discovery
        /// starts on each show, except in the designer.
        /// </summary>
        private void Control_Props_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && log != null)
                logWindow.Checked = log.Visible;
            if (this.Visible && !this.DesignMode)
                discoverer.StartDiscover();
        }

        /// <summary>
        /// Stops the timer before the discoverer so no tick runs against a closed discoverer.
        /// Clearing the items lets the next round fill the list again.
        /// </summary>
        public void StopDiscover()
        {
            discoverTimer.Stop();
            discoverTimer.Enabled = false;
            if (discoverer != null)
            {
                discoverer.StopDiscover();
                discoverer.Close();
            }
            ipAddress.Items.Clear();
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (CommandStation.Instance.SolriRo.ExportSettings(true))
                MessageBox.Show(string.Format(SolriRo_Properties.Resources.DR5000_EXPORTED, Program.SolriRo), Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (CommandStation.Instance.SolriRo.ImportSettings(true))
                MessageBox.Show(string.Format(SolriRo_Properties.Resources.DR5000_IMPORTED, Program.SolriRo), Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stores the enum name, not the index. The current IP address is stored only when one is
        /// set.
        /// </summary>
        private void Connect_Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CommandStation.Instance.ConnectVia = (CommandStation.ConnectionVia)Connect_Combo.SelectedIndex;
            Program.ModuleKey.SetValue("Connection", CommandStation.Instance.ConnectVia.ToString());
            if (!string.IsNullOrEmpty(CommandStation.Instance.IPAddress))
                Program.ModuleKey.SetValue("IPAddress", CommandStation.Instance.IPAddress);
            ShowConnectVia();
        }

        /// <summary>
        /// Demo hides both the port label and the address box. A value not listed here leaves
        /// visibility unchanged.
        /// </summary>
        private void ShowConnectVia()
        {
            switch (CommandStation.Instance.ConnectVia)
            {
                case (CommandStation.ConnectionVia.USB):
                    comPortName.Visible = true;
                    ipAddress.Visible = false;
                    break;
                case (CommandStation.ConnectionVia.Network):
                    comPortName.Visible = false;
                    ipAddress.Visible = true;
                    break;
                case (CommandStation.ConnectionVia.Demo):
                    comPortName.Visible = false;
                    ipAddress.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Acts as a one-shot: the first tick, 1000 ms after the timer starts, ends discovery.
        /// Addresses are merged without duplicates from a ToArray snapshot.
        /// </summary>
        private void discoverTimer_Tick(object sender, EventArgs e)
        {
            discoverTimer.Stop();
            discoverTimer.Enabled = false;
            discoverer.Close();
            foreach (string s in CommandStation.Instance.IPAddresses.ToArray())
                if (!ipAddress.Items.Contains(s))
                    ipAddress.Items.Add(s);
            // When nothing was found, a fixed default address is offered so the box is never
            // empty.
            if (ipAddress.Items.Count == 0)
                ipAddress.Items.Add("192.168.16.254");
            // Picks the first discovered address only when no address has been chosen, so an
            // existing choice is kept.
            if (CommandStation.Instance.IPAddresses.Count != 0 && string.IsNullOrEmpty(CommandStation.Instance.IPAddress))
                CommandStation.Instance.IPAddress = CommandStation.Instance.IPAddresses[0];
        }

        private void ipAddress_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The picked item, not the property: the Text binding writes it only after this event.
            CommandStation.Instance.IPAddress = ipAddress.Text = ipAddress.SelectedItem.ToString();
            // Stored immediately rather than on Apply, because the Tag marks this control as not
            // dirtying the form.
            Program.ModuleKey.SetValue("IPAddress", CommandStation.Instance.IPAddress);
        }

        /// <summary>
        /// Passes the change to the shared base handler, the same path the other bound checkboxes
        /// use.
        /// </summary>
        private void MeasureTemps_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox_CheckedChanged(sender, e);
        }

        private void CheckBoxes_CheckChanged(object sender, EventArgs e)
        {
            CheckBox_CheckedChanged(sender, e);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The components container owns discoverTimer and CMDBindingSource, so disposing it
			// releases them as well.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
		#endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// The temperature labels and groupBox1 bind to the command station with
        /// DataSourceUpdateMode.Never, so they only display values, and the temperatures are
        /// formatted "N1". discoverTimer is created enabled, so it runs from construction onward.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Props));
            this.Connect_Combo = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MeasureTemps = new System.Windows.Forms.CheckBox();
            this.comPortName = new System.Windows.Forms.Label();
            this.doDriveButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.doSwitchButton = new System.Windows.Forms.Button();
            this.logWindow = new System.Windows.Forms.CheckBox();
            this.ControlTabs = new System.Windows.Forms.TabControl();
            this.ContolPage = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.Language = new System.Windows.Forms.ComboBox();
            this.ipAddress = new System.Windows.Forms.ComboBox();
            this.ImportButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.SettingsPage = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.StartupDelay = new System.Windows.Forms.NumericUpDown();
            this.CMDBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.PowerOnAtStart = new System.Windows.Forms.CheckBox();
            this.SaveRestore = new System.Windows.Forms.CheckBox();
            this.ScriptingPage = new System.Windows.Forms.TabPage();
            this.Script_Panel = new Script_Panel();
            this.discoverTimer = new System.Windows.Forms.Timer(this.components);
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            this.Content_Panel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ControlTabs.SuspendLayout();
            this.ContolPage.SuspendLayout();
            this.SettingsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartupDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMDBindingSource)).BeginInit();
            this.ScriptingPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.Add(this.ControlTabs);
            this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
            // 
            // Button_Panel
            // 
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            this.TheTooltip.SetToolTip(this.Button_Panel, resources.GetString("Button_Panel.ToolTip"));
            // 
            // Apply_Button
            // 
            resources.ApplyResources(this.Apply_Button, "Apply_Button");
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            // 
            // Property_Image
            // 
            resources.ApplyResources(this.Property_Image, "Property_Image");
            this.TheTooltip.SetToolTip(this.Property_Image, resources.GetString("Property_Image.ToolTip"));
            // 
            // Content_Panel
            // 
            resources.ApplyResources(this.Content_Panel, "Content_Panel");
            this.TheTooltip.SetToolTip(this.Content_Panel, resources.GetString("Content_Panel.ToolTip"));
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
            // Connect_Combo
            // 
            resources.ApplyResources(this.Connect_Combo, "Connect_Combo");
            this.Connect_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Connect_Combo.FormattingEnabled = true;
            this.Connect_Combo.Items.AddRange(new object[] {
            resources.GetString("Connect_Combo.Items"),
            resources.GetString("Connect_Combo.Items1"),
            resources.GetString("Connect_Combo.Items2")});
            this.Connect_Combo.Name = "Connect_Combo";
            this.Connect_Combo.Tag = "NotDirty";
            this.TheTooltip.SetToolTip(this.Connect_Combo, resources.GetString("Connect_Combo.ToolTip"));
            this.Connect_Combo.SelectionChangeCommitted += new System.EventHandler(this.Connect_Combo_SelectionChangeCommitted);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.CommandStationBindingSource, "TakeMeasurements", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.TheTooltip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "Track_Temp", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N1"));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            this.TheTooltip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.TheTooltip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.TheTooltip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "CPU_Temp", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N1"));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            this.TheTooltip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.TheTooltip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.TheTooltip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // MeasureTemps
            // 
            resources.ApplyResources(this.MeasureTemps, "MeasureTemps");
            this.MeasureTemps.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CommandStationBindingSource, "TakeMeasurements", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.MeasureTemps.FlatAppearance.BorderSize = 0;
            this.MeasureTemps.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.MeasureTemps.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MeasureTemps.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MeasureTemps.ImageList = this.CheckBoxImageList;
            this.MeasureTemps.Name = "MeasureTemps";
            this.MeasureTemps.Tag = "Update";
            this.TheTooltip.SetToolTip(this.MeasureTemps, resources.GetString("MeasureTemps.ToolTip"));
            this.MeasureTemps.UseVisualStyleBackColor = true;
            this.MeasureTemps.CheckedChanged += new System.EventHandler(this.MeasureTemps_CheckedChanged);
            // 
            // comPortName
            // 
            resources.ApplyResources(this.comPortName, "comPortName");
            this.comPortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "COMPortName", true));
            this.comPortName.ForeColor = System.Drawing.Color.Black;
            this.comPortName.Name = "comPortName";
            this.TheTooltip.SetToolTip(this.comPortName, resources.GetString("comPortName.ToolTip"));
            // 
            // doDriveButton
            // 
            resources.ApplyResources(this.doDriveButton, "doDriveButton");
            this.doDriveButton.Name = "doDriveButton";
            this.TheTooltip.SetToolTip(this.doDriveButton, resources.GetString("doDriveButton.ToolTip"));
            this.doDriveButton.UseVisualStyleBackColor = true;
            this.doDriveButton.Click += new System.EventHandler(this.DoDriveButton_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.TheTooltip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.TheTooltip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // doSwitchButton
            // 
            resources.ApplyResources(this.doSwitchButton, "doSwitchButton");
            this.doSwitchButton.Name = "doSwitchButton";
            this.TheTooltip.SetToolTip(this.doSwitchButton, resources.GetString("doSwitchButton.ToolTip"));
            this.doSwitchButton.UseVisualStyleBackColor = true;
            this.doSwitchButton.Click += new System.EventHandler(this.DoSwitchButton_Click);
            // 
            // logWindow
            // 
            resources.ApplyResources(this.logWindow, "logWindow");
            this.logWindow.FlatAppearance.BorderSize = 0;
            this.logWindow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.logWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.logWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.logWindow.ImageList = this.CheckBoxImageList;
            this.logWindow.Name = "logWindow";
            this.logWindow.Tag = "NotDirty";
            this.TheTooltip.SetToolTip(this.logWindow, resources.GetString("logWindow.ToolTip"));
            this.logWindow.UseVisualStyleBackColor = true;
            this.logWindow.CheckedChanged += new System.EventHandler(this.logWindow_CheckedChanged);
            // 
            // ControlTabs
            // 
            resources.ApplyResources(this.ControlTabs, "ControlTabs");
            this.ControlTabs.Controls.Add(this.ContolPage);
            this.ControlTabs.Controls.Add(this.SettingsPage);
            this.ControlTabs.Controls.Add(this.ScriptingPage);
            this.ControlTabs.Name = "ControlTabs";
            this.ControlTabs.SelectedIndex = 0;
            this.TheTooltip.SetToolTip(this.ControlTabs, resources.GetString("ControlTabs.ToolTip"));
            // 
            // ContolPage
            // 
            resources.ApplyResources(this.ContolPage, "ContolPage");
            this.ContolPage.Controls.Add(this.MeasureTemps);
            this.ContolPage.Controls.Add(this.label14);
            this.ContolPage.Controls.Add(this.Language);
            this.ContolPage.Controls.Add(this.ipAddress);
            this.ContolPage.Controls.Add(this.ImportButton);
            this.ContolPage.Controls.Add(this.groupBox1);
            this.ContolPage.Controls.Add(this.ExportButton);
            this.ContolPage.Controls.Add(this.label12);
            this.ContolPage.Controls.Add(this.label10);
            this.ContolPage.Controls.Add(this.label15);
            this.ContolPage.Controls.Add(this.logWindow);
            this.ContolPage.Controls.Add(this.Connect_Combo);
            this.ContolPage.Controls.Add(this.comPortName);
            this.ContolPage.Controls.Add(this.doSwitchButton);
            this.ContolPage.Controls.Add(this.doDriveButton);
            this.ContolPage.Controls.Add(this.label9);
            this.ContolPage.Name = "ContolPage";
            this.TheTooltip.SetToolTip(this.ContolPage, resources.GetString("ContolPage.ToolTip"));
            this.ContolPage.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.TheTooltip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // Language
            // 
            resources.ApplyResources(this.Language, "Language");
            this.Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Language.FormattingEnabled = true;
            this.Language.Name = "Language";
            this.TheTooltip.SetToolTip(this.Language, resources.GetString("Language.ToolTip"));
            // 
            // ipAddress
            // 
            resources.ApplyResources(this.ipAddress, "ipAddress");
            this.ipAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ipAddress.ForeColor = System.Drawing.Color.Black;
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Tag = "UpdateNotDirty";
            this.TheTooltip.SetToolTip(this.ipAddress, resources.GetString("ipAddress.ToolTip"));
            this.ipAddress.SelectionChangeCommitted += new System.EventHandler(this.ipAddress_SelectionChangeCommitted);
            // 
            // ImportButton
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.ForeColor = System.Drawing.Color.Black;
            this.ImportButton.Image = global::SolriRo.SolriRo_Properties.Resources.import_flat_orange;
            this.ImportButton.Name = "ImportButton";
            this.TheTooltip.SetToolTip(this.ImportButton, resources.GetString("ImportButton.ToolTip"));
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // ExportButton
            // 
            resources.ApplyResources(this.ExportButton, "ExportButton");
            this.ExportButton.ForeColor = System.Drawing.Color.Black;
            this.ExportButton.Image = global::SolriRo.SolriRo_Properties.Resources.export_flat_green;
            this.ExportButton.Name = "ExportButton";
            this.TheTooltip.SetToolTip(this.ExportButton, resources.GetString("ExportButton.ToolTip"));
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.TheTooltip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.TheTooltip.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // SettingsPage
            // 
            resources.ApplyResources(this.SettingsPage, "SettingsPage");
            this.SettingsPage.Controls.Add(this.label13);
            this.SettingsPage.Controls.Add(this.StartupDelay);
            this.SettingsPage.Controls.Add(this.label8);
            this.SettingsPage.Controls.Add(this.PowerOnAtStart);
            this.SettingsPage.Controls.Add(this.SaveRestore);
            this.SettingsPage.Name = "SettingsPage";
            this.TheTooltip.SetToolTip(this.SettingsPage, resources.GetString("SettingsPage.ToolTip"));
            this.SettingsPage.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.TheTooltip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // StartupDelay
            // 
            resources.ApplyResources(this.StartupDelay, "StartupDelay");
            this.StartupDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CMDBindingSource, "StartupDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StartupDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.StartupDelay.Maximum = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.StartupDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.StartupDelay.Name = "StartupDelay";
            this.StartupDelay.Tag = "Update";
            this.TheTooltip.SetToolTip(this.StartupDelay, resources.GetString("StartupDelay.ToolTip"));
            this.StartupDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // CMDBindingSource
            // 
            this.CMDBindingSource.DataSource = typeof(SolriRo.CMD);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.TheTooltip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // PowerOnAtStart
            // 
            resources.ApplyResources(this.PowerOnAtStart, "PowerOnAtStart");
            this.PowerOnAtStart.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CMDBindingSource, "PowerOnAtStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.PowerOnAtStart.FlatAppearance.BorderSize = 0;
            this.PowerOnAtStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PowerOnAtStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PowerOnAtStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PowerOnAtStart.ImageList = this.CheckBoxImageList;
            this.PowerOnAtStart.Name = "PowerOnAtStart";
            this.PowerOnAtStart.Tag = "Update";
            this.TheTooltip.SetToolTip(this.PowerOnAtStart, resources.GetString("PowerOnAtStart.ToolTip"));
            this.PowerOnAtStart.UseVisualStyleBackColor = true;
            this.PowerOnAtStart.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckChanged);
            // 
            // SaveRestore
            // 
            resources.ApplyResources(this.SaveRestore, "SaveRestore");
            this.SaveRestore.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CMDBindingSource, "SaveRestoreSlots", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaveRestore.FlatAppearance.BorderSize = 0;
            this.SaveRestore.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.SaveRestore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SaveRestore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SaveRestore.ImageList = this.CheckBoxImageList;
            this.SaveRestore.Name = "SaveRestore";
            this.SaveRestore.Tag = "Update";
            this.TheTooltip.SetToolTip(this.SaveRestore, resources.GetString("SaveRestore.ToolTip"));
            this.SaveRestore.UseVisualStyleBackColor = true;
            this.SaveRestore.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckChanged);
            // 
            // ScriptingPage
            // 
            resources.ApplyResources(this.ScriptingPage, "ScriptingPage");
            this.ScriptingPage.Controls.Add(this.Script_Panel);
            this.ScriptingPage.Name = "ScriptingPage";
            this.TheTooltip.SetToolTip(this.ScriptingPage, resources.GetString("ScriptingPage.ToolTip"));
            this.ScriptingPage.UseVisualStyleBackColor = true;
            // 
            // Script_Panel
            // 
            resources.ApplyResources(this.Script_Panel, "Script_Panel");
            this.Script_Panel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Script_Panel.Loaded = true;
            this.Script_Panel.Name = "Script_Panel";
            this.TheTooltip.SetToolTip(this.Script_Panel, resources.GetString("Script_Panel.ToolTip"));
            // 
            // discoverTimer
            // 
            this.discoverTimer.Enabled = true;
            this.discoverTimer.Interval = 1000;
            this.discoverTimer.Tick += new System.EventHandler(this.discoverTimer_Tick);
            // 
            // Control_Props
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Control_Props";
            this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.VisibleChanged += new System.EventHandler(this.Control_Props_VisibleChanged);
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            this.Content_Panel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ControlTabs.ResumeLayout(false);
            this.ContolPage.ResumeLayout(false);
            this.ContolPage.PerformLayout();
            this.SettingsPage.ResumeLayout(false);
            this.SettingsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartupDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMDBindingSource)).EndInit();
            this.ScriptingPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
     }

}
