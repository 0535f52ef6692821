/*
 * Finds devices on the local IPv4 networks by UDP broadcast and lets the user pick or type one of
 * their addresses. Loading, becoming visible, F5, the refresh button, USB connect events and
 * network changes each call HLK_Discoverer.StartDiscover. That clears the shared
 * CommandStation.Instance.IPAddresses list, sends a three-byte probe from each IPv4 address and
 * listens for replies, adding each sender's address to the list. When discoverTimer ticks, the
 * round ends: sockets close, IP_Combo is refilled from the list, and the selected address moves to
 * the first one found if it is missing. Typed addresses are checked as dotted IPv4 before they are
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Net;
using Microsoft.Win32;
using System.Management;
using System.Net.NetworkInformation;

namespace SolriRo
{
    public class Network_Props : PropertyForm
    {
        /// <summary>
        /// Owns the sockets of the running round and shares discoverTimer with this form: the
        /// discoverer starts the timer, and discoverTimer_Tick stops it.
        /// </summary>
        protected HLK_Discoverer discoverer;
        #region Designer variables
        /// <summary>
        /// The designer text of IP_Label, kept as a format string so it can be formatted again
        /// without losing its placeholder.
        /// </summary>
        private string formatIP_Label;

        protected WebPage ConfigBrowser;
        protected System.Windows.Forms.ComboBox IP_Combo;
        protected System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Timer discoverTimer;
        protected System.Windows.Forms.TabControl PropertyTabs;
        protected System.Windows.Forms.TabPage NetworkPage;
        protected System.Windows.Forms.TabPage AdvancedPage;
        protected System.Windows.Forms.Label IP_Label;
        protected System.ComponentModel.BackgroundWorker NavigateWorker;
        protected System.Windows.Forms.ProgressBar LoadingProgressBar;
        protected System.Windows.Forms.Label LoadingLabel;
        protected System.Windows.Forms.Button RefreshPages;
        protected System.Windows.Forms.ErrorProvider IPErrorProvider;
        #endregion
        #region Local variables
        /// <summary>
        /// When set, changing the selected address in IP_Combo clicks this button again.
        /// </summary>
        protected Button lastbutton = null;
        #endregion  // Local variables

        /// <summary>
        /// Set to 5001 in the constructor and handed to the discoverer as the first local port it
        /// tries.
        /// </summary>
        protected virtual int UDPPort { get; set; }

        #region Constructor
        public Network_Props()
        {
            InitializeComponent();

            formatIP_Label = IP_Label.Text;
            // Formats the label once now; the product argument is ignored, and the label always
            // shows Program.SolriRo.
            Instance_ProductNumberChanged(string.Empty);

            // The discoverer must exist before any event below can call StartDiscover.
            discoverer = new HLK_Discoverer(UDPPort = 5001, discoverTimer);

            ConfigBrowser.ScriptErrorsSuppressed = true;

            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);
            CommandStation.Instance.USBConnected += new CommandStation.USBConnectEventHandler(Instance_USBConnectChanged);
            CommandStation.Instance.USBDisconnected += new CommandStation.USBConnectEventHandler(Instance_USBConnectChanged);
            CommandStation.Instance.ProductNumberChanged += new SolriRo.CommandStation.ProductNumberEventHandler(Instance_ProductNumberChanged);
        }
        #endregion  // Constructor

        #region Event crap
        /// <summary>
        /// Refills the saved format string, so repeated product changes keep working.
        /// </summary>
        private void Instance_ProductNumberChanged(string product)
        {
            IP_Label.Text = string.Format(formatIP_Label, Program.SolriRo);
        }

        private void Instance_USBConnectChanged(string device)
        {
            // Only a visible form reacts, and only to Program.SolriRo; refresh stays disabled
            // until a tick finds at least one address.
            if (Visible&&(device == Program.SolriRo))
            {
                if(InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        refreshButton.Enabled = false;
                        StartDiscover();
                    }));
                }
                else
                {
                    refreshButton.Enabled = false;
                    StartDiscover();
                }
            }
        }
        #endregion  // Event crap
                               

        #region Utility
        public void StartDiscover()
        {
            // In the designer host the form is built too, and no sockets should be opened there.
            if (!DesignMode)
                discoverer.StartDiscover();
        }
        /// <summary>
        /// Ends a round early: stops the timer, closes every receive socket and empties the list
        /// shown, while CommandStation.Instance.IPAddresses keeps its contents.
        /// </summary>
        public void StopDiscover()
        {
            discoverTimer.Stop();
            discoverTimer.Enabled = false;
            discoverer.StopDiscover();
            discoverer.Close();
            IP_Combo.Items.Clear();

        }
        #endregion  // Utility

        #region Input Validation
        /// <summary>
        /// Null counts as valid. Each part must be digits only, 0 to 255: surrounding spaces or a
        /// sign, as in " 1.+2.3.4", make the address invalid.
        /// </summary>
        protected bool CheckIPAddress(string text)
        {
            // A null text passes the check, as the summary states.
            if (text != null)
            {
                string[] bytes = text.Split('.');
                // "1.2.3" and "1.2.3.4.5" both fail here.
                if (bytes.Length != 4)
                    return false;

                int outvalue;
                for (int i = 0; i < 4; i++)
                {
                    // NumberStyles.None rejects an empty part, as in "1..2.3", and any sign or
                    // whitespace; a part too large for Int32 also fails.
                    if (!Int32.TryParse(bytes[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out outvalue))
                        return false;

                    if (outvalue > 255)
                        return false;

                    if (outvalue < 0)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Only TextBox and ComboBox text is read; any other control leaves text null, which counts
        /// as valid, as does an empty string.
        /// </summary>
        protected bool CheckAndSetErrorIPAddress(Control control)
        {
            string text = null;
            if (control is TextBox)
                text = (control as TextBox).Text;
            if (control is ComboBox)
                text = (control as ComboBox).Text;

            bool inputIsValid = string.IsNullOrEmpty(text) || CheckIPAddress(text);

            // A null message clears the error icon, so a corrected entry loses its mark.
            IPErrorProvider.SetError(control, inputIsValid ? null : SolriRo.SolriRo_Properties.Resources.ENTER_VALID_IP);
            return inputIsValid;
        }
        protected virtual void OnValidatingIPAddress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(!CheckAndSetErrorIPAddress(sender as Control))
            {
                System.Media.SystemSounds.Asterisk.Play();
                // Cancelling Validating keeps the focus in the control until the address is valid
                // or empty.
                e.Cancel = true;
            }

        }
        protected virtual void OnIPAddressChanged(object sender, EventArgs e)
        {
            CheckAndSetErrorIPAddress(sender as Control);
        }
        #endregion

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Each time the form is shown, a fresh discovery round starts.
            if (Visible)
                StartDiscover();
        }

        #region Navigate Page Worker (grrrrrr)
        /// <summary>
        /// Called from NavigateWorker_DoWork on the worker thread, so the controls are changed
        /// through Invoke.
        /// </summary>
        protected virtual void OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            if(InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    LoadingProgressBar.Value = 0;
                    LoadingProgressBar.Visible = true;
                    LoadingLabel.Visible = true;
              }));
            }
            else
            {
                LoadingProgressBar.Value = 0;
                LoadingProgressBar.Visible = true;
                LoadingLabel.Visible = true;
            }
            
        }
        
        private void NavigateWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            OnDoWork(sender, e);

            // The loading bar stays up for this 2500 ms delay, and RunWorkerCompleted then hides
            // it.
            CommandStation.Delay(2500);
        }

        protected virtual void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            LoadingProgressBar.Value = e.ProgressPercentage;
        }

        private void NavigateWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(delegate
                {
                    OnProgressChanged(sender, e);
                }));
            else
                OnProgressChanged(sender, e);
        }

        protected virtual void OnRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            LoadingProgressBar.Value = 0;
            LoadingProgressBar.Visible = false;
            LoadingLabel.Visible = false;
        }

        private void NavigateWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(delegate
                {
                    OnRunWorkerCompleted(sender, e);
                }));
            else
                OnRunWorkerCompleted(sender, e);
        }
        #endregion  // Navigate page worker
        #region Keyboard
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Fills the combo from addresses left by an earlier round, and uses the fallback entry
            // when there are none.
            IP_Combo.Items.Clear();
            IP_Combo.Items.AddRange(CommandStation.Instance.IPAddresses.ToArray());
            if(IP_Combo.Items.Count==0)
                IP_Combo.Items.Add("192.168.16.254");
            if(CommandStation.Instance.IPAddresses.Count!=0&&
               (String.IsNullOrEmpty(CommandStation.Instance.IPAddress)||!CommandStation.Instance.IPAddresses.Contains(CommandStation.Instance.IPAddress)))
                CommandStation.Instance.IPAddress = CommandStation.Instance.IPAddresses[0];
            StartDiscover();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F5 reaches the form even when a child
            // control has focus.
            if (e.KeyCode == Keys.F5)
                StartDiscover();

            base.OnKeyDown(e);
        }
        #endregion  // Keyboard
        #region User Interaction

        private void IP_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lastbutton != null)
                lastbutton.PerformClick();
        }
        private void IP_Combo_TextChanged(object sender, EventArgs e)
        {
            // Valid or empty text is stored under "IPAddress", so an empty combo stores an empty
            // value; invalid text is not stored.
            if(CheckAndSetErrorIPAddress(sender as Control))
                Program.ModuleKey.SetValue("IPAddress", IP_Combo.Text);
        }
        private void Property_Image_Click(object sender, EventArgs e)
        {
            // Index 1 is AdvancedPage, the tab that holds ConfigBrowser.
            PropertyTabs.SelectedIndex = 1;
            ConfigBrowser.NavigateTo("/home.asp", true);
        }
        #endregion  // User Interaction
        #region Event Handlers
        private void refreshButton_Click(object sender, EventArgs e)
        {
            refreshButton.Enabled = false;
            StartDiscover();
        }
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            // Network events arrive on a background thread: the discovery (a Forms timer and the
            // shared address list) runs on the UI thread.
            if (InvokeRequired) BeginInvoke(new MethodInvoker(StartDiscover));
            else StartDiscover();
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new MethodInvoker(StartDiscover));
            else StartDiscover();
        }
        #endregion  // Event Handlers

        /// <summary>
        /// Called from discoverTimer_Tick after IPAddress has been changed to a newly found
        /// address; it does nothing here and is for derived forms.
        /// </summary>
        protected virtual void OnNewIPAddress(string address)
        {
        }
        #region Discover

        private void discoverTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per round.
            discoverTimer.Stop();
            discoverTimer.Enabled = false;
            // Closing the receive sockets ends their pending receives, so no reply adds to the
            // list after this point.
            discoverer.Close();
            IP_Combo.Items.Clear();
            // Takes a snapshot of the shared list; a device that answered on several interfaces is
            // shown only once.
            foreach (string IP in CommandStation.Instance.IPAddresses.ToArray())
                if(!IP_Combo.Items.Contains(IP))
                    IP_Combo.Items.Add(IP);
            if (IP_Combo.Items.Count == 0)
            {
                IP_Combo.Items.Add("192.168.16.254");
                // If nothing answered, a visible form beeps and starts another round, repeating
                // every 2000 ms while refresh stays disabled.
                if (Visible)
                {
                    System.Media.SystemSounds.Beep.Play();
                    StartDiscover();
                }
            }
            else
                refreshButton.Enabled = true;

            // Uses the same rule as OnLoad, and also tells derived forms about the new address.
            if (CommandStation.Instance.IPAddresses.Count != 0 &&
               (String.IsNullOrEmpty(CommandStation.Instance.IPAddress) || !CommandStation.Instance.IPAddresses.Contains(CommandStation.Instance.IPAddress)))
                OnNewIPAddress(CommandStation.Instance.IPAddress = CommandStation.Instance.IPAddresses[0]);

        }
        #endregion
        #region DESIGNER CRAP
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The network and the model outlive this window: its handlers go with it.
                NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
                NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
                CommandStation.Instance.USBConnected -= Instance_USBConnectChanged;
                CommandStation.Instance.USBDisconnected -= Instance_USBConnectChanged;
                CommandStation.Instance.ProductNumberChanged -= Instance_ProductNumberChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds IP_Combo.Text to CommandStationBindingSource.IPAddress, updating on every change;
        /// sets discoverTimer to 2000 ms; and sets KeyPreview so the form sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Network_Props));
            this.ConfigBrowser = new SolriRo.WebPage();
            this.IP_Label = new System.Windows.Forms.Label();
            this.IP_Combo = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.discoverTimer = new System.Windows.Forms.Timer(this.components);
            this.PropertyTabs = new System.Windows.Forms.TabControl();
            this.NetworkPage = new System.Windows.Forms.TabPage();
            this.AdvancedPage = new System.Windows.Forms.TabPage();
            this.NavigateWorker = new System.ComponentModel.BackgroundWorker();
            this.LoadingLabel = new System.Windows.Forms.Label();
            this.LoadingProgressBar = new System.Windows.Forms.ProgressBar();
            this.RefreshPages = new System.Windows.Forms.Button();
            this.IPErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
            this.Button_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
            this.Content_Panel.SuspendLayout();
            this.PropertyTabs.SuspendLayout();
            this.AdvancedPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            resources.ApplyResources(this.MainGroup, "MainGroup");
            this.MainGroup.Controls.Add(this.IP_Label);
            this.MainGroup.Controls.Add(this.refreshButton);
            this.MainGroup.Controls.Add(this.IP_Combo);
            this.MainGroup.Controls.Add(this.PropertyTabs);
            this.IPErrorProvider.SetError(this.MainGroup, resources.GetString("MainGroup.Error"));
            this.MainGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IPErrorProvider.SetIconAlignment(this.MainGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("MainGroup.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.MainGroup, ((int)(resources.GetObject("MainGroup.IconPadding"))));
            this.TheTooltip.SetToolTip(this.MainGroup, resources.GetString("MainGroup.ToolTip"));
            // 
            // Button_Panel
            // 
            resources.ApplyResources(this.Button_Panel, "Button_Panel");
            this.Button_Panel.Controls.Add(this.RefreshPages);
            this.Button_Panel.Controls.Add(this.LoadingProgressBar);
            this.Button_Panel.Controls.Add(this.LoadingLabel);
            this.IPErrorProvider.SetError(this.Button_Panel, resources.GetString("Button_Panel.Error"));
            this.IPErrorProvider.SetIconAlignment(this.Button_Panel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Button_Panel.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.Button_Panel, ((int)(resources.GetObject("Button_Panel.IconPadding"))));
            this.TheTooltip.SetToolTip(this.Button_Panel, resources.GetString("Button_Panel.ToolTip"));
            this.Button_Panel.Controls.SetChildIndex(this.Cancel_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.Apply_Button, 0);
            this.Button_Panel.Controls.SetChildIndex(this.LoadingLabel, 0);
            this.Button_Panel.Controls.SetChildIndex(this.LoadingProgressBar, 0);
            this.Button_Panel.Controls.SetChildIndex(this.RefreshPages, 0);
            // 
            // Apply_Button
            // 
            resources.ApplyResources(this.Apply_Button, "Apply_Button");
            this.IPErrorProvider.SetError(this.Apply_Button, resources.GetString("Apply_Button.Error"));
            this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Apply_Button.FlatAppearance.BorderSize = 0;
            this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.IPErrorProvider.SetIconAlignment(this.Apply_Button, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Apply_Button.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.Apply_Button, ((int)(resources.GetObject("Apply_Button.IconPadding"))));
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.IPErrorProvider.SetError(this.Cancel_Button, resources.GetString("Cancel_Button.Error"));
            this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.IPErrorProvider.SetIconAlignment(this.Cancel_Button, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cancel_Button.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.Cancel_Button, ((int)(resources.GetObject("Cancel_Button.IconPadding"))));
            // 
            // Property_Image
            // 
            resources.ApplyResources(this.Property_Image, "Property_Image");
            this.Property_Image.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IPErrorProvider.SetError(this.Property_Image, resources.GetString("Property_Image.Error"));
            this.IPErrorProvider.SetIconAlignment(this.Property_Image, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Property_Image.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.Property_Image, ((int)(resources.GetObject("Property_Image.IconPadding"))));
            this.TheTooltip.SetToolTip(this.Property_Image, resources.GetString("Property_Image.ToolTip"));
            this.Property_Image.Click += new System.EventHandler(this.Property_Image_Click);
            // 
            // Content_Panel
            // 
            resources.ApplyResources(this.Content_Panel, "Content_Panel");
            this.IPErrorProvider.SetError(this.Content_Panel, resources.GetString("Content_Panel.Error"));
            this.IPErrorProvider.SetIconAlignment(this.Content_Panel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Content_Panel.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.Content_Panel, ((int)(resources.GetObject("Content_Panel.IconPadding"))));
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
            // ConfigBrowser
            // 
            resources.ApplyResources(this.ConfigBrowser, "ConfigBrowser");
            this.IPErrorProvider.SetError(this.ConfigBrowser, resources.GetString("ConfigBrowser.Error"));
            this.IPErrorProvider.SetIconAlignment(this.ConfigBrowser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ConfigBrowser.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.ConfigBrowser, ((int)(resources.GetObject("ConfigBrowser.IconPadding"))));
            this.ConfigBrowser.IsWebBrowserContextMenuEnabled = false;
            this.ConfigBrowser.Name = "ConfigBrowser";
            this.ConfigBrowser.ScriptErrorsSuppressed = true;
            this.TheTooltip.SetToolTip(this.ConfigBrowser, resources.GetString("ConfigBrowser.ToolTip"));
            this.ConfigBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.ConfigBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // IP_Label
            // 
            resources.ApplyResources(this.IP_Label, "IP_Label");
            this.IPErrorProvider.SetError(this.IP_Label, resources.GetString("IP_Label.Error"));
            this.IPErrorProvider.SetIconAlignment(this.IP_Label, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("IP_Label.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.IP_Label, ((int)(resources.GetObject("IP_Label.IconPadding"))));
            this.IP_Label.Name = "IP_Label";
            this.TheTooltip.SetToolTip(this.IP_Label, resources.GetString("IP_Label.ToolTip"));
            // 
            // IP_Combo
            // 
            resources.ApplyResources(this.IP_Combo, "IP_Combo");
            this.IP_Combo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IPErrorProvider.SetError(this.IP_Combo, resources.GetString("IP_Combo.Error"));
            this.IP_Combo.FormattingEnabled = true;
            this.IPErrorProvider.SetIconAlignment(this.IP_Combo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("IP_Combo.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.IP_Combo, ((int)(resources.GetObject("IP_Combo.IconPadding"))));
            this.IP_Combo.Name = "IP_Combo";
            this.IP_Combo.Tag = "UpdateNotDirty";
            this.TheTooltip.SetToolTip(this.IP_Combo, resources.GetString("IP_Combo.ToolTip"));
            this.IP_Combo.SelectedIndexChanged += new System.EventHandler(this.IP_Combo_SelectedIndexChanged);
            this.IP_Combo.TextChanged += new System.EventHandler(this.IP_Combo_TextChanged);
            this.IP_Combo.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingIPAddress);
            // 
            // refreshButton
            // 
            resources.ApplyResources(this.refreshButton, "refreshButton");
            this.refreshButton.BackgroundImage = global::SolriRo.SolriRo_Properties.Resources.refresh_flat;
            this.IPErrorProvider.SetError(this.refreshButton, resources.GetString("refreshButton.Error"));
            this.IPErrorProvider.SetIconAlignment(this.refreshButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("refreshButton.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.refreshButton, ((int)(resources.GetObject("refreshButton.IconPadding"))));
            this.refreshButton.Name = "refreshButton";
            this.TheTooltip.SetToolTip(this.refreshButton, resources.GetString("refreshButton.ToolTip"));
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // discoverTimer
            // 
            this.discoverTimer.Interval = 2000;
            this.discoverTimer.Tick += new System.EventHandler(this.discoverTimer_Tick);
            // 
            // PropertyTabs
            // 
            resources.ApplyResources(this.PropertyTabs, "PropertyTabs");
            this.PropertyTabs.Controls.Add(this.NetworkPage);
            this.PropertyTabs.Controls.Add(this.AdvancedPage);
            this.IPErrorProvider.SetError(this.PropertyTabs, resources.GetString("PropertyTabs.Error"));
            this.IPErrorProvider.SetIconAlignment(this.PropertyTabs, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("PropertyTabs.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.PropertyTabs, ((int)(resources.GetObject("PropertyTabs.IconPadding"))));
            this.PropertyTabs.Name = "PropertyTabs";
            this.PropertyTabs.SelectedIndex = 0;
            this.TheTooltip.SetToolTip(this.PropertyTabs, resources.GetString("PropertyTabs.ToolTip"));
            // 
            // NetworkPage
            // 
            resources.ApplyResources(this.NetworkPage, "NetworkPage");
            this.NetworkPage.Name = "NetworkPage";
            this.TheTooltip.SetToolTip(this.NetworkPage, resources.GetString("NetworkPage.ToolTip"));
            this.NetworkPage.UseVisualStyleBackColor = true;
            // 
            // AdvancedPage
            // 
            resources.ApplyResources(this.AdvancedPage, "AdvancedPage");
            this.AdvancedPage.Controls.Add(this.ConfigBrowser);
            this.AdvancedPage.Name = "AdvancedPage";
            this.TheTooltip.SetToolTip(this.AdvancedPage, resources.GetString("AdvancedPage.ToolTip"));
            this.AdvancedPage.UseVisualStyleBackColor = true;
            // 
            // NavigateWorker
            // 
            this.NavigateWorker.WorkerReportsProgress = true;
            this.NavigateWorker.WorkerSupportsCancellation = true;
            this.NavigateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.NavigateWorker_DoWork);
            this.NavigateWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.NavigateWorker_ProgressChanged);
            this.NavigateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.NavigateWorker_RunWorkerCompleted);
            // 
            // LoadingLabel
            // 
            resources.ApplyResources(this.LoadingLabel, "LoadingLabel");
            this.IPErrorProvider.SetError(this.LoadingLabel, resources.GetString("LoadingLabel.Error"));
            this.IPErrorProvider.SetIconAlignment(this.LoadingLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LoadingLabel.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.LoadingLabel, ((int)(resources.GetObject("LoadingLabel.IconPadding"))));
            this.LoadingLabel.Name = "LoadingLabel";
            this.TheTooltip.SetToolTip(this.LoadingLabel, resources.GetString("LoadingLabel.ToolTip"));
            // 
            // LoadingProgressBar
            // 
            resources.ApplyResources(this.LoadingProgressBar, "LoadingProgressBar");
            this.IPErrorProvider.SetError(this.LoadingProgressBar, resources.GetString("LoadingProgressBar.Error"));
            this.IPErrorProvider.SetIconAlignment(this.LoadingProgressBar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LoadingProgressBar.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.LoadingProgressBar, ((int)(resources.GetObject("LoadingProgressBar.IconPadding"))));
            this.LoadingProgressBar.Name = "LoadingProgressBar";
            this.LoadingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.TheTooltip.SetToolTip(this.LoadingProgressBar, resources.GetString("LoadingProgressBar.ToolTip"));
            // 
            // RefreshPages
            // 
            resources.ApplyResources(this.RefreshPages, "RefreshPages");
            this.IPErrorProvider.SetError(this.RefreshPages, resources.GetString("RefreshPages.Error"));
            this.RefreshPages.FlatAppearance.BorderSize = 0;
            this.RefreshPages.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.RefreshPages.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.IPErrorProvider.SetIconAlignment(this.RefreshPages, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RefreshPages.IconAlignment"))));
            this.IPErrorProvider.SetIconPadding(this.RefreshPages, ((int)(resources.GetObject("RefreshPages.IconPadding"))));
            this.RefreshPages.Image = global::SolriRo.SolriRo_Properties.Resources.refresh_flat;
            this.RefreshPages.Name = "RefreshPages";
            this.TheTooltip.SetToolTip(this.RefreshPages, resources.GetString("RefreshPages.ToolTip"));
            this.RefreshPages.UseVisualStyleBackColor = true;
            // 
            // IPErrorProvider
            // 
            this.IPErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.IPErrorProvider, "IPErrorProvider");
            // 
            // Network_Props
            // 
            resources.ApplyResources(this, "$this");
            this.KeyPreview = true;
            this.Name = "Network_Props";
            this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MainGroup.ResumeLayout(false);
            this.MainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
            this.Button_Panel.ResumeLayout(false);
            this.Button_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
            this.Content_Panel.ResumeLayout(false);
            this.PropertyTabs.ResumeLayout(false);
            this.AdvancedPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IPErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Discoverer
        /// <summary>
        /// Runs one broadcast round per StartDiscover and keeps one receive socket per local IPv4
        /// address in pairs until Close.
        /// </summary>
        public class HLK_Discoverer
        {
            /// <summary>
            /// The send socket is closed right after the probe; only udpRecv stays open, carried to
            /// ReceiveCallback as the async state.
            /// </summary>
            private class SendRecvPair
            {
                public UdpClient udpRecv;
                public UdpClient udpSend;
            }
            private int UDPPort;
            private System.Windows.Forms.Timer discoverTimer;
            private List<SendRecvPair> pairs = new List<SendRecvPair>();

            public HLK_Discoverer(int udpPort, System.Windows.Forms.Timer timer)
            {
                UDPPort = udpPort;
                discoverTimer = timer;
            }

            /// <summary>
            /// Errors are ignored socket by socket, so one failing Close does not leave the rest
            /// open.
            /// </summary>
            public void Close()
            {
                foreach (SendRecvPair pair in pairs)
                {
                    try
                    {
                        if (pair.udpRecv != null)
                            pair.udpRecv.Close();
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (pair.udpSend != null)
                            pair.udpSend.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                // The closed pairs are dropped, so the next round starts with its own.
                pairs.Clear();
            }

            /// <summary>
            /// Stops only the timer; the receive sockets stay open until Close.
            /// </summary>
            public void StopDiscover()
            {
                if (discoverTimer != null)
                {
                    discoverTimer.Stop();
                    discoverTimer.Enabled = false;
                }
            }

            public void StartDiscover()
            {
                // Clears replies from any earlier round before the new probes go out.
                CommandStation.Instance.IPAddresses.Clear();

                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation unicast in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        // Only addresses marked DNS-eligible are probed, and of those only IPv4.
                        if (unicast.IsDnsEligible)
                        {
                            if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                bool retry = true;
                                // The local port starts at UDPPort and goes up by one per retry:
                                // if 5001 is taken, 5002 is tried.
                                int portTry = UDPPort;
                                SendRecvPair pair = null;
                                while (retry)
                                {
                                    try
                                    {
                                        try
                                        {
                                            pair = new SendRecvPair();

                                            // Bound to this interface address so the probe leaves
                                            // from it; the receive socket later uses the same port
                                            // number.
                                            pair.udpSend = new UdpClient(new IPEndPoint(unicast.Address, portTry));
                                            pair.udpSend.EnableBroadcast = true;
                                            byte[] broadcast = unicast.Address.GetAddressBytes();
                                            byte[] mask = unicast.IPv4Mask.GetAddressBytes();
                                            for (int i = 0; i < 4; ++i)
                                                broadcast[i] = (byte)(broadcast[i] | ~mask[i]);
                                            pair.udpSend.Send(new byte[] { (byte)'H', (byte)'L', (byte)'K' }, 3, new IPEndPoint(new IPAddress(broadcast), 988));
                                            // Closing the send socket before binding IPAddress.Any
                                            // on the same port frees that port for the receiver.
                                            pair.udpSend.Close();

                                            pair.udpRecv = new UdpClient(new IPEndPoint(IPAddress.Any, portTry));
                                            pair.udpRecv.BeginReceive(ReceiveCallback, pair);
                                            // Only a pair whose receive was started is added, so
                                            // Close ends its receive.
                                            pairs.Add(pair);
                                            retry = false;
                                        }
                                        catch (SocketException socketException)
                                        {
                                            // These two native codes move to the next port and try
                                            // again; any other error gives up on this address, and
                                            // no pair is added.
                                            if ((socketException.NativeErrorCode == 10048) ||
                                                (socketException.NativeErrorCode == 10013))
                                            {
                                                ++portTry;
                                                retry = true;
                                            }
                                            else
                                                retry = false;
                                        }
                                        catch (Exception)
                                        {
                                            retry = false;
                                        }
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            // Closes the send socket if an exception came between
                                            // creating it and the normal Close.
                                            if ((pair != null) && (pair.udpSend != null))
                                                pair.udpSend.Close();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (discoverTimer != null)
                {
                    // The timer starts only after every interface has been probed, so replies have
                    // 2000 ms from then before the tick ends the round.
                    discoverTimer.Enabled = true;
                    discoverTimer.Start();
                }
            }

            /// <summary>
            /// Runs on a thread-pool thread for each datagram received; any content counts as a
            /// reply, and the same address may be added more than once.
            /// </summary>
            public static void ReceiveCallback(IAsyncResult ar)
            {
                SendRecvPair pair = ar.AsyncState as SendRecvPair;
                // EndReceive overwrites this endpoint with the sender's address and port.
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 988);
                try
                {
                    pair.udpRecv.EndReceive(ar, ref RemoteIpEndPoint);
                    // Receives again before recording the address, so later replies on this socket
                    // are still caught; once the socket is closed, EndReceive throws, the
                    // exception is swallowed and the chain ends.
                    pair.udpRecv.BeginReceive(ReceiveCallback, pair);
                    CommandStation.Instance.IPAddresses.Add(RemoteIpEndPoint.Address.ToString());
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion  // Discoverer
    }
}
