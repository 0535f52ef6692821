/*
 * Holds a list of DHCP client records behind a settable property.
 */
using System.Collections.Generic;

namespace SolriRo
{
    public class DHCP_Clients
    {
        public DHCP_Clients()
        {
        }

        /// <summary>
        /// The constructor never creates this list, so Clients stays null until a list is assigned.
        /// </summary>
        private List<DHCP_Client_YD9401> _Clients;
        public List<DHCP_Client_YD9401> Clients
        {
            get
            {
                return _Clients;
            }
            set
            {
                _Clients = value;
            }
        }

    }//public class
}//namespace
