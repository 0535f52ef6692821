using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SolriRo
{
    /// <summary>
    /// The model of the connected command station: settings, identity, connection and the parser of its replies.
    /// Everything it raises reaches the handlers on the UI thread.
    /// </summary>
    public class CommandStation : INotifyPropertyChanged
    {
        public enum ConnectionVia { USB = 0, Serial = USB, Network = 1, Demo = 2 }
        public enum WiFiMode { AP = 0, STA = 1, STA_AP = 2, OFF = 3 }

        public delegate void PowerEventHandler(string sender, OnOff state);
        public delegate void EmergencyEventHandler(string sender, OnOff state);
        public delegate void ShortEventHandler(string sender, int bus);
        public delegate void ProductNumberEventHandler(string product);
        public delegate void VersionChangedEventHandler(string version);
        public delegate void USBConnectEventHandler(string device);
        public delegate void ProgStatusEventHandler(string sender, string log);
        public delegate void TurnoutEventHandler(string sender, int turnout, ThrownClosed state, OnOff output);
        public delegate void AspectEventHandler(string sender, int turnout, int aspect);

        public event PropertyChangedEventHandler PropertyChanged;
        public event PowerEventHandler PowerChanged;
        public event EmergencyEventHandler EmergencyChanged;
        public event ShortEventHandler ShortChanged;
        public event ProductNumberEventHandler ProductNumberChanged;
        public event VersionChangedEventHandler VersionChanged;
        public event USBConnectEventHandler USBConnected, USBDisconnected;
        public event ProgStatusEventHandler ProgStatus;
        public event TurnoutEventHandler TurnoutChanged;
        public event AspectEventHandler AspectChanged;

        const string Tag = "[CS0]";
        static readonly string[] LanCodes = { "XNET", "LLBS", "DCMD", "LBIN", "Z21L" };

        static CommandStation instance;
        static SynchronizationContext ui;
        static int uiThread, changing;

        public CMD cmd = new CMD();
        public DCC dcc = new DCC();
        public Programmer prg = new Programmer();
        public YD9401 yd9401 = new YD9401();

        public static CommandStation Instance
        {
            get
            {
                if (instance == null)
                {
                    // The first use is on the UI thread (before any control exists if need be): replies are
                    // posted to it and Delay pumps it.
                    if (SynchronizationContext.Current == null)
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    ui = SynchronizationContext.Current;
                    uiThread = Thread.CurrentThread.ManagedThreadId;
                    instance = new CommandStation();
                    // The connection chosen in the Control window; the constructor leaves the registry alone for
                    // XmlSerializer's sake.
                    Enum.TryParse(Program.ModuleKey.GetValue("Connection") as string, out instance.connectVia);
                    instance.ipAddress = Program.ModuleKey.GetValue("IPAddress") as string ?? "";
                }
                return instance;
            }
            set
            {
                // Import: bindings and event handlers hold the existing objects, so the exported settings of the
                // deserialised object are copied into them and Instance stays the same.
                CommandStation cs = Instance;
                Copy(value, cs);
                Copy(value.cmd, cs.cmd);
                Copy(value.dcc, cs.dcc);
                Copy(value.prg, cs.prg);
                Copy(value.yd9401, cs.yd9401);
            }
        }

        // Copies the exported properties: public setter and no [XmlIgnore].
        static void Copy(object from, object to)
        {
            foreach (PropertyInfo p in to.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetSetMethod() != null && !p.IsDefined(typeof(XmlIgnoreAttribute), false))
                    p.SetValue(to, p.GetValue(from, null), null);
        }

        /// <summary>The main window.</summary>
        [XmlIgnore] public Module_Main SolriRo { get; set; }

        #region <<--- Properties --->>
        ConnectionVia connectVia;
        string comPortName = "", xnetPort = "", lnetPort = "", ipAddress = "", serialNumber = "", serialSuffix = "",
            productNumber = "7001", revision = "", version = "--.--.--", lanProtocol = "XNET", la1Protocol = "LBIN";
        int cmdPort = 5580, lanTimeout = 100, la1Timeout = 100;
        int[] lanTimeouts = { 100, 100, 100, 100, 100 };
        double trackCurrent, trackTemp, cpuTemp, networkTemp, progCurrent;
        bool takeMeasurements;

        [XmlIgnore] public ConnectionVia ConnectVia
        {
            get => connectVia;
            set
            {
                if (Set(ref connectVia, value)) Raise(this, PropertyChanged, "IsConnectViaUSB");
            }
        }
        // The empty setter lets two-way bindings write without error.
        [XmlIgnore] public bool IsConnectViaUSB { get => ConnectVia == ConnectionVia.USB; set { } }
        [XmlIgnore] public string COMPortName { get => comPortName; set => Set(ref comPortName, value); }
        [XmlIgnore] public string XNET_Port { get => xnetPort; set => Set(ref xnetPort, value); }
        [XmlIgnore] public string LNET_Port { get => lnetPort; set => Set(ref lnetPort, value); }
        [XmlIgnore] public string IPAddress { get => ipAddress; set => Set(ref ipAddress, value); }
        [XmlIgnore] public List<string> IPAddresses { get; } = new List<string>();
        [XmlIgnore] public int CMD_Port { get => cmdPort; set => Set(ref cmdPort, value); }

        [XmlIgnore] public string SerialNumber { get => serialNumber; set => Set(ref serialNumber, value); }
        [XmlIgnore] public string SerialSuffix { get => serialSuffix; set => Set(ref serialSuffix, value); }
        [XmlIgnore] public string SerialVidPid { get; set; } = "";
        [XmlIgnore] public string ProductNumber
        {
            get => productNumber;
            set
            {
                if (!Set(ref productNumber, value)) return;
                ProductNumberChanged?.Invoke(value);
                // The licence check compares the serial with the product, so a real serial is checked again.
                if (serialNumber != "" && serialNumber != "DEMO") Raise(this, PropertyChanged, "SerialNumber");
            }
        }
        [XmlIgnore] public string Revision { get => revision; set => Set(ref revision, value); }
        [XmlIgnore] public bool ProductNumberLock { get; set; }
        public bool IsDR => ProductNumber == "5000";
        public string CommandSet => "DR.";
        [XmlIgnore] public string Version { get => version; private set => Set(ref version, value); }

        // Licence state of this run: only the licence code sets it, it is never imported.
        [XmlIgnore] public bool IsActivated { get; set; } = true;
        public bool IsDemo => !NoDemo && (ConnectVia == ConnectionVia.Demo || !connected);
        [XmlIgnore] public bool NoDemo { get; set; }
        [XmlIgnore] public bool Notify { get; set; } = true;

        /// <summary>Kept in the registry ("Measurements") and sent to the station as Q:M.</summary>
        [XmlIgnore] public bool TakeMeasurements
        {
            get => takeMeasurements;
            set
            {
                if (!Set(ref takeMeasurements, value)) return;
                Program.ModuleKey.SetValue("Measurements", value ? "1" : "0");
                WriteCOMPort(CommandSet + "Q:M:" + (value ? 1 : 0), "[DEM]");
            }
        }
        [XmlIgnore] public double Track_Current { get => trackCurrent; private set => Set(ref trackCurrent, value); }
        [XmlIgnore] public double Track_Temp { get => trackTemp; private set => Set(ref trackTemp, value); }
        [XmlIgnore] public double CPU_Temp { get => cpuTemp; private set => Set(ref cpuTemp, value); }
        [XmlIgnore] public double Network_Temp { get => networkTemp; private set => Set(ref networkTemp, value); }
        [XmlIgnore] public double Prog_Current { get => progCurrent; private set => Set(ref progCurrent, value); }

        // Timeout per LAN protocol, indexed like LanCodes.
        public int[] LANTimeouts { get => lanTimeouts; set => Set(ref lanTimeouts, value); }
        public string LANProtocol { get => lanProtocol; set => Set(ref lanProtocol, value); }
        public string LA1Protocol { get => la1Protocol; set => Set(ref la1Protocol, value); }
        public int LANTimeout { get => lanTimeout; set => Set(ref lanTimeout, value); }
        public int LA1Timeout { get => la1Timeout; set => Set(ref la1Timeout, value); }
        #endregion

        #region <<--- PropertyChanged --->>
        /// <summary>True while a model property is being written and announced (see PropertyChange).</summary>
        public static bool PropertyChanging => changing > 0;

        /// <summary>Brackets every property write and its PropertyChanged event.</summary>
        public static void PropertyChange(bool starting)
        {
            changing += starting ? 1 : -1;
        }

        /// <summary>Writes the field and raises PropertyChanged, even when the value is unchanged.</summary>
        public T NotifyPropertyChanged<T>(ref T setval, T newval, string info)
        {
            setval = newval;
            Raise(this, PropertyChanged, info);
            return newval;
        }

        bool Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            return Set(this, PropertyChanged, ref field, value, name);
        }

        /// <summary>Stores and announces a value only when it changes; shared with CMD, DCC and Programmer.</summary>
        internal static bool Set<T>(object sender, PropertyChangedEventHandler handler, ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            Raise(sender, handler, name);
            return true;
        }

        internal static void Raise(object sender, PropertyChangedEventHandler handler, string name)
        {
            PropertyChange(true);
            handler?.Invoke(sender, new PropertyChangedEventArgs(name));
            // Mono's bindings refresh their controls only for an empty property name.
            handler?.Invoke(sender, new PropertyChangedEventArgs(""));
            PropertyChange(false);
        }
        #endregion

        /// <summary>Waits; on the UI thread the message loop keeps running, so replies are handled meanwhile.</summary>
        public static void Delay(int milliseconds)
        {
            if (Thread.CurrentThread.ManagedThreadId != uiThread)
            {
                Thread.Sleep(milliseconds);
                return;
            }
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Drain();
                Thread.Sleep(1);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        // Work for the UI thread in arrival order: Mono's WinForms may reorder posted callbacks and does not run them
        // inside a nested DoEvents, so they share one queue that Delay also empties.
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        static void Post(Action action)
        {
            queue.Enqueue(action);
            ui.Post(_ => Drain(), null);
        }

        static void Drain()
        {
            while (queue.TryDequeue(out Action action)) action();
        }

        public void SetVersion(string version)
        {
            Version = version;
            VersionChanged?.Invoke(version);
        }

        public void USBConnect(string device)
        {
            Post(() => USBConnected?.Invoke(device));
        }

        public void USBDisconnect(string device)
        {
            Post(() => USBDisconnected?.Invoke(device));
        }

        // Kept here until the log window exists.
        readonly List<string> logTexts = new List<string>();

        public void Log(string text)
        {
            Post(() =>
            {
                logTexts.Add(text);
                Logging_Props log;
                // GetLogForm throws until the main window has made its Control window.
                try { log = SolriRo?.GetLogForm(); }
                catch (NullReferenceException) { return; }
                if (log == null) return;
                logTexts.ForEach(log.AddText);
                logTexts.Clear();
            });
        }

        /// <summary>Every settings window alive (PropertyForm.Windows) sends its queries; the replies are awaited.</summary>
        public void LoadFromModule()
        {
            foreach (PropertyForm form in PropertyForm.Windows.ToArray()) form.LoadFromModule();
            if (!IsDemo) Delay(1000);
        }

        /// <summary>Every settings window alive writes its settings to the station, as after an import.</summary>
        public void SaveToModule()
        {
            foreach (PropertyForm form in PropertyForm.Windows.ToArray()) form.SaveToDR5000ForImport();
        }

        #region <<--- Connection --->>
        readonly object sync = new object();
        SerialPort port;
        TcpClient tcp;
        Stream stream;
        volatile bool connected;

        /// <summary>
        /// Opens the connection chosen by ConnectVia and starts the reader. True if it is open.
        /// </summary>
        public bool OpenCOMPort(bool log)
        {
            if (connected) return true;
            bool network = ConnectVia == ConnectionVia.Network;
            if (!IsActivated || ConnectVia == ConnectionVia.Demo || (network ? IPAddress : COMPortName) == "") return false;
            CloseCOMPort(false);
            lock (sync)
            {
                try
                {
                    if (network)
                    {
                        // Connected on a thread of its own, not the thread pool's: where there is no sound device,
                        // Mono's SoundPlayer holds pool threads for good and ConnectAsync would wait behind them.
                        TcpClient client = tcp = new TcpClient();
                        Exception failed = null;
                        Thread connect = new Thread(() => { try { client.Connect(IPAddress, CMD_Port); } catch (Exception e) { failed = e; } }) { IsBackground = true };
                        connect.Start();
                        if (!connect.Join(3000)) throw new TimeoutException();
                        if (failed != null) throw failed;
                        stream = tcp.GetStream();
                    }
                    else if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        // Mono's SerialPort sets the modem lines by ioctls that a pty rejects, so there the device is a file.
                        stream = new FileStream(COMPortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                    }
                    else
                    {
                        // The timeout lets the reader notice a closed port.
                        port = new SerialPort(COMPortName, 115200, Parity.None, 8, StopBits.One) { ReadTimeout = 200 };
                        port.Open();
                        stream = port.BaseStream;
                    }
                }
                catch (Exception e)
                {
                    if (log) Log(Tag + " " + (network ? IPAddress : COMPortName) + ": " + e.GetBaseException().Message + "\r\n");
                    CloseCOMPort(false);
                    return false;
                }
                connected = true;
                Stream s = stream;
                new Thread(() => Read(s)) { IsBackground = true }.Start();
            }
            if (log) Log(Tag + " " + (network ? IPAddress : COMPortName) + " open\r\n");
            return true;
        }

        public void CloseCOMPort(bool log)
        {
            lock (sync)
            {
                if (log && connected) Log(Tag + " closed\r\n");
                connected = false;
                stream?.Dispose();
                port?.Dispose();
                tcp?.Close();
                port = null;
                tcp = null;
                stream = null;
            }
        }

        /// <summary>
        /// Sends one command line; returns whether it was sent. In demo nothing is sent and nothing answers.
        /// </summary>
        public bool WriteCOMPort(string command, string tag)
        {
            if (IsDemo)
            {
                Log(tag + " " + command + "\r\n");
                return false;
            }
            lock (sync)
            {
                if (!connected) return false;
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(command + "\r\n");
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                    return true;
                }
                catch (Exception)
                {
                    connected = false;
                    return false;
                }
            }
        }

        // Reader thread: splits the stream into lines and posts each to the UI thread.
        void Read(Stream s)
        {
            byte[] buffer = new byte[512];
            List<byte> line = new List<byte>();
            while (true)
            {
                int n;
                try
                {
                    n = s.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    n = 0;
                }
                if (n <= 0) break;
                for (int i = 0; i < n; i++)
                {
                    if (buffer[i] != '\n')
                    {
                        line.Add(buffer[i]);
                        continue;
                    }
                    string text = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                    line.Clear();
                    Post(() =>
                    {
                        try
                        {
                            Parse(text);
                        }
                        catch (Exception e)
                        {
                            Log(Tag + " " + text + ": " + e.Message + "\r\n");
                        }
                    });
                }
            }
            lock (sync)
                if (stream == s) connected = false;
        }
        #endregion

        #region <<--- Replies --->>
        // Keys of the "<head> <key> <value> ..." lines and the property each fills, on the object the head names.
        static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string[]>
        {
            { "C:CMD", new[] { "SR", "SaveRestoreSlots", "PO", "PowerOnAtStartup", "BA", "ButtonAction", "SD", "StartupDelay" } },
            { "C:LAN", new[] { "PR", "LANProtocol", "P1", "LA1Protocol", "TO", "LANTimeout" } },
            { "C:PRG", new[] { "PA", "PreambleBits", "RS", "ResetPacketsStart", "PP", "ProgrammingPackets", "RC", "ResetPacketsContinue",
                "AD", "AckDeltaCurrent", "MC", "MaxTrackCurrent", "SD", "ShortCircuitDelay", "PD", "PowerStableDelay",
                "OD", "SwitchOverDelay", "SP", "PowerStablePacket", "PR", "POMRepeat" } },
            { "C:DCC", new[] { "RC", "RailComCutout", "LS", "LastShortAddress", "TR", "TurnoutRepeat" } },
            { "C:ETH", new[] { "CT", "LAN_ConnectionType", "HN", "LAN_HostName", "IP", "LAN_IP_Address", "SN", "LAN_SubnetMask",
                "GW", "LAN_DefaultGateway", "D1", "LAN_PrimaryDNS", "D2", "LAN_SecondaryDNS", "MA", "ETH_MAC_Address", "LS", "ETH_Link_Status" } },
            { "C:WIF", new[] { "OM", "WiFi_OperatingMode", "MN", "mDNS_Name", "HN", "WiFi_HostName", "SS", "WiFi_SSID", "PW", "WiFi_PassWord",
                "IP", "WiFi_IP_Address", "SN", "WiFi_SubnetMask", "GW", "WiFi_DefaultGateway", "D1", "WiFi_PrimaryDNS", "D2", "WiFi_SecondaryDNS" } },
            { "C:DHC", new[] { "EN", "DHCP_Enabled", "IS", "DHCP_Start_IP_Address", "IE", "DHCP_End_IP_Address" } },
            { "C:NET", new[] { "FW", "FW_Version" } },
            { "M", new[] { "TC", "Track_Current", "TT", "Track_Temp", "CT", "CPU_Temp", "NT", "Network_Temp", "PC", "Prog_Current" } },
        };
        // YD9401 property prefix of each protocol code of C:UDP:/C:TCP:.
        static readonly Dictionary<string, string> Protocols = new Dictionary<string, string>
        {
            { "Z21L", "Z21" }, { "LBIN", "LN_Binary" }, { "LLBS", "LN_LBServer" }, { "WITH", "WiThrottle" }, { "XNET", "XN_LAN" }, { "YCMD", "YCMD" }
        };
        // Lines of the C:CLI, C:STA and C:APL lists until their END line.
        readonly Dictionary<string, List<string[]>> rows = new Dictionary<string, List<string[]>>();

        /// <summary>
        /// Handles one line from the station (answer, echo of a write or unsolicited), always CommandSet + one of:
        ///   V version serial [suffix]        P product [revision]      P:ON|P:OFF   E:ON|E:OFF   S:bus (fault)
        ///   C:CMD SR 0/1 PO 0/1 [BA n] SD delay/100   |   C:CMD AS|SS|AC value (one list entry)
        ///   C:LAN PR code P1 code TO timeout           C:PRG PA n RS n PP n RC n AD n MC n SD n PD n OD n SP n PR n
        ///   C:DCC RC 0/1 LS lastShort TR repeat        C:UDP:Z21L|C:TCP:LBIN/LLBS/WITH/XNET/YCMD flag.port.timeout (flag 0 = off)
        ///   C:ETH CT type+1 HN host | IP ip SN mask GW gw | D1 dns D2 dns | MA mac LS link status to end of line
        ///   C:WIF OM mode+1 MN mdns HN host | SS ssid PW password | IP .. SN .. GW .. | D1 .. D2 ..
        ///   C:DHC EN 0/1 IS start IE end               C:NET FW version (last line of Q:C:NET)
        ///   C:CLI server client port | C:STA host mac ip expires | C:APL ssid, each list closed by "END"
        ///   X:SVC|X:POM:a|X:ACC:a CV cv[=value] OK|FAIL|SHORT|NOREAD|BUSY
        ///   T: n /* // |* || (thrown/closed, output on/off)  |  T: n aspect
        ///   M TC mA TT °C CT °C NT °C PC mA (invariant culture)
        /// Unknown lines are ignored.
        /// </summary>
        void Parse(string line)
        {
            if (!line.StartsWith(CommandSet)) return;
            string[] t = line.Substring(CommandSet.Length).Split(' ');
            string head = t[0];
            switch (head)
            {
                case "V":
                    SetVersion(t[1]);
                    SerialSuffix = t.Length > 3 ? t[3] : "";
                    SerialNumber = t[2];
                    return;
                case "P":
                    if (ProductNumberLock) return;
                    Revision = t.Length > 2 ? t[2] : "";
                    // Every reply is announced, an unchanged number too: the main window shows the product then.
                    if (ProductNumber == t[1]) ProductNumberChanged?.Invoke(t[1]);
                    ProductNumber = t[1];
                    return;
                case "P:ON":
                case "P:OFF":
                    PowerChanged?.Invoke(Tag, head == "P:ON" ? OnOff.On : OnOff.Off);
                    return;
                case "E:ON":
                case "E:OFF":
                    EmergencyChanged?.Invoke(Tag, head == "E:ON" ? OnOff.On : OnOff.Off);
                    return;
                case "T:":
                    if (int.TryParse(t[2], out int aspect)) AspectChanged?.Invoke(Tag, int.Parse(t[1]), aspect);
                    else TurnoutChanged?.Invoke(Tag, int.Parse(t[1]), t[2][0] == '/' ? ThrownClosed.Thrown : ThrownClosed.Closed,
                        t[2][1] == '*' ? OnOff.On : OnOff.Off);
                    return;
                case "C:CLI":
                case "C:STA":
                case "C:APL":
                    ListLine(head, t);
                    return;
                case "C:CMD":
                    List<string> list = t[1] == "AS" ? cmd.AddressSteps : t[1] == "SS" ? cmd.SavedSlots : t[1] == "AC" ? cmd.ActualSlots : null;
                    if (list == null) break;
                    list.Add(string.Join(" ", t, 2, t.Length - 2));
                    return;
                case "C:LAN":
                    // The form takes LANTimeout from the table when the protocol changes, so the table comes first.
                    int index = Array.IndexOf(LanCodes, t[Array.IndexOf(t, "PR") + 1]);
                    if (index >= 0) LANTimeouts[index] = int.Parse(t[Array.IndexOf(t, "TO") + 1]);
                    break;
            }
            if (head.StartsWith("S:"))
            {
                ShortChanged?.Invoke(Tag, int.Parse(head.Substring(2)));
            }
            else if (head.StartsWith("X:"))
            {
                string status = t[t.Length - 1];
                int equals = t[2].IndexOf('=');
                if (status == "OK" && equals > 0) prg.ProgValue = int.Parse(t[2].Substring(equals + 1));
                prg.ProgStatus = status == "SHORT" ? "SHORT !!" : status == "NOREAD" ? "NO READ" : status;
                ProgStatus?.Invoke(Tag, line);
            }
            else if (head.StartsWith("C:UDP:") || head.StartsWith("C:TCP:"))
            {
                string name = Protocols[head.Substring(6)];
                string[] v = t[1].Split('.');
                Type type = typeof(YD9401);
                type.GetProperty(name + "_Protocol").SetValue(yd9401, v[0] != "0", null);
                type.GetProperty(name + "_Port").SetValue(yd9401, int.Parse(v[1]), null);
                type.GetProperty(name + "_Timeout").SetValue(yd9401, int.Parse(v[2]), null);
            }
            else if (Fields.TryGetValue(head, out string[] fields))
            {
                object target = head == "C:CMD" ? cmd : head == "C:PRG" ? prg : head == "C:DCC" ? dcc : head == "C:LAN" || head == "M" ? this : (object)yd9401;
                for (int k = 1; k + 1 < t.Length; k += 2)
                {
                    int f = Array.IndexOf(fields, t[k]);
                    if (f < 0) continue;
                    bool rest = head == "C:ETH" && t[k] == "LS";
                    PropertyInfo p = target.GetType().GetProperty(fields[f + 1]);
                    object value = p.PropertyType == typeof(bool) ? t[k + 1] != "0"
                        : Convert.ChangeType(rest ? string.Join(" ", t, k + 1, t.Length - k - 1) : t[k + 1], p.PropertyType, CultureInfo.InvariantCulture);
                    if (head == "C:ETH" && t[k] == "CT" || head == "C:WIF" && t[k] == "OM") value = (int)value - 1;
                    if (head == "C:CMD" && t[k] == "SD") value = (int)value * 100;
                    p.SetValue(target, value, null);
                    if (rest) break;
                }
                if (head == "C:NET") yd9401.YD9401Updated();
            }
        }

        void ListLine(string head, string[] t)
        {
            if (!rows.TryGetValue(head, out List<string[]> list)) rows[head] = list = new List<string[]>();
            if (t.Length != 2 || t[1] != "END")
            {
                list.Add(t);
                return;
            }
            rows.Remove(head);
            if (head == "C:APL")
            {
                yd9401.WiFi_AP_List = list.Select(r => string.Join(" ", r, 1, r.Length - 1)).ToList();
                yd9401.WiFi_AP_Add();
                return;
            }
            if (head == "C:CLI")
            {
                List<YD9401_Client> clients = list.Select(r => new YD9401_Client { Server = r[1], Client = r[2], Port = r[3] }).ToList();
                if (clients.Count == 0) clients.Add(new YD9401_Client { Server = "No Clients" });
                yd9401.YD9401_Clients = clients;
            }
            else
            {
                yd9401.Clients = list.Select(r => new DHCP_Client_YD9401 { Hostname = r[1], MAC_Address = r[2], IPAddress = r[3], ExpiresIn = r[4] }).ToList();
            }
            yd9401.YD9401Updated();
        }
        #endregion
    }

    public enum OnOff { Off, On }

    public enum ThrownClosed { Thrown, Closed }
}
