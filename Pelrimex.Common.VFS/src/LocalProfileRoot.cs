using System;
using System.Collections.Generic;
using System.Text;

namespace Pelrimex.Common.VFS {
	public class LocalProfileRoot : AccessNode {

		private BackupProfile profiles;

		public LocalProfileRoot(BackupProfile profiles) {
			this.profiles = profiles;
		}

		public override string Name {
			get {
				return "LocalProfileRoot";
			}
		}

		public override string DisplayName {
			get {
				return "Data to backup";
			}
		}

		public override NodeType Type {
			get {
				return NodeType.Directory;
			}
		}

		public override AccessNode CreateChild(string name, NodeType type) {
			throw new Exception(i18n.GetString("The profile {0} is not available on the local system", name));
		}

		protected override List<AccessNode> ListChildren() {
			var list = new List<AccessNode>();

			// EnumVal[0] ist 0 und wird daher nicht mit erfasst!!
			foreach (BackupProfile p in Enum.GetValues(typeof(BackupProfile))) {
				if ((p & profiles) != 0)
					list.Add(new LocalProfileNode(p));
			}

			return list;
		}
	}
}
