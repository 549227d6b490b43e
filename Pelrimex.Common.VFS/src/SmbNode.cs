using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Alphaleonis.Win32.Filesystem;

using Pelrimex.Common;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class SmbNode : AccessNode
	{
		private FileSystemInfo info;

		public SmbNode(FennoTro box)
		{
			String share = "\\\\" + PELRIMEXNet.Resolve(box.Host, box.Mode).ToString() + "\\" + box.Username;
			Log.Write(LogType.File, LogLevel.Message, share, "empty");

			try
			{
				WindowsNetwork wn = new WindowsNetwork(share, box.Username, box.Password);
				wn.ImpersonateLogonUser();
				wn.Connect();

				if(wn.IsConnect()) Log.Write(LogType.File, LogLevel.Message, "Connected", "empty");
				else Log.Write(LogType.File, LogLevel.Message, "Failed", "empty");
				
			}
			catch (Exception exc)
			{
				// Log the error.
				Log.Write(LogType.File, LogLevel.Message, exc);
				throw exc;
			}
			share += "\\";

			info = new DirectoryInfo(share);
		}

		private SmbNode(FileSystemInfo info)
		{
			this.info = info;
		}

		private SmbNode(string path, NodeType type)
		{
			switch (type)
			{
				case NodeType.Directory:
					info = new DirectoryInfo(path);
					break;

				case NodeType.File:
					info = new FileInfo(path);
					break;

				default:
					throw new Exception("SmbNode won't create new " + type + " nodes.");
			}
		}

		public override string Name
		{
			get
			{
				return info.Name;
			}
		}

		public override NodeType Type
		{
			get
			{
				if (info is DirectoryInfo)
					return NodeType.Directory;
				else if (info is FileInfo)
					return NodeType.File;
				else
					throw new Exception("Type not exists");
			}
		}

		public override long Length
		{
			get
			{
				info.Refresh();
				if (!(info is FileInfo))
					return -1;

				FileInfo fileInfo = info as FileInfo;
				return (fileInfo.Exists) ? fileInfo.Length : -1;
			}
		}

		protected override List<AccessNode> ListChildren()
		{
			info.Refresh();
			if (!info.Exists || !(info is DirectoryInfo))
				return base.ListChildren();

			DirectoryInfo dirInfo = (DirectoryInfo)info;
			List<AccessNode> children = new List<AccessNode>();
			
			foreach (FileSystemInfo child in dirInfo.GetFileSystemInfos())
			{
				if (child.FullName.EndsWith(".meta")) continue;
				children.Add(new SmbNode(child));
			}

			return children;
		}

		private string MetaFilename
		{
			get
			{
				return info.FullName + ".meta";
			}
		}

		public override NodeMeta Meta
		{
			get
			{
				XmlSerializer xls = new XmlSerializer(typeof(NodeMeta));
				System.IO.Stream src = null;

				try
				{
					src = File.Open(MetaFilename + ".meta", FileMode.Open, FileAccess.Read);
					NodeMeta meta = (NodeMeta)xls.Deserialize(src);
					LiveDebug.Write("SmbNode.Meta: " + MetaFilename + ".meta | Read", 1);
					return meta;
				}
				catch (Exception exc)
				{
					// Log the error.
					Log.Write(LogType.Debug, LogLevel.Notice, exc);
					return NodeMeta.Dummy;
				}
				finally
				{
					if (src != null)
						src.Close();
				}
			}
		}

		public override void SetMeta(NodeMeta m)
		{
			info.Refresh();
			if (!info.Exists) return;

			LiveDebug.Write("SmbNode.SetMeta: " + l10i.FormatDate(m.CreationTime)
				+ " | " + l10i.FormatDate(m.LastWriteTime) + " | " + info.FullName, 1);

			try
			{
				XmlSerializer xls = new XmlSerializer(typeof(NodeMeta));
				if (File.Exists(MetaFilename + ".meta")) File.Delete(MetaFilename + ".meta");
				using (System.IO.Stream dst = File.Open(MetaFilename + ".meta", FileMode.Create, FileAccess.Write))
					xls.Serialize(dst, m);
			}
			catch (Exception exc)
			{
				// Log the error.
				Log.Write(LogType.Debug, LogLevel.Notice, exc);
			}
		}

		public override AccessNode CreateChild(string name, NodeType type)
		{
			if (this.Type != NodeType.Directory) throw new Exception("CreateChild on a non-directory");

			string path = Path.Combine(info.FullName, name);
			if (type == NodeType.Directory)
				Directory.CreateDirectory(path);
			return new SmbNode(path, type);
		}

		public override System.IO.Stream Open(System.IO.FileAccess access)
		{
			FileInfo file = (FileInfo)info;
			LiveDebug.Write("SmbNode.Open: " + file.FullName + "|" + access.ToString(), 1);

			switch (access)
			{
				case System.IO.FileAccess.Read:
					return file.Open(FileMode.Open, FileAccess.Read);

				case System.IO.FileAccess.Write:
                    #region Ensure Parent directory exists

				    String dir = Path.GetDirectoryName(file.FullName);
				    if (!Directory.Exists(dir))
				        Directory.CreateDirectory(dir);

				    #endregion

				    return file.Open(FileMode.Create, FileAccess.Write);

				default:
					throw new Exception("Uh. What is that " + access.ToString() + " supposed to mean ?");
			}
		}

		public override void Delete()
		{
			info.Delete();
		}

		public bool Exists
		{
			get
			{
				return info.Exists;
			}
		}
	}
}
