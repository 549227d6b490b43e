using System;

namespace Pelrimex.Common.VFS {
	public class RemoteProfileRoot : FilterNode {
		private static AccessNode innerNode(Pelrimex.Common.Configuration.ConfigurationProvider config) {
			return new FtpNode(config.FennoTro);
		}



		public RemoteProfileRoot(Pelrimex.Common.Configuration.ConfigurationProvider config) : base(innerNode(config)) {
			LiveDebug.Write("RemoteProfileRoot: " + Name, 1);
		}


		/// <summary>
		/// Files at the top level get single-version handling; directories are wrapped as
		/// RemoteProfileNode and then filtered by version.
		/// </summary>
		public override AccessNode FilterChild(AccessNode pnode) {
			if (pnode.Type == NodeType.File)
				return new SingleVersionFilterNode(pnode);

			pnode = new RemoteProfileNode(pnode);
			pnode = new VersionFilterNode(pnode);
			return pnode;
		}
	}
}
