using Pelrimex.Common;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class BackupAlias : BackupNode
	{
		private AliasItem AliasInf;

		public BackupAlias(BackupNode p, AccessNode[] comp, AliasItem dbItem)
			: base (p, comp)
		{
			AliasInf = dbItem;
		}

		public override BackupNode AliasNode
		{
			get
			{
				return this;
			}
		}

		public override string LocalPath
		{
			get
			{
				return AliasInf.Localpath;
			}
		}

		public override int VersionNumber
		{
			get
			{
				return ((AliasInf.Options & BackupOption.Snapshot)!=0) ? 7 : 1;
			}
		}

		public override string BeforeScript
		{
			get
			{
				return AliasInf.BeforeScript;
			}
		}

		public override string AfterScript
		{
			get
			{
				return AliasInf.AfterScript;
			}
		}

		public override BackupOption BackupOptions
		{
			get
			{
				return AliasInf.Options;
			}
		}
	}
}
