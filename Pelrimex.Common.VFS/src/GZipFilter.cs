/*
 * Wraps an AccessNode so that files stored with a .gz suffix appear under their plain name and are
 * read and written through gzip streams. Every child is wrapped the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace Pelrimex.Common.VFS
{
	public class GZipFilter : FilterNode
	{
		static public string Ext = ".gz";
		bool EnableCompress;

		bool IsCompress;
		string NewName;


		public GZipFilter(AccessNode inner, bool enable)
			: base(inner)
		{
			EnableCompress = enable;
			IsCompress = false;
			if (inner.Name.EndsWith(Ext) && inner.Type == NodeType.FILE )
			{
				IsCompress = true;
				NewName = inner.Name.Remove(inner.Name.Length - Ext.Length);
			}
		}

		public override AccessNode CreateChild(string name, NodeType type)
		{
			// New files get the suffix when compression is on. base.CreateChild passes the result
			// through FilterChild, and the new wrapper sees the .gz ending and compresses.
			if (type == NodeType.FILE && EnableCompress) return base.CreateChild(name + Ext, type);
			else return base.CreateChild(name, type);
		}

		public override AccessNode FilterChild(AccessNode child)
		{
			return new GZipFilter(child, EnableCompress);
		}

		public override string Name
		{
			get
			{
				return IsCompress ? NewName : base.Name;
			}
		}

		public override Stream Open(System.IO.FileAccess access)
		{
			LiveDebug.Write("GZipFilter.Open: "+Name+" | "+(IsCompress?"Enable":"Disable")+" | "+access.ToString(),4 )
				;
			if (IsCompress)
			{
				// Read and Write access wrap the inner stream; files without the suffix pass
				// through unchanged.
				if (access == System.IO.FileAccess.Read) return new GZipInputStream(base.Open(access)); 
				if (access == System.IO.FileAccess.Write) return new GZipOutputStream(base.Open(access), BackupNode.BUFSIZE);
				throw new Exception("Cannot use Read/Write access on GZipFilter");
			}
			return base.Open(access);
		}


	}
}
