namespace SolriRo
{
    /// <summary>
    /// The window of the Ext88N feedback input. The program only creates and shows it; it has no page.
    /// </summary>
    public class Ext88N_Props : PropertyForm
    {
        public Ext88N_Props()
        {
            Text = "Ext88N";
        }
    }
}
