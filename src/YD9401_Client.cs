namespace SolriRo
{
    /// <summary>
    /// One TCP client of the YD9401 (a C:CLI reply line).
    /// </summary>
    public class YD9401_Client
    {
        public string Server { get; set; } = "";
        public string Client { get; set; } = "";
        public string Port { get; set; } = "";
    }
}
