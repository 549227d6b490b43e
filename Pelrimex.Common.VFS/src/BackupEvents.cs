using System;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Structure représentant une progression d'une thread
	/// </summary>
	[Serializable]
	public class BackupEventArgs : EventArgs
	{
		//
		// Statut 
		//
		public BackupStatus	status;

		//
		// Error
		//
		public Exception	error;

		//
		// Taille transférée
		//
		public ulong	sz; // mutch more than 32bits

		public BackupOperation Operation;
	}

	/// <summary>
	/// Représente un evenement d'une thread de sauvegarde
	/// </summary>
	public class BackupEvents : EphemeralMarshalByRefObject
	{
		//
		// Events delegates
		//
		[Serializable]
		public delegate void Event(object sender, BackupEventArgs args);

		public Event Started;
		public Event Transferred;
		public Event Finished;

		// fake event due to CLR restrictions
		public static void Invoke(Event ev, object sender, BackupEventArgs args)
		{
			if (ev != null)
				ev(sender, args);
		}
	}
}
