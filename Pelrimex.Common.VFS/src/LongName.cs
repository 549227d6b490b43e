using System;
using System.Text.RegularExpressions;

namespace Pelrimex.Common.VFS {
	public class LongName {
		/// <summary>
		/// Paths already in long form (\\?\) or UNC form (\\) come back unchanged; anything else,
		/// such as "C:\", becomes "\\?\C:\".
		/// </summary>
		public static string BuildVolume(string drive) {
			if (drive.StartsWith(@"\\?\"))
				return drive;
			if (drive.StartsWith(@"\\"))
				return drive;
			return String.Format(@"\\?\{0}", drive);
		}

		/// <summary>
		/// Rewrites \\server\share\rest and \\?\UNC\server\share\rest to \\?\UNC\server\share\rest;
		/// a share name with characters outside the pattern, such as a space or "$", leaves the
		/// path as given.
		/// </summary>
		public static string BuildUnc(string path)
		{
			Match m = null;

			// attempt to map from \\share\path
			Regex regex1 = new Regex(@"^\\\\(?<server>[-0-9a-zA-Z0-9._]+)\\(?<share>[-0-9a-zA-Z_]+)[\\]*(?<path>.*)$");
			m = regex1.Match(path);
			if (m.Success)
			{
				return String.Format(@"\\?\UNC\{0}\{1}\{2}", m.Groups["server"].ToString(), m.Groups["share"].ToString(), m.Groups["path"].ToString());
			}

			// attempt to map from \\?\UNC\share\path
			Regex regex2 = new Regex(@"^\\\\\?\\UNC\\(?<server>[-0-9a-zA-Z0-9._]+)\\(?<share>[-0-9a-zA-Z_]+)[\\]*(?<path>.*)$");
			m = regex2.Match(path);
			if (m.Success)
			{
				return String.Format(@"\\?\UNC\{0}\{1}\{2}", m.Groups["server"].ToString(), m.Groups["share"].ToString(), m.Groups["path"].ToString());
			}
			
			return path;
		}
	}
}
