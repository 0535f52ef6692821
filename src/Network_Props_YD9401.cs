/*
 * A property window for the network module: it binds its controls to the shared yd9401 model,
 * validates IPv4 text typed into TextBox or ComboBox controls, and shows the module's own web page
 * in an embedded browser. Applying the form calls ReBoot(false), and the model's ReBooted event
 * then drives the window. A false notice disables MainGroup, raises the reboot panel and starts a
 * 30 second timer that calls ReBoot(true) on each tick. A true notice plays a sound, re-enables
 * MainGroup, hides the panel, stops the timer and calls LoadFromModule. Enabling changes that
 * arrive before the window is shown are parked and applied in OnShown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using SolriRo.SolriRo_Properties;
using Microsoft.Win32;
using System.ComponentModel;

namespace SolriRo
{
	public class Network_Props_YD9401 : PropertyForm
	{
		/// <summary>
		/// A static constructor runs once, before the first instance is built, so the emulation
		/// value is in place before any WebBrowser of this class is created.
		/// </summary>
		static Network_Props_YD9401() {
			//
			// Let the IE control emulate IE11 for this executable
			//
			try {
				// The value is written per executable file name, so it applies to this program
				// only. The DWORD value 11001 selects IE11 emulation. The key is made when it does
				// not exist yet.
				using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION")) {
					// Only the file name is used as the value name, so for example "app.exe" gets
					// the same entry from any install folder.
					string keyName = Path.GetFileName(Application.ExecutablePath);
					rk.SetValue(keyName, 11001, RegistryValueKind.DWord);
					rk.Close();
				}
			} catch {
				//
				// Just ignore any failure
				//
			}
		}

        #region Fields

        #region Security
        /// <summary>
        /// Connection point cookie used for linking events in the <see cref="System.Windows.Forms.WebBrowser" /> to event handlers.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie _cookie;

        /// <summary>
        /// Instance of the class implementing all interesting events of the <see cref="System.Windows.Forms.WebBrowser" />.
        /// </summary>
        private WebBrowserExtendedEvents _events;
        #endregion

        ///////////////////////////////////////////////////////////////////
        /// <summary>The main tab control of this form.</summary>
        ///////////////////////////////////////////////////////////////////
		protected System.Windows.Forms.TabControl PropertyTabs;

        ///////////////////////////////////////////////////////////////////
        /// <summary>
        /// The tab page holding the controls for the network settings.
        /// </summary>
        ///////////////////////////////////////////////////////////////////
		protected System.Windows.Forms.TabPage NetworkPage;

        ///////////////////////////////////////////////////////////////////
        /// <summary>
        /// The tab page holding the controls for the advanced network settings.
        /// </summary>
        ///////////////////////////////////////////////////////////////////
		protected System.Windows.Forms.TabPage AdvancedPage;

        ///////////////////////////////////////////////////////////////////
        /// <summary>The provider to validate the on screen input of IP addresses.</summary>
        ///////////////////////////////////////////////////////////////////
		protected System.Windows.Forms.ErrorProvider IPErrorProvider;

        ///////////////////////////////////////////////////////////////////
        /// <summary>
        /// The web browser control to call the built-in web interface.
        /// </summary>
        ///////////////////////////////////////////////////////////////////
		private System.Windows.Forms.TabPage WebServerPage;
		private System.Windows.Forms.WebBrowser ConfigBrowser;

        ///////////////////////////////////////////////////////////////////
        /// <summary>
        /// Binding source for the command station object.
        /// </summary>
        ///////////////////////////////////////////////////////////////////
		protected System.Windows.Forms.BindingSource YD9401BindingSource;
		protected System.Windows.Forms.Button lastbutton = null;
		/// <summary>
		/// Ticks every 30000 ms, as set in InitializeComponent, and runs only while the reboot
		/// panel is up.
		/// </summary>
		protected System.Windows.Forms.Timer rebootTimer;

        /// <summary>
        /// Asks the module again on each tick until a true ReBooted notice stops the timer.
        /// </summary>
        private void rebootTimer_Tick(object sender, EventArgs e)
        {
            CommandStation.Instance.yd9401.ReBoot(true);
        }

        /// <summary>
        /// EnabledPending is true when an enabling change came in before OnShown, and PendingEnable
        /// holds the value MainGroup.Enabled should then get.
        /// </summary>
        private bool EnabledPending = false;
        private bool PendingEnable = false;
        /// <summary>
        /// Set once in OnShown and never cleared; until then MainGroup is not touched directly.
        /// </summary>
        private bool IsShown = false;
        
        /// <summary>
        /// Owns the error provider, binding source and timer, and is disposed with the form.
        /// </summary>
        private IContainer components = null;
        
        #endregion
        private System.Windows.Forms.Panel rebootPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;

		/// <summary>
		/// Both model handlers added here are removed in Dispose; the model is a shared instance,
		/// so a missed removal would keep this window reachable and reacting.
		/// </summary>
		public Network_Props_YD9401() {
			InitializeComponent();

			// The object as DataSource, not Add: Mono's EndInit in the subclass designers rebuilds the list from DataSource.
			YD9401BindingSource.DataSource = CommandStation.Instance.yd9401;
			
			ConfigBrowser.ScriptErrorsSuppressed = true;
            CommandStation.Instance.yd9401.ReBooted += new YD9401.ReBootEventHandler(Yd9401_ReBooted);
			CommandStation.Instance.yd9401.YD9401Changed += new YD9401.YD9401EventHandler(Yd9401_YD9401Changed);
			
		}

		/// <summary>
		/// Any change the model reports is answered with ReBoot(true), the same call the reboot
		/// timer makes.
		/// </summary>
		void Yd9401_YD9401Changed() {
			CommandStation.Instance.yd9401.ReBoot(true);
		}

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            
            IsShown = true;
            
            // Applies the parked state with the same hook, suspend, set, resume and hook order
            // that Yd9401_ReBooted uses, so subclass hooks see every change the same way.
            if (EnabledPending)
            {
                EnabledPending = false;
                Yd9401_BeforeSuspend();
                YD9401BindingSource.SuspendBinding();
                this.MainGroup.Enabled = PendingEnable;
                YD9401BindingSource.ResumeBinding();
                Yd9401_AfterResume();
            }
        }

        /// <summary>
        /// Empty hook for subclasses; it is always called just before binding is suspended, and
        /// Yd9401_AfterResume just after it is resumed.
        /// </summary>
        protected virtual void Yd9401_BeforeSuspend()
        {
        }

        protected virtual void Yd9401_AfterResume()
        {
        }

		/// <summary>
		/// Example: the form is not shown yet and MainGroup is enabled; done = false differs, so no
		/// sound plays, PendingEnable becomes false, the panel shows and the timer starts. A second
		/// false is compared with PendingEnable and does nothing.
		/// </summary>
		protected virtual void Yd9401_ReBooted(bool done) {

			// Only a change of state does anything: a repeated notice with the same value leaves
			// the panel, timer and sound as they are. Before the form is shown, the state is the parked one.
			if (done != (EnabledPending ? PendingEnable : this.MainGroup.Enabled)) {

				if (done) {
					// read MS Windows system notification sound
					try {
						// The key's default value is read as a sound file path; if the key is
						// absent, rk_audio is null and the catch swallows the error, so no sound
						// plays.
						RegistryKey rk_audio = Registry.CurrentUser.OpenSubKey("AppEvents\\Schemes\\Apps\\.Default\\SystemNotification\\.Current", false);
                        SoundPlayer sp = new SoundPlayer((string)rk_audio.GetValue(null));
						rk_audio.Close();
						sp.Play();
					} catch {
					}
				}

                if (IsShown)
                {
                    Yd9401_BeforeSuspend();
                    YD9401BindingSource.SuspendBinding();
                    this.MainGroup.Enabled = done;
                    YD9401BindingSource.ResumeBinding();
                    Yd9401_AfterResume();
                }
                else
                {
                    EnabledPending = true;
                    PendingEnable = done;
                }
                
                // Panel visibility follows done whether or not the form is shown yet.
                this.rebootPanel.Visible = !done;

				if (done) {
					rebootPanel.SendToBack();
					rebootTimer.Stop();
					rebootTimer.Enabled = false;
					// Once the module is back, the network settings are requested again so the
					// bound values reflect what it now holds. Only now: a reply handled while this
					// waits would otherwise start the same reload again, without end.
					LoadFromModule();
				} else {
					rebootPanel.BringToFront();
					rebootTimer.Enabled = true;
					rebootTimer.Start();
				}

			}
		}

		/// <summary>
		/// Returns a host name rather than a numeric address: the module's mDNS name, or
		/// Program.SolriRo when that is null or empty, with ".local" appended.
		/// </summary>
		protected virtual string YD9401_HostName {
			// For example, an mDNS_Name of "yd1" gives "yd1.local".
			get { return (string.IsNullOrEmpty(CommandStation.Instance.yd9401.mDNS_Name) ? Program.SolriRo : CommandStation.Instance.yd9401.mDNS_Name) + ".local"; }
		}

		/// <summary>
		/// ReBoot(false) runs before base.ApplyForm, and the link status shows "&lt;unknown&gt;"
		/// until the module reports it again.
		/// </summary>
		protected override void ApplyForm() {
			CommandStation.Instance.yd9401.ReBoot(false);
			CommandStation.Instance.yd9401.ETH_Link_Status = "<unknown>";
			base.ApplyForm();
		}

		public override void LoadFromModule() {
			// Sends a query built from CommandSet and "Q:C:NET" to the COM port; it is called
			// again after each completed reboot.
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet+"Q:C:NET", "[DEM]");
		}

		protected bool CheckIPAddress(string text) {

			if (text != null) {
				string[] bytes = text.Split('.');
				if (bytes.Length != 4)
                {
                    return false;
                }
				
				int outvalue;
				for (int n = 0; n != 4 ; n++) {
					// Digits only: a leading sign or surrounding blanks, as in " 1", "+1" or "-0",
					// make the part invalid.
					if (!int.TryParse(bytes[n], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out outvalue)) {
                        return false;
                    }
					
					if (outvalue > 255) {
                        return false;
                    }
						
					if (outvalue < 0) {
                        return false;
                    }
						
				}

			}
			
			return true;
		}
		
		/// <summary>
		/// Only TextBox and ComboBox text is read; for any other control the text stays null and
		/// counts as valid.
		/// </summary>
		protected bool CheckAndSetErrorIPAddress(Control control) {

			string text = null;
			if (control is TextBox) {
                text = (control as TextBox).Text;    
            }
			if (control is ComboBox) {
                text = (control as ComboBox).Text;
            }

			// Empty input is accepted here, even though CheckIPAddress alone would reject "".
			bool valid = string.IsNullOrEmpty(text) || CheckIPAddress(text);
			// A null message clears the error icon for the control.
			IPErrorProvider.SetError(control, valid ? null : SolriRo_Properties.Resources.ENTER_VALID_IP);
			return valid;
		}
		
		/// <summary>
		/// Setting Cancel keeps focus in the control until its text is a valid address or empty.
		/// </summary>
		protected virtual void OnValidatingIPAddress(object sender, System.ComponentModel.CancelEventArgs e) {
			if (!CheckAndSetErrorIPAddress(sender as Control)) {
				SystemSounds.Asterisk.Play();
				e.Cancel = true;
			}
		}
		
		/// <summary>
		/// Example: with IPAddresses [A, B] and a stored IPAddress of C, C is replaced by A; an
		/// empty list leaves the stored value as it is.
		/// </summary>
		protected override void OnLoad(EventArgs e) {

            base.OnLoad(e);

            // Force IP-Address propoerty to be valid, use first item if property is empty or when current IP address disappears...
			if (CommandStation.Instance.IPAddresses.Count > 0 // IP-Address list not empty ?
			 && (string.IsNullOrEmpty(CommandStation.Instance.IPAddress) || !CommandStation.Instance.IPAddresses.Contains(CommandStation.Instance.IPAddress))) {
				// use the first IP address in the list
				CommandStation.Instance.IPAddress = CommandStation.Instance.IPAddresses[0];
			}
			
			// The sink is attached after base.OnLoad and detached in Dispose.
			CreateSink();
        }
        
		/// <summary>
		/// Before the first visit, Url is null and only the tab changes; SelectedIndexChanged then
		/// loads the start page. After that, a click returns the browser to the host's root. If the
		/// web tab is already selected, no index change fires.
		/// </summary>
		private void Property_Image_Click(object sender, EventArgs e) {
			if (ConfigBrowser.Url!= null) {
                ConfigBrowser.Navigate("http://" + YD9401_HostName);
            }
			PropertyTabs.SelectedTab = WebServerPage;
		}

		private void PropertyTabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the first visit navigates; later visits keep whatever page the browser holds.
			if ((PropertyTabs.SelectedTab == WebServerPage) && (ConfigBrowser.Url == null)) {
				ConfigBrowser.Navigate("http://" + YD9401_HostName + "/text/html/YD9401.html");
			}
		}
		
		internal void OnBeforeNavigating2(string url, string frame, string headers, byte[] postData, out bool cancel) {
			// The assignment inside the condition sets the out parameter on every call, so any
			// navigation that carries post data, such as a form submit, is stopped.
			if (cancel = (postData != null)) {
				MessageBox.Show(this, "Cannot save data from within this application.\r\nPlease use a webbrowser to access:\r\n\r\n"+url, Program.SolriRo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		//-----------------------------------------------------------

		protected void CreateSink()
		{
			// Create instance of class implementing the interesting events from DWebBrowserEvents2
			this._events = new WebBrowserExtendedEvents(this);

			// Create and connect an instance of ConnectionPointCookie; skipped where the browser has no ActiveX instance (Mono throws)
			try { this._cookie = new AxHost.ConnectionPointCookie(this.ConfigBrowser.ActiveXInstance, this._events, typeof(DWebBrowserEvents2)); } catch (NotSupportedException) { }
		}

		/// <summary>
		/// Disconnects and clears the cookie, so a second call does nothing.
		/// </summary>
		protected void DetachSink()
		{
			// Disconnect connection point:
			if (this._cookie != null)
			{
				this._cookie.Disconnect();
				this._cookie = null;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The model outlives this window: its handlers and the browser's event sink go with it.
				CommandStation.Instance.yd9401.ReBooted -= Yd9401_ReBooted;
				CommandStation.Instance.yd9401.YD9401Changed -= Yd9401_YD9401Changed;
				DetachSink();
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources. The final SetChildIndex(rebootPanel, 0) puts the
		/// reboot panel in front of Apply and Cancel, so it covers them while shown. The binding
		/// source's type-only DataSource is replaced by the model instance in the constructor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Network_Props_YD9401));
			this.PropertyTabs = new System.Windows.Forms.TabControl();
			this.NetworkPage = new System.Windows.Forms.TabPage();
			this.AdvancedPage = new System.Windows.Forms.TabPage();
			this.WebServerPage = new System.Windows.Forms.TabPage();
			this.ConfigBrowser = new System.Windows.Forms.WebBrowser();
			this.IPErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.rebootPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.YD9401BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.rebootTimer = new System.Windows.Forms.Timer(this.components);
			this.MainGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
			this.Button_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
			this.Content_Panel.SuspendLayout();
			this.PropertyTabs.SuspendLayout();
			this.WebServerPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.IPErrorProvider)).BeginInit();
			this.rebootPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.YD9401BindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// MainGroup
			// 
			resources.ApplyResources(this.MainGroup, "MainGroup");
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
			this.Button_Panel.Controls.Add(this.rebootPanel);
			this.IPErrorProvider.SetError(this.Button_Panel, resources.GetString("Button_Panel.Error"));
			this.IPErrorProvider.SetIconAlignment(this.Button_Panel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Button_Panel.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.Button_Panel, ((int)(resources.GetObject("Button_Panel.IconPadding"))));
			this.TheTooltip.SetToolTip(this.Button_Panel, resources.GetString("Button_Panel.ToolTip"));
			this.Button_Panel.Controls.SetChildIndex(this.Cancel_Button, 0);
			this.Button_Panel.Controls.SetChildIndex(this.Apply_Button, 0);
			this.Button_Panel.Controls.SetChildIndex(this.rebootPanel, 0);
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
			this.TheTooltip.SetToolTip(this.Apply_Button, resources.GetString("Apply_Button.ToolTip"));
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
			this.TheTooltip.SetToolTip(this.Cancel_Button, resources.GetString("Cancel_Button.ToolTip"));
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
			// PropertyTabs
			// 
			resources.ApplyResources(this.PropertyTabs, "PropertyTabs");
			this.PropertyTabs.Controls.Add(this.NetworkPage);
			this.PropertyTabs.Controls.Add(this.AdvancedPage);
			this.PropertyTabs.Controls.Add(this.WebServerPage);
			this.IPErrorProvider.SetError(this.PropertyTabs, resources.GetString("PropertyTabs.Error"));
			this.IPErrorProvider.SetIconAlignment(this.PropertyTabs, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("PropertyTabs.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.PropertyTabs, ((int)(resources.GetObject("PropertyTabs.IconPadding"))));
			this.PropertyTabs.Name = "PropertyTabs";
			this.PropertyTabs.SelectedIndex = 0;
			this.TheTooltip.SetToolTip(this.PropertyTabs, resources.GetString("PropertyTabs.ToolTip"));
			this.PropertyTabs.SelectedIndexChanged += new System.EventHandler(this.PropertyTabs_SelectedIndexChanged);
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
			this.AdvancedPage.Name = "AdvancedPage";
			this.TheTooltip.SetToolTip(this.AdvancedPage, resources.GetString("AdvancedPage.ToolTip"));
			this.AdvancedPage.UseVisualStyleBackColor = true;
			// 
			// WebServerPage
			// 
			resources.ApplyResources(this.WebServerPage, "WebServerPage");
			this.WebServerPage.Controls.Add(this.ConfigBrowser);
			this.WebServerPage.Name = "WebServerPage";
			this.TheTooltip.SetToolTip(this.WebServerPage, resources.GetString("WebServerPage.ToolTip"));
			this.WebServerPage.UseVisualStyleBackColor = true;
			// 
			// ConfigBrowser
			// 
			resources.ApplyResources(this.ConfigBrowser, "ConfigBrowser");
			this.ConfigBrowser.AllowWebBrowserDrop = false;
			this.IPErrorProvider.SetError(this.ConfigBrowser, resources.GetString("ConfigBrowser.Error"));
			this.IPErrorProvider.SetIconAlignment(this.ConfigBrowser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ConfigBrowser.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.ConfigBrowser, ((int)(resources.GetObject("ConfigBrowser.IconPadding"))));
			this.ConfigBrowser.Name = "ConfigBrowser";
			this.ConfigBrowser.ScriptErrorsSuppressed = true;
			this.TheTooltip.SetToolTip(this.ConfigBrowser, resources.GetString("ConfigBrowser.ToolTip"));
			// 
			// IPErrorProvider
			// 
			this.IPErrorProvider.ContainerControl = this;
			resources.ApplyResources(this.IPErrorProvider, "IPErrorProvider");
			// 
			// rebootPanel
			// 
			resources.ApplyResources(this.rebootPanel, "rebootPanel");
			this.rebootPanel.Controls.Add(this.label1);
			this.rebootPanel.Controls.Add(this.progressBar1);
			this.IPErrorProvider.SetError(this.rebootPanel, resources.GetString("rebootPanel.Error"));
			this.IPErrorProvider.SetIconAlignment(this.rebootPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rebootPanel.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.rebootPanel, ((int)(resources.GetObject("rebootPanel.IconPadding"))));
			this.rebootPanel.Name = "rebootPanel";
			this.TheTooltip.SetToolTip(this.rebootPanel, resources.GetString("rebootPanel.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.IPErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.IPErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.TheTooltip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.IPErrorProvider.SetError(this.progressBar1, resources.GetString("progressBar1.Error"));
			this.IPErrorProvider.SetIconAlignment(this.progressBar1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("progressBar1.IconAlignment"))));
			this.IPErrorProvider.SetIconPadding(this.progressBar1, ((int)(resources.GetObject("progressBar1.IconPadding"))));
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.TheTooltip.SetToolTip(this.progressBar1, resources.GetString("progressBar1.ToolTip"));
			// 
			// YD9401BindingSource
			// 
			this.YD9401BindingSource.DataSource = typeof(YD9401);
			// 
			// rebootTimer
			// 
			this.rebootTimer.Interval = 30000;
			this.rebootTimer.Tick += new System.EventHandler(this.rebootTimer_Tick);
			// 
			// Network_Props_YD9401
			// 
			resources.ApplyResources(this, "$this");
			this.KeyPreview = true;
			this.Name = "Network_Props_YD9401";
			this.TheTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MainGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
			this.Button_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
			this.Content_Panel.ResumeLayout(false);
			this.PropertyTabs.ResumeLayout(false);
			this.WebServerPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.IPErrorProvider)).EndInit();
			this.rebootPanel.ResumeLayout(false);
			this.rebootPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.YD9401BindingSource)).EndInit();
			this.ResumeLayout(false);

		}

	}
}
