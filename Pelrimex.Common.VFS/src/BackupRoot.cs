using System;
using System.Collections.Generic;
using System.Text;

using Pelrimex.Common;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class BackupRoot : BackupNode
	{
		ConfigurationProvider config;

		public BackupRoot(BackupProfile profiles, ConfigurationProvider config)
			: base(new LocalProfileRoot(profiles),
				new RemoteProfileRoot (config))
		{
			this.config = config;
		}

		public override string Name
		{
			get
			{
				return i18n.GetString("Backup");
			}
		}

		public override string DisplayName
		{
			get
			{
				return Name;
			}
		}

		public override string NodePath
		{
			get
			{
				return "";
			}
		}

		public override string LocalPath
		{
			get
			{
				return "";
			}
		}

		public static string profileName(BackupProfile p)
		{
			int no = 0;
			foreach (BackupProfile q in Enum.GetValues(typeof(BackupProfile)))
			{
				if (p == q)
					return "P" + no;
				no ++;
			}
			throw new Exception("Ouch, weird value encountered in BackupRoot.profileNo() !");
		}

		public static BackupProfile nameProfile(string name)
		{
			foreach(BackupProfile p in Enum.GetValues(typeof(BackupProfile)))
				if (name == profileName(p)) return p;

			return BackupProfile.Mail;
		}

		protected override BackupNode CreateChild (AccessNode[] components)
		{
			return new BackupProfileNode(this, components);
		}

		public BackupNode ProfileNode(BackupProfile p)
		{
			return Lookup(profileName(p));
		}

		public BackupNode ConfigNode
		{
			get
			{
				return new ConfigNode(config.FennoTro);
			}
		}

		#region God, this is one hell of a nasty hack
		protected override List <BackupNode> ListChildren()
		{
			List <BackupNode> list = base.ListChildren ();

			foreach (BackupNode bn in list.ToArray ())
				if (bn.NodePath == "/.idsbackup")
					list.Remove(bn);

			list.Add(this.ConfigNode);

			return list;
		}
		#endregion

		public BackupNode ErrLaterProfileNode(BackupProfile p)
		{
			AccessNode[] ac;

			try
			{
				return ProfileNode(p);
			}
			catch
			{
				ac = new AccessNode[] {
					Local.Lookup(profileName(p)),
					null
				};
			}

			return CreateChild(ac);
		}
	}
}
