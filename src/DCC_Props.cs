namespace SolriRo
{
    /// <summary>
    /// The window of the track output. The first commit only creates and shows it, so it has no page.
    /// </summary>
    public class DCC_Props : PropertyForm
    {
        public DCC_Props()
        {
            Text = "DCC";
        }
    }
}
