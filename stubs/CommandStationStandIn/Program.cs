// Stand-in for the command station (a device): a console program that answers the station's text protocol on
// 127.0.0.1 (and optionally a serial device) so the program can be run and tested without one; not the real firmware.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace CommandStationStandIn
{
    static class Program
    {
        // --port N (5580) --serial /dev/path --product 7001 --revision E --sn 700100000001 --version 1.0.0
        // --mdns HOSTNAME announces the station as _ydcommand._tcp (run it only in a private network namespace)
        static int Main(string[] args)
        {
            var o = new Dictionary<string, string> { ["--port"] = "5580", ["--product"] = "7001", ["--version"] = "1.0.0" };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                o[args[i]] = args[i + 1];
            }
            string product = o["--product"], serialPath, revision;
            string sn = o.ContainsKey("--sn") ? o["--sn"] : product + "00000001";
            if (!sn.StartsWith(product))
            {
                Console.Error.WriteLine("The serial number must start with the product digits " + product + ".");
                return 2;
            }
            var station = new Station(product, sn, o["--version"]);
            if (o.TryGetValue("--revision", out revision)) station.Revision = revision;
            int port = station.ListenTcp(int.Parse(o["--port"]));
            string where = "127.0.0.1:" + port;
            if (o.TryGetValue("--serial", out serialPath))
            {
                station.ServeSerial(serialPath);
                where += " and " + serialPath;
            }
            string mdnsName;
            if (o.TryGetValue("--mdns", out mdnsName)) new MdnsAnnouncer(mdnsName, port, new[] { "name=" + mdnsName });
            Console.WriteLine("Command station stand-in " + product + " " + sn + " listening on " + where);
            for (string line; (line = Console.ReadLine()) != null; )
            {
                // A command line (e.g. "Q:V") shows what the station would answer; anything else is a console action.
                if (Regex.IsMatch(line.Trim(), @"^(DR\.)?[A-Z]:"))
                {
                    string c = line.Trim();
                    foreach (string r in station.Answer(c.StartsWith("DR.") ? c : "DR." + c)) Console.WriteLine(r);
                }
                else
                {
                    station.Console(line);
                }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
