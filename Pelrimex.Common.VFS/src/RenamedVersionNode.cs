/*
 * Presents a directory whose files carry numeric suffixes as logical files with versions.
 * VersionFilterNode groups sibling entries by the name before a trailing dot-and-digits suffix
 * into a private File node, whose children are RenamedVersionNode wrappers named by that number;
 * subdirectories are wrapped recursively. RenamedVersionNode exposes its number as its name, reads
 * it as Unix seconds for its display date and last write time, and lists no children.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Pelrimex.Common.VFS
{

	public class VersionFilterNode : FilterNode
	{
		/// <summary>
		/// The greedy prefix keeps all but the last suffix: a.1.2 gives base a.1 and revision 2,
		/// while a name without digits after a dot gets revision 0.
		/// </summary>
		static Regex vre = new Regex(@"^(.*)\.([0-9]+)$");

		public VersionFilterNode(AccessNode inner) : base(inner) {
			if (inner.Type != NodeType.Directory) throw new Exception("Cannot VersionFilter "+inner.Name+", a "+inner.GetType()+" "+inner.Type+".");
		}

		protected override List<AccessNode> ListChildren() {
			List<AccessNode> ret = new List<AccessNode>();

			Dictionary<string, List<AccessNode>> vlists = new Dictionary<string,List<AccessNode>>();
			foreach (AccessNode nd in next.Children) {
				if (nd.Type == NodeType.Directory) {
					ret.Add(new VersionFilterNode(nd));
					continue;
				}

				Match vmatch;
				string basename;
				string revstr;
				if ((vmatch = vre.Match(nd.Name)).Success) {
					basename = vmatch.Groups[1].Value;
					revstr   = vmatch.Groups[2].Value;
				} else {
					basename = nd.Name;
					revstr   = "0";
				}

				if(!vlists.ContainsKey(basename))
					vlists[basename] = new List<AccessNode>();
				// Int64.Parse throws when the digit run is too long for a long.
				vlists[basename].Add(new RenamedVersionNode(nd, Int64.Parse(revstr)));
			}

			foreach( string basename in vlists.Keys )
				ret.Add(new VersionFilterNode.File(next, basename, vlists[basename] ));

			return ret;
		}

		public override AccessNode FilterChild(AccessNode chld) {
			return new VersionFilterNode(chld);
		}

		private class File : AccessNode
		{
			string basename;
			AccessNode pdir;
			List<AccessNode> versions;

			public File(AccessNode pdir, string basename, List<AccessNode> versions) {
				this.pdir = pdir;
				this.basename = basename;
				this.versions = versions;
			}

			public override string Name {
				get {
					return basename;
				}
			}

			public override NodeType Type {
				get {
					return NodeType.File;
				}
			}
			public override long Length {
				get {
					// The first version in list order supplies length and metadata; with no
					// versions the base values are used.
					return versions.Count>0 ? versions[0].Length : base.Length;
				}
			}
			public override NodeMeta Meta {
				get {
					return versions.Count>0 ? versions[0].Meta : base.Meta;
				}
			}
			protected override List<AccessNode> ListChildren() {
				return versions;
			}
			public override AccessNode CreateChild (string name, NodeType type)
			{
				// A version named 1700 under base report.txt creates report.txt.1700 in the real
				// directory; name must parse as a long.
				string filename = basename+"."+name;
				AccessNode renamed = pdir.CreateChild(filename, NodeType.File);
				AccessNode result  = new RenamedVersionNode(renamed, Int64.Parse(name));
				versions.Add(result);
				return result;
			}
		}

		public override AccessNode CreateChild (string name, NodeType type)
		{
			switch(type) {
			case NodeType.Directory:
				return base.CreateChild(name, type);
			case NodeType.File:
				// A new File starts with no versions and creates nothing in next until a version
				// is added through its CreateChild.
				return new VersionFilterNode.File(next, name, new List<AccessNode>());
			default:
				throw new Exception("FIXME");
			}
		}
	}

	internal class RenamedVersionNode : FilterNode
	{
		/// <summary>
		/// A fixed en-US format keeps DisplayName stable; version 0 displays as 1970-01-01
		/// 00:00:00Z.
		/// </summary>
		static DateTimeFormatInfo datefmt = new CultureInfo("en-US").DateTimeFormat;
		long version;

		public RenamedVersionNode(AccessNode next, long version) : base(next) {
			this.version = version;
		}

		public override string Name {
			get {
				return version.ToString();
			}
		}
		public override string DisplayName {
			get {
				return NodeMeta.Unix2Net(version).ToString(datefmt.UniversalSortableDateTimePattern);
			}
		}
		public override NodeType Type {
			get {
				return NodeType.Version;
			}
		}
		public override NodeMeta Meta {
			get {
				NodeMeta meta = base.Meta;
				// NodeMeta is a struct, so only this copy's LastWriteTime changes; the wrapped
				// node's metadata stays as it was.
				meta.LastWriteTime = NodeMeta.Unix2Net(version);
				return meta;
			}
		}
		protected override List<AccessNode> ListChildren() {
			return new List<AccessNode>(0);
		}
	}

}
