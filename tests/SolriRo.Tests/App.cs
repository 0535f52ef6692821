using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The program's main window, made once for the tests that go through it as Program.Main makes it,
    /// starting in demo, and what those tests need to reach into it.
    /// </summary>
    public static class App
    {
        static Module_Main main;

        public static Module_Main Main
        {
            get
            {
                if (main == null) main = Ui.Run(() =>
                {
                    Program.Args = new string[0];
                    // As Program.Main sets it when no language is stored; as every thread's default, because
                    // Control.Invoke runs each call with its caller's culture.
                    System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("en");
                    Program.ModuleKey.SetValue("Control/SwitchBoards", "");
                    Program.ModuleKey.SetValue("Control/Drivers", "");
                    CommandStation.Instance.ConnectVia = CommandStation.ConnectionVia.Demo;
                    Module_Main m = new Module_Main();
                    m.Show();
                    return m;
                });
                return main;
            }
        }

        /// <summary>A field of the object or of its base classes, public or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (System.Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a control's On... method (OnClick, OnMouseDown, OnSelectionChangeCommitted...), as a person's mouse or keyboard does.</summary>
        public static void Raise(Control control, string on, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            control.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Opens the window behind a label of the main window, as a click on the label does.</summary>
        public static T Open<T>(string label) where T : PropertyForm
        {
            HoverLabel spot = Field<HoverLabel>(Main, label);
            Raise(spot, "OnClick");
            return (T)spot.ClickForm;
        }

        /// <summary>Starts the command-station stand-in on a free port and connects the program to it over TCP.</summary>
        public static Station Connect(string product = "7001")
        {
            // The main window first: it starts the program in demo.
            _ = Main;
            Station station = new Station(product, product + "12345678", "1.4.2");
            int port = station.ListenTcp(0);
            Ui.Run(() =>
            {
                CommandStation cs = CommandStation.Instance;
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "127.0.0.1";
                cs.CMD_Port = port;
                Assert.True(cs.OpenCOMPort(false));
            });
            // What a person does at the station reaches the connections that the stand-in has taken.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => Field<System.Collections.ICollection>(station, "outputs").Count > 0, 5000));
            return station;
        }

        /// <summary>Back to demo, as the tests start, and the stand-in stopped.</summary>
        public static void Disconnect(Station station)
        {
            Ui.Run(() =>
            {
                CommandStation.Instance.CloseCOMPort(false);
                // Replies read before the close are handled now, not in the next test.
                CommandStation.Delay(300);
                CommandStation.Instance.ConnectVia = CommandStation.ConnectionVia.Demo;
                CommandStation.Instance.IsActivated = true;
            });
            station?.Stop();
        }

        /// <summary>The titles of the dialogs answered by Answer, in order.</summary>
        public static readonly List<string> Asked = new List<string>();

        /// <summary>
        /// Answers the next modal dialogs, one result each, as a person would: each once it is shown, and again until
        /// it is gone. Dispose it when the test's dialogs are done, so that it answers no later one.
        /// </summary>
        public static IDisposable Answer(params DialogResult[] results)
        {
            var left = new Queue<DialogResult>(results);
            Form asked = null;
            DialogResult result = DialogResult.None;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Mono's forms are Modal before they are shown.
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (shown == null || shown != asked)
                {
                    asked = null;
                    if (shown == null || left.Count == 0) return;
                    asked = shown;
                    Asked.Add(shown.Text);
                    result = left.Dequeue();
                }
                // OK goes through the dialog's accept button: Mono's file dialogs take any other close as Cancel.
                if (result == DialogResult.OK && shown.AcceptButton != null) shown.AcceptButton.PerformClick();
                else shown.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        /// <summary>Holds down the modifier keys, as Control.ModifierKeys reads them from Mono's X11 keyboard, until disposed.</summary>
        public static IDisposable Hold(params Keys[] keys)
        {
            System.Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            byte[] state = Field<byte[]>(x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), "key_state_table");
            foreach (Keys key in keys) state[(int)key] = 0x80;
            return new Released(() => { foreach (Keys key in keys) state[(int)key] = 0; });
        }

        class Released : IDisposable
        {
            readonly Action release;

            public Released(Action release) => this.release = release;

            public void Dispose() => release();
        }
    }
}
