namespace SolriRo
{
    /// <summary>
    /// The window of the infrared receiver. The program only creates and shows it; it has no page.
    /// </summary>
    public class IR_Props : PropertyForm
    {
        public IR_Props()
        {
            Text = "IR";
        }
    }
}
