using Alphaleonis.Win32.Vss;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Directory = Alphaleonis.Win32.Filesystem.Directory;

namespace Pelrimex.Common.VFS.Vss
{
  public class SnapshotProvider
  {
    public static SnapshotProvider Current { get; private set; }
    public static void CreateProvider(SnapSet sset)
    {
      Current = new SnapshotProvider(sset);
    }

    public static void Terminate()
    {
      if (Current != null)
      {
        Current.Complete();
        Current = null;
      }
    }
    private IVssImplementation _implementation;
    private IVssBackupComponents _component;
    private SnapSet _csset;
    public SnapshotProvider(SnapSet sset)
    {
      _csset = sset;
    }
    public void Create()
    {
      // Drives that do not exist are skipped for the rest of the run but stay in the set with an
      // error recorded.
      foreach (SnapDrive cdrive in _csset.Drives)
      {
        cdrive.Existed = Directory.Exists(cdrive.Drive);
        if (!cdrive.Existed)
        {
          Logger.Write(new DirectoryNotFoundException(string.Format("Le volume {0} n'est pas disponible.", cdrive.Drive)));
          cdrive.Errors.Add(new DirectoryNotFoundException(string.Format("Le volume {0} n'est pas disponible.", cdrive.Drive)));
        }
      }
      _implementation = VssUtils.LoadImplementation();
      _component = _implementation.CreateVssBackupComponents();
      // Backup components must be initialized before volume support can be queried.
      _component.InitializeForBackup(null);
      
      foreach (SnapDrive cdrive in _csset.Drives)
      {
        if (!cdrive.Existed)
          continue;
        cdrive.Supported = _component.IsVolumeSupported(cdrive.Drive);
        if (!cdrive.Supported)
        {
          Logger.Write(new Exception(string.Format("Le volume {0} n'est pas compatible avec Volume Shadow Copy Service.", cdrive.Drive)));
          cdrive.Errors.Add(new Exception(string.Format("Le volume {0} n'est pas compatible avec Volume Shadow Copy Service.", cdrive.Drive)));
        }
      }

      _component.SetBackupState(true, true, VssBackupType.Full, false);
      // The backup context is not set on Windows XP.
      if (OperatingSystemInfo.OSVersionName != OSVersionName.WindowsXP)
        _component.SetContext(VssSnapshotContext.Backup);

      // Writer metadata has to be gathered before a snapshot set is started.
      _component.GatherWriterMetadata().Wait();

      // The set id is stored on the shared set so that Complete or Delete can remove it later.
      _csset.SnapshotSetId = _component.StartSnapshotSet();

      Logger.Write("Vss Snapshot Set: Id={0}, DriveCount={1}, Provider={2}.", new object[] { _csset.SnapshotSetId, _csset.Drives.Count, _csset.Provider });
      foreach (SnapDrive cdrive in _csset.Drives)
      {
        // Only existing and supported volumes are added; the others keep an empty snapshot id.
        if (!cdrive.Existed || !cdrive.Supported)
          continue;
        cdrive.SnapshotId = _component.AddToSnapshotSet(cdrive.Drive, _csset.Provider);
      }

      _component.PrepareForBackup().Wait();
      _component.DoSnapshotSet().Wait();

      // Only the drives added to the set are queried; the others keep no device path.
      foreach (SnapDrive cdrive in _csset.Drives)
      {
        if (!cdrive.Existed || !cdrive.Supported)
          continue;
        VssSnapshotProperties snapshot = _component.GetSnapshotProperties(cdrive.SnapshotId);
        // The trailing backslash lets the device path be used as a directory root.
        cdrive.Device = snapshot.SnapshotDeviceObject + @"\";
        Logger.Write("Vss Snapshoted Drive: Id={0}, Drive={1}, Device={2}, Supported={3}.", new object[] { cdrive.SnapshotId, cdrive.Drive, cdrive.Device, cdrive.Supported });
      }
    }

    /// <summary>
    /// Does nothing if Create never reached component creation; it is also called by Terminate.
    /// </summary>
    public void Complete()
    {
      if (_component == null)
      {
        return;
      }
      try
      {
        // Failures are ignored so that snapshot deletion still runs.
        _component.BackupComplete().Wait();
      }
      catch (Exception) { }
      foreach (SnapDrive sdrive in _csset.Drives)
      {
        // Only drives marked Supported had a snapshot added, because Supported is set only for
        // drives that existed.
        if (sdrive.Supported)
        {
          try
          {
            _component.DeleteSnapshot(sdrive.SnapshotId, true);
            Logger.Write("Vss Delete Snapshot Drive: Id={0}, Drive={1}, Device={2}.", new object[] { sdrive.SnapshotId, sdrive.Drive, sdrive.Device });
          }
          catch (Exception ex)
          {
            Logger.Write(ex);
          }
        }
      }
      try
      {
        _component.DeleteSnapshotSet(_csset.SnapshotSetId, true);
      }
      catch (Exception)
      { }
      finally
      {
        Logger.Write("Vss Delete Snapshot Set: Id={0}.", new object[] { _csset.SnapshotSetId });
        // Disposed in finally so the components are released even when set deletion fails.
        _component.Dispose();
      }
    }
    /// <summary>
    /// Removes snapshots by id through a fresh set of components, independent of this instance's
    /// state; each failure is logged and the rest still proceed.
    /// </summary>
    public void Delete(Guid snapshotSetId, List<Guid> snapshotIds)
    {
      IVssImplementation implementation = VssUtils.LoadImplementation();
      IVssBackupComponents component = implementation.CreateVssBackupComponents();
      component.InitializeForBackup(null);
      try
      {
        foreach (Guid snapid in snapshotIds)
        {
          try
          {
            component.DeleteSnapshot(snapid, true);
          }
          catch (Exception ex)
          {
            Logger.Write(ex);
          }
        }
        try
        {
          component.DeleteSnapshotSet(snapshotSetId, true);
        }
        catch (Exception ex)
        {
          Logger.Write(ex);
        }
      }
      finally
      {
        component.Dispose();
      }
    }
    public SnapSet GetSnapshotSet()
    {
      return _csset;
    }
  }
}
