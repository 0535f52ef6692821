namespace SolriRo
{
    /// <summary>
    /// The window of the B-Bus. The first commit only creates and shows it, so it has no page.
    /// </summary>
    public class B_BUS_Props : PropertyForm
    {
        public B_BUS_Props()
        {
            Text = "B-Bus";
        }
    }
}
