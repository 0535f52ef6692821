namespace SolriRo
{
    /// <summary>
    /// The window of the RS-Bus. The program only creates and shows it; it has no page.
    /// </summary>
    public class RS_BUS_Props : PropertyForm
    {
        public RS_BUS_Props()
        {
            Text = "RS-Bus";
        }
    }
}
