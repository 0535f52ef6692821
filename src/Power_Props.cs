namespace SolriRo
{
    /// <summary>
    /// The window of the power input. The first commit only creates and shows it, so it has no page.
    /// </summary>
    public class Power_Props : PropertyForm
    {
        public Power_Props()
        {
            Text = "Power";
        }
    }
}
