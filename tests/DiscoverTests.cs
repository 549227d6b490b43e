using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Xunit;

namespace Pelrimex.Tests
{
    /// <summary>
    /// The discovery datagrams of both versions (Pelrimex.Common iDiscover, BoxDiscover), answered by
    /// a box played by the test on UDP 9904. Runs in the "pc" namespace of stubs/lan.sh, where the
    /// broadcast reaches this process too.
    /// </summary>
    [Collection("udp9904")]
    public class DiscoverTests
    {
        static string Md5(string text)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        /// <summary>Receives one request, checks its HASH line, and answers a forged reply, then a true one
        /// (without the line omit); empty sends a zero-length datagram before them.</summary>
        static Thread AnswerOnce(string expectedCode, string expectedProduct, Dictionary<string, string> seen, bool empty = false, string omit = null)
        {
            UdpClient box = new UdpClient(new IPEndPoint(IPAddress.Any, 9904));
            box.Client.ReceiveTimeout = 5000;
            Thread t = new Thread(() =>
            {
                using (box)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    string request = Encoding.UTF8.GetString(box.Receive(ref from));
                    int hashAt = request.LastIndexOf("HASH=");
                    seen["hashOk"] = (Md5(request.Substring(0, hashAt)) == request.Substring(hashAt + 5)).ToString();
                    foreach (string line in request.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
                        seen[line.Split('=')[0]] = line.Substring(line.IndexOf('=') + 1);
                    string body = "Box 1.0\r\nCODE=" + (int.Parse(expectedCode) + 100) + "\r\nNAME=TESTBOX\r\nADDRESS=10.77.0.1\r\nHARDWARE=hw\r\nPRODUCT=FennoTro\r\nOS=os\r\nCAPACITY=1\r\nSERIAL=42\r\n";
                    if (omit != null)
                        body = body.Replace(omit, "");
                    IPEndPoint reply = new IPEndPoint(from.Address, int.Parse(seen["PORT"]));
                    if (empty)
                        box.Send(new byte[0], 0, reply);
                    byte[] forged = Encoding.UTF8.GetBytes(body.Replace("TESTBOX", "FORGED") + "HASH=" + Md5(body));
                    byte[] good = Encoding.UTF8.GetBytes(body + "HASH=" + Md5(body));
                    box.Send(forged, forged.Length, reply);
                    box.Send(good, good.Length, reply);
                }
            });
            t.Start();
            return t;
        }

        [Fact]
        public void DiscoverSendsHashedRequestAndSkipsForgedReply()
        {
            Dictionary<string, string> seen = new Dictionary<string, string>();
            Thread box = AnswerOnce("101", "FennoTro", seen);
            Pelrimex.Common.DiscoverHardware[] found = Pelrimex.Common.iDiscover.Discover();
            box.Join();

            Assert.Equal("True", seen["hashOk"]);
            Assert.Equal("101", seen["CODE"]);
            Assert.Equal("FennoTro", seen["PRODUCT"]);
            Pelrimex.Common.DiscoverHardware hw = Assert.Single(found, h => h.Name == "TESTBOX" || h.Name == "FORGED");
            Assert.Equal("TESTBOX", hw.Name);
            Assert.Equal(IPAddress.Parse("10.77.0.1"), hw.Address);
        }

        [Fact]
        public void ScanSendsHashedRequestAndSkipsEmptyAndForgedReplies()
        {
            Dictionary<string, string> seen = new Dictionary<string, string>();
            Thread box = AnswerOnce("101", "All", seen, true);
            BoxDiscover.DiscoverHardware[] found = BoxDiscover.Discover.Scan();
            box.Join();

            Assert.Equal("True", seen["hashOk"]);
            Assert.Equal("101", seen["CODE"]);
            Assert.Equal("All", seen["PRODUCT"]);
            BoxDiscover.DiscoverHardware hw = Assert.Single(found, h => h.Name == "TESTBOX" || h.Name == "FORGED");
            Assert.Equal("TESTBOX", hw.Name);
            Assert.Equal("10.77.0.1", hw.Address.ToString());
            Assert.Equal("FennoTro", hw.Product);
        }

        /// <summary>Sends the second box's announcement CODE from the box namespace, with settings overridden by env.</summary>
        static void Announce(int code, string env = "")
        {
            string box = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/box/");
            Process.Start("bash", "-c \"set -a; . " + box + "box2.conf; " + env + " ip netns exec box$LAN python3 " + box + "discover.py " + code + "\"").WaitForExit();
        }

        static BoxDiscover.DiscoverHardware Cached(BoxDiscover.DiscoverListner l, string name, bool present = true)
        {
            for (int i = 0; i < 30 && l.Cache.Any(h => h.Name == name) != present; i++)
                Thread.Sleep(100);
            return l.Cache.SingleOrDefault(h => h.Name == name);
        }

        /// <summary>iDiscover.exe's listener: a scan lists the box, 201 adds, a later code updates, 301 removes, a 301 from an unknown box adds nothing, a silent box fails the ping.</summary>
        [Fact]
        public void ListenerFollowsAnnouncements()
        {
            BoxDiscover.DiscoverListner l = new BoxDiscover.DiscoverListner();
            l.Start();
            try
            {
                l.Clear();
                Assert.NotNull(Cached(l, "FennoTro1"));
                BackendTests.Box2("start");
                Assert.Equal("10.77.0.3", Cached(l, "FennoTro2").Address.ToString());
                Announce(202, "OS=Updated");
                for (int i = 0; i < 30 && Cached(l, "FennoTro2").Code != 202; i++) Thread.Sleep(100);
                Assert.Equal("Updated", Cached(l, "FennoTro2").OperatingSystem);
                BackendTests.Box2("stop");
                Assert.Null(Cached(l, "FennoTro2", false));
                Announce(301);
                Thread.Sleep(1000);
                Assert.Null(Cached(l, "FennoTro2", false));

                string ip = "-n box" + Environment.GetEnvironmentVariable("LAN") + " addr {0} 10.77.0.9/24 dev veth-box";
                Process.Start("ip", string.Format(ip, "add")).WaitForExit();
                Announce(201, "NAME=Silent ADDRESS=10.77.0.9");
                Process.Start("ip", string.Format(ip, "del")).WaitForExit();
                BoxDiscover.DiscoverHardware silent = Cached(l, "Silent");
                typeof(BoxDiscover.DiscoverListner).GetMethod("TestHardware", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, null);
                Assert.NotEqual(System.Net.NetworkInformation.IPStatus.Success, silent.ConnectionStatus);
                Assert.Equal(new[] { "FennoTro1" }, l.Cache.Select(h => h.Name));
            }
            finally
            {
                l.Stop();
            }
        }

        /// <summary>iDiscover.exe's listener skips what is no box's announcement (a zero-length datagram, text without HASH, a CODE or ADDRESS that is no number or address) and takes one that repeats a key.</summary>
        [Fact]
        public void ListenerSkipsForeignDatagrams()
        {
            BoxDiscover.DiscoverListner l = new BoxDiscover.DiscoverListner();
            l.Start();
            try
            {
                l.Clear();
                using (UdpClient pc = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    foreach (string body in new[] { "", "hello", "Box\r\nCODE=abc\r\nNAME=BadCode\r\nADDRESS=127.0.0.1\r\n",
                        "Box\r\nCODE=201\r\nNAME=BadAddress\r\nADDRESS=box.local\r\n", "Box\r\nCODE=201\r\nNAME=Twice\r\nADDRESS=127.0.0.1\r\nHARDWARE=hw\r\nNAME=Twice\r\n" })
                    {
                        byte[] data = Encoding.UTF8.GetBytes(body.StartsWith("Box") ? body + "HASH=" + Md5(body) : body);
                        pc.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, 9904));
                    }
                }
                Assert.NotNull(Cached(l, "Twice"));
                Assert.DoesNotContain(l.Cache, h => h.Name.StartsWith("Bad"));
            }
            finally
            {
                l.Stop();
            }
        }

        /// <summary>A box whose reply has no ADDRESS: the listener's scan lists it once however often it answers, and the ping drops it.</summary>
        [Fact]
        public void ListenerScanTakesBoxWithoutAddress()
        {
            BoxDiscover.DiscoverListner l = new BoxDiscover.DiscoverListner();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            for (int i = 0; i < 2; i++)
            {
                Thread box = AnswerOnce("101", "All", new Dictionary<string, string>(), false, "ADDRESS=10.77.0.1\r\n");
                typeof(BoxDiscover.DiscoverListner).GetMethod("OldDiscover", flags).Invoke(l, null);
                box.Join();
                Assert.Null(l.Cache.Single(h => h.Name == "TESTBOX").Address);
            }
            typeof(BoxDiscover.DiscoverListner).GetMethod("TestHardware", flags).Invoke(l, null);
            Assert.DoesNotContain(l.Cache, h => h.Name == "TESTBOX");
        }
    }
}
