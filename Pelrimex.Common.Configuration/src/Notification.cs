using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	/// <summary>
	/// Mail reports. The password is stored in the SetPassword form.
	/// </summary>
	[Serializable]
	public class Notification : ITestable
	{
		public bool			Enable;
		public string		SmtpServer;
		public int			SmtpPort = 25;
		public bool			SmtpSsl;
		public bool			SmtpUseAuth;
		public string		SmtpUsername;

		[XmlElement(ElementName="SmtpPassword")]
		public string		ReturnSmtpPassword;

		public string		Subject = "";
		// The first address is the sender and recipient, the others get a copy.
		public string		MailAddress1;
		public string		MailAddress2;
		public string		MailAddress3;
		public string		MailAddress4;
		public TestState	Test;

		[XmlIgnore]
		public string SmtpPassword
		{
			set
			{
				ReturnSmtpPassword = ConfigurationProvider.SetPassword(value);
			}
		}

		[XmlIgnore]
		public bool Ready
		{
			get
			{
				return(Enable && Test == TestState.Passed);
			}
		}

		public SmtpAgent GetSmtpAgent()
		{
			SmtpAgentParameters p = new SmtpAgentParameters();
			p.enable = Enable;
			p.host = SmtpServer;
			p.port = SmtpPort;
			p.ssl = SmtpSsl;
			p.auth = SmtpUseAuth;
			p.username = SmtpUsername;
			p.password = ConfigurationProvider.GetPassword(ReturnSmtpPassword);
			p.subject = Subject;

			// Empty addresses are left out.
			List<string> addresses = new List<string>();
			foreach(string a in new string[] { MailAddress1, MailAddress2, MailAddress3, MailAddress4 })
			{
				if(!String.IsNullOrEmpty(a)) addresses.Add(a);
			}
			p.addresses = addresses.ToArray();
			return(new SmtpAgent(p));
		}

		public ConfigurationTest CreateTest()
		{
			return(new MailTest(this));
		}

		private class MailTest : ConfigurationTest
		{
			private Notification mail;

			public MailTest(Notification mail) : base()
			{
				this.mail = mail;
			}

			/// <summary>
			/// Sends a test mail; any exception is handed to Complete.
			/// </summary>
			protected override void TestProcess(IConfigurationTestReporter reporter)
			{
				try
				{
					reporter.Progress("Testing mail notification.");
					reporter.Progress("  Server: " + mail.SmtpServer + ":" + mail.SmtpPort);
					reporter.Progress("  Address: " + mail.MailAddress1);
					reporter.Progress("\r\nSending test mail ...");
					mail.GetSmtpAgent().SendMessage(mail.Subject, i18n.GetString("PELRIMEXBackup notification test."));
					reporter.Complete(null);
				}
				catch(Exception e)
				{
					reporter.Complete(e);
				}
			}
		}
	}
}
