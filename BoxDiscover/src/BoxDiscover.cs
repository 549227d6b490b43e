/*
 * Finds devices on the local IPv4 networks over UDP and keeps a list of the ones found. A
 * DiscoverRequest builds a text message, seals it with an MD5 line and broadcasts it to every
 * interface's broadcast address on DF_PORT. The DiscoverResponse it returns has already bound a
 * reply port, which is named in the message. WaitResponse then drains the datagrams that are
 * waiting on that port. DiscoverListner runs its own thread on DF_PORT, accepts announcements that
 * pass its hash, code and address checks, and merges them into a cache that it re-checks and
 * rescans about every five minutes.
 */
using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace BoxDiscover
{
    /// <summary>
    /// Discover Class
    /// </summary>
    public class Discover
    {
        /// <summary>
        /// Requests are broadcast to this UDP port, and DiscoverListner binds it to receive
        /// announcements.
        /// </summary>
        public const int DF_PORT = 9904;
        public const int BF_SIZE = 8192;
        /// <summary>
        /// Reply ports are drawn from LB_PORT (inclusive) up to LH_PORT (exclusive), because
        /// Random.Next excludes its upper bound.
        /// </summary>
        public const int LB_PORT = 55000;
        public const int LH_PORT = 56000;
        /// <summary>
        /// First line of every request, followed by CRLF, so it is also part of the hashed text.
        /// </summary>
        public const String HEADER = "FennoTro Discover Client 1.0 Microsoft.NET 4.0";
        public const String CRLF = "\r\n";

        /// <summary>
        /// Broadcasts a Discover for all products and blocks about two seconds while replies
        /// collect, then returns every authenticated device that answered, possibly none.
        /// </summary>
        public static DiscoverHardware[] Scan()
        {
            DiscoverRequest request = new DiscoverRequest(DiscoverCode.Discover, DiscoverProduct.All);
            DiscoverResponse reponse = request.SendRequest();
            reponse.WaitResponse();
            return reponse.Hardware;
        }

        /// <summary>
        /// Broadcasts a Resolve carrying the name and returns the first authenticated reply; after
        /// the short single-reply wait, no reply means an exception.
        /// </summary>
        public static DiscoverHardware Resolve(String name)
        {
            DiscoverRequest request = new DiscoverRequest(DiscoverCode.Resolve, DiscoverProduct.All, name);
            DiscoverResponse reponse = request.SendRequest();
            reponse.WaitResponse();

            // An empty result is reported as an exception, so callers never receive null.
            if (reponse.Hardware.Length == 0)
                throw new Exception("iDiscoverd: FennoTro \"" + name + "\" not found on the network");

            return reponse.Hardware[0];
        }
    }

    /// <summary>
    /// DiscoverRequest Class
    /// </summary>
    public class DiscoverRequest
    {
        // Required 
        private int RequestCode;
        private String RequestProduct;
        Dictionary<String, String> RequestFields;
        private String RequestRaw;

        // Response
        private UdpClient RequestClient;

        // Optional
        private String RequestName;

        /// <summary>
        /// DiscoverRequest
        /// </summary>
        public DiscoverRequest(DiscoverCode Code, DiscoverProduct Product)
        {
            // Codes above 150 need a hardware name, so this name-less constructor refuses them;
            // 150 and below are accepted.
            RequestCode = (int)Code;
            if (RequestCode > 150)
                throw new Exception("Missing Hardware Name.");

            RequestProduct = Product.ToString();
            RequestFields = new Dictionary<String, String>();
        }

        /// <summary>
        /// DiscoverRequest
        /// </summary>
        public DiscoverRequest(DiscoverCode Code, DiscoverProduct Product, String Name)
        {
            // The mirror rule: codes below 150 take no name, so only 150 and above are accepted
            // here.
            RequestCode = (int)Code;
            if (RequestCode < 150)
                throw new Exception("Hardware Name not Use.");

            RequestName = Name;
            RequestProduct = Product.ToString();
            RequestFields = new Dictionary<String, String>();
        }

        /// <summary>
        /// SendRequest
        /// </summary>
        public DiscoverResponse SendRequest()
        {
            // The response is built first because its constructor binds the reply port, and
            // PrepareRequest writes that port into the message; a reply can therefore never arrive
            // before a socket is listening.
            DiscoverResponse response = new DiscoverResponse(RequestCode);
            PrepareRequest(response);
            ForgeRequest();
            // The hash must come after ForgeRequest, since it covers the finished header and field
            // lines.
            HashRequest();
            var bytes = System.Text.Encoding.Default.GetBytes(RequestRaw);
            // One datagram goes to each interface's broadcast address, each through its own
            // short-lived client; with no usable interface, nothing is sent, yet the response is
            // still returned.
            foreach(IPAddress address in BroadcastAddresses())
            {
                RequestClient = new UdpClient();
                RequestClient.EnableBroadcast = true;
                RequestClient.Send(bytes, bytes.Length, new IPEndPoint(address, Discover.DF_PORT));
                RequestClient.Close();
                RequestClient = null;
            }
            return response;
        }

        /// <summary>
        /// Prepare Request
        /// </summary>
        private void PrepareRequest(DiscoverResponse Response)
        {
            // Fields go into a Dictionary keyed by name, so calling SendRequest twice on the same
            // object throws on the duplicate CODE key.
            RequestFields.Add("CODE", RequestCode.ToString());
            RequestFields.Add("PRODUCT", RequestProduct);
            RequestFields.Add("PORT", Response.Port.ToString());

            // NAME is only sent for codes above 150, which matches the constructor that stores a
            // name.
            if (RequestCode > 150)
                RequestFields.Add("NAME", RequestName);
        }

        /// <summary>
        /// Forge Request
        /// </summary>
        private void ForgeRequest()
        {
            // Produces the header line, then one "KEY=value" line per field, each ending in CRLF,
            // for example "CODE=…\r\nPRODUCT=All\r\nPORT=55123\r\n" after the header.
            RequestRaw = Discover.HEADER + Discover.CRLF;
            foreach (var field in RequestFields)
                RequestRaw += field.Key.ToUpper() + "=" + field.Value + Discover.CRLF;
        }

        /// <summary>
        /// Hash Request
        /// </summary>
        private void HashRequest()
        {
            MD5 md5 = MD5.Create();
            String hash = BitConverter
                .ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(RequestRaw))).Replace("-", String.Empty).ToLower();
            // The HASH line has no trailing CRLF; the receiver drops it and rehashes only the
            // other lines, each with CRLF added back, so both sides hash the same bytes.
            RequestRaw += "HASH=" + hash;
        }

        ///////
        // STATIC

        public static IPAddress[] BroadcastAddresses()
        {
            // Returns one directed-broadcast address for every IPv4 address on a running,
            // non-loopback interface; an interface with several IPv4 addresses contributes several
            // entries, and duplicates are kept.
            List<IPAddress> addresses = new List<IPAddress>();

            // Fetch Available Network Interfaces
            NetworkInterface[] network_interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface network_interface in network_interfaces)
            {
                // Not While Running or Loopback IFace
                if (network_interface.OperationalStatus != OperationalStatus.Up
                    || network_interface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;

                // IPAdresses for the NetworkInterface
                IPInterfaceProperties if_properties = network_interface.GetIPProperties();
                foreach (UnicastIPAddressInformation ipaddr_info in if_properties.UnicastAddresses)
                {
                    // Skip IPv6
                    if (ipaddr_info.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;

                    // Broadcast IPAddress
                    byte[] ip = ipaddr_info.Address.GetAddressBytes();
                    byte[] mask = ipaddr_info.IPv4Mask.GetAddressBytes();
                    byte[] inv_mask = No(mask);
                    byte[] net = And(ip, mask);
                    byte[] broadcast = Or(net, inv_mask);
                    addresses.Add(new IPAddress(broadcast));
                }
            }

            return addresses.ToArray();
        }

        /// <summary>
        /// The result takes the length of A, and B must be at least as long; both arrays are four
        /// bytes here.
        /// </summary>
        private static byte[] And(byte[] A, byte[] B)
        {
            byte[] R = new byte[A.Length];
            for (int i = 0; i < A.Length; i++)
                R[i] = (byte)(A[i] & B[i]);
            return R;
        }
        private static byte[] Or(byte[] A, byte[] B)
        {
            byte[] R = new byte[A.Length];
            for (int i = 0; i < A.Length; i++)
                R[i] = (byte)(A[i] | B[i]);
            return R;
        }
        private static byte[] No(byte[] A)
        {
            byte[] R = new byte[A.Length];
            for (int i = 0; i < A.Length; i++)
                R[i] = (byte)~(A[i]);
            return R;
        }
    }

    /// <summary>
    /// DiscoverResponse Class
    /// </summary>
    public class DiscoverResponse
    {
        private int ResponsePort;
        private UdpClient ResponseClient;
        private int ResponseCode;
        /// <summary>
        /// True means WaitResponse stops after the first authenticated datagram; false means it
        /// drains every pending one.
        /// </summary>
        private Boolean ResponseSingleMessage;
        private List<DiscoverHardware> ResponseHardware;

        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get { return ResponsePort; }
        }

        /// <summary>
        /// Hardware
        /// </summary>
        public DiscoverHardware[] Hardware 
        {
            get { return ResponseHardware.ToArray(); }
        }

        /// <summary>
        /// DiscoverResponse
        /// </summary>
        public DiscoverResponse(int Code)
        {
            ResponseHardware = new List<DiscoverHardware>();
            // Only codes strictly between 100 and 150 expect many replies; anything else,
            // including exactly 100 or 150, is treated as single-reply.
            if (Code < 150 && Code > 100)
                ResponseSingleMessage = false;
            else
                ResponseSingleMessage = true;
            // Stores the code offset by 100.
            ResponseCode = Code + 100;

            // Prepare Response
            PreparePort();
        }

        /// <summary>
        /// Wait Response
        /// </summary>
        public void WaitResponse()
        {
            // WaitResponse does not block on the socket: it sleeps 800 ms for a single reply or
            // 2000 ms for many, then reads only what is already queued, so a reply arriving later
            // is never seen.
            Byte[] buffer = new Byte[Discover.BF_SIZE];

            // Single Message Response
            if (ResponseSingleMessage)
                Thread.Sleep(800);

            // Multiple Response Delayed
            else
                Thread.Sleep(2000);

            // Discover Loop
            while (ResponseClient.Client.Poll(0, SelectMode.SelectRead))
            {
                try
                {
                    // Receive Response
                    IPEndPoint endp = new IPEndPoint(IPAddress.Any, 0);
                    // Poll with a zero timeout ends the loop as soon as the queue is empty; a
                    // datagram that fails authentication skips the single-message break, so the
                    // next queued one is still tried.
                    buffer = ResponseClient.Receive(ref endp);

                    // A valid response ?
                    String[] lines = PrepareLines(buffer);

                    // Authentificate
                    if (AuthResponse(lines) == false)
                        continue;

                    // New Hardware
                    DiscoverHardware hardware = new DiscoverHardware(lines);

                    // Got a Hardware ?
                    if (hardware == null)
                        continue;

                    // Update Hardware List
                    ResponseHardware.Add(hardware);
                }
                catch (SocketException ex)
                {
                    Console.WriteLine("DiscoverResponse.WaitResponse Error: {0}", ex.Message);
                    return;
                }

                // Exit Conditions
                if (ResponseSingleMessage)
                    break;

            }

            // Close
            ResponseClient.Close();
            ResponseClient = null;
        }

        /// <summary>
        /// Prepare Port
        /// </summary>
        private void PreparePort()
        {
            // The fixed seed gives the same sequence of candidate ports every run; when a port is
            // busy, the next number in the sequence is tried.
            Random rnd = new Random(8);

            do
            {
                // Next returns 55000 to 55999, so the range test below always passes.
                int port = rnd.Next(Discover.LB_PORT, Discover.LH_PORT);
                if (port >= Discover.LB_PORT && port <= Discover.LH_PORT)
                {
                    try
                    {
                        // The loop repeats until a bind succeeds; a SocketException, such as a
                        // port in use, waits 5 ms before the next attempt.
                        ResponseClient = new UdpClient(new IPEndPoint(IPAddress.Any, port));
                        ResponsePort = port;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;
                }
            }
            while (true);
        }

        /// <summary>
        /// PrepareLines
        /// </summary>
        private String[] PrepareLines(byte[] buffer)
        {
            // Convert to String
            String text = Encoding.Default.GetString(buffer);

            // Split Lines
            return text.Split(new String[] { Discover.CRLF }
                , StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// AuthResponse
        /// </summary>
        private Boolean AuthResponse(String[] lines)
        {
            // Request Hash
            String reqHash = String.Empty;
            String raw = String.Empty;

            // Rebuild Message
            foreach (String line in lines)
            {
                // Empty lines were removed by the split, so the rebuilt text holds each non-HASH
                // line plus CRLF in the order received; with no HASH line, the expected hash stays
                // empty and never matches.
                if (line.StartsWith("HASH="))
                    reqHash = line.Substring(5);
                else
                    raw += line + Discover.CRLF;
            }

            // Local Hash
            MD5 md5 = MD5.Create();
            // The comparison is case-sensitive, so the sender must write the hash in lowercase hex
            // without dashes, as HashRequest does.
            String calcHash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(raw))).Replace("-", String.Empty).ToLower();

            // Identical ?
            if (reqHash.Equals(calcHash))
                return true;

            return false;
        }
    }

    /// <summary>
    /// DiscoverListner Class
    /// </summary>
    public class DiscoverListner
    {
        /// <summary>
        /// The socket, cache and timestamp are owned by the thread that Process runs on, while
        /// Cache, LastUpdate and Clear read them from the caller's thread.
        /// </summary>
        private UdpClient listner;
        private Thread thread;
        private List<DiscoverHardware> cache;
        private DateTime cache_update;
        private Boolean thread_continue;

        /// <summary>
        /// Discover Listner
        /// </summary>
        public DiscoverListner()
        {
            cache = new List<DiscoverHardware>();
            // A Thread can be started only once, so calling Start a second time on this listener
            // throws.
            thread = new Thread(Process);
        }

        /// <summary>
        /// Start Listner
        /// </summary>
        public void Start()
        {
            thread_continue = true;
            thread.Start();
        }

        /// <summary>
        /// Stop Listner
        /// </summary>
        public void Stop()
        {
            // Clearing the flag lets Process exit at its next loop test; an idle pass sleeps 100
            // ms, so 300 ms is usually enough before the abort.
            thread_continue = false;
            Thread.Sleep(300);
            thread.Abort();
        }

        /// <summary>
        /// Listner Process
        /// </summary>
        private void Process()
        {
            int index = 0;
            Byte[] buffer = new Byte[Discover.BF_SIZE];
            // Binding DF_PORT means the listener gets the same broadcasts that requests send to
            // that port, as well as announcements sent to it.
            listner = new UdpClient(new IPEndPoint(IPAddress.Any, Discover.DF_PORT));
            listner.MulticastLoopback = false;

            while (thread_continue)
            {
                // Idle
                if (!listner.Client.Poll(0, SelectMode.SelectRead))
                {
                    // Sleep
                    Thread.Sleep(100);
                    // Only idle passes are counted, so the 3000-pass period of about five minutes
                    // grows longer when datagrams keep arriving.
                    index++;

                    // 5 mn Periodic Loop
                    if (index == 3000) // 3000 * 100 = 5 mn 
                    {
                        index = 0;

                        // Test Hardware
                        TestHardware();
                        // The rescan runs on the listener thread and blocks it for the two-second
                        // Scan wait, during which incoming announcements queue up.
                        OldDiscover();
                    }
                }

                // Response IN
                else
                {
                    // Receive Response
                    IPEndPoint endp = new IPEndPoint(IPAddress.Any, 0);
                    // A datagram is accepted only when its hash matches, its CODE is above 200 and
                    // its ADDRESS field equals the sender's IP.
                    buffer = listner.Receive(ref endp);
                    
                    // A valid response ?
                    String[] lines = PrepareLines(buffer);

                    // Authentificate & Check Response & Access Restriction
                    if (AuthResponse(lines) == true
                        && CheckResponse(lines) == true
                        && AddressResponse(lines, endp.Address) == true)
                    {
                        // New Hardware
                        DiscoverHardware hardware = new DiscoverHardware(lines);

                        // Got a Hardware ?
                        if (hardware != null)
                        {
                            // Update Cache
                            AddCache(hardware);

                            // Fast but not IO overkill
                            Thread.Sleep(10);
                        }
                    }
                }
            }

            // Release
            listner.Close();
        }

        /// <summary>
        /// Return Cache
        /// </summary>
        public DiscoverHardware[] Cache
        {
            // Returns a snapshot array, so callers can enumerate it while the listener keeps
            // changing the list.
            get { return cache.ToArray(); }
        }

        /// <summary>
        /// Cache Update Time
        /// </summary>
        public DateTime LastUpdate
        {
            get { return cache_update; }
        }

        /// <summary>
        /// Clear Cache
        /// </summary>
        public void Clear()
        {
            // Empties the cache, sends a Discover broadcast without waiting for replies, then runs
            // a blocking Scan and merges its results.
            cache.Clear();
            cache_update = DateTime.Now;
            UpdateCache();

            // Old Time Network Discover
            OldDiscover();
        }

        /// <summary>
        /// Add to Cache
        /// </summary>
        private void AddCache(DiscoverHardware hardware)
        {
            // Matching uses DiscoverHardware.Equals; a match is refreshed in place and is never
            // added twice.
            Console.WriteLine(hardware);

            // Refresh
            for (int i = 0; i < cache.Count; i++)
            {
                if (cache[i].Equals(hardware))
                {
                    // Code 301 removes the matching entry instead of updating it, and an unknown
                    // device sending 301 is ignored.
                    if (hardware.Code == 301)
                        cache.RemoveAt(i);
                    else
                        cache[i].Update(hardware);

                    cache_update = DateTime.Now;
                    return;
                }
            }

            // Add, unless an unknown box says it is going away
            if (hardware.Code == 301)
                return;
            cache_update = DateTime.Now;
            cache.Add(hardware);
        }

        /// <summary>
        /// Update FennoTro Cache
        /// </summary>
        private void UpdateCache()
        {
            DiscoverRequest request = new DiscoverRequest(DiscoverCode.Discover, DiscoverProduct.All);
            request.SendRequest();
        }

        /// <summary>
        /// Test Hardware
        /// </summary>
        private void TestHardware()
        {
            // Devices that fail Ping are dropped from the cache; this does not change
            // cache_update.
            for (int i = 0; i < cache.Count; i++)
            {
                if (cache[i].Ping() == false)
                {
                    cache.RemoveAt(i);
                    // Stepping back keeps the element that shifted into slot i from being skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Old Time Idiscover
        /// </summary>
        private void OldDiscover()
        {
            // Each scanned device goes through AddCache, so known entries are updated rather than
            // duplicated.
            DiscoverHardware[] reponses = Discover.Scan();
            foreach (DiscoverHardware device in reponses)
                AddCache(device);
        }

        /// <summary>
        /// PrepareLines
        /// </summary>
        private String[] PrepareLines(Byte[] buffer)
        {
            // Convert to String
            String text = Encoding.Default.GetString(buffer);

            // Split Lines
            return text.Split(new String[] { Discover.CRLF }
                , StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// AuthResponse
        /// </summary>
        private Boolean AuthResponse(String[] lines)
        {
            // Request Hash
            String reqHash = String.Empty;
            String raw = String.Empty;

            // Rebuild Message
            foreach (String line in lines)
            {
                // This uses the same rebuild-and-hash rule as DiscoverResponse.AuthResponse, so
                // both accept exactly the same messages.
                if (line.StartsWith("HASH="))
                    reqHash = line.Substring(5);
                else
                    raw += line + Discover.CRLF;
            }

            // Local Hash
            MD5 md5 = MD5.Create();
            String calcHash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(raw))).Replace("-", String.Empty).ToLower();

            // Identical ?
            if (reqHash.Equals(calcHash))
                return true;

            return false;
        }

        /// <summary>
        /// Check Adress Respone
        /// </summary>
        private Boolean AddressResponse(String[] lines, IPAddress address)
        {
            // With no ADDRESS line this stays IPAddress.Any, which never equals a real sender; an
            // unparsable value sets it to null, which also fails.
            IPAddress resAddress = IPAddress.Any;

            foreach (String line in lines)
            {
                if (line.StartsWith("ADDRESS="))
                    IPAddress.TryParse(line.Substring(8), out resAddress);
            }

            // When several ADDRESS lines are present, the last one decides.
            return address.Equals(resAddress);
        }

        /// <summary>
        /// CheckResponse
        /// </summary>
        private Boolean CheckResponse(String[] lines)
        {
            // A missing or non-numeric CODE leaves 0, so the message is rejected.
            Int32 code=0;
            foreach (String line in lines)
            {
                if (line.StartsWith("CODE="))
                    Int32.TryParse(line.Substring(5), out code);
            }
            // Only codes above 200 pass.
            return (code > 200);
        }

    }
}
