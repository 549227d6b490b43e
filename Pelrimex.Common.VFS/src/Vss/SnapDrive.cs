using System;
using System.Collections.Generic;

namespace Pelrimex.Common.VFS.Vss
{
  /// <summary>
  /// Holds one volume's state across snapshot creation: whether it exists and is supported, its
  /// snapshot id, device path and errors.
  /// </summary>
  public class SnapDrive
  {
    public string Drive { get; set; }
    public string Device { get; set; }
    public Guid SnapshotId { get; set; }
    public bool Supported { get; set; }
    public bool Existed { get; set; }
    public List<Exception> Errors { get; set; }
    /// <summary>
    /// Errors is always initialized so callers can add to it without a null check.
    /// </summary>
    public SnapDrive()
    {
      this.Errors = new List<Exception>();
    }
    public SnapDrive(string drive)
    {
      this.Errors = new List<Exception>();
      this.Drive = drive;
    }
  }
}
