/*
 * Serializable enums and a struct describe a backup operation, a node's outcome and the context a
 * run was launched in; some enum names are aliases that share one value.
 */
using System;

using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Types de backup possible
	/// </summary>
	[Serializable]
	public enum BackupOperationType
	{
		Backup,
		Restor,
		Export,
		Purge,
		Sync,
		Unknown = 5,
		Restore = Restor,
		BackupNode = Backup
	}

	//
	// Profile de sauvegarde
	//
	[Serializable]
	public struct BackupContextInformation
	{
		public BackupProfile profile;
		public string	profileName;
		public bool delayed;
		public bool automatique;
		public bool shutdown;
	}

	[Serializable]
	public enum BackupStatus
	{
		Unknown,
		Added,
		Deleted,
		Updated,
		Unchanged,
		Error,
		Running = 6,
		Local = 7,
		Approachable = 8,
		Protected = 9,
		/// <summary>
		/// OK and Added are the same value, so a status test against either name matches both.
		/// </summary>
		OK = Added,
		NoChange = Unchanged
	}
}
