using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Runtime;
using Alphaleonis.Win32.Vss;
using Pelrimex.Common;


namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Volume Shadow Copy - ist kompatibel ab Windows Server 2003 (und optimal erst ab Server >= Vista)
	/// 
	/// MSDN
	///		http://msdn.microsoft.com/en-us/library/aa835471.aspx
	///	 Win-API: 
	///		http://msdn.microsoft.com/en-us/library/aa382421(VS.85).aspx
	/// WinSDK: 
	///		http://msdn.microsoft.com/en-us/library/aa383606.aspx
	///	Mono
	///		http://psst.fsfe.org/files/psst/trunk/e17/src/AlphaVSS/VssBackupComponents.cs
	/// 
	/// </summary>
	public class ShadowService : IDisposable
	{
		/* How to use with FennoTro ? 
		 * 
		 * 1. Empty VFS wie gehabt 
		 * 2. Wir schätzen auf dem Dateinamen ob VSS enabled werden muss (*pst?)
		 * 3. Create initial ShadowCopy + Diff-Device auf dem Quell-Volume
		 * 4. Wir geben ein AccessNode zurück, der, wenn man den InputStream anfordert eine ShadowCopy bzw. ein Diff-Device-Stream zurück gibt...
		 * 5. =} Die gesamte Manipulation würde bei FileBased-Filesystem Aktivitäten ansetzen...
		 */

		const string SNAPSHOT_BACK = "snapshot.bin";
		/// <summary>
		/// Fixed VSS provider id passed to AddToSnapshotSet.
		/// </summary>
		private System.Guid _provider = new Guid("{b5946137-7b9f-4925-af80-51abd60b20d5}");
		private IVssBackupComponents _vbackup;
		private IVssAsync _vasync;
		private VssSnapshotProperties _vprop;
		private IVssImplementation _vimplementation;
		private System.Guid _snapshotId;
		private System.Guid _snapshotSetId;
		private string _backDrive;
		private string _snapDrive;
		private bool _disposedVolume;
		
		/// <summary>
		/// Volume Shadow Service
		/// </summary>
		/// <param name="drive">Drives, Mounts or Locals... like C:\</param>
		public ShadowService(string drive) {
			_disposedVolume = false;
			_snapshotId = Guid.Empty;
			_snapshotSetId = Guid.Empty;

			if (!Directory.Exists(drive)) {
				throw new DirectoryNotFoundException(i18n.GetString("Drive: ") + drive + i18n.GetString(" not found"));
			}

			// Stores the drive as given; BuildVolume compares it by exact string, so "C:\" and
			// "c:\" count as different drives.
			_backDrive = drive;
		}

		/// <summary>
		/// Create Shadow-Copy
		/// </summary>
		/// <returns>Succeed</returns>		
		/// <exception cref="System.Runtime.InteropServices.COMException"></exception>
		/// <exception cref="System.NotImplementedException">This is no supported OSMajorVersion</exception>
		public bool Create() {
			try {
				_vimplementation = VssUtils.LoadImplementation();
			} catch (Exception ex) {
				LiveDebug.Write("ShadowService.Create: " + ex.Message, 1);
				Log.Write(LogType.TH, LogLevel.Fail, ex);
				throw ex;
			}

			// Returns false without creating a snapshot when the volume does not support one;
			// callers then read from the live volume.
			if (!ValidateState()) {
				return false;
			}

			try {
				_vbackup = _vimplementation.CreateVssBackupComponents();
				_vbackup.InitializeForBackup(null);

				_vbackup.SetBackupState(true, true, VssBackupType.Full, false);

				// XP takes no snapshot context; any version not listed, including newer ones,
				// throws NotImplementedException.
				switch (OperatingSystemInfo.OSVersionName) {
				  case OSVersionName.WindowsServer2003:
				  case OSVersionName.WindowsVista:
				  case OSVersionName.WindowsServer2008:
					_vbackup.SetContext(VssSnapshotContext.Backup);

					break;

				  case OSVersionName.WindowsXP:
					break;

				  default:
					throw new NotImplementedException(i18n.GetString("Unsupported OS version"));
				}
				
				// Collect VSS Writers
				_vasync = _vbackup.GatherWriterMetadata();
				//Wait to finish
				_vasync.Wait();

				// Start and add snapshot on specific volume
				_snapshotSetId = _vbackup.StartSnapshotSet();
				_snapshotId = _vbackup.AddToSnapshotSet(_backDrive, _provider);

				LiveDebug.Write("Snapshot Set Id: " + _snapshotSetId.ToString(), 1);
				LiveDebug.Write("Snapshot Id: " + _snapshotId.ToString(), 1);

				// Prepare & create Snapshot
				_vasync = _vbackup.PrepareForBackup();
				_vasync.Wait();
				_vasync = _vbackup.DoSnapshotSet();
				_vasync.Wait();

				// Get snapshot...
				_vprop = _vbackup.GetSnapshotProperties(_snapshotId);
				_snapDrive = _vprop.SnapshotDeviceObject;
				// Replaces the id with the one the snapshot properties report, which Dispose later
				// deletes.
				_snapshotId = _vprop.SnapshotId;

			} catch (Exception ex) {
				ReporException.CreateReport(ex);
				Log.Write(LogType.TH, LogLevel.Error, ex);
				throw ex;
			}

			// Persists the id so a snapshot left behind after a crash can be found and deleted by
			// the next run.
			SaveSnapshotId(_snapshotId);

			Log.Write(LogType.TH, LogLevel.Succeed, new Exception(i18n.GetString("Shadow Volume: ") + _backDrive + i18n.GetString(" on ") + _snapDrive + " Ready."));

			return true;
		}

		/// <summary>
		/// Dispose Snapshot
		/// </summary>
		public void Dispose() {

			// Marked disposed first, so BuildVolume creates a new snapshot even when cleanup below
			// fails.
			_disposedVolume = true;

			if (_vbackup == null) {
				Log.Write(LogType.TH, LogLevel.Succeed, new Exception("Try to dispose a null IVssBackupComponents object."));
				return;
			}

			// Each cleanup step is caught separately so one failure does not stop the snapshot
			// deletion or the component disposal.
			try {
				_vasync = _vbackup.BackupComplete();
				_vasync.Wait();
			} catch (Exception ex) {
				Log.Write(LogType.TH, LogLevel.Warning, ex);
			}

			try {
				if (_snapshotId != Guid.Empty) {
					_vbackup.DeleteSnapshot(_snapshotId, true);
				}
			} catch (Exception ex) {
				Log.Write(LogType.TH, LogLevel.Error, ex);
				ReporException.CreateReport(ex);
			}

			// The saved id is removed even if deletion failed, so a later run will not try to
			// delete that snapshot.
			DeleteSnapshotId();

			try {
				_vbackup.Dispose();
			} catch (Exception ex) {
				Log.Write(LogType.TH, LogLevel.Error, ex);
				ReporException.CreateReport(ex);
			}

			Log.Write(LogType.TH, LogLevel.Succeed, new Exception(i18n.GetString("Shadow Volume: {0} ({1}) disposed.", _backDrive, _snapDrive)));
		}

		/// <summary>
		/// Check if Drive supports Snapshot...
		/// </summary>
		/// <returns></returns>
		private bool ValidateState() {
			IVssBackupComponents comp = _vimplementation.CreateVssBackupComponents();
			comp.InitializeForBackup(null);

			if (!comp.IsVolumeSupported(_backDrive)) {
				string msg = i18n.GetString("The drive {0} does not support snapshot.", _backDrive);
				LiveDebug.Write("ShadowService.ValidateState: "+msg, 1);
				Log.Write(LogType.TH, LogLevel.Error, new Exception(msg)); 
				comp.Dispose();
				return false;
			}

			// If the volume already has a snapshot, only one whose id matches the saved file is
			// deleted; other snapshots are just reported and creation still goes ahead.
			if (_vimplementation.IsVolumeSnapshotted(_backDrive)) {
				System.Guid locked_guid = LoadSnapshotId();
				
				// Problem: Wir restoren Daten, ohne dass die Shadow-Copy gelöscht wird (z.B. BSOD, Strg + Alt + Entf, kein Logout | Shutdown etc...)
				// Folge ist, dass die Shadow-Copies nicht gelöscht werden...

				if (locked_guid == Guid.Empty)
					Log.Write(LogType.TH, LogLevel.Error, new Exception(i18n.GetString("The drive {0} has already been snapshot.", _backDrive)));
				else {
					foreach (VssSnapshotProperties properties in comp.QuerySnapshots()) {
						if (properties.SnapshotId.Equals(locked_guid)) {
							comp.DeleteSnapshot(properties.SnapshotId, true);
							Log.Write(LogType.TH, LogLevel.Error, new Exception(i18n.GetString("A locked snapshot has been found and deleted.")));
						}
					}
				}
			}

			comp.Dispose();

			return true;
		}

		/// <summary>
		/// Path to drive
		/// </summary>
		public string BackupDrive {
			get {
				return _backDrive;
			}
		}

		/// <summary>
		/// Path to Shadow Drive
		/// </summary>
		public string SnapshotDrive {
			get {
				// The device object has no trailing separator, so one is added to make it usable
				// as a drive root in path replacement.
				return _snapDrive+"\\";
			}
		}

		public bool Disposed {
			get {
				return _disposedVolume;
			}
		}

		/// <summary>
		/// Save Snapshot ID
		/// </summary>
		/// <param name="id"></param>
		private void SaveSnapshotId(Guid id) {
			LiveDebug.Write("Save SnapshotId: " + id.ToString(), 1);
			// Any earlier file is removed so only the newest snapshot id is kept.
			if (File.Exists(Settings.ConfigurationFile(SNAPSHOT_BACK)))
				DeleteSnapshotId();
			
			FileStream fs = new FileStream(Settings.ConfigurationFile(SNAPSHOT_BACK), FileMode.Create, FileAccess.Write, FileShare.None);
			BinaryWriter binaryWriter = new BinaryWriter(fs);
			byte[] byteArray = id.ToByteArray();

			// The length prefix lets LoadSnapshotId read exactly the 16 GUID bytes back.
			binaryWriter.Write(byteArray.Length);
			binaryWriter.Write(byteArray);

			binaryWriter.Close();
			fs.Close();
		}

		/// <summary>
		/// Load Snapshot ID
		/// </summary>
		/// <returns></returns>
		private System.Guid LoadSnapshotId() {
			if (!File.Exists(Settings.ConfigurationFile(SNAPSHOT_BACK)))
				return Guid.Empty;

			FileStream fs = new FileStream(Settings.ConfigurationFile(SNAPSHOT_BACK), FileMode.Open, FileAccess.Read, FileShare.None);
			BinaryReader binaryReader = new BinaryReader(fs);

			int n = binaryReader.ReadInt32();
			byte[] array = binaryReader.ReadBytes(n);

			binaryReader.Close();
			fs.Close();

			System.Guid id = new Guid(array);
			LiveDebug.Write("Load SnapshotId: " + id.ToString(), 1);
			// The file is deleted once read, so a stale id is acted on at most once.
			DeleteSnapshotId();

			return id;
		}

		/// <summary>
		/// Delete Snapshot ID Cache
		/// </summary>
		private void DeleteSnapshotId() {

			if (File.Exists(Settings.ConfigurationFile(SNAPSHOT_BACK)))
				File.Delete(Settings.ConfigurationFile(SNAPSHOT_BACK));

			LiveDebug.Write("Delete SnapshotId", 1);
		}
			
		
		/// <summary>
		/// Static Functions
		/// </summary>
		
		// local vars...
		private static ShadowService VolumeShadow;
		/// <summary>
		/// Result of the last Create for the current static snapshot; false, also after a Create
		/// that threw, makes BuildVolume return the plain long-form drive.
		/// </summary>
		private static bool CreateSuccess;

		/// <summary>
		/// Request to shadow Volume
		/// </summary>
		/// <param name="drive">Keeps track of temporary shapshots...</param>
		/// <returns></returns>
		public static string BuildVolume(string drive) {

			// Create if not exists or dispose and replace...
			if (VolumeShadow != null && !VolumeShadow.Disposed && !VolumeShadow.BackupDrive.Equals(drive)) {
				LiveDebug.Write("ShadowService.BuildVolume: Dispose Snapshot.", 1);
				VolumeShadow.Dispose();
			}

			// dispose may have been called somewhere...
			if (VolumeShadow == null || VolumeShadow.Disposed) {
				VolumeShadow = new ShadowService(drive);
				CreateSuccess = false;
				CreateSuccess = VolumeShadow.Create();

				LiveDebug.Write("ShadowService.BuildVolume: Create " + drive + "|" + CreateSuccess.ToString(), 1);
			}

			if (CreateSuccess)
				return VolumeShadow.SnapshotDrive;
			else
				return LongName.BuildVolume(drive);
		}

		/// <summary>
		/// Dispose current Snapshot (if any)
		/// </summary>
		public static void ClearVolume() {
			if (VolumeShadow == null)
				return;
			if (VolumeShadow.Disposed)
				return;

			// Set to null so the next BuildVolume starts over.
			VolumeShadow.Dispose();
			VolumeShadow = null;
		}
	}
}
