/*
 * Holds the settings and status of a YD9401 unit as a bindable model: for each of six protocol
 * listeners it keeps an enable flag, a timeout, a port and a display colour, and it also keeps LAN
 * and WiFi addressing, a DHCP range, Ethernet link data, a firmware version and two client lists.
 * Every stored property's setter compares the new value first and, only on a difference, goes
 * through NotifyPropertyChanged. That method wraps the assignment and the PropertyChanged events
 * between CommandStation.PropertyChange(true) and (false). Colours and the derived WiFi flags are
 * marked XmlIgnore, so XmlSerializer writes only the remaining public read/write properties.
 * Separate events (WiFi_AP_Added, ETH_LinkChanged, YD9401Changed, ReBooted) are raised either by
 * small public methods or by the ETH_Link_Status setter.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Net.NetworkInformation;

using System.Resources;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Drawing;

namespace SolriRo
{
	public class YD9401 : INotifyPropertyChanged
	{
		/// <summary>
		/// The LocoNet binary, LBServer and XN LAN listeners start disabled, while Z21, WiThrottle
		/// and YCMD start enabled.
		/// </summary>
		bool _LN_Binary_Protocol = false;
		bool _LN_LBServer_Protocol = false;
		bool _XN_LAN_Protocol = false;

		bool _Z21_Protocol = true;
		/// <summary>
		/// Z21 starts with a timeout of 120, while every other listener starts with 60.
		/// </summary>
		int _Z21_Timeout = 120;
		int _Z21_Port = 21105;
		Color _Z21_Color = Color.Black;

		int _LN_Binary_Timeout = 60;
		int _LN_Binary_Port = 5560;
		Color _LN_Binary_Color = Color.Black;

		int _LN_LBServer_Timeout = 60;
		int _LN_LBServer_Port = 5561;
		Color _LN_LBServer_Color = Color.Black;

		bool _WiThrottle_Protocol = true;
		int _WiThrottle_Timeout = 60;
		int _WiThrottle_Port = 12090;
		Color _WiThrottle_Color = Color.Black;

		int _XN_LAN_Timeout = 60;
		int _XN_LAN_Port = 5550;
		Color _XN_LAN_Color = Color.Black;

		bool _YCMD_Protocol = true;
		int _YCMD_Timeout = 60;
		int _YCMD_Port = 5580;
		Color _YCMD_Color = Color.Black;

		#region <<--- Properties --->>

		public bool Z21_Protocol
		{
			get { return _Z21_Protocol; }
			// Because of the inequality check, assigning an unchanged value raises no event and
			// makes no CommandStation.PropertyChange calls. Every stored property below follows
			// the same pattern.
			set { if (_Z21_Protocol != value) NotifyPropertyChanged(ref _Z21_Protocol, value, "Z21_Protocol"); }
		}
		public int Z21_Timeout
		{
			get { return _Z21_Timeout; }
			set { if (_Z21_Timeout != value) NotifyPropertyChanged(ref _Z21_Timeout, value, "Z21_Timeout"); }
		}
		public int Z21_Port
		{
			get { return _Z21_Port; }
			set { if (_Z21_Port != value) NotifyPropertyChanged(ref _Z21_Port, value, "Z21_Port"); }
		}
		/// <summary>
		/// XmlIgnore keeps the colour out of saved XML, so an instance read back by XmlSerializer
		/// keeps the Black value from its field initializer.
		/// </summary>
		[XmlIgnore()] public Color Z21_Color
		{
			get { return _Z21_Color; }
			set { if (_Z21_Color != value) NotifyPropertyChanged(ref _Z21_Color, value, "Z21_Color"); }
		}

		public bool LN_Binary_Protocol
		{
			get { return _LN_Binary_Protocol; }
			set { if (_LN_Binary_Protocol != value) NotifyPropertyChanged(ref _LN_Binary_Protocol, value, "LN_Binary_Protocol"); }
		}
		public int LN_Binary_Timeout
		{
			get { return _LN_Binary_Timeout; }
			set { if (_LN_Binary_Timeout != value) NotifyPropertyChanged(ref _LN_Binary_Timeout, value, "LN_Binary_Timeout"); }
		}
		public int LN_Binary_Port
		{
			get { return _LN_Binary_Port; }
			set { if (_LN_Binary_Port != value) NotifyPropertyChanged(ref _LN_Binary_Port, value, "LN_Binary_Port"); }
		}
		[XmlIgnore()]
		public Color LN_Binary_Color
		{
			get { return _LN_Binary_Color; }
			set { if (_LN_Binary_Color != value) NotifyPropertyChanged(ref _LN_Binary_Color, value, "LN_Binary_Color"); }
		}

		public bool LN_LBServer_Protocol
		{
			get { return _LN_LBServer_Protocol; }
			set { if (_LN_LBServer_Protocol != value) NotifyPropertyChanged(ref _LN_LBServer_Protocol, value, "LN_LBServer_Protocol"); }
		}
		public int LN_LBServer_Timeout
		{
			get { return _LN_LBServer_Timeout; }
			set { if (_LN_LBServer_Timeout != value) NotifyPropertyChanged(ref _LN_LBServer_Timeout, value, "LN_LBServer_Timeout"); }
		}
		public int LN_LBServer_Port
		{
			get { return _LN_LBServer_Port; }
			set { if (_LN_LBServer_Port != value) NotifyPropertyChanged(ref _LN_LBServer_Port, value, "LN_LBServer_Port"); }
		}
		[XmlIgnore()]
		public Color LN_LBServer_Color
		{
			get { return _LN_LBServer_Color; }
			set { if (_LN_LBServer_Color != value) NotifyPropertyChanged(ref _LN_LBServer_Color, value, "LN_LBServer_Color"); }
		}

		public bool WiThrottle_Protocol
		{
			get { return _WiThrottle_Protocol; }
			set { if (_WiThrottle_Protocol != value) NotifyPropertyChanged(ref _WiThrottle_Protocol, value, "WiThrottle_Protocol"); }
		}
		public int WiThrottle_Timeout
		{
			get { return _WiThrottle_Timeout; }
			set { if (_WiThrottle_Timeout != value) NotifyPropertyChanged(ref _WiThrottle_Timeout, value, "WiThrottle_Timeout"); }
		}
		public int WiThrottle_Port
		{
			get { return _WiThrottle_Port; }
			set { if (_WiThrottle_Port != value) NotifyPropertyChanged(ref _WiThrottle_Port, value, "WiThrottle_Port"); }
		}
		[XmlIgnore()]
		public Color WiThrottle_Color
		{
			get { return _WiThrottle_Color; }
			set { if (_WiThrottle_Color != value) NotifyPropertyChanged(ref _WiThrottle_Color, value, "WiThrottle_Color"); }
		}

		public bool XN_LAN_Protocol
		{
			get { return _XN_LAN_Protocol; }
			set { if (_XN_LAN_Protocol != value) NotifyPropertyChanged(ref _XN_LAN_Protocol, value, "XN_LAN_Protocol"); }
		}
		public int XN_LAN_Timeout
		{
			get { return _XN_LAN_Timeout; }
			set { if (_XN_LAN_Timeout != value) NotifyPropertyChanged(ref _XN_LAN_Timeout, value, "XN_LAN_Timeout"); }
		}
		public int XN_LAN_Port
		{
			get { return _XN_LAN_Port; }
			set { if (_XN_LAN_Port != value) NotifyPropertyChanged(ref _XN_LAN_Port, value, "XN_LAN_Port"); }
		}
		[XmlIgnore()]
		public Color XN_LAN_Color
		{
			get { return _XN_LAN_Color; }
			set { if (_XN_LAN_Color != value) NotifyPropertyChanged(ref _XN_LAN_Color, value, "XN_LAN_Color"); }
		}

		public bool YCMD_Protocol
		{
			get { return _YCMD_Protocol; }
			set { if (_YCMD_Protocol != value) NotifyPropertyChanged(ref _YCMD_Protocol, value, "YCMD_Protocol"); }
		}
		public int YCMD_Timeout
		{
			get { return _YCMD_Timeout; }
			set { if (_YCMD_Timeout != value) NotifyPropertyChanged(ref _YCMD_Timeout, value, "YCMD_Timeout"); }
		}
		public int YCMD_Port
		{
			get { return _YCMD_Port; }
			set { if (_YCMD_Port != value) NotifyPropertyChanged(ref _YCMD_Port, value, "YCMD_Port"); }
		}
		[XmlIgnore()]
		public Color YCMD_Color
		{
			get { return _YCMD_Color; }
			set { if (_YCMD_Color != value) NotifyPropertyChanged(ref _YCMD_Color, value, "YCMD_Color"); }
		}



		/// <summary>
		/// This is an int rather than an enum, so it is serialized and bound as a plain number, and
		/// the default is 1.
		/// </summary>
		int _LAN_ConnectionType = 1;
		string _LAN_IP_Address = "192.168.0.94";
		string _LAN_SubnetMask = "255.255.255.0";
		string _LAN_DefaultGateway = "192.168.0.1";
		string _LAN_PrimaryDNS = "192.168.0.1";
		string _LAN_SecondaryDNS = "8.8.8.8";
		string _LAN_HostName = "YD9401-LAN";

		/// <summary>
		/// Stored as the int value of a CommandStation.WiFiMode member. WiFi_is_AP and WiFi_is_STA
		/// are computed from it on every read.
		/// </summary>
		int _WiFi_OperatingMode = (int)CommandStation.WiFiMode.AP;	// AP or STA or STA_AP
		string _WiFi_SSID = "YD9401";
		string _WiFi_PassWord = "12345678";
		string _WiFi_IP_Address = "192.168.16.254";
		string _WiFi_SubnetMask = "255.255.255.0";
		string _WiFi_DefaultGateway = "192.168.16.254";
		string _WiFi_PrimaryDNS = "192.168.16.254";
		string _WiFi_SecondaryDNS = "8.8.8.8";
		string _WiFi_HostName = "YD9401-WIFI";

		/// <summary>
		/// Stored as int rather than bool: it is the index of the DHCP combo (0 disabled, 1 enabled),
		/// sent to the module as that number.
		/// </summary>
		int _DHCP_Enabled = 1;
		/// <summary>
		/// The default DHCP pool, .100 to .200, lies in the same 192.168.16.x /24 network as the
		/// default WiFi address .254, so that address falls outside the pool.
		/// </summary>
		string _DHCP_Start_IP_Address = "192.168.16.100";
		string _DHCP_End_IP_Address = "192.168.16.200";
		string _mDNS_Name = "YD9401";

		/// <summary>
		/// These initial values stay in place until a setter replaces them. ETH_LinkChanged fires
		/// only when a new link string differs from the current one.
		/// </summary>
		string _ETH_MAC_Address = "84:CC:A8:7A:0E:6F";
		string _ETH_Link_Status = "100Mbps, Full Duplex";

		string _FW_Version = "V1.0.0";
		#endregion
		/// <summary>
		/// The AP list is created here because it is XmlIgnore, so deserialization never fills it.
		/// Without this line, readers of WiFi_AP_List would get null.
		/// </summary>
		public YD9401()
		{
			WiFi_AP_List = new List<string>();
		}
		#region <<--- Property --->>
		public int LAN_ConnectionType
		{
			get { return _LAN_ConnectionType; }
			set { if (_LAN_ConnectionType != value) NotifyPropertyChanged(ref _LAN_ConnectionType, value, "LAN_ConnectionType"); }
		}
		public string LAN_IP_Address
		{
			get { return _LAN_IP_Address; }
			set { if (_LAN_IP_Address != value) NotifyPropertyChanged(ref _LAN_IP_Address, value, "LAN_IP_Address"); }
		}
		public string LAN_SubnetMask
		{
			get { return _LAN_SubnetMask; }
			set { if (_LAN_SubnetMask != value) NotifyPropertyChanged(ref _LAN_SubnetMask, value, "LAN_SubnetMask"); }
		}
		public string LAN_DefaultGateway
		{
			get { return _LAN_DefaultGateway; }
			set { if (_LAN_DefaultGateway != value) NotifyPropertyChanged(ref _LAN_DefaultGateway, value, "LAN_DefaultGateway"); }
		}
		public string LAN_PrimaryDNS
		{
			get { return _LAN_PrimaryDNS; }
			set { if (_LAN_PrimaryDNS != value) NotifyPropertyChanged(ref _LAN_PrimaryDNS, value, "LAN_PrimaryDNS"); }
		}
		public string LAN_SecondaryDNS
		{
			get { return _LAN_SecondaryDNS; }
			set { if (_LAN_SecondaryDNS != value) NotifyPropertyChanged(ref _LAN_SecondaryDNS, value, "LAN_SecondaryDNS"); }
		}
		public string LAN_HostName
		{
			get { return _LAN_HostName; }
			set { if (_LAN_HostName != value) NotifyPropertyChanged(ref _LAN_HostName, value, "LAN_HostName"); }
		}

		public int WiFi_OperatingMode
		{
			get
			{
				return _WiFi_OperatingMode;
			}
			set
			{
				if (_WiFi_OperatingMode != value)
				{
					// The mode has to be stored first, because the two derived getters read
					// WiFi_OperatingMode.
					NotifyPropertyChanged(ref _WiFi_OperatingMode, value, "WiFi_OperatingMode");
					// The derived flags have no backing field. A local copy is passed by ref only
					// so that NotifyPropertyChanged raises PropertyChanged under their names and
					// bound controls read them again, and assigning the local changes nothing. For
					// example, switching from AP to STA flips WiFi_is_AP from true to false and
					// WiFi_is_STA from false to true, and both are announced.
					bool isAP = WiFi_is_AP;
					NotifyPropertyChanged(ref isAP, isAP, "WiFi_is_AP");
					bool isSTA = WiFi_is_STA;
					NotifyPropertyChanged(ref isSTA, isSTA, "WiFi_is_STA");
				}
			}
		}
		/// <summary>
		/// The empty setter discards any value assigned to it, and the result depends only on
		/// WiFi_OperatingMode. The flag is true for plain AP and false for STA_AP.
		/// </summary>
		[XmlIgnore()] public bool WiFi_is_AP
		{
			get { return WiFi_OperatingMode == (int)CommandStation.WiFiMode.AP; }
			set { }
		}
		[XmlIgnore()] public bool WiFi_is_STA
		{
			// STA_AP counts as station mode, so in that mode this flag is true while WiFi_is_AP is
			// false.
			get { return WiFi_OperatingMode == (int)CommandStation.WiFiMode.STA || WiFi_OperatingMode == (int)CommandStation.WiFiMode.STA_AP; }
			set { }
		}

		/// <summary>
		/// This list has no change notification. Changes made to it reach listeners only through
		/// the WiFi_AP_Added event.
		/// </summary>
		[XmlIgnore()] public List<string> WiFi_AP_List { get; set; }
		public delegate void WiFi_AP_EventHandler();
		public event WiFi_AP_EventHandler WiFi_AP_Added;
		/// <summary>
		/// Only raises WiFi_AP_Added and leaves WiFi_AP_List untouched. With no subscribers it does
		/// nothing.
		/// </summary>
		public void WiFi_AP_Add()
		{
			if (WiFi_AP_Added != null) WiFi_AP_Added();
		}

		public string WiFi_SSID
		{
			get { return _WiFi_SSID; }
			set { if (_WiFi_SSID != value) NotifyPropertyChanged(ref _WiFi_SSID, value, "WiFi_SSID"); }
		}
		public string WiFi_PassWord
		{
			get { return _WiFi_PassWord; }
			set { if (_WiFi_PassWord != value) NotifyPropertyChanged(ref _WiFi_PassWord, value, "WiFi_PassWord"); }
		}
		public string WiFi_IP_Address
		{
			get { return _WiFi_IP_Address; }
			set { if (_WiFi_IP_Address != value) NotifyPropertyChanged(ref _WiFi_IP_Address, value, "WiFi_IP_Address"); }
		}
		public string WiFi_SubnetMask
		{
			get { return _WiFi_SubnetMask; }
			set { if (_WiFi_SubnetMask != value) NotifyPropertyChanged(ref _WiFi_SubnetMask, value, "WiFi_SubnetMask"); }
		}
		public string WiFi_DefaultGateway
		{
			get { return _WiFi_DefaultGateway; }
			set { if (_WiFi_DefaultGateway != value) NotifyPropertyChanged(ref _WiFi_DefaultGateway, value, "WiFi_DefaultGateway"); }
		}
		public string WiFi_PrimaryDNS
		{
			get { return _WiFi_PrimaryDNS; }
			set { if (_WiFi_PrimaryDNS != value) NotifyPropertyChanged(ref _WiFi_PrimaryDNS, value, "WiFi_PrimaryDNS"); }
		}
		public string WiFi_SecondaryDNS
		{
			get { return _WiFi_SecondaryDNS; }
			set { if (_WiFi_SecondaryDNS != value) NotifyPropertyChanged(ref _WiFi_SecondaryDNS, value, "WiFi_SecondaryDNS"); }
		}
		public string WiFi_HostName
		{
			get { return _WiFi_HostName; }
			set { if (_WiFi_HostName != value) NotifyPropertyChanged(ref _WiFi_HostName, value, "WiFi_HostName"); }
		}

		public int DHCP_Enabled
		{
			get { return _DHCP_Enabled; }
			set { if (_DHCP_Enabled != value) NotifyPropertyChanged(ref _DHCP_Enabled, value, "DHCP_Enabled"); }
		}
		public string DHCP_Start_IP_Address
		{
			get { return _DHCP_Start_IP_Address; }
			set { if (_DHCP_Start_IP_Address != value) NotifyPropertyChanged(ref _DHCP_Start_IP_Address, value, "DHCP_Start_IP_Address"); }
		}
		public string DHCP_End_IP_Address
		{
			get { return _DHCP_End_IP_Address; }
			set { if (_DHCP_End_IP_Address != value) NotifyPropertyChanged(ref _DHCP_End_IP_Address, value, "DHCP_End_IP_Address"); }
		}
		public string mDNS_Name
		{
			get { return _mDNS_Name; }
			set { if (_mDNS_Name != value) NotifyPropertyChanged(ref _mDNS_Name, value, "mDNS_Name"); }
		}

		public string ETH_MAC_Address
		{
			get { return _ETH_MAC_Address; }
			set { if (_ETH_MAC_Address != value) NotifyPropertyChanged(ref _ETH_MAC_Address, value, "ETH_MAC_Address"); }
		}
		public string ETH_Link_Status
		{
			get { return _ETH_Link_Status; }
			set
			{
				if (_ETH_Link_Status != value)
				{
					// The event is raised after both PropertyChanged notifications and the closing
					// PropertyChange(false), and it receives the new string.
					NotifyPropertyChanged(ref _ETH_Link_Status, value, "ETH_Link_Status");
					if (ETH_LinkChanged != null) ETH_LinkChanged(value);
				}
			}
		}
		public delegate void ETH_LinkEventHandler(string state);
		public event ETH_LinkEventHandler ETH_LinkChanged;


		public string FW_Version
		{
			get { return _FW_Version; }
			set { if (_FW_Version != value) NotifyPropertyChanged(ref _FW_Version, value, "FW_Version"); }
		}

		/// <summary>
		/// The comparison uses the list reference, so adding or removing items in the current list
		/// raises nothing. Only assigning a different list instance notifies.
		/// </summary>
		List<YD9401_Client> _YD9401_Clients = new List<YD9401_Client>();
		public List<YD9401_Client> YD9401_Clients
		{
			get { return _YD9401_Clients; }
			set { if (_YD9401_Clients != value) NotifyPropertyChanged(ref _YD9401_Clients, value, "YD9401_Clients"); }
		}
		List<DHCP_Client_YD9401> _Clients = new List<DHCP_Client_YD9401>();
		/// <summary>
		/// Like YD9401_Clients, this property notifies only when the list reference is replaced,
		/// not when its contents change.
		/// </summary>
		public List<DHCP_Client_YD9401> Clients
		{
			get { return _Clients; }
			set { if (_Clients != value) NotifyPropertyChanged(ref _Clients, value, "Clients"); }
		}

		public delegate void YD9401EventHandler();
		public event YD9401EventHandler YD9401Changed;
		/// <summary>
		/// Raises YD9401Changed separately from PropertyChanged, so subscribers to one are not
		/// called by the other.
		/// </summary>
		public void YD9401Updated()
		{
			if (YD9401Changed != null) YD9401Changed();
		}

		public delegate void ReBootEventHandler(bool done);
		public event ReBootEventHandler ReBooted;
		/// <summary>
		/// Passes the done flag on to ReBooted subscribers and has no other effect. With no
		/// subscribers nothing happens.
		/// </summary>
		public void ReBoot(bool done)
		{
			if (ReBooted != null)
			{
				ReBooted(done);
			}
		}
		#endregion


		#region <<--- PropertyChanged --->>
		public event PropertyChangedEventHandler PropertyChanged;    // INotifyPropertyChanged

		/// <summary>
		/// Every stored setter uses this method. It calls CommandStation.PropertyChange(true),
		/// writes the value through the ref argument, raises PropertyChanged with the property name
		/// and then with an empty name, and finally calls PropertyChange(false). As a result,
		/// handlers of either event run between the two PropertyChange calls and see the new value
		/// already stored. The returned value is ignored by every caller in this class.
		/// </summary>
		T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
		{
			// This call must come before the assignment so that the bracket covers the write and
			// both notifications.
			CommandStation.PropertyChange(true);
			setval = newval;
			// A PropertyChanged subscriber is called twice for each change, first with the
			// specific name and then with the empty one.
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(info));
			// Mono's bindings refresh their controls only for an empty property name.
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(""));
			CommandStation.PropertyChange(false);
			return newval;
		}
		#endregion
	}
}
