/*
 * Holds connection settings for a box reached over FTP, stored to XML through the public Return
 * fields while the XmlIgnore properties wrap those same fields for code. Setting Mode, Host,
 * Username or Password to a different value sets the test state back to Untested, and Ready is
 * true only after a test has Passed. GetFtpConnection copies the properties into connection
 * parameters and refuses to connect unless Ready, except when called for a test. CreateTest
 * returns a test that runs the connect, welcome, login and quit steps and reports the outcome.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	[Serializable]
	public class FennoTro : ITestable
	{
		[XmlElement(ElementName="Mode")]
		public ResolveMode	ReturnMode;

		[XmlElement(ElementName="Host")]
		public string		ReturnHost;

		[XmlElement(ElementName="Username")]
		public string		ReturnUsername;

		[XmlElement(ElementName="Password")]
		public string		ReturnPassword;

		[XmlElement(ElementName="UseSSL")]
		public bool			ReturnUseSSL;

		[XmlElement(ElementName="Test")]
		public TestState	ReturnTest;

		[XmlElement(ElementName="UseUnicode")]
		public bool		ReturnUseUnicode;

		/// <summary>
		/// ReturnTest is not set here, so it keeps the enum's zero value until a setter or a test
		/// changes it.
		/// </summary>
		public FennoTro()
		{
			ReturnMode = ResolveMode.LSAssigned;
			ReturnUseUnicode = false;
			ReturnUseSSL = false;
		}

		[XmlIgnore]
		public ResolveMode Mode
		{
			get
			{
				return(ReturnMode);
			}
			set
			{
				if(ReturnMode != value)
				{
					ReturnTest = TestState.Untested;
				}
				ReturnMode = value;
			}
		}

		[XmlIgnore]
		public	string	Host
		{
			get
			{
				return(ReturnHost);
			}
			set
			{
				if(ReturnHost != value)
				{
					ReturnTest = TestState.Untested;
				}
				ReturnHost = value;
			}
		}

		[XmlIgnore]
		public string Username
		{
			get
			{
				return(ReturnUsername);
			}
			set
			{
				if(ReturnUsername != value)
				{
					ReturnTest = TestState.Untested;
				}
				ReturnUsername = value;
			}
		}

		[XmlIgnore]
		public string Password
		{
			get
			{
				// ReturnPassword holds what ConfigurationProvider.SetPassword returned; the getter
				// passes it back through GetPassword and trims the result.
				return(ConfigurationProvider.GetPassword(ReturnPassword).Trim());
			}
			set
			{
				// The input is trimmed and passed through SetPassword before the comparison,
				// because the field holds that form rather than the raw text; a null value throws
				// here.
				if(ReturnPassword != ConfigurationProvider.SetPassword(value.Trim()))
				{
					ReturnTest = TestState.Untested;
				}
				ReturnPassword = ConfigurationProvider.SetPassword(value.Trim());
			}
		}

		[XmlIgnore]
		public bool UseSSL
		{
			get
			{
				return(ReturnUseSSL);
			}
			set
			{
				ReturnUseSSL = value;
			}
		}

		[XmlIgnore]
		public TestState Test
		{
			get
			{
				return(ReturnTest);
			}
			set
			{
				ReturnTest = value;
			}
		}

		[XmlIgnore]
		public bool	Ready
		{
			get
			{
				return(ReturnTest == TestState.Passed);
			}
		}

		[XmlIgnore]
		public	bool	UseUnicode
		{
			get
			{
				return(ReturnUseUnicode);
			}
			set
			{
				ReturnUseUnicode = value;
			}
		}

		protected FtpConnection GetFtpConnection(bool testing)
		{
			// Normal callers need a passed test first; the test passes true so that it can connect
			// before Ready holds.
			if((testing == false) && (Ready == false))
			{
				throw(new FatalOperationException(i18n.GetString("FennoTro connection not ready.")));
			}

			FtpConnectionParameters parameters = new FtpConnectionParameters();

			parameters.username = Username;
			parameters.password = Password;
			parameters.mode = Mode;
			parameters.host = Host;
			parameters.ssl = UseSSL;
			parameters.unicode = UseUnicode;

			return(Pelrimex.Common.FtpConnection.GetConnection(parameters));
		}
		
		public FtpConnection GetFtpConnection()
		{
			return(GetFtpConnection(false));
		}

		public ConfigurationTest CreateTest()
		{
			return(new BoxTest(this));
		}

		private class BoxTest : ConfigurationTest
		{
			private FennoTro box;

			public BoxTest(FennoTro box) : base()
			{
				this.box = box;
			}

			protected override void TestProcess(IConfigurationTestReporter reporter)
			{
				// Any exception from these steps, including building the connection, goes to
				// Complete instead of escaping the worker thread; success ends with
				// Complete(null).
				try
				{
					reporter.Progress("Testing FennoTro Connection.");
					reporter.Progress("  Username: " + box.Username);
					// Prints asterisks only when a password is set, and never the password itself.
					reporter.Progress("  Password: " + (box.Password.Length > 0 ? "********" : ""));
					reporter.Progress("  Host: " + box.Host);
					reporter.Progress("  Mode: " + box.Mode.ToString());

					FtpConnection conn = box.GetFtpConnection(true);

					reporter.Progress("\r\nConnecting ...");
					conn.TestConnect();
					reporter.Progress("Welcome Message.");
					conn.TestWelcome();
					reporter.Progress("Login.");
					conn.TestLogin();
					reporter.Progress("Quit.");
					conn.TestQuit();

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
