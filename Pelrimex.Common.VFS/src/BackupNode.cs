/*
 * Drives backup, restore, export, purge and sync by pairing a local and a remote AccessNode tree
 * into BackupNodes. BackupOperation is a set of flags passed by value down the recursion.
 * BackupNode.Do walks the paired tree through BackupProcess.SubProcess, copying file versions
 * between sides, marking and deleting removed items and trimming old versions. ShareNode exposes a
 * network share as an AccessNode, and BackupProviderManager keeps one share provider captured at a
 * time, so most ShareNode members capture their resource id before touching the share. ConfigNode
 * pairs the configuration folder with a directory on an FtpNode.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Pelrimex.Common.Configuration;
using Pelrimex.Common.VFS.Tools;
using FileSystemInfo = Alphaleonis.Win32.Filesystem.FileSystemInfo;
using FileInfo = Alphaleonis.Win32.Filesystem.FileInfo;
using DirectoryInfo = Alphaleonis.Win32.Filesystem.DirectoryInfo;
using File = Alphaleonis.Win32.Filesystem.File;
using Directory = Alphaleonis.Win32.Filesystem.Directory;

namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Describes one backup operation
	/// </summary>
	[Serializable]
	public struct BackupOperation
	{
		/// <summary>
		/// Flags combine, and Do acts on them in a fixed order: purge returns before deletion
		/// marking, and sync returns before copying, so either one cuts off the later work.
		/// </summary>
		public bool backup;
		public bool cleanup;
		public bool restore;
		public bool purge;
		public bool sync;

		public BackupContextInformation info;

		/// <summary>
		/// save the operation only used for backup/restore
		/// </summary>
		public BackupOperationType operation;
		
		/// <summary>
		/// When set, Do moves the work to the node's counterpart under this target and clears the
		/// field before recursing.
		/// </summary>
		public  AccessNode dst; 

		public BackupOperation(BackupOperation op)
		{
			backup  = op.backup;
			cleanup = op.cleanup;
			restore = op.restore;
			purge   = op.purge;
			sync	= op.sync;

			dst     = op.dst;

			operation = op.operation;

			info     = op.info;
		}
		
		/// <summary>
		/// Copies the parent operation and moves dst one level down to the child of that name,
		/// creating it with the parent target's type if it is missing; without a target, dst stays
		/// null.
		/// </summary>
		public BackupOperation(BackupOperation pop, string name)
			: this(pop)
		{
			if (dst == null) return;
			dst = pop.dst.Lookup(name, pop.dst.Type);
		}

		public override string ToString()
		{
			return string.Format(
				"{0}{1}{2}{3}, dst: {4}",
				backup  ? " backup" : "",
				restore ? " restore": "",
				cleanup ? " cleanup" : "",
				purge   ? " purge" : "",
				dst != null ? dst.Name : "<none>"
			);
		}

		public static BackupOperation Backup
		{
			get
			{
				BackupOperation o = new BackupOperation();
				o.backup  = true;
				o.cleanup = true;
				o.restore = false;
				o.purge   = false;
				o.sync    = false;
				o.dst     = null;

				o.operation = BackupOperationType.Backup;

				return o;
			}
		}

		public static BackupOperation Restore
		{
			get
			{
				BackupOperation o = new BackupOperation();
				o.backup  = true ; // restore the changed parent directory
				o.cleanup = false;
				o.restore = true ;
				o.purge   = false;
				o.sync    = false;
				o.dst     = null;

				o.operation = BackupOperationType.Restor;

				return o;
			}
		}

		public static BackupOperation Export(AccessNode to)
		{
			return new BackupOperation
			{ 
				backup=false,
				cleanup=false,
				restore=true,
				purge=false,
				sync=false,
				dst=to,

				operation=BackupOperationType.Export
			};
		}

		public static BackupOperation Purge
		{
			get
			{
				BackupOperation o = new BackupOperation();
				o.backup = false;
				o.cleanup = false;
				o.restore = false;
				o.purge = true;
				o.sync    = true;
				o.dst = null;

				o.operation = BackupOperationType.Purge;

				return o;
			}
		}

		/// <summary>
		/// Same flags as Backup, with the given context attached.
		/// </summary>
		public static BackupOperation TBackup(BackupContextInformation ctx)
		{
			BackupOperation o = BackupOperation.Backup;
			o.info = ctx;
			return o;
		}

        // Cleaning Operation
        //
		public static BackupOperation Sync
		{
			get
			{
				return new BackupOperation
				{
					backup = false,
					cleanup = false,
					dst = null,
					operation = BackupOperationType.Sync,
					purge = false,
					sync = true,
					restore = false
				};
			}
		}
	}



	static public class BackupProviderManager
	{
		/// <summary>
		/// Id of the resource whose provider is currently captured; -1 means none. Ids handed out
		/// by AddResource start at 1, so -1 never matches one.
		/// </summary>
		static int captured  = -1;
		static int resources = 0;
		static List<IBackupProvider> list = new List<IBackupProvider>();

		static public int AddResource(IBackupProvider prov)
		{
			LiveDebug.Write("Backup Provider Manager: Add Resource");
			resources++;
			int nres = resources;
			prov.Assign(nres);
			list.Add(prov);

			return nres;
		}

		/// <summary>
		/// All other providers are released before the matching ones capture, so at most one
		/// resource is active at a time. A call with the id already captured returns at once.
		/// </summary>
		static public void CaptureResource(int res)
		{
			if (captured == res) return;
			captured = res;

			LiveDebug.Write("Backup Provider Manager: Capture Resource "+res.ToString());

			foreach (IBackupProvider prov in list)
			{
				if (prov.Resource != res)
				{
					prov.Release();
				}
			}
			
			foreach (IBackupProvider prov in list)
			{
				if (prov.Resource == res)
				{
					prov.Capture();
				}
			}
		}

		/// <summary>
		/// Also clears captured, so a new resource that reuses an id is captured.
		/// </summary>
		static public void ClearResources()
		{
			LiveDebug.Write("Backup Provider Manager: Clear Resources");
			foreach (IBackupProvider prov in list)
			{
				prov.Release();
				prov.Destruct();
			}
			list.Clear();
			resources = 0;
			captured = -1;
		}

		/// <summary>
		/// Releases every provider but leaves captured unchanged.
		/// </summary>
		static public void ReleaseAll()
		{
			LiveDebug.Write("Backup Provider Manager: Release All");
			foreach (IBackupProvider prov in list)
			{
				prov.Release();
			}

		}
	}



	/// <summary>
	/// Represent one file/directory with a backup capabilities. It holds
	/// multiple version of one feature.
	/// 
	/// The feature can handle multiple componentes. The actual used feature
	/// is the first one from the end of the list, which is not null. Removing
	/// an feature therefore marks it as null and it will be replaced by some less
	/// specified feature.
	/// 
	/// e.g. 
	///  Adding a new file will add one component.
	///  Removing a file will add a directory and doenst change a file
	///		this saves #syscalls
	///	
	/// This feature can handle themes with the overriden Name-Attribute.
	/// which is not used for comparation.
	/// </summary>
	public class BackupNode : Node<BackupNode>
	{
		public const int BUFSIZE = 32768;

		protected BackupNode parent;
		/// <summary>
		/// Index 0 is the local side and index 1 the remote side; either may be null when the item
		/// exists on one side only.
		/// </summary>
		protected AccessNode[] components;

		protected BackupNode(BackupNode p, AccessNode[] c)
		{
			parent     = p;
			components = c;
		}

		protected BackupNode(BackupNode p, AccessNode local, AccessNode remote) :this(p, new AccessNode[] { local,remote})
		{
		}

		public BackupNode(AccessNode local, AccessNode remote):this(null, new AccessNode[] { local,remote})
		{			
		}

		static Exception NoComponentException = new Exception("this BackupNode has no component");
		
		/// <summary>
		/// First non-null component, local before remote. Name, type, length and meta all come from
		/// it, so a node present on both sides reports local values.
		/// </summary>
		AccessNode aComponent { get {
			foreach (AccessNode comp in components)
			{
				if (comp != null) return comp;
			}
			throw NoComponentException;
		} }

		override public string Name    { get { return aComponent.Name;        } }
		override public string DisplayName    { get { return aComponent.DisplayName; } }
		override public NodeType Type  { get { return aComponent.Type;        } }
		override public long Length    { get { return aComponent.Length;      } }
		override public NodeMeta Meta  { get { return aComponent.Meta;        } }

		public BackupNode Parent       { get { return parent;                 } }
		public AccessNode Local        { get { return components[0];          } }
		public AccessNode Remote       { get { return components[1];          } }

		/// <summary>
		/// Both paths recurse up to the root; a node without a parent needs an override, as
		/// ConfigNode gives.
		/// </summary>
		virtual public string NodePath { get { return parent.NodePath + "/" + Name; } }
		public int            Depth    { get { return parent == null ? 0 : parent.Depth + 1; } }
		virtual public string LocalPath { get { return Path.Combine(parent.LocalPath, Name); } }


		override protected string DebugInfo { get {
			return string.Format("{0}, {1}", base.DebugInfo, Status);
		} }

		virtual public BackupNode AliasNode { get { return parent != null ? parent.AliasNode : null; } }


		// Status of the node, required for UpdateStatistics
		//
		virtual public BackupStatus Status
		{ get {
			// A missing local side is tested first. A version found only remotely is Deleted, one
			// found only locally is Added, and one on both sides is Unchanged. A file on both
			// sides is Updated unless at least one of its versions is Unchanged.
			if (Local == null)  return BackupStatus.Deleted;
			if (Remote == null) return BackupStatus.Added;
			switch(Type)
			{
			case NodeType.VERSION:		return BackupStatus.Unchanged;
			case NodeType.FILE:			// File was or was not changed. This needs to be indicated
										// For users pleasence.
				BackupStatus ret = BackupStatus.Updated;
				foreach (BackupNode kid in Children)
					if (kid.Status == BackupStatus.Unchanged) ret = kid.Status;
				return ret;
			}
			return BackupStatus.Unknown;
		} }

		public override int CompareTo(INode othernode)
		{
			BackupNode other = othernode as BackupNode;
			// Aliases sort after all other nodes and among themselves by local path; other pairs
			// use the name order from Node.
			if (this is BackupAlias && other is BackupAlias)
			{
				return LocalPath.CompareTo(other.LocalPath);
			}
			else if (this is BackupAlias)
				return 1;
			else if (other is BackupAlias)
				return -1;
			return base.CompareTo(other);
		}

		// implementing a backupnode pointing not to a directory but to
		// an excluded file/directory
		virtual protected BackupNode CreateChild(AccessNode[] components)
		{
			LiveDebug.Write("BackupNode.CreateChild", 2);
			return new BackupNode(this, components);
		}

		/// <summary>
		/// Merges the children of both sides by name and type, so a file and a directory with the
		/// same name stay separate. Example: local holds file a.txt and remote holds file a.txt and
		/// directory b; the result is one node with both sides for a.txt and one with only a remote
		/// side for b, which reports Deleted.
		/// </summary>
		protected override List<BackupNode> ListChildren()
		{

			Dictionary<string, Dictionary <NodeType, AccessNode[]> > dict = new Dictionary<string, Dictionary<NodeType, AccessNode[]>>();

			for (int i=0; i<components.Length; ++i)
			{
				AccessNode parent = components[i];
				if (parent == null)	continue;
				foreach (AccessNode child in parent.Children)
				{
					string name = child.Name;
					NodeType type = child.Type;

					if (!dict.ContainsKey(name)) dict[name] = new Dictionary<NodeType, AccessNode[]>();
					if (!dict[name].ContainsKey(type)) dict[name][type] = new AccessNode[] { null, null };
					// i puts the child in its own side's slot, keeping the local-then-remote
					// layout of components.
					dict[name][type][i] = child;
				}
			}

			List<BackupNode> children = new List<BackupNode>();
			foreach (string name in dict.Keys)
			{
				foreach (NodeType type in dict[name].Keys)
					children.Add(CreateChild(dict[name][type]));
			}

			return children;
		}



		// Versioning
		//
		public virtual int VersionNumber { get { return parent != null ? parent.VersionNumber : 1; } }

		// Scripts
		//
		public virtual string BeforeScript { get { return null; } }
		public virtual string AfterScript { get { return null; } }

        public virtual BackupOption BackupOptions { get { return BackupOption.NONE; } }

		#region -= Recursive =-

		/// <summary>
		/// Creates a missing side by first making sure the parent has that side, then creating a
		/// child with the same name and type under it, so a whole missing directory chain is built
		/// top-down.
		/// </summary>
		protected AccessNode CreateComponent(int side)
		{
			// Meta is read before creating anything: once the new component exists, Meta may come
			// from it instead of the side that already existed.
			NodeMeta meta = Meta;
			if (components[side] == null)
			{
				components[side] = parent.CreateComponent(side).CreateChild(Name, Type);
				if (Type == NodeType.DIRECTORY) components[side].SetMeta(meta);
			}
			return components[side];
		}


		/// <summary>
		/// Copies one version's content in BUFSIZE chunks, remote to local on restore and local to
		/// remote otherwise, reporting progress and computing a checksum along the way. The
		/// destination component must already exist, which is why Do calls CreateComponent first.
		/// </summary>
		private BackupStatus backupVersion(BackupProcess p, bool restore)
		{
			AccessNode src = components[restore?1:0];
			AccessNode dst = components[restore?0:1];

			if (src == null)
				return BackupStatus.Unchanged;

			byte[] buffer = new byte[BUFSIZE];
			int  len;

			Stream srd = null, dwr = null;
			// An error is held until both streams are closed in finally and is then thrown again,
			// so streams are closed on failure too.
			Exception exc = null;

			Pelrimex.Common.VFS.Tools.Checksum cs = null;

			try
			{
				p.SetSpan(src.Length);
				srd = src.Open(System.IO.FileAccess.Read);
				dwr = dst.Open(System.IO.FileAccess.Write);

				cs = new Tools.Checksum();
				
				while ((len = srd.Read(buffer, 0, BUFSIZE)) > 0)
				{
					dwr.Write(buffer, 0, len);
					cs.Update(buffer, 0, len);
					p.Transferred((ulong)len);
				}

			}
			catch (Exception e)
			{
				exc = e;
				LiveDebug.Write("BackupNode.backupVersion: " + p.CurrentNode.LocalPath + " | " + exc.Message);
			}
			finally
			{
				if (srd != null)
				{
					srd.Close();
				}

				if (dwr != null)
				{
					dwr.Flush();
					dwr.Close();
				}
			}

			if (exc != null) throw exc;
			// Only a completed copy gets here: the source's meta, with the checksum just computed,
			// is written to the destination.
			NodeMeta meta = src.Meta;
			meta.FileChecksum = cs.Hash;
			dst.SetMeta(meta);
			return BackupStatus.Added;
		}

        /// <summary>
		/// get the node on the opposite of the given node in dst
		/// </summary>
		/// <param name="node">A backupnode</param>
		/// <param name="dst">the opposite of the node</param>
		/// <returns></returns>
        private BackupNode exportNode(BackupNode node, AccessNode dst)
		{
            // A directory becomes a new node whose local side is the export target and whose
            // remote side is unchanged; any other node is found by name under the export of its
            // parent.
            return node.Type == NodeType.DIRECTORY ? new BackupNode(node.Parent, dst, node.Remote) : exportNode(node.Parent, dst).Lookup(node.Name);
		}
		
		
		virtual public BackupStatus Do(BackupProcess p, BackupOperation op)
		{
			// ret starts as the node's own status and may later be replaced by a child's error or
			// by a copy result.
			BackupStatus ret = Status;


			// Export: the work is redone on the matching node under the target tree, whose local
			// side is the destination. Clearing op.dst sends that call down the normal path.
			if (op.dst != null)
			{
				// export self
				BackupNode dst = exportNode(Parent, op.dst).Lookup(Name);
                if (dst.Local != null) throw new Exception(i18n.GetString("{0} already exists", dst.Name));
				op.dst = null;
				return dst.Do(p, op);
			}
			
			List<BackupNode> children = Children;

			// If this is a file, we find the backup-version
			// in front of the children which are not added.
			BackupNode me = this;
			// For a file, me becomes the first version child that exists remotely. Versions sort
			// by descending name, so with version 3 only local and versions 2 and 1 on the remote,
			// me is version 2. me stays null if no version is on the remote.
			if (Type == NodeType.FILE)
			{
				me = null;
				foreach (BackupNode child in children)
					if (child.Status != BackupStatus.Added) { me = child; break; }
			}


			// The code structure seems to be quite complicated. 
			//
			// So We consider combined restore+backup ops on a NodeTyp other then 
			// DIRECTORY. On this nodes we need to invoke backup on the parent and afterwards
			// we can call restore on the me node.

			if (op.backup && op.restore && Type != NodeType.DIRECTORY)
			{
				if (me == null) return ret;

				// We call backup on parent or self if this is a version .. this ensures that
				// this node is realy unchanged. call backup on me before changing to a lower version without backup
                BackupNode o = this;
                // For a version, o is its owning file, so the backup pass covers all of that
                // file's versions.
                if (Type == NodeType.VERSION) o = parent;

                // The span of 2 is split equally between the backup pass and the restore pass.
                p.SetSpan(2f);
                BackupOperation op2 = new BackupOperation(op);
                op2.restore = false;
                op2.cleanup = false;
                ret = p.SubProcess(1f, o, op2);
                if (ret == BackupStatus.Error) return ret;
                op2 = new BackupOperation(op);
                op2.backup = false;
                return p.SubProcess(1f, me, op2);
			}
			
			// Restore on a file is handed on to the chosen version; a version or a directory
			// continues here, since me is itself.
			if (op.restore && me != this)
			{
				if (me == null) return BackupStatus.Unchanged;

				p.SetSpan(1f);
				return p.SubProcess(1f, me, op);
			}

			
			// check children, for Unchanged and Updated
			// additionally check for errors
			//
			if (op.restore || ret != BackupStatus.Deleted)
			{
				p.SetSpan(children.Count);
				
				foreach (BackupNode child in children)
				{
					BackupStatus childRet = p.SubProcess(1.0F, child, op);
					// Save the 'Error' status only if the child is no directory 
					if (childRet == BackupStatus.Error && child.Type != NodeType.DIRECTORY)
						ret = childRet;
				}
			}


			// Purging the node
			//
			if (op.purge)
			{
				// Purge removes the remote side, if any, and returns before any marking or copying
				// happens.
				if (Remote != null) Remote.Delete();
				// Children were already processed above, so purge deletes from the leaves upward.
				return BackupStatus.Deleted;
			}


			// A DeleteTime of DateTime.MaxValue means not marked. A directory or file found only
			// remotely is stamped with the current time once, and for a file each remote version
			// gets the stamp. An item on both sides has any earlier stamp cleared, so once it is
			// back it is no longer due for deletion.
			if (op.backup || op.restore)
			{
				// mark deleting node on directories
				if (this.Local == null && this.Remote != null && this.Type == NodeType.DIRECTORY)
				{
					NodeMeta meta = Remote.Meta;
					if (meta.DeleteTime == DateTime.MaxValue)
					{
						meta.DeleteTime = DateTime.Now;
						Remote.SetMeta(meta);
						Log.Write(LogType.BackupProcess, LogLevel.LOG_INFO, "Mark delete directory "+LocalPath, "");
					}
				}
				// mark all child files of a deleting directory
				else if (this.Local == null && this.Remote != null && this.Type == NodeType.FILE)
				{
					foreach (AccessNode nremote in Remote.Children)
					{
						NodeMeta meta = nremote.Meta;
						if (meta.DeleteTime == DateTime.MaxValue)
						{
							meta.DeleteTime = DateTime.Now;
							nremote.SetMeta(meta);
							Log.Write(LogType.BackupProcess, LogLevel.LOG_INFO, "Mark delete file " + LocalPath, "");
						}

					}
				}

				// reset the timer on all deleted folders
				else if (this.Local != null && this.Remote != null && this.Type == NodeType.DIRECTORY)
				{
					NodeMeta meta = Remote.Meta;
					if (meta.DeleteTime != DateTime.MaxValue)
					{
						meta.DeleteTime = DateTime.MaxValue;
						Remote.SetMeta(meta);
					}
				}
				else if (this.Local != null && this.Remote != null && this.Type == NodeType.FILE)
				{
					foreach (AccessNode nremote in Remote.Children)
					{
						NodeMeta meta = nremote.Meta;
						if (meta.DeleteTime != DateTime.MaxValue)
						{
							meta.DeleteTime = DateTime.MaxValue;
							nremote.SetMeta(meta);
						}
					}
				}

			}

			// Sync-operations
			//
			if (op.sync)
			{
				// Items found only remotely are removed once Cleaner.Checkdate finds their mark
				// old enough. Sync always returns Unchanged and skips the copying below.
				if (this.Local == null && this.Remote != null && ( this.Type == NodeType.DIRECTORY || this.Type == NodeType.FILE))
				{
					if (this.Type == NodeType.DIRECTORY)
					{
						NodeMeta meta = Remote.Meta;
						if (Cleaner.Checkdate(meta.DeleteTime))
						{
							Remote.Delete();
							Log.Write(LogType.BackupProcess, LogLevel.LOG_INFO, "Delete Directory " + LocalPath, "");
						}
					}
					else if (this.Type == NodeType.FILE)
					{
						if (Remote.Children.Count > 0)
						{
							// The first remote version in descending name order decides for the
							// whole file.
							NodeMeta meta = Remote.Children[0].Meta;
							if (Cleaner.Checkdate(meta.DeleteTime))
							{
								Remote.Delete();
								Log.Write(LogType.BackupProcess, LogLevel.LOG_INFO, "Delete File " + LocalPath, "");
							}
						}
					}					
				}
				return BackupStatus.Unchanged;
			}



			// Performing backup / cleanup / restore
			//
			switch (Type)
			{
			// A version found only locally is copied to the remote. A version found only remotely
			// is copied back on restore, and the status becomes Updated.
			case NodeType.VERSION:
				if (op.backup && ret == BackupStatus.Added)
				{
					CreateComponent(1);
					backupVersion(p, false);
				}
				if (op.restore && ret == BackupStatus.Deleted)
				{
					CreateComponent(0);
					ret = BackupStatus.Updated;
					backupVersion(p, true);
				}
				break;
				
			case NodeType.FILE:
				if (op.cleanup)
				{
					// Keeps the first VersionNumber remote versions in sorted order and deletes
					// the rest. Example: with VersionNumber 3 and five versions, n counts down
					// past the first three and reaches 0, so the fourth and fifth are deleted.
					int n = VersionNumber;
					foreach (AccessNode remVersion in components[1].Children)
						if (n-- <= 0) remVersion.Delete();
				}
				break;
			}

			return ret;
		}
		#endregion
	}

	#region ConfigNode
	public class ConfigNode : BackupNode
	{
		/// <summary>
		/// The local side shows the configuration folder through SingleVersionFilterNode. The
		/// remote side is the .idsbackup directory, created on the FtpNode if it is missing, behind
		/// VersionFilterNode.
		/// </summary>
		static AccessNode srcNode()
		{
			AccessNode fs = new LocalFSNode(Settings.ConfigurationPath, BackupOption.NONE);
			return new SingleVersionFilterNode(fs);
		}

		static AccessNode dstNode(FtpNode ftpnode)
		{
			AccessNode dn = ftpnode.Lookup(".idsbackup", NodeType.DIRECTORY);
			return new VersionFilterNode(dn);
		}

		public ConfigNode(FennoTro box)
			: base(srcNode(), dstNode(new FtpNode(box)))
		{
		}

		/// <summary>
		/// Fixed names replace the component's name, and NodePath and LocalPath are overridden too,
		/// so the recursion up through parents ends at this node.
		/// </summary>
		override public string Name { get { return "ZConfig"; } }
		override public string DisplayName { get { return i18n.GetString("PELRIMEXBackup Configuration"); } }
		override public string NodePath { get { return "/.idsbackup"; } }
		override public string LocalPath { get { return Settings.ConfigurationPath; } }
		#region Do
		override public BackupStatus Do(BackupProcess p, BackupOperation op)
		{
			return base.Do(p, op);
		}
		#endregion
	} 
	#endregion

	/// <summary>
	/// Share Node hold the informations about a share resource in the network.
	///
	/// Under windows we need to work with UNC-Pathes.
	/// </summary>
	public class ShareNode : AccessNode
	{
		/// <summary>
		/// Holds a FileInfo or a DirectoryInfo, which decides Type; it stays null when the alias
		/// path exists as neither.
		/// </summary>
		FileSystemInfo info;
		/// <summary>
		/// Provider id from BackupProviderManager. Children share their parent's id, and most
		/// members capture it before touching the share.
		/// </summary>
		int resource = -1;
		Pelrimex.Common.Configuration.AliasItem alias = null;

		/// <summary>
		/// Releases all providers, registers a new one for the alias and captures it, so the share
		/// can be reached before its path is checked.
		/// </summary>
		public ShareNode(AliasItem alias)
		{
			if (!alias.IsSMB) throw new Exception("Alias "+alias.Name+" is not a share folder.");
			try
			{
				BackupProviderManager.ReleaseAll();
				resource = BackupProviderManager.AddResource(new NetworkShareProvider(alias));
			}
			catch (WNetException we)
			{
				Log.Write(LogType.Network, LogLevel.LOG_ERROR, we.Message, we.ErrorCode.ToString());
				LiveDebug.Write("ShareNode: " + we.Message + " | " + we.ErrorCode.ToString());
				throw we;
			}
			catch (Exception e)
			{
				LiveDebug.Write("ShareNode: " + e.Message);
				throw e;
			}

			BackupProviderManager.CaptureResource(resource);

			this.alias = alias;
			string p = LongName.BuildUnc(alias.Localpath);


			if (File.Exists(p)) info = new FileInfo(p);
			else if (Directory.Exists(p)) info = new DirectoryInfo(p);

			LiveDebug.Write("ShareNode: " + info.FullName);
		}

		/// <summary>
		/// Used for listed children: rebuilds the info from a UNC path and keeps the parent's
		/// resource id.
		/// </summary>
		ShareNode (FileSystemInfo info, int nres)
		{
			resource = nres;
			if (info.SystemInfo.IsDirectory) this.info = new DirectoryInfo(LongName.BuildUnc(info.FullName));
			else this.info = new FileInfo(LongName.BuildUnc(info.FullName));
			LiveDebug.Write("ShareNode: "+this.info.FullName);
		}

		/// <summary>
		/// Used by CreateChild: for a file, info is only a handle, and the file itself is made when
		/// it is opened for writing.
		/// </summary>
		ShareNode(string path, NodeType type, int nres)
		{
			path = LongName.BuildUnc(path);
			resource = nres;
			BackupProviderManager.CaptureResource(resource);

			switch (type)
			{
				case NodeType.DIRECTORY:
					info = new DirectoryInfo(path);
					break;

				case NodeType.FILE:
					info = new FileInfo(path);
					break;

				default:
					throw new Exception("SmbNode won't create new "+type+" nodes.");
			}

			LiveDebug.Write("ShareNode: " + info.FullName);
		}

		/// <summary>
		/// A root node built from an alias shows the alias name instead of the folder name.
		/// </summary>
		public override string Name { get { return alias != null ? alias.Name : info.Name; } }

		public override NodeType Type
		{
			get
			{
				if (info is DirectoryInfo) return NodeType.DIRECTORY;
				if (info is FileInfo) return NodeType.FILE;
				throw new Exception("Type not exists");
			}
		}

		public override long Length
		{
			get
			{
				BackupProviderManager.CaptureResource(resource);
				info.Refresh();
				if (!(info is FileInfo)) return -1; // Directories or non-existing files
				FileInfo finfo = info as FileInfo;
				return finfo.Exists ? finfo.Length : -1;
			}
		}

		protected override List<AccessNode> ListChildren()
		{
			BackupProviderManager.CaptureResource(resource);
			info.Refresh();
			// A missing path or a file yields the empty base list.
			if (!info.Exists || !(info is DirectoryInfo)) return base.ListChildren();
			DirectoryInfo dir = (DirectoryInfo)info;
			List<AccessNode> list = new List<AccessNode>();
			foreach (FileSystemInfo finfo in dir.GetFileSystemInfos())
				list.Add( new ShareNode(finfo, resource));
			return list;
		}

		// meta file access
		string MetaFilename { get { return info.FullName + ".meta"; } }

		public override NodeMeta Meta
		{
			get
			{
				BackupProviderManager.CaptureResource(resource);
				NodeMeta meta = new NodeMeta();
				info.Refresh();
				// A missing item returns a default meta instead of failing.
				if (!info.Exists) return meta;
				meta.Attributes = (FileAttributes)(int)info.Attributes;
				meta.CreationTime = info.CreationTime;
				meta.LastWriteTime = info.LastWriteTime;
				meta.LastAccessTime = info.LastAccessTime;
				return meta;
			}
		}

		public override void SetMeta(NodeMeta m)
		{
			BackupProviderManager.CaptureResource(resource);
			info.Refresh();
			if (!info.Exists) return;	// NOT AN EXCEPTION! This may stil happen!
			LiveDebug.Write("ShareNode.SetMeta: " + l10i.FormatDate(m.CreationTime) + " | " + l10i.FormatDate(m.LastWriteTime) + " | " + info.FullName);

			if (m.CreationTime.Equals(new DateTime(1970,1,1,1,0,0)))
				// set creationtime to lastwritetime for meta data of older clients
				m.CreationTime = m.LastWriteTime;
			// The last access time gets the same replacement.
			if(m.LastAccessTime.Equals(new DateTime(1970, 1, 1, 1, 0, 0)))
				m.LastAccessTime = m.LastWriteTime;


			// Attributes are set first, then all three timestamps; the final Refresh reloads what
			// the file system now reports.
			info.Attributes = (Alphaleonis.Win32.Filesystem.FileAttributes)(int)m.Attributes;
			info.CreationTime = m.CreationTime;
			info.LastWriteTime = m.LastWriteTime;
			info.LastAccessTime = m.LastAccessTime;
			info.Refresh();

		}

		public override AccessNode CreateChild(string name, NodeType type)
		{
			BackupProviderManager.CaptureResource(resource);
			if (Type != NodeType.DIRECTORY) throw new Exception("CreateChild on a non-directory");
			string path = Alphaleonis.Win32.Filesystem.Path.Combine(info.FullName, name);

			// Only directories are created at once; a file appears when Open is called with Write.
			if (type == NodeType.DIRECTORY)
				Directory.CreateDirectory(path);

			return new ShareNode(LongName.BuildUnc(path), type, resource);
		}


		public override Stream Open(System.IO.FileAccess access)
		{
			BackupProviderManager.CaptureResource(resource);
			FileInfo finfo = (FileInfo)info;
			
			LiveDebug.Write("ShareNode.Open: "+finfo.FullName+"|"+access.ToString());
			switch(access)
			{
				case  System.IO.FileAccess.Read:
					return finfo.Open(Alphaleonis.Win32.Filesystem.FileMode.Open, Alphaleonis.Win32.Filesystem.FileAccess.Read);
				case System.IO.FileAccess.Write:
					// Safeguard Windows/Unix here...
					string dirname = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(finfo.FullName);
					if (!Directory.Exists(dirname)) Directory.CreateDirectory(dirname);

					// FileMode.Create truncates an existing file.
					return finfo.Open(Alphaleonis.Win32.Filesystem.FileMode.Create, Alphaleonis.Win32.Filesystem.FileAccess.Write);
			}
			// ReadWrite access and any other value end here.
			throw new Exception("Uh. What is that "+access.ToString()+" supposed to mean ?");
		}

		public override void Delete()
		{
			BackupProviderManager.CaptureResource(resource);
			info.Delete();
		}


		public bool Exists
		{
			get
			{
				LiveDebug.Write("ShareNode.Exists: "+info.FullName);
				BackupProviderManager.CaptureResource(resource);
				if (info == null) return false;
				return info.Exists;
			}
		}
	}
}
