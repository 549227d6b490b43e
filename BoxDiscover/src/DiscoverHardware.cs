using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.NetworkInformation;

namespace BoxDiscover {
    /// <summary>
    /// Object returned from enumeration of available hardware
    /// </summary>
    public class DiscoverHardware {
        #region ctors
        /// <summary>
        /// Parses response containing hardware info
        /// </summary>
        /// <param name="lines">Response containing server configuration</param>
        public DiscoverHardware(string[] lines) {
            // Status starts as Success because the device just answered; only Ping changes it
            // afterwards.
            ParseResponse(lines);
            status = IPStatus.Success;
        }
        #endregion

        #region helpers
        /// <summary>
        /// Parses network response
        /// </summary>
        /// <param name="lines">Response containing server configuration</param>
        private void ParseResponse(string[] lines) {
            // Defaults
            header = lines[0];
            // Header is lines[0], so an empty array throws here before any field is read.
            fields = new Dictionary<string, string>();
        
            // Keys are word characters only and the value runs to the end of the line, so
            // "OS=Linux x=1" stores the whole "Linux x=1" under OS.
            Regex pattern = new Regex(@"(?<key>[\w]+)=(?<value>.+)");

            Match match;
            foreach (string line in lines) {
                match = pattern.Match(line);
                if (match.Success) {                    
                    // A repeated key keeps its last value, as the listener's checks read it.
                    fields[match.Groups["key"].ToString()] = match.Groups["value"].ToString();
                }
            }
        }
        #endregion

        #region fields
        private string header;
        private Dictionary<string, string> fields;
        private IPStatus status;
        #endregion

        #region properties

        /// <summary>
        /// Configured Hostname
        /// </summary>
        public string Name {
            get {
                if (fields.ContainsKey("NAME"))
                    return fields["NAME"];
                return null;
            }
        }

        /// <summary>
        /// Address in response
        /// </summary>
        public IPAddress Address {
            get {
                // IPAddress.Parse throws on a malformed ADDRESS value instead of returning null.
                if (fields.ContainsKey("ADDRESS"))
                    return IPAddress.Parse(fields["ADDRESS"]);
                return null;
            }
        }

        public int Code {
            get {
                // A missing CODE reads as 0, which is neither Discover nor Resolve; a non-numeric
                // value makes int.Parse throw.
                if (fields.ContainsKey("CODE"))
                    return int.Parse(fields["CODE"]);
                return 0;
            }
        }

        /// <summary>
        /// Configured Serial Number
        /// </summary>
        public string Serial {
            get {
                if (fields.ContainsKey("SERIAL"))
                    return fields["SERIAL"];
                return null;
            }
        }
        /// <summary>
        /// Configured Hardware ID
        /// </summary>
        public string Hardware {
            get {
                if (fields.ContainsKey("HARDWARE"))
                    return fields["HARDWARE"];
                return null;
            }
        }
        /// <summary>
        /// Configured pelriMex Product string<br />
        /// Either:
        /// <ul>
        /// <li>iDStorage</li>
        /// <li>fennoTro</li>
        /// <li>pelriMexMini</li>
        /// <li>pelriMexTower</li>
        /// <li>pelriMexUnit</li>
        /// </ul>
        /// </summary>
        public string Product {
            get {
                if (fields.ContainsKey("PRODUCT"))
                    return fields["PRODUCT"];
                return null;
            }
        }
        /// <summary>
        /// Hardware Capacity, or null if not relevant
        /// </summary>
        public string Capacity {
            get {
                if (fields.ContainsKey("CAPACITY"))
                    return fields["CAPACITY"];
                return null;
            }
        }
        /// <summary>
        /// Server Operating System
        /// </summary>
        public string OperatingSystem {
            get {
                if (fields.ContainsKey("OS"))
                    return fields["OS"];
                return null;
            }
        }

        /// <summary>
        /// The status of the Network Host
        /// </summary>
        public IPStatus ConnectionStatus {
            get {
                return status;
            }
        }
        #endregion
        #region methods

        /// <summary>
        /// Pings Server
        /// </summary>
        /// <returns>True if server pinged successfully</returns>
        public bool Ping() {
            return Ping(500);
        }

        /// <summary>
        /// Pings Server
        /// </summary>
        /// <param name="timeout">
        /// The number of milliseconds after which the ping times out.
        /// </param>
        /// <returns>True if server pinged successfully</returns>
        public bool Ping(int timeout) {
            Ping p = new Ping();

            // A device whose reply had no ADDRESS field cannot be pinged.
            if (Address == null)
                return false;
            status = p.Send(Address, timeout).Status;
            return (status == IPStatus.Success);
        }

        /// <summary>
        /// Only keys this instance already has are refreshed, and only from those renew has too; the
        /// others keep their value. HARDWARE is never copied, so the Equals identity stays fixed.
        /// </summary>
        public void Update(DiscoverHardware renew) {
            if (fields.ContainsKey("NAME") && renew.fields.ContainsKey("NAME"))
                fields["NAME"] = renew.fields["NAME"];
            if (fields.ContainsKey("ADDRESS") && renew.fields.ContainsKey("ADDRESS"))
                fields["ADDRESS"] = renew.fields["ADDRESS"];
            if (fields.ContainsKey("CODE") && renew.fields.ContainsKey("CODE"))
                fields["CODE"] = renew.fields["CODE"];
            if (fields.ContainsKey("SERIAL") && renew.fields.ContainsKey("SERIAL"))
                fields["SERIAL"] = renew.fields["SERIAL"];
            if (fields.ContainsKey("PRODUCT") && renew.fields.ContainsKey("PRODUCT"))
                fields["PRODUCT"] = renew.fields["PRODUCT"];
            if (fields.ContainsKey("CAPACITY") && renew.fields.ContainsKey("CAPACITY"))
                fields["CAPACITY"] = renew.fields["CAPACITY"];
            if (fields.ContainsKey("OS") && renew.fields.ContainsKey("OS"))
                fields["OS"] = renew.fields["OS"];
        }
        #endregion

        #region overrides

        public override string ToString() {
            return string.Format("Code: {4}, Name: {0}, IP: {1}, Hardware: {2}, OS: {3}", Name, Address, Hardware, OperatingSystem, Code);
        }

        public override bool Equals(object obj) {
            // Null or another type is not equal; a missing ADDRESS equals only a missing one.
            DiscoverHardware h = obj as DiscoverHardware;
            // Two devices match on address plus hardware ID; name, serial and OS may differ.
            return ((h != null) && (object.Equals(h.Address, Address)) && (h.Hardware == Hardware));
        }

        public override int GetHashCode() {
            // The hardware ID, which Equals compares and Update never changes, so devices that are
            // Equal hash alike.
            return (Hardware == null) ? 0 : Hardware.GetHashCode();
        }
        #endregion
    }
}
