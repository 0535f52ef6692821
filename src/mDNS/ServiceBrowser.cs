/*
 * Discovers network services by multicast DNS. StartBrowse joins the mDNS group on the IPv4
 * interfaces, sends PTR questions for the requested types at once, after one second and then every
 * five seconds, and starts a background thread that reads all responses. That thread alone keeps
 * per-instance SRV and TXT data and per-host IPv4 addresses. After each packet it builds an
 * announcement for every complete instance and raises ServiceAdded, ServiceChanged or
 * ServiceRemoved, posted to the caller's synchronization context when one was captured. StopBrowse
 * clears the socket first, which ends the thread and silences further events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SolriRo.mDNS
{
    /// <summary>
    /// One service instance as last reported, e.g. Hostname "YD9401", Domain "local.", Type "_ydcommand._tcp".
    /// </summary>
    public class ServiceAnnouncement
    {
        /// <summary>
        /// First label of the SRV target host, e.g. "YD9401" from "YD9401.local".
        /// </summary>
        public string Hostname { get; internal set; }
        /// <summary>
        /// Labels after the instance and type labels, dot-joined, with a trailing dot.
        /// </summary>
        public string Domain { get; internal set; }
        public string Type { get; internal set; }
        /// <summary>
        /// TXT strings in packet order; empty when the record held none.
        /// </summary>
        public IList<string> Txt { get; internal set; }
        /// <summary>
        /// IPv4 addresses of the target host from A records, in the order seen; an address
        /// announced again moves to the end.
        /// </summary>
        public IList<IPAddress> Addresses { get; internal set; }
        /// <summary>
        /// Port taken from the SRV record.
        /// </summary>
        public ushort Port { get; internal set; }
    }

    public class ServiceAnnouncementEventArgs : EventArgs
    {
        public ServiceAnnouncementEventArgs(ServiceAnnouncement announcement)
        {
            Announcement = announcement;
        }

        public ServiceAnnouncement Announcement { get; }
    }

    /// <summary>
    /// Browses service types by multicast DNS (PTR queries to 224.0.0.251:5353) and reports each instance
    /// once its SRV, TXT and address records are known.
    /// </summary>
    public class ServiceBrowser
    {
        /// <summary>
        /// Also the local port bound, so multicast answers sent to the group reach this socket.
        /// </summary>
        static readonly IPEndPoint group = new IPEndPoint(IPAddress.Parse("224.0.0.251"), 5353);
        /// <summary>
        /// Non-null while browsing. Receive and Raise compare it with their own socket to tell
        /// whether their browse is still current.
        /// </summary>
        volatile Socket socket;
        /// <summary>
        /// Resends the query periodically; disposed by StopBrowse.
        /// </summary>
        Timer timer;

        public event EventHandler<ServiceAnnouncementEventArgs> ServiceAdded;
        public event EventHandler<ServiceAnnouncementEventArgs> ServiceChanged;
        public event EventHandler<ServiceAnnouncementEventArgs> ServiceRemoved;

        public bool IsBrowsing => socket != null;

        public void StartBrowse(string serviceType, bool useSynchronizationContext = true)
        {
            StartBrowse(new[] { serviceType }, useSynchronizationContext);
        }

        public void StartBrowse(IEnumerable<string> serviceTypes, bool useSynchronizationContext = true)
        {
            // A running browse must be stopped before a new one starts.
            if (socket != null)
                throw new InvalidOperationException("Already browsing");
            var types = serviceTypes.ToArray();
            // Captured on the calling thread so that events can be posted back to it; null raises
            // them on the receive thread.
            var context = useSynchronizationContext ? SynchronizationContext.Current : null;
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress lets this socket share port 5353 with other mDNS software on the same
            // machine.
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            s.Bind(new IPEndPoint(IPAddress.Any, group.Port));
            // Lets multicast sent from this machine also reach sockets on it.
            s.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastLoopback, true);
            foreach (var local in LocalAddresses())
            {
                try
                {
                    // Joins the group once per local IPv4 address. An address whose join throws is
                    // skipped, so one failing adapter does not stop browsing.
                    s.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group.Address, local));
                }
                catch (SocketException)
                {
                }
            }
            // Set before the thread starts, so the exception filter in Receive sees this socket as
            // current.
            socket = s;
            new Thread(() => Receive(s, types, context)) { IsBackground = true }.Start();

            // One PTR question per type, "<type>.local".
            var query = new List<byte> { 0, 0, 0, 0, 0, (byte)types.Length, 0, 0, 0, 0, 0, 0 };
            // The 12-byte header above has ID 0 and flags 0, a plain query, and holds the question
            // count in the low byte of its count field.
            foreach (var type in types)
            {
                // For example, "_ydcommand._tcp" gives the labels "_ydcommand", "_tcp" and
                // "local", each prefixed by its UTF-8 byte length.
                foreach (var label in (type + ".local").Split('.'))
                {
                    query.Add((byte)Encoding.UTF8.GetByteCount(label));
                    query.AddRange(Encoding.UTF8.GetBytes(label));
                }
                // The terminating zero label, then type 12 (PTR) and class 1 (IN), both
                // big-endian.
                query.AddRange(new byte[] { 0, 0, 12, 0, 1 });
            }
            var packet = query.ToArray();
            Send(s, packet);
            // The same packet goes out again after 1 s and then every 5 s, so services that start
            // later still answer.
            timer = new Timer(_ => Send(s, packet), null, 1000, 5000);
        }

        public void StopBrowse()
        {
            var s = socket;
            if (s == null)
                return;
            // Cleared before closing. The failing ReceiveFrom then no longer matches its filter,
            // so the thread returns, and Raise drops any event still in progress.
            socket = null;
            // A send still running on the timer thread fails on the closed socket and is swallowed
            // by Send.
            timer.Dispose();
            s.Close();
        }

        static IEnumerable<IPAddress> LocalAddresses()
        {
            // IPv4 unicast addresses of every interface not reported Down. The list is rebuilt on
            // each call, so sends use interfaces that appeared after the joins in StartBrowse.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus != OperationalStatus.Down)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses.Select(u => u.Address))
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        // Sends the query out of every IPv4 interface; one that cannot send, or a closed socket, is skipped.
        static void Send(Socket s, byte[] packet)
        {
            foreach (var local in LocalAddresses())
            {
                try
                {
                    // Picks the outgoing interface by its address before each send, so the query
                    // leaves on every network.
                    s.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, local.GetAddressBytes());
                    s.SendTo(packet, group);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Records gathered for one instance name. Last is the announcement most recently built,
        /// used to detect changes.
        /// </summary>
        class Service
        {
            /// <summary>
            /// Instance name labels, e.g. "YD9401", "_ydcommand", "_tcp", "local".
            /// </summary>
            public string[] Name;
            /// <summary>
            /// SRV target host labels. This, Txt and at least one host address must all be known
            /// before an announcement is built.
            /// </summary>
            public string[] Target;
            public ushort Port;
            public List<string> Txt;
            public ServiceAnnouncement Last;
        }

        void Receive(Socket s, string[] types, SynchronizationContext context)
        {
            // Both tables are used only by this thread, so they need no locking. They are keyed by
            // lower-cased dotted names.
            var services = new Dictionary<string, Service>();
            var hosts = new Dictionary<string, List<IPAddress>>();
            var b = new byte[9000];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    s.ReceiveFrom(b, ref from);
                }
                catch (SocketException) when (socket == s)
                {
                    // A socket error while this socket is still current is ignored. After
                    // StopBrowse the filter fails, and the next catch ends the thread.
                    continue;
                }
                catch (Exception)
                {
                    // Any other failure, including the close by StopBrowse, ends the thread.
                    return;
                }
                try
                {
                    // Responses only; the questions are skipped, then answer, authority and additional
                    // records are all read alike.
                    if ((b[2] & 0x80) == 0)
                        continue;
                    // Records start after the 12-byte header. Big-endian counts sit at offsets 4
                    // (questions), then 6, 8 and 10 (answer, authority and additional records).
                    int p = 12;
                    for (int i = U16(b, 4); i > 0; i--)
                    {
                        ReadName(b, ref p);
                        // Skips each question's type and class, two bytes each.
                        p += 4;
                    }
                    for (int i = U16(b, 6) + U16(b, 8) + U16(b, 10); i > 0; i--)
                    {
                        var name = ReadName(b, ref p);
                        // After the name come the type at p, the class at p+2, the TTL at p+4 to
                        // p+7, the data length at p+8 and the data from p+10.
                        int type = U16(b, p), length = U16(b, p + 8), d = p + 10;
                        // A TTL of zero is an mDNS goodbye, which withdraws the record.
                        bool goodbye = U16(b, p + 4) == 0 && U16(b, p + 6) == 0;
                        // p moves past the data first, so each case reads through d without
                        // disturbing the position of the next record.
                        p = d + length;
                        string key = Key(name);
                        Service service;
                        switch (type)
                        {
                            // PTR: the name is a browsed type, e.g. "_ydcommand._tcp.local", and
                            // the data is an instance name. A goodbye forgets the instance;
                            // otherwise the instance is registered to wait for its SRV and TXT.
                            case 12:
                                if (!IsType(name, 0, types))
                                    break;
                                var instance = ReadName(b, ref d);
                                if (goodbye)
                                    Remove(services, Key(instance), s, context);
                                else
                                    Find(services, instance, types);
                                break;
                            // SRV: the data holds priority, weight and port (two bytes each), then
                            // the target host name. Priority and weight are not used.
                            case 33:
                                // A goodbye SRV removes the whole instance, as a goodbye PTR does.
                                if (goodbye)
                                    Remove(services, key, s, context);
                                else if ((service = Find(services, name, types)) != null)
                                {
                                    service.Port = (ushort)U16(b, d + 4);
                                    d += 6;
                                    service.Target = ReadName(b, ref d);
                                }
                                break;
                            // TXT: length-prefixed strings up to the record end, with a zero
                            // length ending the list early. A new record replaces the previous
                            // strings; a goodbye TXT is ignored.
                            case 16:
                                if (!goodbye && (service = Find(services, name, types)) != null)
                                {
                                    service.Txt = new List<string>();
                                    for (int t = d; t < p && b[t] > 0; t += b[t] + 1)
                                        service.Txt.Add(Encoding.UTF8.GetString(b, t + 1, b[t]));
                                }
                                break;
                            // A: only 4-byte IPv4 data is used. It is keyed by the host name,
                            // which is later matched against SRV targets.
                            case 1:
                                if (length != 4)
                                    break;
                                var address = new IPAddress(new[] { b[d], b[d + 1], b[d + 2], b[d + 3] });
                                if (!hosts.TryGetValue(key, out var list))
                                    hosts[key] = list = new List<IPAddress>();
                                // Removing first keeps each address once and moves a re-announced
                                // one to the end. That can change the order and so raise
                                // ServiceChanged. A goodbye only removes.
                                list.Remove(address);
                                if (!goodbye)
                                    list.Add(address);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // A malformed packet is dropped; what it held before the fault is kept.
                }

                // Runs after every packet, even a dropped one, over all instances. An instance
                // lacking a target, TXT or at least one target address waits for later packets.
                foreach (var service in services.Values)
                {
                    if (service.Target == null || service.Txt == null
                        || !hosts.TryGetValue(Key(service.Target), out var addresses) || addresses.Count == 0)
                        continue;
                    // For example, instance "YD9401._ydcommand._tcp.local" gives Type
                    // "_ydcommand._tcp" and Domain "local.". Hostname comes from the SRV target,
                    // not from the instance.
                    var now = new ServiceAnnouncement
                    {
                        Hostname = service.Target[0],
                        Domain = string.Join(".", service.Name.Skip(3)) + ".",
                        Type = service.Name[1] + "." + service.Name[2],
                        Txt = service.Txt.ToList(),
                        Addresses = addresses.ToList(),
                        Port = service.Port
                    };
                    var last = service.Last;
                    service.Last = now;
                    // The first complete build raises ServiceAdded. Later builds raise
                    // ServiceChanged only when host, port, TXT or addresses differ, so a repeated
                    // identical answer raises nothing.
                    if (last == null)
                        Raise(ServiceAdded, now, s, context);
                    else if (last.Hostname != now.Hostname || last.Port != now.Port
                        || !last.Txt.SequenceEqual(now.Txt) || !last.Addresses.SequenceEqual(now.Addresses))
                        Raise(ServiceChanged, now, s, context);
                }
            }
        }

        /// <summary>
        /// Big-endian 16-bit value at p, the byte order of every DNS header and record field.
        /// </summary>
        static int U16(byte[] b, int p)
        {
            return b[p] << 8 | b[p + 1];
        }

        /// <summary>
        /// DNS names compare without case, so "YD9401.local" and "yd9401.LOCAL" share one entry.
        /// </summary>
        static string Key(string[] name)
        {
            return string.Join(".", name).ToLowerInvariant();
        }

        // True when name[start], name[start + 1] is one of the browsed types, e.g. "_ydcommand", "_tcp".
        static bool IsType(string[] name, int start, string[] types)
        {
            // Also requires at least one label after the type pair, the domain.
            return name.Length > start + 2
                && types.Any(t => string.Equals(t, name[start] + "." + name[start + 1], StringComparison.OrdinalIgnoreCase));
        }

        // The service of an instance name "<instance>.<type>.<domain>", created on first sight; null for other types.
        static Service Find(Dictionary<string, Service> services, string[] name, string[] types)
        {
            // Instance names hold the type in labels 1 and 2, after the instance label.
            if (!IsType(name, 1, types))
                return null;
            if (!services.TryGetValue(Key(name), out var service))
                services[Key(name)] = service = new Service { Name = name };
            return service;
        }

        void Remove(Dictionary<string, Service> services, string key, Socket s, SynchronizationContext context)
        {
            // An unknown key does nothing. ServiceRemoved is raised only for an instance that was
            // already announced.
            if (services.TryGetValue(key, out var service))
            {
                services.Remove(key);
                if (service.Last != null)
                    Raise(ServiceRemoved, service.Last, s, context);
            }
        }

        void Raise(EventHandler<ServiceAnnouncementEventArgs> handler, ServiceAnnouncement announcement, Socket s, SynchronizationContext context)
        {
            // Drops events from a browse that was stopped, or replaced by a new StartBrowse, while
            // this packet was being handled.
            if (handler == null || socket != s)
                return;
            var e = new ServiceAnnouncementEventArgs(announcement);
            // Post queues the handler on the captured context without waiting, so the receive
            // thread does not block on it.
            if (context != null)
                context.Post(_ => handler(this, e), null);
            else
                handler(this, e);
        }

        // Reads a possibly compressed name as its labels; a pointer must point backwards, so a loop cannot occur.
        static string[] ReadName(byte[] b, ref int p)
        {
            var labels = new List<string>();
            // The position just after the first pointer, where the caller continues; -1 while no
            // pointer has been followed.
            int end = -1;
            while (b[p] != 0)
            {
                // Top two bits set marks a two-byte pointer whose low 14 bits are an offset from
                // the packet start.
                if ((b[p] & 0xC0) == 0xC0)
                {
                    // For example, the bytes C0 0C give target 12, the first byte after the
                    // header.
                    int target = (b[p] & 0x3F) << 8 | b[p + 1];
                    if (target >= p)
                        throw new FormatException();
                    if (end < 0)
                        end = p + 2;
                    p = target;
                }
                else
                {
                    // Otherwise the byte is a label length, e.g. 5 followed by "local".
                    labels.Add(Encoding.UTF8.GetString(b, p + 1, b[p]));
                    p += b[p] + 1;
                }
            }
            // After a pointer the name ends two bytes past the first pointer; otherwise it ends
            // one byte past the terminating zero.
            p = end < 0 ? p + 1 : end;
            return labels.ToArray();
        }
    }
}
