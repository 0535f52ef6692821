using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The front panel (Module_Main) as a person uses it: in demo, and against the stand-in.
    /// </summary>
    public class MainWindowTests
    {
        readonly Module_Main main = App.Main;
        readonly CommandStation cs = Ui.Run(() => CommandStation.Instance);

        /// <summary>
        /// Reads the log window's text box on the UI thread; the other test classes use it as well.
        /// </summary>
        internal static string LogText()
        {
            return Ui.Run(() => App.Field<TextBox>(App.Main.GetLogForm(), "LogText").Text);
        }

        /// <summary>The registry values as they are now; Restore puts them back.</summary>
        internal static Dictionary<string, object> Registry()
        {
            // Maps every value name under the program's key to its current value.
            return Program.ModuleKey.GetValueNames().ToDictionary(n => n, n => Program.ModuleKey.GetValue(n));
        }

        /// <summary>
        /// First deletes the names the snapshot lacks, then writes each snapshot value back, so
        /// values a test added are removed and changed ones return.
        /// </summary>
        internal static void Restore(Dictionary<string, object> values)
        {
            foreach (string n in Program.ModuleKey.GetValueNames())
                if (!values.ContainsKey(n)) Program.ModuleKey.DeleteValue(n);
            foreach (var v in values) Program.ModuleKey.SetValue(v.Key, v.Value);
        }

        static int Shown(ValuePanel led)
        {
            // ImageIndex is non-public on ValuePanel, so it is read by reflection for any LED
            // panel.
            return (int)typeof(ValuePanel).GetProperty("ImageIndex", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(led);
        }

        /// <summary>Another start of the program, as Program.Main makes its main window.</summary>
        static Module_Main Start()
        {
            Module_Main m = new Module_Main();
            m.Show();
            return m;
        }

        /// <summary>Takes a second main window out again: its windows, timers and handlers go, App.Main is the main window again.</summary>
        static void Drop(Module_Main m)
        {
            m.GetLogForm().Close(true);
            // Every timer field is disposed and every hover label's window is closed, so nothing
            // of the dropped window keeps firing or stays open.
            foreach (FieldInfo f in typeof(Module_Main).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                (f.GetValue(m) as Timer)?.Dispose();
                (f.GetValue(m) as HoverLabel)?.ClickForm?.Close(true);
            }
            // Removes, from the delegate fields of the station and its yd9401, only the handlers
            // whose target is the dropped window, so the main window's own handlers stay.
            foreach (object source in new object[] { CommandStation.Instance, CommandStation.Instance.yd9401 })
                foreach (FieldInfo f in source.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (f.GetValue(source) is Delegate d)
                        foreach (Delegate h in d.GetInvocationList().Where(h => h.Target == m))
                            f.SetValue(source, Delegate.Remove((Delegate)f.GetValue(source), h));
            // The binding source is unbound before disposal, so it no longer refers to the
            // station.
            App.Field<BindingSource>(m, "commandStationBindingSource").DataSource = null;
            m.Dispose();
            // The station is pointed back at the test host's main window.
            CommandStation.Instance.SolriRo = App.Main;
        }

        [Fact]
        public void StartsInDemoShowingDemoAsSerial()
        {
            Ui.Run(() =>
            {
                Assert.True(main.Visible);
                Assert.True(cs.IsDemo);
                Assert.Equal("DEMO", App.Field<AutoLabel>(main, "sernumLabel").Text);
                // The product label reads YD7001 with a dash when in demo.
                Assert.Equal("YD7001 -", App.Field<AutoLabel>(main, "productLabel").Text);
            });
            Assert.Contains(SolriRo_Properties.Resources.RUNNING_IN_DEMO, LogText());
        }

        [Fact]
        public void LedsBlinkInDemo()
        {
            OnOffPanel[] leds = { main.ext88Led_Panel, main.IRLed_Panel, main.USB_RXLed_Panel, main.LNET_RXLed_Panel, main.XBUS_RXLed_Panel };
            // Takes the pictures of the five LEDs, then waits up to 15 s for any of them to
            // change.
            int[] first = Ui.Run(() => leds.Select(Shown).ToArray());
            Assert.True(Ui.WaitFor(() => !leds.Select(Shown).SequenceEqual(first), 15000));
        }

        [Fact]
        public void PowerButtonsSwitchTheLedsInDemo()
        {
            Ui.Run(() =>
            {
                ClickPanel green = App.Field<ClickPanel>(main, "GreenButton_panel"), red = App.Field<ClickPanel>(main, "RedButton_Panel");
                AutoLabel reason = App.Field<AutoLabel>(main, "ShortReasonLabel");
                int action = cs.cmd.ButtonAction;
                // With ButtonAction 1, red gives the emergency stop; green then turns power on and
                // clears the reason; with ButtonAction 0, red turns power off.
                cs.cmd.ButtonAction = 1;
                App.Raise(red, "OnClick");
                Assert.Equal("Emergency Stop", reason.Text);
                App.Raise(green, "OnClick");
                Assert.True(main.GreenPowerLed_Panel.On);
                Assert.False(main.RedPowerLed_Panel.On);
                Assert.Equal("", reason.Text);
                cs.cmd.ButtonAction = 0;
                App.Raise(red, "OnClick");
                Assert.False(main.GreenPowerLed_Panel.On);
                Assert.True(main.RedPowerLed_Panel.On);
                // The saved action is put back inside the same run.
                cs.cmd.ButtonAction = action;
            });
            // Nothing goes out in demo; the log shows what would have.
            Assert.True(Ui.WaitFor(() => LogText().Contains("[DEM] DR.P:ON")));
        }

        [Fact]
        public void RedButtonFollowsTheButtonAction()
        {
            int action = cs.cmd.ButtonAction;
            Station station = App.Connect();
            ClickPanel green = App.Field<ClickPanel>(main, "GreenButton_panel"), red = App.Field<ClickPanel>(main, "RedButton_Panel");
            AutoLabel reason = App.Field<AutoLabel>(main, "ShortReasonLabel");
            // Each press waits for the station's answer, which sets the state the next press depends on.
            Action<ClickPanel, int, string, Func<bool>> press = (button, buttonAction, sent, answered) =>
            {
                Ui.Run(() =>
                {
                    cs.cmd.ButtonAction = buttonAction;
                    App.Raise(button, "OnClick");
                });
                Assert.True(Ui.WaitFor(() => station.Received.LastOrDefault() == sent && answered()));
            };
            // With action 2, the first red press sends the emergency stop and a second press while
            // stopped sends power off; actions 1 and 0 send the stop and power off directly.
            press(green, 0, "DR.P:ON", () => main.GreenPowerLed_Panel.On);
            press(red, 2, "DR.E:ON", () => reason.Text == "Emergency Stop");
            // Released at the station, the emergency stop is over: the next press stops again.
            station.Console("emergency off");
            Assert.True(Ui.WaitFor(() => reason.Text == ""));
            press(red, 2, "DR.E:ON", () => reason.Text == "Emergency Stop");
            press(red, 2, "DR.P:OFF", () => main.RedPowerLed_Panel.On && reason.Text == "");
            press(red, 1, "DR.E:ON", () => reason.Text == "Emergency Stop");
            press(red, 0, "DR.P:OFF", () => reason.Text == "");
            // Six presses and six lines: each press sent exactly one.
            Assert.Equal(6, station.Received.Count);
            Ui.Run(() => cs.cmd.ButtonAction = action);
            App.Disconnect(station);
        }

        [Fact]
        public void ShortCircuitShowsItsCauseOnTheFrontPanel()
        {
            Station station = App.Connect();
            AutoLabel reason = App.Field<AutoLabel>(main, "ShortReasonLabel");
            station.Console("short 2");
            // The station's short 2 shows up as PROG TRACK on the reason label.
            Assert.True(Ui.WaitFor(() => reason.Text == "PROG TRACK"));
            App.Disconnect(station);
        }

        [Fact]
        public void CtrlAltClickOnTheCommandStationLabelAsksForTheKeyAndRefusedGoesBackToDemo()
        {
            Station station = App.Connect();
            Ui.Run(() =>
            {
                // The prompt is answered with OK while Ctrl and Alt (Keys.Menu) are held, and the
                // refused key leaves the station in demo.
                using (App.Answer(DialogResult.OK))
                using (App.Hold(Keys.ControlKey, Keys.Menu))
                    App.Raise(App.Field<Control>(main, "DR5000_Label"), "OnClick");
                Assert.Equal("Product key", App.Asked.Last());
                Assert.False(cs.IsActivated);
                Assert.True(cs.IsDemo);
                Assert.Equal("DEMO", cs.SerialNumber);
            });
            App.Disconnect(station);
        }

        [Fact]
        public void DoubleClickZoomsToScreenWidthAndBack()
        {
            Ui.Run(() =>
            {
                HoverLabel label = App.Field<HoverLabel>(main, "Control_Label");
                AutoLabel product = App.Field<AutoLabel>(main, "productLabel");
                Font font = product.Font;
                Size size = main.Size, labelSize = label.Size;
                Point place = main.Location;
                App.Raise(main, "OnDoubleClick");
                // The scale is screen width over window width: for example, a 1920 screen and a
                // 480 window give 4, so a label 100 wide becomes 400.
                float f = (float)Screen.GetBounds(main).Width / size.Width;
                Assert.Equal(Screen.GetBounds(main).Width, main.Width);
                // The cast truncates, so the width is compared after dropping the fraction.
                Assert.Equal((int)(labelSize.Width * f), label.Width);
                App.Raise(main, "OnDoubleClick");
                // The second double-click restores size, place and label size; the fonts are
                // compared by their parts, since the Font object itself differs.
                Assert.Equal(size, main.Size);
                Assert.Equal(place, main.Location);
                Assert.Equal(labelSize, label.Size);
                Assert.Equal((font.Name, font.Size, font.Style, font.Unit), (product.Font.Name, product.Font.Size, product.Font.Style, product.Font.Unit));
            });
        }

        [Fact]
        public void DraggingMovesTheWindow()
        {
            Ui.Run(() =>
            {
                Point place = main.Location;
                // A press at (10,10) and a move to (30,25) drag the window by (20,15).
                App.Raise(main, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                App.Raise(main, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
                App.Raise(main, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 25, 0));
                Assert.Equal(new Point(place.X + 20, place.Y + 15), main.Location);
                // After the release, a move with no button leaves the window where it is.
                App.Raise(main, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
                Assert.Equal(new Point(place.X + 20, place.Y + 15), main.Location);
                main.Location = place;
            });
        }

        [Fact]
        public void EachFrontPanelLabelOpensItsWindowShowingAllOfItsContent()
        {
            // Both families are checked, since each has windows of its own.
            foreach (string product in new[] { "5000", "7001" })
                Ui.Run(() =>
                {
                    cs.ProductNumber = product;
                    foreach (FieldInfo f in typeof(Module_Main).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    {
                        HoverLabel label = f.GetValue(main) as HoverLabel;
                        // Labels with no window are skipped.
                        if (label?.ClickForm == null) continue;
                        App.Raise(label, "OnClick");
                        Assert.True(label.ClickForm.Visible, f.Name);
                        Assert.Same(main, label.ClickForm.Owner);
                        AssertInside(label.ClickForm, product + " " + label.ClickForm.Name);
                        // Hidden again, so the next label's window is checked on its own.
                        label.ClickForm.Hide();
                    }
                });
        }

        /// <summary>Each visible control lies inside its container, on every tab.</summary>
        static void AssertInside(Control container, string path)
        {
            foreach (Control c in container.Controls)
            {
                if (!c.Visible) continue;
                // A TabControl's content is measured against its DisplayRectangle, which leaves
                // out the tab headers; other containers use their client area.
                Rectangle room = container is TabControl ? container.DisplayRectangle : container.ClientRectangle;
                Assert.True(room.Contains(c.Bounds), path + "/" + c.Name + " " + c.Bounds + " is not inside " + room);
                if (c is TabControl tabs)
                    for (int i = 0; i < tabs.TabCount; i++)
                    {
                        // Each tab is selected and messages are pumped, so the page is laid out
                        // and shown before its controls are checked.
                        tabs.SelectedIndex = i;
                        Application.DoEvents();
                        AssertInside(tabs, path + "/" + c.Name);
                    }
                else if (c is Panel || c is GroupBox) AssertInside(c, path + "/" + c.Name);
            }
        }

        [Theory, InlineData(null), InlineData("xx-nowhere")]
        public void StartsWithAStoredLanguageThatIsMissingOrNoCultureAndLetsTheBrowserEmulateIE11(string language)
        {
            // The README's start, with a user registry of its own (Mono keeps it under HOME): the program's key holds
            // no language, or one that names no culture.
            string home = Path.Combine(Path.GetTempPath(), "solriro-home-" + Guid.NewGuid());
            // The program's key in Mono's per-user registry, kept as files under HOME.
            string key = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "solriro", "yd7000");
            Directory.CreateDirectory(key);
            // The values file holds Measurements and, in the second case, the Language value.
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"Measurements\" type=\"string\">1</value>"
                + (language == null ? "" : "<value name=\"Language\" type=\"string\">" + language + "</value>") + "</values>");
            string emulation = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "microsoft", "internet explorer", "main",
                "featurecontrol", "feature_browser_emulation", "values.xml");
            // Runs the program's exe from the test output folder under mono, with both output
            // streams redirected.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolriRo.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            StringBuilder output = new StringBuilder();
            using (Process program = Process.Start(start))
            {
                // Both streams go into one builder, locked because their events arrive on other
                // threads.
                program.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                program.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                program.BeginErrorReadLine();
                program.BeginOutputReadLine();
                // The LAN window's class sets the emulation once the main window makes it; Mono writes the key out soon after.
                bool emulated = System.Threading.SpinWait.SpinUntil(() => (File.Exists(emulation)
                    && File.ReadAllText(emulation).Replace("\n", " ").Contains("<value name=\"SolriRo.exe\" type=\"int\">11001</value>")) || program.HasExited, 60000);
                // A program still running one second later counts as a start that did not fail; it
                // is then killed.
                bool running = !program.WaitForExit(1000);
                if (running) program.Kill();
                // The collected output becomes the failure message.
                lock (output) Assert.True(emulated && running, output.ToString());
            }
            // The temporary HOME is removed once the process has ended.
            Directory.Delete(home, true);
        }

        [Fact]
        public void ExitSavesThePlacesThatTheNextStartRestores()
        {
            // Snapshot taken so the saved places can be removed at the end.
            var registry = Ui.Run(Registry);
            Ui.Run(() =>
            {
                // A second main window opens one throttle and one switchboard, which are then
                // moved and set.
                Module_Main first = Start();
                first.Location = new Point(40, 30);
                App.Field<HoverButton>(first, "Throttle_Button").PerformClick();
                App.Field<HoverButton>(first, "SwitchBoard_Button").PerformClick();
                Drive_Props throttle = Control_Props.drivers.Single();
                Switchboard_Props board = Control_Props.switchboards.Single();
                throttle.Location = new Point(100, 120);
                throttle.Loco = 12;
                board.Location = new Point(300, 140);
                board.FirstTurnout = 16;
                // Exit disposes the window and saves its place and each throttle's and board's
                // place with its number.
                App.Field<HoverButton>(first, "Exit_Button").PerformClick();
                Assert.True(first.IsDisposed);
                Assert.Equal("40,30", Program.ModuleKey.GetValue("Main/Location"));
                // Each window is stored as x,y:number followed by a semicolon.
                Assert.Equal("100,120:12;", Program.ModuleKey.GetValue("Control/Drivers"));
                Assert.Equal("300,140:16;", Program.ModuleKey.GetValue("Control/SwitchBoards"));
                // The windows are closed and the first main window is dropped before the next
                // start.
                throttle.Close();
                board.Close();
                Drop(first);

                // The next start restores its own place and reopens one throttle and one board,
                // shown, with the same places and numbers.
                Module_Main next = Start();
                Assert.Equal(new Point(40, 30), next.Location);
                throttle = Control_Props.drivers.Single();
                board = Control_Props.switchboards.Single();
                Assert.True(throttle.Visible && board.Visible);
                Assert.Equal(new Point(100, 120), throttle.Location);
                Assert.Equal(12, throttle.Loco);
                Assert.Equal(new Point(300, 140), board.Location);
                Assert.Equal(16, board.FirstTurnout);
                throttle.Close();
                board.Close();
                Drop(next);
                // The saved places are removed again.
                Restore(registry);
            });
        }
    }
}
