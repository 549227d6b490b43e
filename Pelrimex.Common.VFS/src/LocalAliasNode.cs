using System;

namespace Pelrimex.Common.VFS {
	public class LocalAliasNode : LocalFSNode {

		private Pelrimex.Common.Configuration.AliasItem dbItem;

		/// <summary>
		/// Name comes from the alias rather than the folder name, so the tree shows the configured
		/// alias name.
		/// </summary>
		public LocalAliasNode(Pelrimex.Common.Configuration.AliasItem a) : base(a.Localpath, a.Type, a.Options) {
			this.dbItem = a;
		}

		public override string Name {
			get {
				return dbItem.Name;
			}
		}
	}
}
