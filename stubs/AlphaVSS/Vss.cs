// Stand-in for AlphaVSS (Alphaleonis.Win32.Vss), the Windows volume shadow copy service.
// A snapshot of a volume exposes the live volume: its device object is "\\?\" and the volume
// without its trailing separator ("\\?\C:" for "C:\", "\\?\" for "/"), so device + "\" read
// through the AlphaFS stand-in names the volume root. Snapshots are kept for the process; there
// are no writers to gather or notify. Only the members that Pelrimex.Common.VFS calls are present.
using System;
using System.Collections.Generic;

namespace Alphaleonis.Win32.Vss
{
    public enum VssBackupType
    {
        Full
    }

    public enum VssSnapshotContext
    {
        Backup
    }

    public enum OSVersionName
    {
        WindowsXP,
        WindowsServer2003,
        WindowsVista,
        WindowsServer2008
    }

    public static class OperatingSystemInfo
    {
        // The stand-in's snapshots take a backup context, as from Windows Server 2003 on.
        public static OSVersionName OSVersionName { get { return OSVersionName.WindowsServer2008; } }
    }

    public class VssSnapshotProperties
    {
        public Guid SnapshotId { get; internal set; }
        public string SnapshotDeviceObject { get; internal set; }
        internal Guid SnapshotSetId;
        internal string Volume;
    }

    public interface IVssAsync
    {
        void Wait();
    }

    public interface IVssImplementation
    {
        IVssBackupComponents CreateVssBackupComponents();
        bool IsVolumeSnapshotted(string volumeName);
    }

    public interface IVssBackupComponents : IDisposable
    {
        void InitializeForBackup(string bcDocumentXml);
        void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport);
        void SetContext(VssSnapshotContext context);
        IVssAsync GatherWriterMetadata();
        IVssAsync PrepareForBackup();
        IVssAsync DoSnapshotSet();
        IVssAsync BackupComplete();
        Guid StartSnapshotSet();
        Guid AddToSnapshotSet(string volumeName, Guid providerId);
        VssSnapshotProperties GetSnapshotProperties(Guid snapshotId);
        void DeleteSnapshot(Guid snapshotId, bool forceDelete);
        void DeleteSnapshotSet(Guid snapshotSetId, bool forceDelete);
        bool IsVolumeSupported(string volumeName);
        IEnumerable<VssSnapshotProperties> QuerySnapshots();
    }

    public static class VssUtils
    {
        public static IVssImplementation LoadImplementation()
        {
            return new VssImplementation();
        }
    }

    // Every operation is done when it returns.
    class VssDone : IVssAsync
    {
        public void Wait() { }
    }

    class VssImplementation : IVssImplementation
    {
        // The snapshots of this process, made or not yet made by DoSnapshotSet.
        internal static readonly List<VssSnapshotProperties> Snapshots = new List<VssSnapshotProperties>();

        public IVssBackupComponents CreateVssBackupComponents()
        {
            return new VssBackupComponents();
        }

        public bool IsVolumeSnapshotted(string volumeName)
        {
            lock (Snapshots)
                return Snapshots.Exists(s => s.Volume == volumeName && s.SnapshotDeviceObject != null);
        }
    }

    class VssBackupComponents : IVssBackupComponents
    {
        Guid snapshotSetId = Guid.Empty;

        public void InitializeForBackup(string bcDocumentXml) { }
        public void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport) { }
        public void SetContext(VssSnapshotContext context) { }
        public void Dispose() { }

        public IVssAsync GatherWriterMetadata() { return new VssDone(); }
        public IVssAsync PrepareForBackup() { return new VssDone(); }
        public IVssAsync BackupComplete() { return new VssDone(); }

        public IVssAsync DoSnapshotSet()
        {
            lock (VssImplementation.Snapshots)
                foreach (VssSnapshotProperties s in VssImplementation.Snapshots)
                    if (s.SnapshotSetId == snapshotSetId)
                        s.SnapshotDeviceObject = @"\\?\" + s.Volume.TrimEnd('\\', '/');
            return new VssDone();
        }

        public Guid StartSnapshotSet()
        {
            snapshotSetId = Guid.NewGuid();
            return snapshotSetId;
        }

        public Guid AddToSnapshotSet(string volumeName, Guid providerId)
        {
            VssSnapshotProperties s = new VssSnapshotProperties();
            s.SnapshotId = Guid.NewGuid();
            s.SnapshotSetId = snapshotSetId;
            s.Volume = volumeName;
            lock (VssImplementation.Snapshots)
                VssImplementation.Snapshots.Add(s);
            return s.SnapshotId;
        }

        public VssSnapshotProperties GetSnapshotProperties(Guid snapshotId)
        {
            lock (VssImplementation.Snapshots)
            {
                VssSnapshotProperties s = VssImplementation.Snapshots.Find(p => p.SnapshotId == snapshotId && p.SnapshotDeviceObject != null);
                if (s == null)
                    throw new ArgumentException("No snapshot " + snapshotId + ".");
                return s;
            }
        }

        public void DeleteSnapshot(Guid snapshotId, bool forceDelete)
        {
            lock (VssImplementation.Snapshots)
                VssImplementation.Snapshots.RemoveAll(s => s.SnapshotId == snapshotId);
        }

        public void DeleteSnapshotSet(Guid snapshotSetId, bool forceDelete)
        {
            lock (VssImplementation.Snapshots)
                VssImplementation.Snapshots.RemoveAll(s => s.SnapshotSetId == snapshotSetId);
        }

        // A volume is a folder that is the root of its path.
        public bool IsVolumeSupported(string volumeName)
        {
            return System.IO.Directory.Exists(volumeName) && System.IO.Path.GetPathRoot(volumeName) == volumeName;
        }

        public IEnumerable<VssSnapshotProperties> QuerySnapshots()
        {
            lock (VssImplementation.Snapshots)
                return VssImplementation.Snapshots.FindAll(s => s.SnapshotDeviceObject != null);
        }
    }
}
