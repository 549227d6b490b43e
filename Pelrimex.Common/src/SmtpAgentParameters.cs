/*
 * Groups the settings for mailing through an SMTP server: switch, host, port, TLS and login flags,
 * credentials, subject and recipients.
 */
#region Using

using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace Pelrimex.Common
{
    public struct SmtpAgentParameters
    {
        public bool enable;
        public string host;
        public int port;
        public bool ssl;
        public bool auth;
        public string username;
        public string password;
        public string subject;
        public string[] addresses;
    }
}
