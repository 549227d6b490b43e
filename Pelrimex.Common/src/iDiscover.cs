/*
 * Finds devices on the local IPv4 networks through a UDP broadcast exchange. A DiscoverRequest
 * first creates its DiscoverResponse, which binds a listening port from 55000 up to 59999. The
 * request then writes a header line and KEY=VALUE lines, including that port, appends an MD5 HASH
 * line, and sends it to port 9904 on the broadcast address of each active interface. WaitResponse
 * sleeps, drains the datagrams queued on the bound port, keeps those whose HASH matches their
 * content, and turns each into a DiscoverHardware field map. iDiscover.Discover and Resolve wrap
 * this sequence for the FennoTro product.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;

namespace Pelrimex.Common
{
    public class iDiscover
    {
        /// <summary>
        /// Requests go to this UDP port; replies come back on a port drawn from LB_PORT up to but
        /// excluding LH_PORT.
        /// </summary>
        public const int DF_PORT = 9904;
        public const int BF_SIZE = 8192;

        public const int LB_PORT = 55000;
        public const int LH_PORT = 60000;

        /// <summary>
        /// First line of every request and part of the text that gets hashed.
        /// </summary>
        public const string HEADER = "iDiscover Client 0.2 C#.NET 2.0";
        public const string CRLF = "\r\n";


        /// <summary>
        /// Returns whatever replies WaitResponse kept, which can be an empty array.
        /// </summary>
        public static DiscoverHardware[] Discover()
        {
            DiscoverRequest req = new DiscoverRequest(iDiscoverCode.Discover, iDiscoverProduct.FennoTro);
            DiscoverResponse res = req.SendRequest();

            res.WaitResponse();
            return res.Hardware;
        }

        /// <summary>
        /// Sends the name with the request and returns the first kept reply, throwing
        /// FatalOperationException with a translated message when none is kept.
        /// </summary>
        public static DiscoverHardware Resolve(string name)
        {
            DiscoverRequest req = new DiscoverRequest(iDiscoverCode.Resolve, iDiscoverProduct.FennoTro, name);
            DiscoverResponse res = req.SendRequest();

            res.WaitResponse();
            if (res.Hardware.Length == 0)
                throw new FatalOperationException(i18n.GetString("iDiscoverd FennoTro {0} not found on the network", name));

            return res.Hardware[0];
        }
    }


    public class DiscoverRequest
    {
        /// <summary>
        /// Codes above 150 carry a NAME field and so must come through the constructor that takes a
        /// name; codes below 150 must not.
        /// </summary>
        private int RequestCode;
        private string RequestProduct;
        private Dictionary<string, string> RequestFields;
        private string RequestRaw;

        private UdpClient RequestClient;
        private string RequestName;

        public DiscoverRequest(iDiscoverCode Code, iDiscoverProduct Product)
        {
            this.RequestCode = (int)Code;
            if (this.RequestCode > 150)
                throw new Exception("Missing Hardware Name.");

            this.RequestProduct = Product.ToString();
            this.RequestFields = new Dictionary<string, string>();
        }

        public DiscoverRequest(iDiscoverCode Code, iDiscoverProduct Product, string Name)
        {
            this.RequestCode = (int)Code;
            if (this.RequestCode < 150)
                throw new Exception("Hardware Name not Use.");

            this.RequestName = Name;
            this.RequestProduct = Product.ToString();
            this.RequestFields = new Dictionary<string, string>();
        }

        /// <summary>
        /// Order matters: the response is created first so its bound port can go into PORT, the
        /// fields are then written as text, and the hash is appended last over that text.
        /// </summary>
        public DiscoverResponse SendRequest()
        {
            DiscoverResponse res = new DiscoverResponse(this.RequestCode);
            this.PrepareRequest(res);
            this.ForgeRequest();
            this.HashRequest();

            // Encoding.Default is used here and in AuthResponse, so both sides must agree on it
            // for hashes over non-ASCII values to match.
            byte[] init = Encoding.Default.GetBytes(this.RequestRaw);
            foreach (IPAddress iba in BroadcastAddresses())
            {
                // A fresh broadcast-enabled client is used per address and closed right after its
                // single send; replies arrive on the response's socket, not here.
                RequestClient = new UdpClient();
                RequestClient.EnableBroadcast = true;
                RequestClient.Send(init, init.Length, new IPEndPoint(iba, iDiscover.DF_PORT));
                RequestClient.Close();
                RequestClient = null;
                LiveDebug.Write("DiscoverRequest.SendRequest [" + iba + "] : Message Send.", 1);
            
            }
            LiveDebug.Write(this.RequestRaw, 7);

            return res;
        }

        private void PrepareRequest(DiscoverResponse Response)
        {
            this.RequestFields.Add("CODE", this.RequestCode.ToString());
            this.RequestFields.Add("PRODUCT", this.RequestProduct);
            this.RequestFields.Add("PORT", Response.Port.ToString());

            // Code 150 itself is accepted by both constructors but gets no NAME field.
            if (this.RequestCode > 150)
                this.RequestFields.Add("NAME", this.RequestName);
        }

        private void ForgeRequest()
        {
            this.RequestRaw = iDiscover.HEADER + iDiscover.CRLF;

            // Keys are upper-cased and each line ends with CRLF, so the hashed text ends in CRLF
            // before HASH is added.
            foreach (KeyValuePair<string, string> field in this.RequestFields)
                this.RequestRaw += field.Key.ToUpper() + "=" + field.Value + iDiscover.CRLF;
        }

        private void HashRequest()
        {
            // The digest is lower-case hex without separators, and the HASH line is appended with
            // no trailing CRLF.
            string hash = BitConverter.ToString(
                MD5.Create().ComputeHash(Encoding.Default.GetBytes(RequestRaw))
            ).Replace("-", String.Empty).ToLower();

            RequestRaw += "HASH=" + hash;
        }

        public static IPAddress[] BroadcastAddresses()
        {
            List<IPAddress> baddresses = new List<IPAddress>();

            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            byte[] broadaddress = null;
            byte[] subnetmask = null;
            byte[] notsubnetmask = null;
            byte[] prenetwork = null;
            byte[] network = null;

            foreach (NetworkInterface i in interfaces)
            {
                // Only interfaces that are up and not loopback, and only their IPv4 addresses, are
                // used.
                if (i.OperationalStatus == OperationalStatus.Up &&
                    i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    foreach (UnicastIPAddressInformation u in i.GetIPProperties().UnicastAddresses)
                    {
                        if (u.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            broadaddress = u.Address.GetAddressBytes();
                            subnetmask = u.IPv4Mask.GetAddressBytes();
                            notsubnetmask = Not(subnetmask);
                            prenetwork = And(broadaddress, subnetmask);
                            network = Or(prenetwork, notsubnetmask);
                            baddresses.Add(new IPAddress(network));
                        }
                    }
                }
            }

            return baddresses.ToArray();
        }

        /// <summary>
        /// Result length follows a, so b must be at least as long; the IPv4 arrays used here are
        /// four bytes each.
        /// </summary>
        private static byte[] And(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length];
            for (int i = 0; i < a.Length; i++)
                r[i] = (byte)(a[i] & b[i]);


            return r;
        }

        private static byte[] Or(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length];
            for (int i = 0; i < a.Length; i++)
                r[i] = (byte)(a[i] | b[i]);


            return r;
        }

        private static byte[] Not(byte[] a)
        {
            byte[] r = new byte[a.Length];
            // Masking with 0xFF keeps the inverted value within one byte.
            for (int i = 0; i < a.Length; i++)
                r[i] = (byte)(~a[i] & 0xFF);


            return r;
        }

    }

    public class DiscoverResponse
    {
        private int ResponsePort;
        private UdpClient ResponseClient;
        private int ResponseCode;
        /// <summary>
        /// True unless the code lies strictly between 100 and 150; decides both the wait time and
        /// whether reading stops after the first datagram.
        /// </summary>
        private bool ResponseSingleMessage;
        private List<DiscoverHardware> ResponseHardware;

        public int Port
        {
            get { return this.ResponsePort; }
        }

        public DiscoverHardware[] Hardware
        {
            get { return this.ResponseHardware.ToArray(); }
        }

        public DiscoverResponse(int Code)
        {
            this.ResponseHardware = new List<DiscoverHardware>();

            if (Code < 150 && Code > 100)
                this.ResponseSingleMessage = false;
            else
                this.ResponseSingleMessage = true;

            this.ResponseCode = 100 + Code; 
            // The port is bound here, before the request is sent, so replies cannot arrive before
            // the socket exists.
            this.PreparePort();
        }


        public void WaitResponse()
        {
            // The wait happens before any read: 800 ms in single-reply mode, 2000 ms otherwise;
            // replies arriving after the queue has been drained are not read.
            byte[] init = new byte[iDiscover.BF_SIZE];
            if (this.ResponseSingleMessage == true)
                Thread.Sleep(800);
            else
                Thread.Sleep(2000);

            // Poll with a zero timeout checks for a queued datagram without blocking, so the loop
            // ends as soon as the queue is empty.
            while (ResponseClient.Client.Poll(0, SelectMode.SelectRead))
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);

                    // Receive returns a new array sized to the datagram, replacing init.
                    init = this.ResponseClient.Receive(ref ep);
                    LiveDebug.Write("DiscoverResponse.WaitResponse: Message Receive.", 5);
                    LiveDebug.Write(Encoding.Default.GetString(init), 7);
                    
                    DiscoverHardware hardware = this.ParseResponse(init);
                    // Replies that fail the hash check come back null and are dropped.
                    if (hardware != null)
                        this.ResponseHardware.Add(hardware);
                }
                catch(SocketException e)
                {
                    // A socket error is logged and ends reading; replies already kept remain.
                    Log.Write(LogType.Network, LogLevel.Error, e);
                    break;
                }

                // In single-reply mode reading stops after the first datagram, even when that one
                // was dropped.
                if (this.ResponseSingleMessage == true)
                    break;
            }

            // The socket is closed and cleared here, so WaitResponse can run only once per
            // response.
            this.ResponseClient.Close();
            this.ResponseClient = null;
        }

        private void PreparePort()
        {
            // Seeded with the constant 8, so each run tries the same sequence of candidate ports.
            Random rand = new Random(8);
            while(true)
            {
                int port = rand.Next(iDiscover.LB_PORT, iDiscover.LH_PORT);
                if (port >= iDiscover.LB_PORT && port <= iDiscover.LH_PORT)
                {
                    try
                    {
                        // Binding on all interfaces succeeds only if the port is free; otherwise
                        // SocketException leads to a 5 ms pause and another candidate, with no
                        // retry limit.
                        UdpClient uclient = new UdpClient(new IPEndPoint(IPAddress.Any, port));
                        this.ResponseClient = uclient;
                        this.ResponsePort = port;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Any other error is logged and another port is tried without a pause.
                        Log.Write(LogType.Network, LogLevel.Error, e);
                        continue;
                    }
                    break;
                }
            }
        }

        public DiscoverHardware ParseResponse(byte[] buffer)
        {
            string message = Encoding.Default.GetString(buffer);

            // Empty entries are removed, so blank lines are not part of the text AuthResponse
            // rehashes.
            string[] lines = message.Split(new string[] { iDiscover.CRLF }, StringSplitOptions.RemoveEmptyEntries);
            if (this.AuthResponse(lines) == false)
                return null;

            // lines[0] is taken as the header; the regex also runs on it, but a line without =
            // adds no field.
            string header = lines[0]; 
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Key is one or more word characters before =, value the rest of the line, and the
            // match is not anchored. The HASH line is stored as a field too, and a repeated key
            // keeps its last value.
            Regex regle_field = new Regex("(?<key>[\\w]+)=(?<value>.+)");

            foreach (string line in lines)
            {
                Match result_field = regle_field.Match(line);
                if (result_field.Success)
                    fields[result_field.Groups["key"].ToString()] = result_field.Groups["value"].ToString();
            }
            
            return new DiscoverHardware(header, fields);
        }

        public bool AuthResponse(string[] lines)
        {
            string mhash = String.Empty;
            string message = String.Empty;
            // Every non-HASH line is rejoined with a CRLF after each, reproducing the text
            // HashRequest hashed: for lines H, A=1 and HASH=x the hash is computed over H CRLF A=1
            // CRLF and compared with x.
            foreach (string line in lines)
            {
                if (line.StartsWith("HASH="))
                    mhash = line.Substring(5);
                else
                    message += line + iDiscover.CRLF;
            }

            string hash = BitConverter.ToString(
                MD5.Create().ComputeHash(Encoding.Default.GetBytes(message))
            ).Replace("-", String.Empty).ToLower();

            // The comparison is case-sensitive, so the sender must use lower-case hex as
            // HashRequest does.
            if (mhash.Equals(hash))
                return true;

            return false;
        }
    }

    /// <summary>
    /// Holds the header and KEY=VALUE map of one reply; GetObjectData and the deserialization
    /// constructor must use the same names, HardwareHeader and HardwareFields.
    /// </summary>
    [Serializable]
    public class DiscoverHardware : ISerializable
    {
        private string HardwareHeader;
        private Dictionary<string, string> HardwareFields;

        public DiscoverHardware(string header, Dictionary<string, string> fields)
        {
            this.HardwareHeader = header;
            this.HardwareFields = fields;
        }

        public DiscoverHardware(SerializationInfo info, StreamingContext context)
        {
            this.HardwareHeader = info.GetString("HardwareHeader");
            // The as cast leaves the field map null if the stored value has another type.
            this.HardwareFields = info.GetValue("HardwareFields", typeof(Dictionary<string,string>)) as  Dictionary<string,string>;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("HardwareHeader", this.HardwareHeader);
            info.AddValue("HardwareFields", this.HardwareFields, typeof(Dictionary<string,string>));
        }

        /// <summary>
        /// Each property returns null, or 0 for Code, when its key is missing; keys must match the
        /// upper-case names exactly.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.HardwareFields.ContainsKey("NAME"))
                    return this.HardwareFields["NAME"];

                return null;
            }
        }

        public IPAddress Address
        {
            get
            {
                // IPAddress.Parse throws FormatException when the ADDRESS text is not a valid
                // address.
                if (this.HardwareFields.ContainsKey("ADDRESS"))
                    return IPAddress.Parse(this.HardwareFields["ADDRESS"]);

                return null;
            }
        }

        public int Code
        {
            get
            {
                // Int32.Parse throws when CODE is not a valid 32-bit integer.
                if (this.HardwareFields.ContainsKey("CODE"))
                    return Int32.Parse(this.HardwareFields["CODE"]);

                return 0;
            }
        }

        public string Serial
        {
            get
            {
                if (this.HardwareFields.ContainsKey("SERIAL"))
                    return this.HardwareFields["SERIAL"];

                return null;
            }
        }

        public string Hardware
        {
            get
            {
                if (this.HardwareFields.ContainsKey("HARDWARE"))
                    return this.HardwareFields["HARDWARE"];

                return null;
            }
        }

        public string Capacity
        {
            get
            {
                if (this.HardwareFields.ContainsKey("CAPACITY"))
                    return this.HardwareFields["CAPACITY"];

                return null;
            }
        }

        public string OperatingSystem
        {
            get
            {
                if (this.HardwareFields.ContainsKey("OS"))
                    return this.HardwareFields["OS"];

                return null;
            }
        }

        public override string ToString()
        {
            // Returns Name, so a reply without a NAME field yields null.
            return this.Name;
        }
    }
}
