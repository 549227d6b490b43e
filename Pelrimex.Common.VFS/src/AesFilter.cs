using System;
using System.Collections.Generic;
using System.IO;

namespace Pelrimex.Common.VFS {
	/// <summary>
	/// Wraps a node so files stored with the ".cr" suffix appear under their plain name and are
	/// decrypted on read and encrypted on write.
	/// </summary>
	public class AesFilter : FilterNode {

		bool IsCrypt;
		bool EnableCrypt;
		string NewName;
		public static string Ext = ".cr";

		public AesFilter(AccessNode inner, bool enable) : base(inner){
			EnableCrypt = enable;
			IsCrypt = false;
			// Only files are renamed; a directory ending in ".cr" keeps its name and is never
			// treated as encrypted.
			if (inner.Type == NodeType.Directory) {
				// nothing, its okay
			} else if (inner.Name.EndsWith(Ext) &&  inner.Type == NodeType.File) {
				IsCrypt = true;
				NewName = inner.Name.Remove(inner.Name.Length - Ext.Length);
			}
		}

		public override AccessNode CreateChild(string name, NodeType type) {
			// New files get the ".cr" suffix only when encryption is enabled, so a later listing
			// of them sets IsCrypt and shows the name without it.
			if (type == NodeType.File && EnableCrypt)
			  return base.CreateChild(name + Ext, type);
			else 
				return base.CreateChild(name, type);
		}

		public override AccessNode FilterChild(AccessNode child) {
			// Every child is wrapped again so the same setting applies throughout the subtree.
			return new AesFilter(child, EnableCrypt);
		}

		public override string Name {
			get {
				if (IsCrypt)
					return NewName;
				return base.Name;
			}
		}

		public override Stream Open(FileAccess access) {
			LiveDebug.Write("AesFilter.Open: " + Name + " | " + (IsCrypt ? "Enable" : "Disable") + " | " + access.ToString(), 4);
			// An encrypted stream runs in one direction only, so ReadWrite access is refused.
			if (IsCrypt) {
				if (access == FileAccess.Read)
					return new SecureStream(base.Open(access), SecureProvider.ReadProvider.Provider, SecureMode.Decrypt);
				else if (access == FileAccess.Write)
					return new SecureStream(base.Open(access), SecureProvider.WriteProvider.Provider, SecureMode.Encrypt);
				else
					throw new Exception("Cannot use Read/Write access on AesFilter");
			}

			return base.Open(access);
		}
	}
}
