// Part of the stand-in for the command station: answers mDNS queries for "_ydcommand._tcp.local" as the
// station does, with PTR, SRV, TXT and A (127.0.0.1) records. It joins and sends on the loopback interface only.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CommandStationStandIn
{
    public class MdnsAnnouncer : IDisposable
    {
        const string serviceName = "_ydcommand._tcp.local";
        static readonly IPEndPoint group = new IPEndPoint(IPAddress.Parse("224.0.0.251"), 5353);
        readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        readonly string hostName;
        readonly int port;
        readonly string[] txt;
        volatile bool disposed;

        public MdnsAnnouncer(string hostName, int port, string[] txt)
        {
            this.hostName = hostName;
            this.port = port;
            this.txt = txt;
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, group.Port));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastLoopback, true);
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group.Address, IPAddress.Loopback));
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
            new Thread(Listen) { IsBackground = true }.Start();
        }

        // Sends the goodbye: the same records with TTL 0.
        public void Dispose()
        {
            socket.SendTo(Response(0), group);
            disposed = true;
            socket.Close();
        }

        void Listen()
        {
            var b = new byte[9000];
            while (true)
            {
                try
                {
                    socket.Receive(b);
                    if ((b[2] & 0x80) == 0 && AsksForService(b))
                        socket.SendTo(Response(120), group);
                }
                catch (Exception)
                {
                    // Closed by Dispose; otherwise a malformed query is ignored.
                    if (disposed)
                        return;
                }
            }
        }

        // True when a question asks for the PTR (or ANY) records of serviceName; compressed names are not matched.
        static bool AsksForService(byte[] b)
        {
            int p = 12;
            for (int i = b[4] << 8 | b[5]; i > 0; i--)
            {
                var labels = new List<string>();
                for (; b[p] != 0 && b[p] < 0xC0; p += b[p] + 1)
                    labels.Add(Encoding.UTF8.GetString(b, p + 1, b[p]));
                p += b[p] == 0 ? 1 : 2;
                int type = b[p] << 8 | b[p + 1];
                p += 4;
                if ((type == 12 || type == 255) && string.Equals(string.Join(".", labels), serviceName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        byte[] Response(int ttl)
        {
            string instance = hostName + "." + serviceName, host = hostName + ".local";
            // Header: response, authoritative, 1 answer (PTR), 3 additional records (SRV, TXT, A).
            var o = new List<byte> { 0, 0, 0x84, 0, 0, 0, 0, 1, 0, 0, 0, 3 };
            var data = new List<byte>();
            Name(data, instance);
            Record(o, serviceName, 12, ttl, data);
            data = new List<byte> { 0, 0, 0, 0, (byte)(port >> 8), (byte)port };
            Name(data, host);
            Record(o, instance, 33, ttl, data);
            data = new List<byte>();
            foreach (var entry in txt)
            {
                data.Add((byte)Encoding.UTF8.GetByteCount(entry));
                data.AddRange(Encoding.UTF8.GetBytes(entry));
            }
            Record(o, instance, 16, ttl, data);
            Record(o, host, 1, ttl, new List<byte> { 127, 0, 0, 1 });
            return o.ToArray();
        }

        static void Name(List<byte> o, string name)
        {
            foreach (var label in name.Split('.'))
            {
                o.Add((byte)Encoding.UTF8.GetByteCount(label));
                o.AddRange(Encoding.UTF8.GetBytes(label));
            }
            o.Add(0);
        }

        static void Record(List<byte> o, string name, int type, int ttl, List<byte> data)
        {
            Name(o, name);
            o.AddRange(new[] { (byte)0, (byte)type, (byte)0, (byte)1, (byte)(ttl >> 24), (byte)(ttl >> 16), (byte)(ttl >> 8), (byte)ttl,
                (byte)(data.Count >> 8), (byte)data.Count });
            o.AddRange(data);
        }
    }
}
