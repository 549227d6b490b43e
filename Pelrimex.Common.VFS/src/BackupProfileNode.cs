using Pelrimex.Common;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class BackupProfileNode : BackupNode
	{
		public BackupProfileNode(BackupNode p, AccessNode[] c)
			: base (p, c)
		{
		}

		protected override BackupNode CreateChild(AccessNode[] components)
		{
			if (components[0] != null)
			{
				AliasItem item = ConfigurationProvider.MainConfig.Aliases.FindByName(components[0].Name);
				if (item != null)
					return new BackupAlias(this, components, item);
			}
			return base.CreateChild(components);
		}

		public override int VersionNumber
		{
			get
			{
				return 0;
			}
		}
	}
}
