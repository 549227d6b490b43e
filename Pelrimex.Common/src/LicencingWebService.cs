/*
 * Wraps an XML-RPC proxy for a licence service and builds its web proxy from registry settings.
 * The constructor sets up the XML-RPC client with the registry-configured proxy and tries to
 * install a bundled CA certificate; the instance methods then call the remote service. Listing,
 * update and bug-report calls log failures and return an empty or default result, while activation
 * logs and rethrows. A static check validates the licence-number format locally without any
 * network call.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using CookComputing.XmlRpc;
using System.Net;

namespace Pelrimex.Common
{
    public class LicenceWebService
    {
        LicenceWebServiceProxy proxy;
        WebCertificate cert;

        public LicenceWebService()
        {
            proxy = XmlRpcProxyGen.Create<LicenceWebServiceProxy>();
            proxy.Proxy = WebProxyParameters.GetProxy();

            //try to install the licenced server certificate
            cert = new WebCertificate(Settings.ExecFile("ca.crt"), WebCertificateStore.Authority);
            // Certificate problems are only logged as a warning, so construction still succeeds.
            try
            {
                if (cert.checkCertificate() == false)
                    cert.installCertificate();
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Warning, e);
            }

        }

        public LicenceItem[] listLicence(string username, string password)
        {
            try
            {
                return proxy.getList( username, password, "PELRIMEX Backup Advanced" );
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Error, e);
            }
            // Reached only when the call threw; an empty array, not null, lets callers loop
            // without a null check.
            return new LicenceItem[] { };
        }

        public LicenceItem[] listTrial(string username, string password)
        {
            try
            {
                return proxy.getList( username, password, "PELRIMEX Backup Advanced Trial");
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Error, e);
            }
            return new LicenceItem[] { };
        }

        public LicenceToken activateLicence(string username, string password, string number, string osid)
        {
            try
            {
                return proxy.activate( username, password, "IDSbackup Advanced", number, osid );
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Error, e);             
                // Rethrows after logging, so callers must handle activation failures themselves,
                // unlike the list and update calls.
                throw e;
            }
        }

        public LicenceToken updateLicence(string number, string osid)
        {
            try
            {
                return proxy.update("IDSbackup Advanced", number, osid);
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Error, e);
            }
            // A failed update yields a freshly constructed LicenceToken rather than null or an
            // exception.
            return new LicenceToken();
        }

        public void reportBug(string system, string version, string exception)
        {
            try
            {
                proxy.reportBug(system, version, exception);
            }
            catch (Exception e)
            {
                Log.Write(LogType.WebService, LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Local format check only: five lowercase hex, three groups of five digits, five lowercase
        /// hex, joined by dashes; uppercase hex such as "ABCDE" fails.
        /// </summary>
        public static bool checkLienceFormat(string value)
        {
            //  5hex - 5digit - 5digit - 5digit - 5hex
            System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex("^[a-f0-9]{5}-[0-9]{5}-[0-9]{5}-[0-9]{5}-[a-f0-9]{5}$");
            return regx.IsMatch(value);
        }
    }

    public class WebProxyParameters
    {
        /// <summary>
        /// Reads proxy settings from HKLM; CreateSubKey also creates the key when it is absent and
        /// opens it for writing. Missing values default to disabled, port 0 and empty strings.
        /// </summary>
        public static IWebProxy GetProxy()
        {
            Microsoft.Win32.RegistryKey lm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey rk = lm.CreateSubKey(@"SOFTWARE\IDSbackup\Proxy");

            bool enable = Convert.ToBoolean(rk.GetValue("enable", 0));
            string hostname = rk.GetValue("hostname", "").ToString();
            int port = Convert.ToInt32(rk.GetValue("port", 0));
            string user = rk.GetValue("username", "").ToString();
            string pass = rk.GetValue("password", "").ToString();

            rk.Close();
            lm.Close();

            WebProxy proxy = null;

            // A real proxy is used only when it is enabled with a non-zero port and a hostname;
            // otherwise an address-less WebProxy is returned.
            if (enable == true && port != 0 && hostname != "")
            {
                proxy = new WebProxy(hostname, port);
                // Credentials are set only when both username and password are non-empty.
                if (user != "" && pass != "")
                    proxy.Credentials = new NetworkCredential(user, pass);                
            }
            else
                proxy = new WebProxy();

            return proxy;
        }

    }
}
