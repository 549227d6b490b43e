using System;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	[Serializable]
	public class Options
	{
		public bool				Laptop;
		public bool				EncryptionEnable;
		public EncryptionStatus	EncryptionStatus;
		public string			PrivateKeyHash;
		public string			PublicKeyHash;
		// Scripts run before and after the whole backup.
		public string			BeforScript;
		public string			AfterScript;

		/// <summary>
		/// The public key file is in the configuration folder.
		/// </summary>
		public bool EncryptionKeyExists
		{
			get
			{
				return(Settings.ConfigurationFileExists("public.pck"));
			}
		}

		/// <summary>
		/// Data is encrypted only when encryption is on and a public key with a recorded hash
		/// exists; SecureProvider then checks the file against that hash.
		/// </summary>
		public bool EncryptionReady
		{
			get
			{
				return(EncryptionEnable && !String.IsNullOrEmpty(PublicKeyHash) && EncryptionKeyExists);
			}
		}
	}
}
