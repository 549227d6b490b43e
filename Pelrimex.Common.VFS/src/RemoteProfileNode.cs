using System;
using System.Security.Cryptography;

using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class RemoteProfileNode : FilterNode
	{
		public RemoteProfileNode(AccessNode inner) : base(inner)
		{
			LiveDebug.Write("RemoteProfileNode: " + inner.Name, 1);
		}

		public override AccessNode CreateChild(string name, NodeType type)
		{
			if (type == NodeType.Directory)
				return base.CreateChild(name, type);

			AliasItem item = Search(name);

			BackupOption opt = 0;
			if (item != null)
				opt = item.Options;

			if ((opt & BackupOption.Compress) != 0)
			{
				name += GZipFilter.Ext;
			}
			if ((opt & BackupOption.Encrypt) != 0 && ConfigurationProvider.MainConfig.Options.EncryptionReady)
			{
				name += AesFilter.Ext;
			}

			return base.CreateChild(name, type);
		}

		public override AccessNode FilterChild(AccessNode dst)
		{
			AliasItem item = Search(dst.Name);

			BackupOption opt = 0;
			if (item != null)
				opt = item.Options;

			LiveDebug.Write("RemoteProfileNode.FilterChild: " + dst.Name + " | " + dst.Type.ToString() + " | " + ((item != null) ? "Alias":"Other"), 1);

			dst = new AesFilter(dst, ((opt & BackupOption.Encrypt) != 0) && ConfigurationProvider.MainConfig.Options.EncryptionReady);
			dst = new GZipFilter(dst, ((opt & BackupOption.Compress) != 0));

			return dst;
		}

		private AliasItem Search(string name)
		{
			AliasItem item = ConfigurationProvider.MainConfig.Aliases.FindByName(name);
			if (item != null) return item;

			if (name.Contains("."))
				return Search(name.Substring(0, name.LastIndexOf('.')));
			else
				return null;
		}
	}
}
