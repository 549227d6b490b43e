using System.ServiceProcess;
using Pelrimex.Common.Runtime.Remoting;

namespace Pelrimex.Common.Runtime
{
	/// <summary>
	/// The Windows service that hosts the backend: it creates MasterBackend and publishes it over
	/// remoting (tcp://127.0.0.1:9905/PELRIMEXBackend) for the tray and its forms.
	/// </summary>
	public class PelrimexBackupService : ServiceBase
	{
		MasterBackend Backend;
		RemotingServer Server;

		public PelrimexBackupService ()
		{
			ServiceName = "PELRIMEX Backup Service";
		}

		protected override void OnStart ( string[] args )
		{
			Backend = new MasterBackend ();
			// A start that fails stops the backend's cron too, whose thread would keep the process.
			try { Server = new RemotingServer (); }
			catch { Backend.Dispose (); throw; }
			Server.Listen ();
		}

		protected override void OnStop ()
		{
			Server.Disconnect ();
			Backend.Dispose ();
		}

		static void Main ()
		{
			ServiceBase.Run ( new PelrimexBackupService () );
		}
	}
}
