/*
 * Wraps a BackupNode in a tree node that loads its children lazily and registers each wrapped
 * BackupNode with a shared SponsorshipManager, unregistering it when the node is replaced or
 * dropped. A new node is styled by Reload, then collapsed by DiscardChildren, which gives non-file
 * nodes a "<dummy>" child so the tree can show an expander. ConstructChildren builds and caches
 * the child nodes. Reload later refreshes that cache against the source, keeping matched children
 * so that their own loaded subtrees survive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelrimex.Common.Runtime.Remoting;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Design
{
	public class BackupTreeNode : TreeNode
	{
		List<BackupTreeNode> chldn;
		bool showChildren;
		SponsorshipManager SManager;

		private BackupNode BcNode
		{
			get { return Tag as BackupNode; }
			// Registration follows the Tag: the previous BackupNode is unregistered before the new
			// one is stored and registered.
			set
			{
				if (Tag != null)
					SManager.Unregister(BcNode);

				Tag=value;
				SManager.Register(BcNode);
			}
		}
		
		public List<BackupTreeNode> ConstructChildren()
		{
			if (chldn!=null)
			{
				return chldn;
			}

			BackupNode bn=this.BcNode;
			List<BackupTreeNode> btnl=new List<BackupTreeNode>();

			try
			{
				foreach (BackupNode b in bn.Children)
				{
					btnl.Add(new BackupTreeNode(TreeView, b, ref SManager));
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "Access error");
				// On failure the cache stays null, so a later call tries again.
				return null;
			}

			chldn=btnl;

			if (showChildren)
			{
				Nodes.Clear();
				foreach (BackupTreeNode btn in chldn)
				{
					Nodes.Add(btn);
				}
			}

			return chldn;
		}

		public void DiscardChildren()
		{
			if (chldn!=null)
			{
				foreach (BackupTreeNode btn in chldn)
				{
					btn.DiscardChildren();
					SManager.Unregister(btn.BcNode);
				}
			}

			chldn=null;
			Nodes.Clear();

			if (showChildren)
			{
				Nodes.Add(new TreeNode("<dummy>"));
			}
		}

		private bool Reload(BackupNode bn, TreeView tv, TreeNode oldsel)
		{
			NodeStyle ns=new NodeStyle(tv.Font, tv.ForeColor, bn);
			// recsel ends true if this node, or any reused descendant, is the old selection; newly
			// created children are not checked.
			bool recsel=this==oldsel;
			// File nodes never put children into Nodes.
			showChildren=!(bn.Type==NodeType.File);
			this.BcNode=bn;

			ImageIndex=SelectedImageIndex=ns.ImageIndex;
			ForeColor=ns.Color;
			NodeFont=ns.Font;

			if (chldn==null)
			{
				return recsel;
			}

			// Children are matched on type name plus Name, e.g. "Directory" + "docs" gives
			// "Directorydocs", so a file and a directory with the same name stay distinct.
			Dictionary<string, BackupTreeNode> qk2btn=new Dictionary<string,BackupTreeNode>();

			{ // on ecrit dans une variable locale pour eviter le lock bouclant
				foreach (BackupTreeNode btn in chldn)
				{
					BackupNode bnt=btn.BcNode;
					string qk=bnt.Type.ToString()+bnt.Name;
					qk2btn[qk]=btn;
				}
			}

			chldn.Clear();
			Nodes.Clear();

			foreach (BackupNode bnt in bn.Children)
			{
				string qk=bnt.Type.ToString()+bnt.Name;
				BackupTreeNode btn;
				if (qk2btn.ContainsKey(qk))
				{
					btn=qk2btn[qk];
					qk2btn.Remove(qk);
					recsel|=btn.Reload(bnt, tv, oldsel);
				}
				else
				{
					btn=new BackupTreeNode(tv, bnt, ref SManager);
				}
				chldn.Add(btn);
			}

			// The old children left unmatched are gone from the source: they and their loaded
			// children give up their registrations.
			foreach (BackupTreeNode btn in qk2btn.Values)
			{
				btn.DiscardChildren();
				SManager.Unregister(btn.BcNode);
			}

			if(showChildren)
			{
				foreach (BackupTreeNode btn in chldn)
				{
					Nodes.Add(btn);
				}
			}
			return recsel;
		}

		public bool Reload(TreeNode oldsel)
		{
			return Reload(BcNode, TreeView, oldsel);
		}

		public BackupTreeNode(TreeView tv, BackupNode bn, ref SponsorshipManager smanager):base(bn.DisplayName)
		{
			SManager=smanager;
			Reload(bn, tv, null);
			// Nothing is loaded yet, so this only adds the dummy child for non-file nodes.
			DiscardChildren();
		}
	}
}
