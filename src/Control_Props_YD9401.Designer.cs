using System.Windows.Forms;

namespace SolriRo
{
    partial class Control_Props_YD9401
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Props_YD9401));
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
            this.Script_Panel = new SolriRo.Script_Panel();
            this.ButtonAction = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.MainGroup.Controls.Add(this.ControlTabs);
            resources.ApplyResources(this.MainGroup, "MainGroup");
            // 
            // Button_Panel
            // 
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            // 
            // Apply_Button
            // 
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.TheTooltip.SetToolTip(this.Apply_Button, resources.GetString("Apply_Button.ToolTip"));
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.TheTooltip.SetToolTip(this.Cancel_Button, resources.GetString("Cancel_Button.ToolTip"));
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
            // Connect_Combo
            // 
            this.Connect_Combo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "ConnectVia", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Connect_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Connect_Combo.FormattingEnabled = true;
            this.Connect_Combo.Items.AddRange(new object[] {
            resources.GetString("Connect_Combo.Items"),
            resources.GetString("Connect_Combo.Items1"),
            resources.GetString("Connect_Combo.Items2")});
            resources.ApplyResources(this.Connect_Combo, "Connect_Combo");
            this.Connect_Combo.Name = "Connect_Combo";
            this.Connect_Combo.Tag = "UpdateNotDirty";
            this.TheTooltip.SetToolTip(this.Connect_Combo, resources.GetString("Connect_Combo.ToolTip"));
            this.Connect_Combo.DropDown += new System.EventHandler(this.ipAddress_DropDown);
            this.Connect_Combo.SelectionChangeCommitted += new System.EventHandler(this.Connect_Combo_SelectionChangeCommitted);
            this.Connect_Combo.TextChanged += new System.EventHandler(this.Connect_Combo_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.CommandStationBindingSource, "TakeMeasurements", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "Track_Temp", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N1"));
            this.label5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "CPU_Temp", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N1"));
            this.label4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            this.MeasureTemps.Tag = "UpdateNotDirty";
            this.TheTooltip.SetToolTip(this.MeasureTemps, resources.GetString("MeasureTemps.ToolTip"));
            this.MeasureTemps.UseVisualStyleBackColor = true;
            this.MeasureTemps.CheckedChanged += new System.EventHandler(this.MeasureTemps_CheckedChanged);
            // 
            // comPortName
            // 
            this.comPortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "COMPortName", true));
            this.comPortName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.comPortName, "comPortName");
            this.comPortName.Name = "comPortName";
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
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            this.ControlTabs.Controls.Add(this.ContolPage);
            this.ControlTabs.Controls.Add(this.SettingsPage);
            this.ControlTabs.Controls.Add(this.ScriptingPage);
            resources.ApplyResources(this.ControlTabs, "ControlTabs");
            this.ControlTabs.Name = "ControlTabs";
            this.ControlTabs.SelectedIndex = 0;
            // 
            // ContolPage
            // 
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
            resources.ApplyResources(this.ContolPage, "ContolPage");
            this.ContolPage.Name = "ContolPage";
            this.TheTooltip.SetToolTip(this.ContolPage, resources.GetString("ContolPage.ToolTip"));
            this.ContolPage.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // Language
            // 
            this.Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Language.FormattingEnabled = true;
            resources.ApplyResources(this.Language, "Language");
            this.Language.Name = "Language";
            // 
            // ipAddress
            // 
            this.ipAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ipAddress.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ipAddress, "ipAddress");
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Tag = "UpdateNotDirty";
            this.ipAddress.DropDown += new System.EventHandler(this.ipAddress_DropDown);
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
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // SettingsPage
            // 
            this.SettingsPage.Controls.Add(this.ButtonAction);
            this.SettingsPage.Controls.Add(this.label1);
            this.SettingsPage.Controls.Add(this.label13);
            this.SettingsPage.Controls.Add(this.StartupDelay);
            this.SettingsPage.Controls.Add(this.label8);
            this.SettingsPage.Controls.Add(this.PowerOnAtStart);
            this.SettingsPage.Controls.Add(this.SaveRestore);
            resources.ApplyResources(this.SettingsPage, "SettingsPage");
            this.SettingsPage.Name = "SettingsPage";
            this.TheTooltip.SetToolTip(this.SettingsPage, resources.GetString("SettingsPage.ToolTip"));
            this.SettingsPage.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // StartupDelay
            // 
            this.StartupDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CMDBindingSource, "StartupDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StartupDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.StartupDelay, "StartupDelay");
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
            this.ScriptingPage.Controls.Add(this.Script_Panel);
            resources.ApplyResources(this.ScriptingPage, "ScriptingPage");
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
            // 
            // ButtonAction
            // 
            this.ButtonAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ButtonAction.Items.AddRange(new object[] {
            resources.GetString("ButtonAction.Items"),
            resources.GetString("ButtonAction.Items1"),
            resources.GetString("ButtonAction.Items2")});
            resources.ApplyResources(this.ButtonAction, "ButtonAction");
            this.ButtonAction.Name = "ButtonAction";
            this.ButtonAction.Tag = "Update";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Control_Props_YD9401
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Control_Props_YD9401";
            this.VisibleChanged += new System.EventHandler(this.Control_Props_VisibleChanged);
            this.Controls.SetChildIndex(this.Button_Panel, 0);
            this.Controls.SetChildIndex(this.Content_Panel, 0);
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

        private TabPage ScriptingPage;
        private Script_Panel Script_Panel;
        private CheckBox MeasureTemps;
        private BindingSource CMDBindingSource;
        private ComboBox ButtonAction;
        private Label label1;
    }
}
