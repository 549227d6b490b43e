/*
 * Turns a host string into an IPAddress, either through iDiscover or, in Standart mode, by parsing
 * it as a literal address and falling back to DNS if that fails.
 */
using System;
using System.Text;
using System.Net;

namespace Pelrimex.Common
{
    public class PELRIMEXNet
    {
        public static IPAddress Resolve(string Host, ResolveMode Mode)
        {
            // Stays null for any mode other than the two handled, and that null is then returned.
            IPAddress address = null;

            if (Mode == ResolveMode.iDiscover)
            {
                DiscoverHardware hard = iDiscover.Resolve(Host);
                address = hard.Address;
            }
            else if (Mode == ResolveMode.Standart && (!IPAddress.TryParse(Host, out address)))
            {
                //do name resolution if it's not a valid IP
                try
                {
                    // Only the first address DNS returns is used. An empty result or any lookup
                    // error is logged and then rethrown with its stack trace intact.
                    IPAddress[] hostEntries = Dns.GetHostAddresses(Host);

                    if (hostEntries.Length == 0)
                        throw new FatalOperationException("DNS: Host \"" + Host + "\" cannot been resolved.");

                    address = hostEntries[0];
               }
                catch (Exception ex)
                {
                    Log.Write(LogType.Network, LogLevel.Error, ex);
                    throw;
                }
            }

            //check against the local broadcast address
            if (address == IPAddress.None)
                throw new FatalOperationException(i18n.GetString("Bad IP Address: cannot connect to FennoTro"));

            return address;   
        }
    }
}
