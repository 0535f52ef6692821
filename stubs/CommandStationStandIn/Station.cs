// Stand-in for the command station (a device): answers the station's text protocol over
// TCP (127.0.0.1) or a serial device and keeps plausible state, so the program can run without one; not the real firmware.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CommandStationStandIn
{
    public class Station
    {
        const string Set = "DR.";

        // Factory settings, one protocol line each (without "C:"), in the order Q:C:<section> reports them.
        static readonly string[] Defaults =
        {
            "CMD SR 1 PO 0 BA 0 SD 25", "CMD AS 28", "CMD AS 128", "CMD SS 3", "CMD SS 10", "CMD AC 3",
            "LAN PR XNET P1 LBIN TO 100",
            "PRG PA 14 RS 25 PP 7 RC 7 AD 60 MC 500 SD 50 PD 1000 OD 250 SP 1 PR 10",
            "DCC RC 1 LS 127 TR 3",
            "UDP:Z21L 1.21105.120", "TCP:LBIN 0.5560.60", "TCP:LLBS 0.5561.60", "TCP:WITH 4.12090.60",
            "TCP:XNET 0.5550.60", "TCP:YCMD 6.5580.60",
            "ETH CT 2 HN YD9401-LAN", "ETH IP 192.168.0.94 SN 255.255.255.0 GW 192.168.0.1",
            "ETH D1 192.168.0.1 D2 8.8.8.8", "ETH MA 84:CC:A8:7A:0E:6F LS UP 100Mbps, Full Duplex",
            "WIF OM 1 MN YD9401 HN YD9401-WIFI", "WIF SS YD9401 PW 12345678",
            "WIF IP 192.168.16.254 SN 255.255.255.0 GW 192.168.16.254", "WIF D1 192.168.16.254 D2 8.8.8.8",
            "DHC EN 1 IS 192.168.16.100 IE 192.168.16.200",
            "NET FW V1.0.0",
        };

        // Sections whose writes change single keys (Control_Props writes CMD without BA); others are whole lines.
        static readonly string[] KeyValueSections = { "CMD", "LAN", "PRG", "DCC" };

        static readonly Dictionary<string, string[]> Lists = new Dictionary<string, string[]>
        {
            ["CLI"] = new[] { "WITH 192.168.16.101 12090", "YCMD 192.168.0.20 5580" },
            ["STA"] = new[] { "phone 3C:71:BF:12:34:56 192.168.16.101 7185", "laptop 00:1B:44:11:3A:B7 192.168.16.102 3540" },
            ["APL"] = new[] { "YD9401", "HomeNet", "Garden" },
        };

        readonly string product, serial, version;
        readonly object gate = new object(), writeLock = new object();
        readonly List<string> received = new List<string>();
        readonly List<Stream> outputs = new List<Stream>();
        readonly Dictionary<string, int[]> decoders = new Dictionary<string, int[]>();
        readonly Dictionary<int, string> turnouts = new Dictionary<int, string>();
        readonly Random random = new Random();
        readonly Timer measureTimer;
        List<string> settings = new List<string>(Defaults);
        bool power, emergency, decoder = true;
        TcpListener listener;
        TcpClient client;
        FileStream serialIn, serialOut;

        public Station(string product, string serial, string version)
        {
            this.product = product;
            this.serial = serial;
            this.version = version;
            measureTimer = new Timer(_ => Broadcast(new[] { Measurement() }));
        }

        /// <summary>Reported after the product number in the Q:P reply when set, e.g. "E".</summary>
        public string Revision { get; set; }

        /// <summary>Every line received over TCP or serial, as received (with "DR."), without the line end.</summary>
        public IList<string> Received
        {
            get { lock (received) return received.ToList(); }
        }

        public int ListenTcp(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = listener.AcceptTcpClient();
                        client?.Close();    // a new connection replaces the old one
                        client = c;
                        var s = c.GetStream();
                        lock (outputs) outputs.Add(s);
                        Run(() => Serve(s, s));
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void ServeSerial(string devicePath)
        {
            // Mono's SerialPort cannot open a pty (DTR/RTS ioctls fail), so the device is opened as files; stty makes
            // the tty raw so that no echo or CR/LF translation gets in the way.
            Process.Start("stty", "-F " + devicePath + " raw -echo").WaitForExit();
            serialIn = new FileStream(devicePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            serialOut = new FileStream(devicePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            lock (outputs) outputs.Add(serialOut);
            Run(() => Serve(serialIn, serialOut));
        }

        /// <summary>What a person does at the station; the resulting lines go to every connected client.</summary>
        public void Console(string line)
        {
            string[] w = line.Trim().Split(' ');
            string a = w.Length > 1 ? w[1] : "", b = w.Length > 2 ? w[2] : "", c = w.Length > 3 ? w[3] : "";
            switch (w[0])
            {
                case "short":
                    if (Regex.IsMatch(a, @"^\d{1,3}$"))
                        Broadcast(new[] { Set + "S:" + a }.Concat(a == "0" ? Answer(Set + "P:OFF") : new string[0]));
                    break;
                case "turnout":
                    string side = b == "thrown" ? "/" : "|";
                    Broadcast(Answer(Set + "T: " + a + " " + side + (c == "on" ? "*" : side)));
                    break;
                case "aspect":
                    Broadcast(Answer(Set + "T: " + a + " " + b));
                    break;
                case "power":
                    Broadcast(Answer(Set + "P:" + a.ToUpperInvariant()));
                    break;
                case "emergency":
                    Broadcast(Answer(Set + "E:" + a.ToUpperInvariant()));
                    break;
                case "decoder":
                    lock (gate) decoder = a == "on";
                    break;
                case "send":
                    Broadcast(new[] { line.Trim().Substring(4).Trim() });
                    break;
            }
        }

        /// <summary>Handles one command line ("DR.Q:V") like a received one and returns the reply lines instead of sending them.</summary>
        public IList<string> Answer(string line)
        {
            var r = new List<string>();
            if (line.StartsWith(Set))
            {
                lock (gate) Handle(line.Substring(Set.Length), r);
            }
            return r.Select(l => Set + l).ToList();
        }

        public void Stop()
        {
            measureTimer.Dispose();
            listener?.Stop();
            client?.Close();
            // The reader thread may still be inside a read of the tty, which makes Mono's close complain.
            try { serialIn?.Close(); } catch (IOException) { }
            try { serialOut?.Close(); } catch (IOException) { }
        }

        void Handle(string c, List<string> r)
        {
            Match m;
            if (c == "Q:V")
            {
                r.Add("V " + version + " " + serial);
            }
            else if (c == "Q:P")
            {
                r.Add(("P " + product + " " + Revision).TrimEnd());
            }
            else if (c == "Q:E")
            {
                r.Add(power ? "P:ON" : "P:OFF");
                if (emergency) r.Add("E:ON");
            }
            else if (c == "P:ON" || c == "P:OFF")
            {
                power = c == "P:ON";
                r.Add(c);
                if (power && emergency)
                {
                    emergency = false;
                    r.Add("E:OFF");
                }
            }
            else if (c == "E:ON" || c == "E:OFF")
            {
                emergency = c == "E:ON";
                r.Add(c);
            }
            else if ((m = Regex.Match(c, @"^Q:M:(\d{1,3})$")).Success)
            {
                int ms = int.Parse(m.Groups[1].Value) * 1000;
                measureTimer.Change(ms > 0 ? 0 : Timeout.Infinite, ms > 0 ? ms : Timeout.Infinite);
            }
            else if ((m = Regex.Match(c, @"^Q:C:(\w+)$")).Success)
            {
                string x = m.Groups[1].Value;
                if (Lists.ContainsKey(x))
                {
                    r.AddRange(Lists[x].Concat(new[] { "END" }).Select(l => "C:" + x + " " + l));
                }
                else
                {
                    // NET reports every network section (UDP:, TCP:, ETH, WIF, DHC, NET)
                    r.AddRange(settings.Where(l => Section(l) == x || x == "NET" && !KeyValueSections.Contains(Section(l))).Select(l => "C:" + l));
                }
            }
            else if (c.StartsWith("C:"))
            {
                string w = c.Substring(2);
                int i = settings.FindIndex(l => Key(l) == Key(w));
                if (i >= 0)
                {
                    settings[i] = KeyValueSections.Contains(Section(w)) ? Merge(settings[i], w) : w;
                    r.Add(c);
                }
            }
            else if ((m = Regex.Match(c, @"^(Q:)?X:(SVC|POM:\d{1,5}|ACC:\d{1,5}) CV (\d{1,5})(=(\d{1,5}))?$")).Success)
            {
                ProgramCv(m.Groups[2].Value, int.Parse(m.Groups[3].Value), m.Groups[1].Success ? null : m.Groups[5].Value, r);
            }
            else if ((m = Regex.Match(c, @"^T: (\d{1,5}) (/\*|//|\|\*|\|\||\d{1,3})$")).Success)
            {
                turnouts[int.Parse(m.Groups[1].Value)] = m.Groups[2].Value;
                r.Add(c);
            }
            else if (c.StartsWith("U:R:") && c.Substring(4).Split(' ')[0] == serial)
            {
                settings = new List<string>(Defaults);
            }
        }

        // value null = read; "" = a write without value (ignored)
        void ProgramCv(string target, int cv, string value, List<string> r)
        {
            if (value == "") return;
            string head = "X:" + target + " CV " + cv;
            if (target == "SVC" && !decoder)
            {
                r.Add(head + " NOREAD");
            }
            else if (cv < 1 || cv > 1024 || value != null && int.Parse(value) > 255)
            {
                r.Add(head + " FAIL");
            }
            else
            {
                int[] d;
                // Each target gets an invented decoder on first use, so reads and writes succeed
                // with no decoder present, unlike a real station, which must reach a decoder on
                // the track.
                if (!decoders.TryGetValue(target, out d))
                {
                    // a fresh decoder: address 3, 28 speed steps, analogue on (CV29=6)
                    d = decoders[target] = new int[1025];
                    d[1] = 3; d[3] = 5; d[4] = 5; d[7] = 10; d[8] = 13; d[17] = 192; d[18] = 3; d[29] = 6;
                }
                if (value != null) d[cv] = int.Parse(value);
                r.Add(head + "=" + d[cv] + " OK");
            }
        }

        /// <summary>
        /// The readings are invented: a random track current only while power is on, and
        /// temperatures just above fixed values, where a real station reports measured ones.
        /// </summary>
        string Measurement()
        {
            lock (gate)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}M TC {1} TT {2:F1} CT {3:F1} NT {4:F1} PC 0", Set,
                    power ? 120 + random.Next(60) : 0, 31 + random.NextDouble(), 40 + random.NextDouble(), 44 + random.NextDouble());
            }
        }

        static string Section(string line)
        {
            return line.Split(' ')[0];
        }

        // Which stored line a write replaces: the section, or section + first key for ETH/WIF/DHC/NET lines.
        static string Key(string line)
        {
            string[] t = line.Split(' ');
            return t[0].Contains(":") || KeyValueSections.Contains(t[0]) || t.Length < 2 ? t[0] : t[0] + " " + t[1];
        }

        static string Merge(string old, string write)
        {
            List<string> t = old.Split(' ').ToList();
            string[] n = write.Split(' ');
            for (int j = 1; j + 1 < n.Length; j += 2)
            {
                int at = Enumerable.Range(0, t.Count / 2).Select(k => 2 * k + 1).FirstOrDefault(k => t[k] == n[j]);
                if (at > 0) t[at + 1] = n[j + 1];
                else t.AddRange(new[] { n[j], n[j + 1] });
            }
            return string.Join(" ", t);
        }

        void Serve(Stream input, Stream s)
        {
            var line = new List<byte>();
            try
            {
                for (int b; (b = input.ReadByte()) >= 0; )
                {
                    if (b != '\n')
                    {
                        line.Add((byte)b);
                        continue;
                    }
                    string text = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                    line.Clear();
                    if (text.Length == 0) continue;
                    lock (received) received.Add(text);
                    Write(s, Answer(text));
                }
            }
            catch (Exception)
            {
                // closed by Stop, by the peer, or replaced by a new connection
            }
            lock (outputs) outputs.Remove(s);
        }

        void Broadcast(IEnumerable<string> lines)
        {
            Stream[] all;
            lock (outputs) all = outputs.ToArray();
            lines = lines.ToList();
            foreach (var s in all) Write(s, lines);
        }

        void Write(Stream s, IEnumerable<string> lines)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(string.Concat(lines.Where(l => l.Length > 0).Select(l => l + "\r\n")));
            if (bytes.Length == 0) return;
            try
            {
                lock (writeLock)
                {
                    s.Write(bytes, 0, bytes.Length);
                    s.Flush();
                }
            }
            catch (Exception)
            {
                // the client went away; its reader removes it
            }
        }

        static void Run(ThreadStart body)
        {
            new Thread(body) { IsBackground = true }.Start();
        }
    }
}
