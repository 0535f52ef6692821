using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SolriRo
{
    /// <summary>
    /// A board of turnout buttons for consecutive turnouts from FirstTurnout (zero-based, as
    /// TurnoutButtons.Turnout). Aspect configurations are kept per turnout in Program.ModuleKey.
    /// </summary>
    public class Switchboard_Props : Form
    {
        /// <summary>
        /// Each board shows 8 consecutive turnouts, FirstTurnout to FirstTurnout + 7.
        /// </summary>
        private const int Count = 8;
        /// <summary>
        /// The box shows one-based numbers and FirstTurnout is zero-based, so box value 5 is
        /// turnout 4.
        /// </summary>
        private readonly NumericUpDown First = new NumericUpDown { Minimum = 1, Maximum = 2048, Dock = DockStyle.Top };
        private readonly FlowLayoutPanel Board = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
        private static readonly XmlSerializer configSerializer = new XmlSerializer(typeof(ButtonPanelConfig));

        public Switchboard_Props()
        {
            Text = "Switchboard";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Board is added before First because docking takes controls from the last one added:
            // First claims the top, then Board fills the rest.
            Controls.Add(Board);
            Controls.Add(First);
            for (int i = 0; i < Count; i++)
            {
                // TurnoutButtons.OnLoad shows its Aspect again: its start value -1 is outside the number box.
                TurnoutButtons tb = new TurnoutButtons { Aspect = 0 };
                tb.ConfigSaved += (s, e) => SaveConfig(tb);
                Board.Controls.Add(tb);
            }
            // The setter's own write to First.Value raises this event again, and its equality
            // check ends the round.
            First.ValueChanged += (s, e) => FirstTurnout = (int)First.Value - 1;
            // _FirstTurnout starts at -1, so this first assignment is not skipped and loads every
            // button's config.
            FirstTurnout = 0;
        }

        private int _FirstTurnout = -1;
        public int FirstTurnout
        {
            get { return _FirstTurnout; }
            set
            {
                if (_FirstTurnout == value) return;
                _FirstTurnout = value;
                // value must lie in 0..2047, or NumericUpDown throws ArgumentOutOfRangeException.
                First.Value = value + 1;
                for (int i = 0; i < Count; i++)
                {
                    TurnoutButtons tb = (TurnoutButtons)Board.Controls[i];
                    tb.Config = LoadConfig(value + i);
                    tb.Turnout = value + i;
                }
            }
        }

        /// <summary>
        /// Turnout 4 gives the key "Switchboard/4".
        /// </summary>
        private static string ConfigKey(decimal turnout)
        {
            return "Switchboard/" + turnout;
        }

        private static ButtonPanelConfig LoadConfig(int turnout)
        {
            string xml = Program.ModuleKey.GetValue(ConfigKey(turnout)) as string;
            // A missing, empty or unreadable entry gives a null Config.
            if (String.IsNullOrEmpty(xml)) return null;
            try { return (ButtonPanelConfig)configSerializer.Deserialize(new StringReader(xml)); }
            catch (InvalidOperationException) { return null; }
        }

        private static void SaveConfig(TurnoutButtons tb)
        {
            StringWriter xml = new StringWriter();
            configSerializer.Serialize(xml, tb.Config);
            // The config is stored under tb.Turnout, the zero-based number, which is the key
            // LoadConfig reads.
            Program.ModuleKey.SetValue(ConfigKey(tb.Turnout), xml.ToString());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Module_Main stores only the boards still open when it closes.
            Control_Props.switchboards.Remove(this);
            base.OnFormClosed(e);
        }
    }
}
