using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// The log window: every CommandStation.Log text becomes a line of it. The text stays while
    /// the window is hidden; the window is not owned by the Control window that created it.
    /// </summary>
    public class Logging_Props : PropertyForm
    {
        private readonly TextBox LogText = new TextBox { Name = "LogText", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Tag = "NotDirty" };

        public Logging_Props()
        {
            Text = "Log";
            HasApplyButton = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            MainGroup.Controls.Add(LogText);
        }

        public override void RestorePosition()
        {
            base.RestorePosition();
            Utils.RestorePosition("Logging/Location", this);
        }

        /// <summary>
        /// CommandStation.Log hands its texts here. They bring "\n", "\r\n" or no line end of their own.
        /// </summary>
        public void AddText(string text)
        {
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            LogText.AppendText(text.EndsWith("\r\n") ? text : text + "\r\n");
        }
    }
}
