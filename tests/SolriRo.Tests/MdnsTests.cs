using System.Threading;
using CommandStationStandIn;
using SolriRo.mDNS;
using Xunit;

namespace SolriRo.Tests
{
    // Needs multicast on lo (CI runs the tests in a network namespace with 224.0.0.0/4 routed to lo).
    public class MdnsTests
    {
        static ServiceAnnouncement Browse(string type, int milliseconds)
        {
            using (new MdnsAnnouncer("YD9401", 3737, new[] { "name=YD9401" }))
            {
                var browser = new ServiceBrowser();
                ServiceAnnouncement found = null;
                var added = new ManualResetEvent(false);
                browser.ServiceAdded += (s, e) => { found = e.Announcement; added.Set(); };
                browser.StartBrowse(type, false);
                added.WaitOne(milliseconds);
                browser.StopBrowse();
                return found;
            }
        }

        [Fact]
        public void FindsAnnouncedStation()
        {
            var a = Browse("_ydcommand._tcp", 5000);
            Assert.Equal("YD9401", a.Hostname);
            Assert.Equal("local.", a.Domain);
            Assert.Equal("_ydcommand._tcp", a.Type);
            Assert.Equal("127.0.0.1", a.Addresses[0].ToString());
            Assert.Equal(3737, a.Port);
            Assert.Equal("YD9401", a.Txt[0].Substring(5));
        }

        [Fact]
        public void IgnoresTypeNobodyAnnounces()
        {
            Assert.Null(Browse("_z21._udp", 1500));
        }
    }
}
