using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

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

        /// <summary>The titles of the dialogs answered by Answer, in order.</summary>
        public static readonly List<string> Asked = new List<string>();

        /// <summary>Closes the next modal dialogs, one result each, once they show, as a person would answer them.</summary>
        public static void Answer(params DialogResult[] results)
        {
            var left = new Queue<DialogResult>(results);
            Form last = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f != last)
                    {
                        Asked.Add(f.Text);
                        DialogResult result = left.Dequeue();
                        // OK goes through the dialog's accept button: Mono's file dialogs take any other close as Cancel.
                        if (result == DialogResult.OK && f.AcceptButton != null) f.AcceptButton.PerformClick();
                        else f.DialogResult = result;
                        last = f;
                        if (left.Count == 0) timer.Dispose();
                        return;
                    }
            };
            timer.Start();
        }
    }
}
