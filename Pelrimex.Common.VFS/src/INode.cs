/*
 * A virtual node's names, its type, comparison with another node and an indented dump.
 */
using System;

namespace Pelrimex.Common.VFS
{
	//
	// Interface des noeud virtuel
	//
	public interface INode
	{
		string Name { get; }
		string DisplayName { get; }
		NodeType Type { get; }

		int CompareTo(INode other);

		void Dump(string indent, bool last);
	}
}
