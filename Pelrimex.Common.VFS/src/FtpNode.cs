using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Pelrimex.Common.VFS {
	public class FtpNode : AccessNode {

		private Pelrimex.Common.Configuration.FennoTro box;
		private string path;
		private NodeType type;

		/// <summary>
		/// Fetched from the box on every access; no connection is held by the node.
		/// </summary>
		private FtpConnection ftp {
			get {
				return box.GetFtpConnection();
			}
		}

		public FtpNode(Pelrimex.Common.Configuration.FennoTro box, string path, NodeType type) {
			this.box = box;
			this.path = path;
			this.type = type;
		}

		private FtpNode(Pelrimex.Common.Configuration.FennoTro box, string path) {
			this.box = box;
			this.path = path;
			// Asks the server for the size: a negative value means a directory, so building this
			// node costs one round trip.
			this.type = Length < 0 ? NodeType.Directory : NodeType.File;
		}

		public FtpNode(Pelrimex.Common.Configuration.FennoTro box) : this(box, "/", NodeType.Directory) { }

		private FtpNode subNode(string name) {
			string newPath = FtpPath.Combine(path, name);
			return new FtpNode(box, newPath);
		}

		private FtpNode subNode(string name, NodeType type) {
			string newPath = FtpPath.Combine(path, name);
			return new FtpNode(box, newPath, type);
		}

		protected override List<AccessNode> ListChildren() {
			List<AccessNode> list = base.ListChildren();
			if (!(Type == NodeType.Directory))
				return list;

			foreach (string name in ftp.ListDirectory(path)) {

				// ".meta" files hold the metadata of their sibling and are never shown as nodes.
				if (name.EndsWith(".meta"))
					continue;

				AccessNode node = subNode(name);

				if(node != null)
					list.Add(node);
			}

			return list;
		}

		public override string Name {
			get {
				return FtpPath.GetFilename(path);
			}
		}

		public override NodeType Type {
			get {
				return this.type;
			}
		}

		public override long Length {
			get {
				return ftp.FileSize(path);
			}
		}

		public override AccessNode CreateChild(string name, NodeType type) {
			if (type == NodeType.Directory)
				ftp.DirectoryMake(FtpPath.Combine(path, name));
			return subNode(name, type);
		}

		public override Stream Open(FileAccess access) {

			if (Type == NodeType.Directory)
				return base.Open(access);

			LiveDebug.Write("FtpNode.Open: " + path + " | " + access.ToString(), 4);
			return ftp.FileOpen(path, access);
		}

		public override void Delete() {

			base.Delete();

			if (Type == NodeType.File)
				ftp.FileDelete(path);
			else if (Type == NodeType.Directory)
				ftp.DirectoryDelete(path);

			// The metadata file may not exist, so a failed delete is only logged.
			try {
				ftp.FileDelete(path + ".meta");
			} catch (Exception e) {
				LiveDebug.Write("FtpNode.Delete: " + e.Message, 5);
			}
		}

		public override void SetMeta(NodeMeta meta) {

			XmlSerializer formatter = new XmlSerializer(typeof(NodeMeta));
			// Metadata is stored as XML in "<path>.meta" next to the data.
			Stream s = ftp.FileOpen(path + ".meta", FileAccess.Write);

			formatter.Serialize(s, meta);
			s.Close();

			LiveDebug.Write("FtpNode.SetMeta: " + path + ".meta | Write", 4);
		}

		public override NodeMeta Meta {
			get {

				NodeMeta m;
				XmlSerializer formatter = new XmlSerializer(typeof(NodeMeta));
				Stream s = null;
				
				try
				{
					s = ftp.FileOpen(path + ".meta", FileAccess.Read);
					// DTDs and external resolution are off while parsing the XML.
					m = (NodeMeta)formatter.Deserialize(XmlReader.Create(s, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));

					LiveDebug.Write("FtpNode.Meta: " + path + ".meta | Read", 4);
					return m;
				}
				catch (Exception e)
				{
					LiveDebug.Write("FtpNode.Meta: " + e.Message, 5);
					// Missing or unreadable metadata returns NodeMeta.Dummy instead of throwing.
					return NodeMeta.Dummy;
				}
				finally { if (s != null) s.Close(); }
			}
		}
	}
}
