namespace SolriRo
{
    /// <summary>
    /// The WiFi window of the stations with the HLK module (5000, 7000, 7003): the module's
    /// discovery and web pages of Network_Props, its place kept like the LAN window's.
    /// </summary>
    public class WiFi_Props : Network_Props
    {
        public WiFi_Props()
        {
            Text = "WiFi";
        }

        public override void RestorePosition()
        {
            base.RestorePosition();
            Utils.RestorePosition("WiFi/Location", this);
        }
    }
}
