using Alphaleonis.Win32.Vss;
using System;
using System.Collections.Generic;

namespace Pelrimex.Common.VFS.Vss
{
  public class SnapSet
  {
    /// <summary>
    /// The default provider id used when snapshots are added.
    /// </summary>
    private static Guid MicrosoftProvider = new Guid("{b5946137-7b9f-4925-af80-51abd60b20d5}");
    public Guid SnapshotSetId { get; set; }
    public List<SnapDrive> Drives { get; set; }
    public Guid Provider { get; set; }
    public SnapSet()
    {
      this.Drives = new List<SnapDrive>();
      this.Provider = SnapSet.MicrosoftProvider;
    }
    /// <summary>
    /// Duplicate drive strings are ignored; the comparison is exact and case-sensitive.
    /// </summary>
    public void AddDrive(string drive)
    {
      foreach (SnapDrive scd in this.Drives)
      {
        if (scd.Drive == drive)
          return;
      }
      this.Drives.Add(new SnapDrive(drive));
    }
    /// <summary>
    /// Returns null for an unknown drive, and also for a drive that was not supported or did not
    /// exist.
    /// </summary>
    public SnapDrive FindDrive(string drive)
    {
      foreach (SnapDrive sd in this.Drives)
      {
        if (sd.Drive.Equals(drive) && sd.Supported)
          return sd;
      }
      return null;
    }
  }
}
