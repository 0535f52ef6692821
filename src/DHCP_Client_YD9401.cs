/*
 * Serializable record of one DHCP client, holding hostname, MAC address, IP address and expiry,
 * each as text.
 */
using System;

namespace SolriRo
{
        [Serializable()]
    public class DHCP_Client_YD9401
    {
        /// <summary>
        /// Every property starts as an empty string, so a new instance never returns null.
        /// </summary>
        public DHCP_Client_YD9401()
        {
            Hostname = string.Empty;
            MAC_Address = string.Empty;
            IPAddress = string.Empty;
            ExpiresIn = string.Empty;
        }

        public string Hostname { get; set; }
        public string MAC_Address { get; set; }
        public string IPAddress { get; set; }
        public string ExpiresIn { get; set; }

    }//public class
}//namespace
