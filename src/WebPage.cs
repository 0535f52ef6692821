using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SolriRo
{
    /// <summary>
    /// A browser on the web pages of the LAN module at CommandStation.Instance.IPAddress. The page
    /// classes below show their page's form fields as properties: the fields are read when the page
    /// has loaded, and Apply writes the properties back and submits the form. Every public const
    /// string of a page class is the HTML id of one of those fields.
    /// </summary>
    public class WebPage : WebBrowser, INotifyPropertyChanged
    {
        // Under Mono no page ever completes (IE's engine is not there), so waiting ends after this.
        const int TimeoutMs = 5000;
        // Field values by field id: as typed by the program, or as text after a page load.
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        volatile bool completed;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Opens a page of the module. With show (the visible browser) the navigation is only
        /// started; otherwise this waits until the page has loaded or the time-out has passed and
        /// tells whether it loaded. It may be called from a worker thread.
        /// </summary>
        public bool NavigateTo(string path, bool show)
        {
            if (!Uri.TryCreate("http://" + CommandStation.Instance.IPAddress + path, UriKind.Absolute, out Uri url))
                return false;
            bool ui = !InvokeRequired;
            completed = false;
            if (ui)
                Navigate(url);
            else
                Invoke(new Action(() => Navigate(url)));
            if (show)
                return true;
            for (int waited = 0; !completed && waited < TimeoutMs; waited += 20)
            {
                // On the UI thread the page can only complete while its messages are handled here.
                if (ui)
                    Application.DoEvents();
                Thread.Sleep(20);
            }
            return completed;
        }

        public HtmlElement GetElementById(string id)
        {
            return Document?.GetElementById(id);
        }

        /// <summary>
        /// Writes the properties into the page's form fields and submits the form holding them.
        /// </summary>
        public void Apply()
        {
            HtmlElement form = null;
            foreach (string id in FieldIds)
            {
                HtmlElement field = GetElementById(id);
                if (field == null)
                    continue;
                field.SetAttribute(ValueAttribute(field), Convert.ToString(values[id]));
                form = field;
            }
            while (form != null && form.TagName != "FORM")
                form = form.Parent;
            form?.InvokeMember("submit");
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            foreach (string id in FieldIds)
            {
                HtmlElement field = GetElementById(id);
                if (field != null)
                    values[id] = field.GetAttribute(ValueAttribute(field));
            }
            Changed();
            base.OnDocumentCompleted(e);
            completed = true;
        }

        protected T Get<T>(string id)
        {
            return values.TryGetValue(id, out object value) && value != null && !"".Equals(value) ? (T)Convert.ChangeType(value, typeof(T)) : default(T);
        }

        protected void Set(string id, object value)
        {
            if (values.TryGetValue(id, out object old) && Equals(old, value))
                return;
            values[id] = value;
            Changed();
        }

        // Always "every property changed": through a BindingSource, Mono's bindings only refresh on that.
        void Changed()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        IEnumerable<string> FieldIds => GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).Where(f => f.IsLiteral).Select(f => (string)f.GetValue(null));

        // A select holds a combo index, a radio button a bool, any other field text or a number.
        static string ValueAttribute(HtmlElement field)
        {
            return field.TagName == "SELECT" ? "selectedIndex" : field.GetAttribute("type") == "radio" ? "checked" : "value";
        }
    }

    /// <summary>
    /// /ser2net_com2.asp: the module's second serial port as a network port.
    /// </summary>
    public class ser2net_com2Page : WebPage
    {
        public const string IPPortField = "port", LANTimeoutField = "timeout", PacketLengthField = "packetLength", PacketTimeoutField = "packetTimeout", ProtocolField = "protocol";

        public int IPPort { get => Get<int>(IPPortField); set => Set(IPPortField, value); }
        public int LANTimeout { get => Get<int>(LANTimeoutField); set => Set(LANTimeoutField, value); }
        public int PacketLength { get => Get<int>(PacketLengthField); set => Set(PacketLengthField, value); }
        public int PacketTimeout { get => Get<int>(PacketTimeoutField); set => Set(PacketTimeoutField, value); }
        public int Protocol { get => Get<int>(ProtocolField); set => Set(ProtocolField, value); }
    }

    /// <summary>
    /// /ser2net.asp: the first serial port, the same fields plus the WiFi name and password.
    /// </summary>
    public class ser2netPage : ser2net_com2Page
    {
        public const string SSIDField = "ssid", PasswordField = "password";

        public string SSID { get => Get<string>(SSIDField); set => Set(SSIDField, value); }
        public string Password { get => Get<string>(PasswordField); set => Set(PasswordField, value); }
    }

    /// <summary>
    /// /opmode.asp: gateway or bridge mode, two radio buttons.
    /// </summary>
    public class opmodePage : WebPage
    {
        public const string GatewayRadioField = "gatewayMode", BridgeRadioField = "bridgeMode";

        public bool GatewayRadio { get => Get<bool>(GatewayRadioField); set => Set(GatewayRadioField, value); }
        public bool BridgeRadio { get => Get<bool>(BridgeRadioField); set => Set(BridgeRadioField, value); }
    }

    /// <summary>
    /// /internet/wan.asp: the module's own address settings. ConnectionType 0 is a static address.
    /// </summary>
    public class internet__wanPage : WebPage
    {
        public const string ConnectionTypeField = "wConnectionType", LAN_IPAddressField = "staticIp", SubnetMaskField = "staticNetmask", DefaultGatewayField = "staticGateway", PrimaryDNSField = "staticPriDns", SecondaryDNSField = "staticSecDns", HostnameField = "hostname";

        public int ConnectionType { get => Get<int>(ConnectionTypeField); set => Set(ConnectionTypeField, value); }
        public string LAN_IPAddress { get => Get<string>(LAN_IPAddressField); set => Set(LAN_IPAddressField, value); }
        public string SubnetMask { get => Get<string>(SubnetMaskField); set => Set(SubnetMaskField, value); }
        public string DefaultGateway { get => Get<string>(DefaultGatewayField); set => Set(DefaultGatewayField, value); }
        public string PrimaryDNS { get => Get<string>(PrimaryDNSField); set => Set(PrimaryDNSField, value); }
        public string SecondaryDNS { get => Get<string>(SecondaryDNSField); set => Set(SecondaryDNSField, value); }
        public string Hostname { get => Get<string>(HostnameField); set => Set(HostnameField, value); }
    }
}
