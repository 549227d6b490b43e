using System;

namespace Pelrimex.Common.VFS
{
	public class NetworkShareProvider : IBackupProvider
	{
		private int resource;
		private WindowsNetwork wn;
		private string path;

		/// <summary>
		/// Checks the share once at construction by connecting under the impersonated account, then
		/// drops the connection; Capture reconnects when needed.
		/// </summary>
		public NetworkShareProvider(Pelrimex.Common.Configuration.AliasItem alias)
		{
			path = alias.SMBShare;
			wn = new WindowsNetwork(alias.SMBShare, alias.SMBUsername, alias.SMBPassword);

			/**
				Impersonation ist hier wichtig!!
				Der User, unter dem der Service läuft muss die Rechte haben, die Windows-Ressource zu erstellen.
				Account muss nicht gleich dem Account des Service, sonder muss berechtigt sein
			*/
			wn.ImpersonateLogonUser();

			LiveDebug.Write(String.Format("Share: {0}, Username: {1}, Connected: {2}", alias.SMBShare, alias.SMBUsername, wn.IsConnect().ToString()), 1);

			if (!wn.IsConnect())
				wn.Connect();

			wn.Disconnect();
		}

		#region IBackupProvider Members


		public void Assign(int resource)
		{
			this.resource = resource;

			LiveDebug.Write("Assigne Backup Provider (NSP) " + path + " | " + resource.ToString(), 1);
		}

		public void Destruct()
		{
		}

		#endregion

		#region ILock Members

		public bool Capture()
		{
			try
			{
				if (!wn.IsConnect())
					wn.Connect();
			}
			catch (WNetException e)
			{
				LiveDebug.Write("NetworkShareProvider.Capture: " + e.Message, 1);
				// Rethrows after logging so the caller sees the failure; "throw e" resets the
				// stack trace to this method.
				throw e;
			}

			return true;
		}

		public bool Release()
		{
			if (wn.IsConnect())
				wn.Disconnect();

			return true;
		}

		public int Resource
		{
			get { return resource; }
		}

		#endregion
	}
}
