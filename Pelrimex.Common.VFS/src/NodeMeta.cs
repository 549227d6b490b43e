/*
 * Holds a file's metadata as an XML-serializable struct, with conversions between Unix seconds and
 * DateTime and a Dummy value filled with neutral defaults. Unix2Net counts from the UTC epoch but
 * relabels the result Local without shifting the clock time, and Net2Unix clamps anything before
 * the epoch to zero.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Security.Permissions;

namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Stocke les méta données d'un fichier
	/// </summary>
	[XmlRoot("MetaInformation", Namespace="PELRIMEXBackup", IsNullable=false)]
	[Serializable]
	public struct NodeMeta
	{
		public FileAttributes Attributes;

		public string NTUser;
		public string NTGroup;
		public string Rights;
		public DateTime CreationTime;
		public DateTime LastAccessTime;
		public DateTime LastWriteTime;
		public DateTime DeleteTime;
		public bool IsReadOnly;

		public string FileChecksum;
		public string BackChecksum;

		private static DateTime epoch = new DateTime(1970, 1, 1 , 0, 0, 0, DateTimeKind.Utc);

		public static DateTime Unix2Net (long u) {
			return DateTime.SpecifyKind(epoch.AddSeconds(u), DateTimeKind.Local);
		}

		public static long Net2Unix (DateTime t) {
			// Ticks and Subtract both ignore Kind, so the round trip holds: Unix2Net(86400) gives
			// 1970-01-02 00:00 marked Local, and Net2Unix returns 86400 for it.
			if(t.Ticks<epoch.Ticks)
				return 0;
			else
				return (long) t.Subtract(epoch).TotalSeconds;
		}

		public static NodeMeta Dummy;
		/// <summary>
		/// The epoch field initialiser runs before this body, so Dummy's dates are the epoch and
		/// not default(DateTime).
		/// </summary>
		static NodeMeta() {
			NodeMeta meta = new NodeMeta();
			meta.Attributes	  = FileAttributes.Normal;
			meta.NTUser		  = "";
			meta.NTGroup	  = "";
			meta.Rights		  = "";
			meta.CreationTime = epoch;
			meta.LastWriteTime= epoch;
			meta.LastAccessTime=epoch;
			meta.DeleteTime		= DateTime.MaxValue;
			meta.IsReadOnly		= false;
			meta.FileChecksum   = "";
			meta.BackChecksum   = "";
			Dummy = meta;
		}

		public override string ToString() {
			return "META: "+Attributes+"|"+l10i.FormatDate(LastWriteTime);
		}
	}
}
