namespace SolriRo
{
    /// <summary>
    /// The window of the track status LEDs. The program only creates and shows it; it has no page.
    /// </summary>
    public class TrackStatus_Props : PropertyForm
    {
        public TrackStatus_Props()
        {
            Text = "Track status";
        }
    }
}
