namespace SolriRo
{
    /// <summary>
    /// The window of the power input. The program only creates and shows it; it has no page.
    /// </summary>
    public class Power_Props : PropertyForm
    {
        public Power_Props()
        {
            Text = "Power";
        }
    }
}
