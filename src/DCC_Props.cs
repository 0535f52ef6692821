namespace SolriRo
{
    /// <summary>
    /// The window of the track output. The program only creates and shows it; it has no page.
    /// </summary>
    public class DCC_Props : PropertyForm
    {
        public DCC_Props()
        {
            Text = "DCC";
        }
    }
}
