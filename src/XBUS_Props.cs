namespace SolriRo
{
    /// <summary>
    /// The window of the XpressNet bus. The program only creates and shows it; it has no page.
    /// </summary>
    public class XBUS_Props : PropertyForm
    {
        public XBUS_Props()
        {
            Text = "XpressNet";
        }
    }
}
