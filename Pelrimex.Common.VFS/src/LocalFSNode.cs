using System;
using System.Collections.Generic;
using System.Text;
using Alphaleonis.Win32.Filesystem;
using Stream = System.IO.Stream;
using FileAccess = System.IO.FileAccess;

namespace Pelrimex.Common.VFS {

	/// <summary>
	/// Daten unterscheiden sich vom SourcWeg.
	/// mapping z.b. C:\ -> \\?\C:\ oder
	/// mapping Pelrimex.local -> {GUID}
	/// </summary>
	public class LocalFSNode : AccessNode {

		/// <summary>
		/// Keeps the original drive root (e.g. "C:\") and its long form ("\\?\C:\") so paths can be
		/// mapped to the long form here and later to a shadow copy volume.
		/// </summary>
		struct AliasDriveInfo
		{
			public string IniDrive;
			public string AltDrive;
			public BackupOption Options;

			public AliasDriveInfo(string path, BackupOption opt)
			{
				Options = opt;
				IniDrive = Path.GetPathRoot(path);
				AltDrive = LongName.BuildVolume(IniDrive);
			}
		}

		private FileSystemInfo info;
		private AliasDriveInfo aliasInfo;

		private LocalFSNode(FileSystemInfo info, AliasDriveInfo aliasinfo) {
			this.info = info;
			this.aliasInfo = aliasinfo;
		}

		private LocalFSNode(string path, NodeType type, AliasDriveInfo aliasInfo, bool mappath) {
			this.aliasInfo = aliasInfo;

			// Only the public constructors map the path; children built from their parent's path
			// already carry the long-form root.
			if (mappath)
				path = path.Replace(this.aliasInfo.IniDrive, this.aliasInfo.AltDrive);

			LiveDebug.Write("LocalFSNode: " + aliasInfo.AltDrive + "|" + aliasInfo.IniDrive + "|" + path, 1);

			switch (type) {
				case NodeType.Directory:
					info = new DirectoryInfo(path);
					break;
				case NodeType.File:
					info = new FileInfo(path);
					break;
				default:
					throw new Exception("LocalFSNodes won't create new " + type + " nodes.");
			}
		}

		private LocalFSNode(string path, NodeType type, AliasDriveInfo aliasInfo) : this(path, type, aliasInfo, false) {}

		private static NodeType getNodeType(string path) {
			if (File.Exists(path))
				return NodeType.File;
			if (Directory.Exists(path))
				return NodeType.Directory;

			throw new Exception(path +" does not exists");
		}

		public LocalFSNode(string path, NodeType type, BackupOption opt) : this(path, type, new AliasDriveInfo(path, opt), true) { }
		public LocalFSNode(string path, BackupOption opt) : this(path, getNodeType(path), opt) { }

		public override string Name {
			get {
				return info.Name;
			}
		}

		public override NodeType Type {
			get {
				if (info is DirectoryInfo)
					return NodeType.Directory;
				if (info is FileInfo)
					return NodeType.File;

				// Every constructor stores a DirectoryInfo or FileInfo, so this is unreachable.
				throw new Exception("This won't happen. Ever.");
			}
		}		

		protected override List<AccessNode> ListChildren() {
			info.Refresh();

			// Missing entries and files fall back to the base listing.
			if (!info.Exists || !(info is DirectoryInfo))
				return base.ListChildren();
			
			DirectoryInfo di = (DirectoryInfo) info;
			List<AccessNode> list = new List<AccessNode>();

			foreach (FileSystemInfo subinfo in di.GetFileSystemInfos()) {
				// skip reparse-points to avoid recusrion enless directories
				// e.g 'Eigene Dateien' in German Windows XP

				if ((subinfo.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
				{
					continue;
				}

				list.Add(new LocalFSNode(subinfo, aliasInfo));
			}

			return list;

		}
		
		public override long Length {
			get {
				info.Refresh();

				if (!(info is FileInfo))
					return -1;

				FileInfo fi = (info as FileInfo);

				// -1 stands for "not a file or not present"; FtpNode relies on the same
				// convention.
				return fi.Exists ? fi.Length : -1L;
			}
		}

		public override NodeMeta Meta {
			get {
				NodeMeta m = new NodeMeta();
				info.Refresh();

				if (!info.Exists)
					return m;

				m.Attributes = WinFileAttribUtils.Convert(info.Attributes);

				m.CreationTime = info.CreationTime;
				m.LastWriteTime = info.LastWriteTime;
				m.LastAccessTime = info.LastAccessTime;

				// Security descriptor errors, e.g. missing rights to read the owner, are logged
				// and leave Rights, NTGroup and NTUser unset instead of failing the whole metadata
				// read.
				try {
					//http://msdn.microsoft.com/en-us/library/system.security.accesscontrol.accesscontrolsections.aspx
					System.Security.AccessControl.FileSecurity acl = Alphaleonis.Win32.Filesystem.File.GetAccessControl(info.FullName);
					m.Rights = acl.GetSecurityDescriptorSddlForm(System.Security.AccessControl.AccessControlSections.All);
					m.NTGroup = acl.GetSecurityDescriptorSddlForm(System.Security.AccessControl.AccessControlSections.Group);
					m.NTUser = acl.GetSecurityDescriptorSddlForm(System.Security.AccessControl.AccessControlSections.Owner);
				} catch (Exception e) {
					LiveDebug.Write("LocalFSNode.Meta.Get: " + info.FullName + " | " + e.Message, 1);
				}

				return m;
			}
		}

		public override void SetMeta(NodeMeta m) {
			info.Refresh();

			if (!info.Exists)
				return;

			LiveDebug.Write("LocalFSNode.SetMeta: " + l10i.FormatDate(m.CreationTime) + " | " + l10i.FormatDate(m.LastWriteTime) + " | " + info.FullName, 1);

			// WinXP fix
			if (m.CreationTime.Equals(new DateTime(1970, 1, 1, 1, 0, 0)))
				m.CreationTime = m.LastWriteTime;

			if (m.LastAccessTime.Equals(new DateTime(1970, 1, 1, 1, 0, 0)))
				m.LastAccessTime = m.LastWriteTime;

			// Attributes are set before the times.
			info.Attributes = (FileAttributes)(int)m.Attributes;

			info.CreationTime = m.CreationTime;
			info.LastWriteTime = m.LastWriteTime;
			info.LastAccessTime = m.LastAccessTime;

			// http://msdn.microsoft.com/en-us/library/system.security.accesscontrol.filesystemsecurity.setsecuritydescriptorsddlform.aspx
			try
			{
				// A failure to apply the ACL is logged but the times and attributes already set
				// stay in place.
				System.Security.AccessControl.FileSecurity acl = new System.Security.AccessControl.FileSecurity();
				acl.SetSecurityDescriptorSddlForm(m.Rights, System.Security.AccessControl.AccessControlSections.All);
				Alphaleonis.Win32.Filesystem.File.SetAccessControl(info.FullName, acl, System.Security.AccessControl.AccessControlSections.All);
			}
			catch (System.Exception e)
			{
				Log.Write(LogType.TH, LogLevel.Succeed, e);
				LiveDebug.Write("LocalFSNode.SetMeta: " + e.Message, 1);
			}
		}

		public override AccessNode CreateChild(string name, NodeType type) {
			// Only directories can hold children.
			if (!(Type == NodeType.Directory))
				throw new Exception("CreateChild on a non-directory");

			string childPath =  Path.Combine(info.FullName, name);

			// Directories are created on disk at once; files exist only after Open with Write.
			if (type == NodeType.Directory) {
				if (!Directory.Exists(childPath))
					Directory.CreateDirectory(childPath);
			}

			return new LocalFSNode(childPath, type, aliasInfo);
		}


		public override Stream Open(FileAccess access) {

			FileInfo fileInfo = (FileInfo)info;

			// map to shadow copy
			if (access == FileAccess.Read && (aliasInfo.Options & BackupOption.VolumeShadowCopy) !=0 ) {
				string shadowDrive = ShadowService.BuildVolume(aliasInfo.IniDrive);
				fileInfo = new FileInfo(fileInfo.FullName.Replace(aliasInfo.AltDrive, shadowDrive));
			}

			LiveDebug.Write("LocalFSNode.Open: " + fileInfo.FullName + "|" + access.ToString() + "|" + aliasInfo.Options.ToString(), 4);

			switch (access) {
				case FileAccess.Read:
					return fileInfo.Open(FileMode.Open, Alphaleonis.Win32.Filesystem.FileAccess.Read);
				case FileAccess.Write:

					string localParentFolder = Path.GetDirectoryName(fileInfo.FullName);
						
					// Create Sub-Folder locally
					if (!Directory.Exists(localParentFolder)) Directory.CreateDirectory(localParentFolder);
					
					// FileMode.Create truncates any existing file.
					return fileInfo.Open(FileMode.Create, Alphaleonis.Win32.Filesystem.FileAccess.Write);
				default:
					throw new Exception("Uh. What is that "+access.ToString()+" supposed to mean ?");
			}
		}

		public override void Delete() {
			info.Delete();
		}

		public bool Exists {
			get {
				return info.Exists;
			}
		}

		public string Fullname {
			get {
				return info.FullName;
			}
		}
	}
}
