/*
 * Builds the node tree that the virtual file system is made of. Node<TChild> gives names, a sorted
 * child list, lookup by name and a tree dump. AccessNode adds creating, opening, deleting and
 * writing meta-data. FilterNode wraps another AccessNode and forwards calls to it. Subclasses
 * supply children by overriding ListChildren.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Pelrimex.Common.VFS
{

	public abstract class Node<TChild> : EphemeralMarshalByRefObject, INode where TChild : INode
	{

		#region -= Attributes =-

		public abstract string   Name   { get; }
		public abstract NodeType Type   { get; }
		public virtual  string   DisplayName   { get { return Name; } }

		/// <summary>
		/// Calls ListChildren anew on each read and sorts the result with CompareTo; nothing is
		/// cached, so a caller that loops over it several times should hold the list.
		/// </summary>
		public List<TChild> Children
		{
			get
			{
				List<TChild> children = ListChildren();
				children.Sort(
					delegate(TChild c1, TChild c2)
					{
						return c1.CompareTo(c2);
					}
				);
				return children;
			}
		}

		public virtual long Length { get { return -1; } }
		public virtual NodeMeta Meta { get { return NodeMeta.Dummy; } }

		#endregion

		#region -= methods =-

		/// <summary>
		/// Linear search over the sorted children by exact, case-sensitive name; returns null, the
		/// default, when no child matches.
		/// </summary>
		public virtual TChild Lookup(string chldname)
		{
			foreach (TChild kid in Children)
				if (kid.Name == chldname) return kid;
			return default(TChild);
		}

		protected virtual List<TChild> ListChildren()
		{
			return new List<TChild>(0);
		}

		/// <summary>
		/// Orders by name, but a VERSION node inverts the result, so version children sort by
		/// descending name.
		/// </summary>
		public virtual int CompareTo(INode other)
		{
			int cmp = Name.CompareTo(other.Name);
			return (Type == NodeType.VERSION) ? (0 - cmp) : cmp;
		}

		#endregion

		#region -= Debugging stuff =-

		protected virtual string DebugInfo { get {
			return string.Format("{0}, {1}", Type, GetType());
		} }

		public virtual void Dump(string indent, bool last)
		{
			LiveDebug.Write(string.Format("{0}{1}{2} ({3})",
				indent, last ? "`-- " : "|-- ",
				DisplayName,
				DebugInfo
				));
			// The prefix keeps a bar only while more siblings follow, so the last child's subtree
			// gets blank padding instead.
			indent += last ? "    " : "|   ";

			List<TChild> children = Children;
			for (int i = 0; i < children.Count; ++i)
				children[i].Dump(indent, (i+1 >= children.Count));
		}

		public void Dump(string indent) { Dump(indent, true); }

		#endregion
	}


	public abstract class AccessNode : Node<AccessNode>
	{
		/// <summary>
		/// The type is used only when creating: an existing child of that name is returned even if
		/// its type differs.
		/// </summary>
		public virtual AccessNode Lookup(string chldname, NodeType type)
		{
			AccessNode node = Lookup(chldname);
			if (node == null)
			{
				node = CreateChild(chldname, type);
			}
			return node;
		}

		public abstract AccessNode CreateChild(string name, NodeType type);
		public virtual Stream Open(System.IO.FileAccess access) { throw new Exception("Can't Open() this node"); }

		/// <summary>
		/// The base version only recurses into children and removes nothing of its own.
		/// </summary>
		public virtual void Delete()
		{
			foreach (AccessNode child in Children)
				child.Delete();
		}

		public virtual void SetMeta(NodeMeta meta)
		{
			throw new System.Exception("This nods is not capable of meta-data setting");
		}

		public virtual bool IsExcluded { get { return false; } }
	}



	// Filter nodes modify the next node down the stack
	//
	public class FilterNode : AccessNode
	{
		protected AccessNode next;

		public FilterNode(AccessNode inner) { next = inner; }

		public override string   Name { get { return next.Name; } }
		public override string   DisplayName { get { return next.DisplayName; } }
		public override NodeType Type { get { return next.Type; } }
		public override long     Length { get { return next.Length; } }
		public override NodeMeta Meta { get { return next.Meta; } }		


		/// <summary>
		/// Each child of the wrapped node passes through FilterChild, so a subclass can wrap the
		/// whole subtree below it.
		/// </summary>
		protected override List<AccessNode> ListChildren()
		{
			List<AccessNode> list = new List<AccessNode>();
			foreach (AccessNode child in next.Children)
				list.Add(FilterChild(child));
			return list;
		}

		public virtual AccessNode FilterChild(AccessNode child)
		{
			return child;
		}

		public override AccessNode CreateChild(string name, NodeType type)
		{
			return FilterChild(next.CreateChild(name, type));
		}

		public override void SetMeta(NodeMeta meta)
		{
			next.SetMeta(meta);
		}

		public override Stream Open(System.IO.FileAccess access)
		{
			return next.Open(access);
		}

		public override void Delete()
		{
			next.Delete();
		}
	}
}
