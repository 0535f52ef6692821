/*
 * Implements a user control for one turnout or signal address on the command station, showing
 * Close and Throw buttons, a numeric aspect box or a picture of the current aspect, as chosen by
 * Mode. Button presses and releases, the Return key and picks from the aspect picker become text
 * commands sent through CommandStation.Instance.WriteCOMPort. The station's TurnoutChanged and
 * AspectChanged events feed State, Output and Aspect back in for the matching address. Config
 * bundles the address, mode and aspect list, and DoConfig edits a copy of it in a dialog and
 * adopts the copy on OK. While a menu, the picker or the dialog is open, the nearest
 * ToolStripDropDown ancestor has AutoClose turned off, and it is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace SolriRo
{
    public partial class TurnoutButtons : UserControl
    {
        /// <summary>
        /// When the station reports IsDR this is false, and the control is limited to turnout
        /// buttons: Mode reads as Turnouts, the context menu is cancelled, and label double-clicks
        /// and aspect-picture clicks do nothing.
        /// </summary>
        private bool canAspects => !CommandStation.Instance.IsDR;

        #region Local Fields Members
        /// <summary>
        /// The two frames of a blinking aspect; the timer swaps them only when both are non-null.
        /// </summary>
        private Image blinkOnImage;
        private Image blinkOffImage;
        /// <summary>
        /// Which frame is showing; each tick flips it before picking the image.
        /// </summary>
        private bool blinkOn = true;
        /// <summary>
        /// Drop-down of aspect pictures shown by a click in Images mode; its items are rebuilt on
        /// every click.
        /// </summary>
        public ToolStripDropDown AspectPicker = new ToolStripDropDown();
        /// <summary>
        /// Static, so all instances share one pair of players: clickPlayer plays on press and
        /// clickUpPlayer on release.
        /// </summary>
        public static SoundPlayer clickPlayer = new SoundPlayer(SolriRo_Properties.Resources.click);
        public static SoundPlayer clickUpPlayer = new SoundPlayer(SolriRo_Properties.Resources.click_up);
        #endregion

        #region Private Fields Members
        /// <summary>
        /// Zero-based address that goes into the commands; the label and Config.Address show it
        /// plus one.
        /// </summary>
        private decimal _turnout = 0;
        private decimal _Aspect = -1; // for refresh of aspect
        private OnOff _output = OnOff.Off;
        /// <summary>
        /// Matches the designer, which starts Close_Button checked.
        /// </summary>
        private ThrownClosed _state = ThrownClosed.Closed;
        /// <summary>
        /// The Aspects setter refills this list in place and never replaces it.
        /// </summary>
        private List<AspectConfig> _aspects = new List<AspectConfig>();
        private Modes _mode = Modes.Turnouts;
        /// <summary>
        /// Holds the Decoder setting, which only this object carries; the Config getter overwrites
        /// its other fields from the control.
        /// </summary>
        private ButtonPanelConfig _config = new ButtonPanelConfig();
        #endregion

        #region Constructors
        public TurnoutButtons()
        {
            InitializeComponent();
            this.AspectPicker.LayoutStyle = ToolStripLayoutStyle.Table;
            this.AspectPicker.ImageScalingSize = new Size(33, 85);
            this.AspectPicker.ItemClicked += AspectPicker_ItemClicked;
            this.AspectPicker.Closed += AspectPicker_Closed;
            this.blinkTimer.Tick += BlinkTimer_Tick;
            // Subscriptions to the shared station; Dispose removes both handlers again.
            CommandStation.Instance.TurnoutChanged += Instance_TurnoutChanged;
            CommandStation.Instance.AspectChanged += Instance_AspectChanged;
        }
        #endregion

        #region Events
        public event EventHandler ConfigSaved;
        #endregion

        #region Support Methods
        /// <summary>
        /// Acts as a one-shot timer: each tick stops it, flips the frame, and restarts it at 400 ms
        /// only for non-pulse decoders. A pulse decoder therefore shows the off frame, then the on
        /// frame after one interval, and stays on it.
        /// </summary>
        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            blinkTimer.Stop();
            blinkTimer.Enabled = false;
            blinkOn = !blinkOn;
            if (blinkOnImage != null && blinkOffImage != null) Aspect_Box.Image = blinkOn ? blinkOnImage : blinkOffImage;
            if (!IsPulse) { blinkTimer.Enabled = true; blinkTimer.Interval = 400; blinkTimer.Start(); }
        }

        /// <summary>
        /// Returns null instead of throwing when the file cannot be read, so callers treat null as
        /// no image.
        /// </summary>
        private Image LoadImage(string image)
        {
            try
            {
                return new Bitmap(image);
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Only the first ToolStripDropDown ancestor is touched. False keeps it open while this
        /// control's menu, picker or dialog is up, and true also calls Show on it.
        /// </summary>
        private void DropDownParentAutoClose(bool autoClose)
        {
            for (Control parent = this.Parent; parent != null; parent = parent.Parent)
                if (parent is ToolStripDropDown)
                {
                    ToolStripDropDown drop = parent as ToolStripDropDown;
                    drop.AutoClose = autoClose;
                    if (autoClose) drop.Show();
                    break;
                }
        }

        /// <summary>
        /// Like DropDownParentAutoClose(true), but it hides the ancestor instead of showing it;
        /// DoConfig uses it when the dialog returns No.
        /// </summary>
        private void DropDownParentHide()
        {
            for (Control parent = this.Parent; parent != null; parent = parent.Parent)
                if (parent is ToolStripDropDown)
                {
                    (parent as ToolStripDropDown).AutoClose = true;
                    (parent as ToolStripDropDown).Hide();
                    break;
                }
        }
        #endregion

        #region Overrides
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Re-runs the Aspect setter with the stored value so the picture and blink state match
            // the aspect list set before loading.
            Aspect = Aspect; // Refresh
        }
        #endregion

        #region Event Handlers
        private void Instance_AspectChanged(string sender, int turnout, int aspect)
        {
            if (turnout == Turnout)
            {
                // An aspect report for this address moves a control that is still in Turnouts mode
                // to AspectNumber; Images mode is kept.
                if (Mode == Modes.Turnouts) Mode = Modes.AspectNumber;
                Aspect = aspect;
            }
        }

        private void Instance_TurnoutChanged(string sender, int turnout, ThrownClosed state, OnOff output)
        {
            if (turnout == Turnout)
            {
                // State goes first: its Checked changes fire the CheckedChanged handlers, which
                // pick images using the old Output. Output then redraws both buttons only if it
                // differs, so when Output is unchanged the images from the first step already fit.
                State = state;
                Output = output;
            }
        }
        #endregion

        #region Public Properties
        public decimal Turnout
        {
            get { return _turnout; }
            // Example: Turnout 4 shows "5" on the label.
            set { _turnout = value; TurnoutLabel.Text = (value + 1).ToString(); }
        }

        public decimal Aspect
        {
            get { return _Aspect; }
            set
            {
                // The box is assigned first, so a value outside its range (0 to 255) throws
                // before _Aspect changes. The error is caught below and logged.
                try
                {
                    // Assigning the box fires Aspect_Number_ValueChanged, which copies the same
                    // value into _Aspect when the box is visible.
                    _Aspect = Aspect_Number.Value = value;
                    bool changedToDefault;
                    // The loop runs at most twice: once for the value, and once more for the first
                    // aspect's value after a 0 was not found.
                    do
                    {
                        changedToDefault = false;
                        foreach (AspectConfig aspect in Aspects)
                        {
                            if (aspect.Aspect == value)
                            {
                                // The images of the aspect shown before are released first.
                                Aspect_Box.Image?.Dispose(); blinkOnImage?.Dispose(); blinkOffImage?.Dispose();
                                Aspect_Box.Image = LoadImage(aspect.SteadyImage);
                                // Blink frames are optional, and an empty or blank path leaves a
                                // frame null. Trim needs non-null paths, as AspectConfig's default
                                // constructor gives.
                                blinkOnImage = string.IsNullOrEmpty(aspect.BlinkOnImage.Trim()) ? null : LoadImage(aspect.BlinkOnImage);
                                blinkOffImage = string.IsNullOrEmpty(aspect.BlinkOffImage.Trim()) ? null : LoadImage(aspect.BlinkOffImage);
                                // Blinking needs both frames; otherwise only the steady image
                                // stays.
                                blinkTimer.Enabled = blinkOnImage != null && blinkOffImage != null;
                                if (blinkTimer.Enabled)
                                {
                                    Aspect_Box.Image = blinkOffImage;
                                    // Pulse decoders take the interval from the low seven bits of
                                    // the aspect, times 100 ms: aspect 5 gives 500 ms, and aspect
                                    // 133 also gives 500 ms.
                                    blinkTimer.Interval = IsPulse ? (((int)aspect.Aspect) & 127) * 100 : 400;
                                    blinkOn = false;
                                    blinkTimer.Start();
                                }
                                return;
                            }
                        }
                        // Example: with aspects 3 and 5, a value of 0 is not found, so the search
                        // repeats with 3 and shows its images, while Aspect and the number box
                        // keep 0.
                        if (value == 0 && Aspects.Count > 0) // not found?
                        {
                            changedToDefault = true;
                            value = Aspects[0].Aspect;
                        }
                    } while (changedToDefault);
                    // An unmatched value with a non-empty list shows the missing-aspect picture;
                    // with no aspects the box keeps its current image.
                    if (Aspects.Count > 0) Aspect_Box.Image = SolriRo_Properties.Resources.MissingAspect;
                }
                catch (Exception e)
                {
                    CommandStation.Instance.Log("Aspect Setting error: " + e.ToString());
                }
            }
        }

        /// <summary>
        /// Pulse means the Switch decoder. Each read of Config also rewrites its address, mode and
        /// aspect list from the control.
        /// </summary>
        private bool IsPulse => Config.Decoder == Decoders.Switch;

        public OnOff Output
        {
            get { return _output; }
            set
            {
                // Only a real change redraws. Image indexes: a checked Close uses 4 when Off and 1
                // otherwise, and 0 when unchecked; a checked Throw uses 5 when Off and 3
                // otherwise, and 2 when unchecked.
                if (_output != value)
                {
                    _output = value;
                    Close_Button.ImageIndex = Close_Button.Checked ? (Output == OnOff.Off ? 4 : 1) : 0;
                    Throw_Button.ImageIndex = Throw_Button.Checked ? (Output == OnOff.Off ? 5 : 3) : 2;
                }
            }
        }

        public ThrownClosed State
        {
            get { return _state; }
            set
            {
                // Always applied; setting Checked fires the buttons' CheckedChanged handlers,
                // which update their images.
                _state = value;
                Close_Button.Checked = _state == ThrownClosed.Closed;
                Throw_Button.Checked = _state == ThrownClosed.Thrown;
            }
        }

        /// <summary>
        /// Hidden from designer serialization. The setter copies the given items into the owned
        /// list, so the caller's list and the control's list stay separate, but the AspectConfig
        /// objects are shared.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AspectConfig> Aspects
        {
            get { return _aspects; }
            set
            {
                _aspects.Clear();
                if (value != null) _aspects.AddRange(value);
            }
        }

        public Modes Mode
        {
            // The stored mode is kept while aspects are disabled, so it shows again once IsDR is
            // false.
            get { return canAspects ? _mode : Modes.Turnouts; }
            set
            {
                _mode = value;
                switch (_mode)
                {
                    case Modes.Turnouts:
                        {
                            this.turnoutButtonsToolStripMenuItem.Checked = true;
                            this.aspectNumberToolStripMenuItem.Checked = false;
                            this.aspectPicturesToolStripMenuItem.Checked = false;
                            Close_Button.Visible = true;
                            Throw_Button.Visible = true;
                            Aspect_Number.Visible = false;
                            Aspect_Box.Visible = false;
                            // Replaces index 6 left by AspectNumber mode, so Throw acts as a
                            // turnout button again.
                            Throw_Button.ImageIndex = Throw_Button.Checked ? (Output == OnOff.Off ? 5 : 3) : 2;
                        }
                        break;
                    case Modes.AspectNumber:
                        {
                            this.turnoutButtonsToolStripMenuItem.Checked = false;
                            this.aspectNumberToolStripMenuItem.Checked = true;
                            this.aspectPicturesToolStripMenuItem.Checked = false;
                            Close_Button.Visible = false;
                            Throw_Button.Visible = true;
                            Aspect_Number.Visible = true;
                            Aspect_Box.Visible = false;
                            // Index 6 marks AspectNumber mode: the Throw handlers test for it and
                            // send the aspect instead of turnout commands, and
                            // Throw_CheckedChanged leaves it in place.
                            Throw_Button.ImageIndex = 6;
                        }
                        break;
                    // Only visibility changes here; callers that switch to Images also run Aspect
                    // = Aspect so the picture is loaded.
                    case Modes.Images:
                        {
                            this.turnoutButtonsToolStripMenuItem.Checked = false;
                            this.aspectNumberToolStripMenuItem.Checked = false;
                            this.aspectPicturesToolStripMenuItem.Checked = true;
                            Close_Button.Visible = false;
                            Throw_Button.Visible = false;
                            Aspect_Number.Visible = false;
                            Aspect_Box.Visible = true;
                        }
                        break;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ButtonPanelConfig Config
        {
            get
            {
                // Refreshes the stored config from the control before returning it, so Address is
                // Turnout plus one and Mode is the effective mode. The same object is returned
                // each time.
                _config.Address = Turnout + 1;
                _config.Mode = Mode;
                _config.Aspects = Aspects;
                return _config;
            }
            set
            {
                if (value == null)
                {
                    // A null config resets to defaults and shows the empty picture; the next
                    // Config read writes the control's address, mode and aspects into the new
                    // object.
                    _config = new ButtonPanelConfig();
                    Aspect_Box.Image = SolriRo_Properties.Resources.EmptyAspect;
                    blinkOnImage = blinkOffImage = null;
                }
                else
                {
                    // The given object is adopted, not copied; its Address is one-based, so
                    // Address 1 gives Turnout 0.
                    _config = value;
                    Turnout = _config.Address - 1;
                    Mode = _config.Mode;
                    Aspects = _config.Aspects;
                }
            }
        }
        #endregion

        #region Private Events Handlers
        private void Close_CheckChanged(object sender, EventArgs e)
        {
            // Same image rule as the Output setter, applied after each check change.
            Close_Button.ImageIndex = Close_Button.Checked ? (Output == OnOff.Off ? 4 : 1) : 0;
        }

        private void Throw_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps index 6, so a check change in AspectNumber mode does not undo that mode's
            // look.
            if(Throw_Button.ImageIndex != 6) Throw_Button.ImageIndex = Throw_Button.Checked ? (Output == OnOff.Off ? 5 : 3) : 2;
        }

        private void Throw_Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clickPlayer.Play();
                // In turnout mode the press sends one suffix and the release another; in
                // AspectNumber mode only the press sends, and it carries the aspect number.
                if (Throw_Button.ImageIndex != 6)
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " /*", "[DEM]");
                else
                    CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " " + Aspect, "[DEM]");
            }
        }

        private void Throw_Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clickUpPlayer.Play();
                // The release sends nothing in AspectNumber mode.
                if (Throw_Button.ImageIndex != 6) CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " //", "[DEM]");
            }
        }

        private void Close_Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clickPlayer.Play();
                // Close is hidden outside Turnouts mode, so it always sends the turnout form on
                // both press and release.
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " |*", "[DEM]");
            }
        }

        private void Close_Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                clickUpPlayer.Play();
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " ||", "[DEM]");
            }
        }

        private void Aspect_Number_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sends the number box's value, which Aspect holds through
                // Aspect_Number_ValueChanged.
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " " + Aspect, "[DEM]");
                e.Handled = true;
            }
        }

        private void turnoutButtonsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode = Modes.Turnouts;
        }

        private void aspectNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode = Modes.AspectNumber;
        }

        private void aspectPicturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode = Modes.Images;
            // Reloads the picture for the current aspect, since the Mode setter only changes
            // visibility.
            Aspect = Aspect;
        }

        public void DoConfig()
        {
            // The copy constructor copies each AspectConfig, so the dialog works on its own
            // objects and any result but OK leaves the control unchanged.
            ButtonPanelConfig config = new ButtonPanelConfig(Config);
            DropDownParentAutoClose(false);
            // The parent drop-down is held open while the modal dialog runs.
            DialogResult result = new Aspect_Props(config).ShowDialog(this);
            if (result == DialogResult.OK)
            {
                Config = config;
                if (ConfigSaved != null) ConfigSaved(this, EventArgs.Empty);
                // A first aspect with a steady picture switches the control to Images mode and
                // loads that picture.
                if (config.Aspects.Count > 0 && !string.IsNullOrEmpty(config.Aspects[0].SteadyImage))
                {
                    Mode = Modes.Images;
                    Aspect = Aspect;
                }
            }
            // No hides the hosting drop-down; any other result reopens it with AutoClose.
            if (result == DialogResult.No) DropDownParentHide(); else DropDownParentAutoClose(true);
        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoConfig();
        }

        private void TurnoutLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the number label opens the configuration dialog unless aspects are
            // disabled.
            if (canAspects) configureToolStripMenuItem_Click(sender, EventArgs.Empty);
        }

        private void Aspect_Box_MouseDown(object sender, MouseEventArgs e)
        {
            if (canAspects && e.Button == MouseButtons.Left)
            {
                // The old items and their images are released before the picker is built again.
                for (int i = AspectPicker.Items.Count - 1; i >= 0; i--) { AspectPicker.Items[i].Image?.Dispose(); AspectPicker.Items[i].Dispose(); }
                AspectPicker.Items.Clear();

                // Column count grows with the list: up to 12 aspects give 4 columns, up to 18 give
                // 6, and more give 8, with rows added as needed; 14 aspects make 3 rows of 6, 6
                // and 2.
                if (Aspects.Count <= 12) (AspectPicker.LayoutSettings as TableLayoutSettings).ColumnCount = 4;
                else if (Aspects.Count <= 18) (AspectPicker.LayoutSettings as TableLayoutSettings).ColumnCount = 6;
                else if (Aspects.Count > 18) (AspectPicker.LayoutSettings as TableLayoutSettings).ColumnCount = 8;

                (AspectPicker.LayoutSettings as TableLayoutSettings).GrowStyle = TableLayoutPanelGrowStyle.AddRows;
                foreach (AspectConfig aspect in Aspects)
                {
                    try
                    {
                        // Each item carries its AspectConfig in Tag for AspectPicker_ItemClicked,
                        // and the item for the current aspect is highlighted.
                        AspectPicker.Items.Add(new ToolStripMenuItem
                        {
                            DisplayStyle = ToolStripItemDisplayStyle.Image,
                            Image = !string.IsNullOrEmpty(aspect.SteadyImage) ? LoadImage(aspect.SteadyImage) : SolriRo_Properties.Resources.MissingAspect,
                            Tag = aspect,
                            BackColor = aspect.Aspect == Aspect ? Color.AliceBlue : this.BackColor,
                        });
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(this, "Cannot load: " + aspect.SteadyImage + "\n\n" + x.Message, Program.SolriRo);
                    }
                }
                // Holds the parent open while the picker shows; AspectPicker_Closed restores it.
                DropDownParentAutoClose(false);
                AspectPicker.Show(Control.MousePosition);
            }
        }

        private void AspectPicker_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            clickPlayer.Play();
            // Sets the aspect first, so the command carries the new value and the picture follows
            // it.
            Aspect = (e.ClickedItem.Tag as AspectConfig).Aspect;
            CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "T: " + Turnout + " " + Aspect, "[DEM]");
            // CommandStation.Delay(50) separates the press and release sounds.
            CommandStation.Delay(50);
            clickUpPlayer.Play();
        }

        private void AspectPicker_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DropDownParentAutoClose(true);
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only when aspects are allowed, and the pictures entry needs at least
            // one aspect.
            if (!canAspects) e.Cancel = true;
            else
            {
                DropDownParentAutoClose(false);
                aspectPicturesToolStripMenuItem.Enabled = Aspects.Count > 0;
            }
        }

        private void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DropDownParentAutoClose(true);
        }

        private void Aspect_Number_ValueChanged(object sender, EventArgs e)
        {
            // While the box is hidden, the Aspect setter drives its value and already sets
            // _Aspect.
            if (Aspect_Number.Visible) _Aspect = Aspect_Number.Value;
        }
        #endregion
    }

    /// <summary>
    /// One aspect value with up to three image paths: a steady picture and an optional pair of
    /// blink frames.
    /// </summary>
    [Serializable]
    public class AspectConfig
    {
        public AspectConfig()
        {
            // Empty strings, not null, so the Trim calls in the Aspect setter work on objects
            // built here.
            SteadyImage = BlinkOffImage = BlinkOnImage = string.Empty;
        }

        /// <summary>
        /// Field-by-field copy that ButtonPanelConfig uses so that each list holds its own objects.
        /// </summary>
        public AspectConfig(AspectConfig other)
        {
            Aspect = other.Aspect;
            SteadyImage = other.SteadyImage;
            BlinkOffImage = other.BlinkOffImage;
            BlinkOnImage = other.BlinkOnImage;
        }

        public decimal Aspect { get; set; }
        public string SteadyImage { get; set; }
        public string BlinkOffImage { get; set; }
        public string BlinkOnImage { get; set; }
    }

    /// <summary>
    /// Settings of one control: mode, decoder, one-based address and aspect list.
    /// </summary>
    [Serializable]
    public class ButtonPanelConfig
    {
        private List<AspectConfig> _aspects = new List<AspectConfig>();

        public ButtonPanelConfig()
        {
            Mode = Modes.Turnouts;
            Decoder = Decoders.Signal;
            // Address 1 maps to Turnout 0 on the control.
            Address = 1;
        }

        public ButtonPanelConfig(ButtonPanelConfig other)
        {
            Mode = other.Mode;
            Decoder = other.Decoder;
            Address = other.Address;
            Aspects = other.Aspects;
        }

        public Modes Mode { get; set; }
        public Decoders Decoder { get; set; }
        public decimal Address { get; set; }
        public List<AspectConfig> Aspects
        {
            get { return _aspects; }
            // Each item is copied into a new AspectConfig in the owned list; null leaves the list
            // empty.
            set { _aspects.Clear(); if (value != null) foreach (AspectConfig a in value) _aspects.Add(new AspectConfig(a)); }
        }
    }
}
