namespace SolriRo
{
    /// <summary>
    /// The window of the infrared receiver. The first commit only creates and shows it, so it has no page.
    /// </summary>
    public class IR_Props : PropertyForm
    {
        public IR_Props()
        {
            Text = "IR";
        }
    }
}
