namespace SolriRo
{
    /// <summary>
    /// The window of the B-Bus. The program only creates and shows it; it has no page.
    /// </summary>
    public class B_BUS_Props : PropertyForm
    {
        public B_BUS_Props()
        {
            Text = "B-Bus";
        }
    }
}
