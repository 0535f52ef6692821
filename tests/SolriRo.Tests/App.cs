using System;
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

        /// <summary>Closes the next modal dialog with this result once it shows, as a person would answer it.</summary>
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                    {
                        timer.Dispose();
                        f.DialogResult = result;
                        return;
                    }
            };
            timer.Start();
        }
    }
}
