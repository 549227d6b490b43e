using System;
using System.Collections.Generic;
using System.Text;

namespace Pelrimex.Common.VFS {
	public class LocalProfileNode : AccessNode {

		private BackupProfile profile;

		public LocalProfileNode(BackupProfile p) {
			profile = p;
		}

		public override string Name {
			get {
				return BackupRoot.profileName(profile);
			}
		}

		public override string DisplayName {
			get {
				return this.profile.ToString();
			}
		}

		public override NodeType Type {
			get {
				return NodeType.Directory;
			}
		}

		public override AccessNode CreateChild(string name, NodeType type) {
			// Looks up the alias by name and raises an error if it is not configured on this
			// machine.
			Pelrimex.Common.Configuration.AliasItem alias;
			alias = Pelrimex.Common.Configuration.ConfigurationProvider.MainConfig.Aliases.FindByName(name);

			if (alias == null)
				throw new Exception(i18n.GetString("The alias {0} has not been configured on the local system", name));

			AccessNode node = new LocalAliasNode(alias);
			// Aliases are wrapped the same way in CreateChild and ListChildren, so created and
			// listed nodes behave alike.
			node = new SingleVersionFilterNode(node);
			return node;
		}

		protected override List<AccessNode> ListChildren() {
			List<AccessNode> list = new List<AccessNode>();

			foreach (Pelrimex.Common.Configuration.AliasItem alias in Pelrimex.Common.Configuration.ConfigurationProvider.MainConfig.Aliases)
			{
				// Aliases that do not belong to this profile are skipped.
				if ((alias.Profiles & this.profile) == 0)
					continue;

				// add smb share if exists
				if (alias.IsSMB)
				{
					ShareNode node = new ShareNode(alias);

					// Shares and local paths that are missing are left out of the listing instead
					// of failing it.
					if (!node.Exists)
					{

						LiveDebug.Write("ShareNode (" + alias.Name + ")  not exists", 1);
						continue;
					}

					AccessNode an = new SingleVersionFilterNode(node);
					list.Add(an);
				}
				else
				{
					// add local directory if exists
					LocalAliasNode node = new LocalAliasNode(alias);

					if (!node.Exists)
					{
						LiveDebug.Write("LocalAliasNode (" + alias.Name + ")  not exists", 1);
						continue;
					}

					AccessNode an = new SingleVersionFilterNode(node);
					list.Add(an);
				}
			}

			return list;
		}

		public BackupProfile Profile {
			get {
				return this.profile;
			}
		}
	}
}
