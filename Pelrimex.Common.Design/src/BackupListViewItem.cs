/*
 * Builds a list-view row from a backup tree node. The columns come from the BackupNode held in the
 * tree node's Tag. Icon, colour and font come from a NodeStyle built on the list view's own font
 * and colour. The row's Tag keeps the tree node itself, not the BackupNode.
 */
using System;
using System.Windows.Forms;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Design
{
	public class BackupListViewItem : ListViewItem
	{
		public BackupNode BackupNode
		{
			get
			{
				BackupTreeNode treenode=Tag as BackupTreeNode;
				return treenode!=null ? treenode.Tag as BackupNode : null;
			}
		}

		private static string[] columns(BackupTreeNode treenode)
		{
			BackupNode bn=treenode.Tag as BackupNode;
			NodeMeta meta=bn.Meta;

			// A negative Length leaves the size column blank.
			string[] cols = { bn.DisplayName,
							  bn.Length >= 0 ? l10i.FormatSize(bn.Length) : "",
							  l10i.FormatDate(meta.CreationTime),
							  l10i.FormatDate(meta.LastWriteTime),
							  bn.LocalPath,
							  bn.Type.ToString(),
							  bn.Status.ToString()};

			return cols;
		}

		public BackupListViewItem(ListView lv, BackupTreeNode treenode) : base(columns(treenode))
		{
			BackupNode bn=treenode.Tag as BackupNode;
			NodeStyle ns=new NodeStyle(lv.Font, lv.ForeColor, bn);

			this.Tag=treenode;

			ImageIndex=ns.ImageIndex;
			ForeColor=ns.Color;
			Font=ns.Font;
		}
	}
}
