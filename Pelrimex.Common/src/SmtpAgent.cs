/*
 * Sends mail over SMTP using the settings in the SmtpAgentParameters it was given. SendMessage and
 * SendReport both build a MailMessage and pass it to SendMail. SendMail creates a fresh SmtpClient
 * on every call, and it logs and then rethrows any failure.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace Pelrimex.Common
{
    public class SmtpAgent
    {
        private SmtpClient client;
        private SmtpAgentParameters param;

        public SmtpAgent(SmtpAgentParameters p)
        {
            this.param = p;
        }

        public void SendMail(MailMessage message)
        {

            try
            {
                client = new SmtpClient(this.param.host, this.param.port);
                client.EnableSsl = this.param.ssl;

                // Credentials are attached only when auth is true.
                if (this.param.auth == true)
                {
                    client.Credentials = new NetworkCredential(this.param.username, this.param.password);
                }

                client.DeliveryMethod = SmtpDeliveryMethod.Network;

                // The null check runs after the client is set up and inside the try, so a null
                // message is also logged before it is rethrown.
                if (message == null)
                    throw new Exception("Mail Message cannot be null.");

                client.Send(message);
            }
            catch (Exception ex)
            {
                Log.Write(LogType.Network, LogLevel.Error, ex);
                throw ex;
            }
        }

        public void SendMessage(string subject, string message)
        {
            MailMessage mail = null;
            try
            {
                mail = new MailMessage();
                // The first address in the list is the sender, the reply-to and the only To
                // recipient, so addresses must hold at least one entry.
                mail.From = new MailAddress(this.param.addresses[0]);
                mail.ReplyTo = new MailAddress(this.param.addresses[0]);
                mail.To.Add(new MailAddress(this.param.addresses[0]));

                foreach (string add in this.param.addresses)
                {
                    try
                    {
                        // Every other address becomes a CC. The comparison is an exact string
                        // match, so repeats of the first address are skipped. A bad address is
                        // logged here and logged again by the outer catch.
                        if (!add.Equals(this.param.addresses[0]))
                            mail.CC.Add(new MailAddress(add));
                    }
                    catch (Exception e)
                    {
                        Log.Write(LogType.Network, LogLevel.Error, e);
                        throw e;
                    }
                }


                mail.IsBodyHtml = false;
                mail.Subject = subject;
                mail.Body = message;
            }
            catch (Exception ex)
            {
                Log.Write(LogType.Network, LogLevel.Error, ex);
                throw ex;
            }


            SendMail(mail);
        }

        public void SendReport(MessageReport report, string status)
        {
            report.SetAddress(this.param.addresses);
            MailMessage mess = report.GetMessage();
            // The status text is appended directly to the configured subject, with nothing in
            // between.
            mess.Subject = this.param.subject + status;
            SendMail(mess);
        }
    }
}
