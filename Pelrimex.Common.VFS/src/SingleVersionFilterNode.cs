/*
 * Wraps a node so that a file shows exactly one version, named by its last write time in Unix
 * seconds. Other node types use the base listing and creation, and FilterChild wraps children in
 * this same filter.
 */
using System;
using System.Collections.Generic;

namespace Pelrimex.Common.VFS
{
	public class SingleVersionFilterNode : FilterNode
	{
		public SingleVersionFilterNode(AccessNode nd) : base (nd) {}

		protected override List<AccessNode> ListChildren () {
			if(Type!=NodeType.File)
				return base.ListChildren ();

			List<AccessNode> lst = new List<AccessNode>(1);
			// A last write time before 1970 clamps to version 0 through Net2Unix.
			long epoch = NodeMeta.Net2Unix(next.Meta.LastWriteTime);
			lst.Add(new RenamedVersionNode(next, epoch));
			return lst;
		}

		public override AccessNode CreateChild (string name, NodeType type)
		{
			return Type==NodeType.File 
				? new RenamedVersionNode(this, Int64.Parse(name))
				: base.CreateChild(name, type);
		}

		public override AccessNode FilterChild (AccessNode nd)
		{
			return new SingleVersionFilterNode(nd);
		}
	}
}
