/*
 * Builds an HTML e-mail from an XML report file. The constructor stores the file path and sets the
 * subject, and SetAddress fills the address fields. GetMessage then runs the reportmail.xsl
 * stylesheet over the file to make the body.
 */
using System;
using System.Net.Mail;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml;
using System.IO;
using System.Text;

namespace Pelrimex.Common
{
    public class MessageReport
    {
        MailMessage Message;
        string XmlReport;

        public MessageReport(string XmlReport)
        {
            this.XmlReport = XmlReport;

            Message = new MailMessage();
            Message.IsBodyHtml = true;
            Message.Subject = i18n.GetString("PELRIMEXBackup Report");

        }

        public void SetAddress(string[] address)
        {
            // The first address becomes sender, reply-to and sole To recipient. An empty array or
            // an invalid first address throws here, outside the try.
            Message.From = new MailAddress(address[0]);
            Message.ReplyTo = new MailAddress(address[0]);
            Message.To.Add(new MailAddress(address[0]));
            foreach (string sa in address)
            {
                try
                {
                    // Entries equal to the first are skipped, and any other bad address is logged
                    // and left out while the rest are still added.
                    if (sa.Equals(address[0]) == false)
                        Message.CC.Add(new MailAddress(sa));
                }
                catch (Exception err)
                { Log.Write(Pelrimex.Common.LogType.Network, LogLevel.Error, err); }
            }
        }


        public MailMessage GetMessage()
        {
            if (XmlReport == null)
            {
                return null;
            }
            // The body is rebuilt from the file on each call.
            Message.Body = ConvertHTML();
            return Message;
        }

        private string ConvertHTML()
        {
            try
            {
                FileStream fs1 = new FileStream(XmlReport, FileMode.Open, FileAccess.Read);
                XmlDocument i_xmldoc1 = new XmlDocument();
                // With no resolver, DTDs and external entities in the report are not fetched.
                i_xmldoc1.XmlResolver = null;
                try { i_xmldoc1.Load(fs1); }
                finally { fs1.Close(); }

                XslCompiledTransform i_xsl = new XslCompiledTransform();
                i_xsl.Load(System.IO.Path.Combine(Settings.StyleReportPath, "reportmail.xsl"));

                MemoryStream fs2 = new MemoryStream();
                i_xsl.Transform(i_xmldoc1, null, fs2);
                // The transform's bytes are decoded as UTF-8, so the stylesheet's output encoding
                // must be UTF-8.
                return Encoding.UTF8.GetString(fs2.ToArray());
                
            }
            catch (Exception err)
            {
                Pelrimex.Common.Log.Write(LogType.Admin, LogLevel.Warning, err);
                // Any load or transform error gives this short text as the body instead of an
                // exception.
                return "XSL Error";
            }
        }
    }
}
