namespace SolriRo
{
    /// <summary>
    /// The window of the XpressNet bus. The first commit only creates and shows it, so it has no page.
    /// </summary>
    public class XBUS_Props : PropertyForm
    {
        public XBUS_Props()
        {
            Text = "XpressNet";
        }
    }
}
