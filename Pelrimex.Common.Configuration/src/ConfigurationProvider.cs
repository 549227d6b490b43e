using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	/// <summary>
	/// The whole configuration, saved with XmlSerializer to idsbackup.conf. It travels by value
	/// over remoting, so the GUI edits a copy.
	/// </summary>
	[Serializable]
	public class ConfigurationProvider
	{
		public FennoTro		FennoTro = new FennoTro();
		public Options		Options = new Options();
		public AliasList	Aliases = new AliasList();
		public Schedule		Schedule1 = new Schedule();
		public Schedule		Schedule2 = new Schedule();
		public Schedule		Schedule3 = new Schedule();
		public Schedule		Schedule4 = new Schedule();
		public Notification	Notification = new Notification();
		public Statistic	Statistic = new Statistic();
		public License		License = new License();
		// Filled by Open, not here: XmlSerializer adds the stored items to a list it finds filled.
		public List<Exclude> Excludes;

		private static ConfigurationProvider main;

		/// <summary>
		/// The configuration read by the last Open.
		/// </summary>
		public static ConfigurationProvider MainConfig
		{
			get
			{
				return(main);
			}
		}

		public static ConfigurationProvider Open()
		{
			ConfigurationProvider cp = new ConfigurationProvider();
			if(Settings.ConfigurationFileExists("idsbackup.conf"))
			{
				using(StreamReader sr = new StreamReader(Settings.ConfigurationFile("idsbackup.conf"), Encoding.UTF8))
				{
					cp = (ConfigurationProvider)new XmlSerializer(typeof(ConfigurationProvider)).Deserialize(sr);
				}
			}
			if(cp.Excludes == null)
			{
				cp.Excludes = Exclude.GetBasicList();
			}
			main = cp;
			return(cp);
		}

		public static void Save(ConfigurationProvider cp)
		{
			using(StreamWriter sw = new StreamWriter(Settings.ConfigurationFile("idsbackup.conf"), false, Encoding.UTF8))
			{
				new XmlSerializer(typeof(ConfigurationProvider)).Serialize(sw, cp);
			}
		}

		/// <summary>
		/// Turns a stored password back into plain text; a missing one is empty.
		/// </summary>
		public static string GetPassword(string stored)
		{
			if(stored == null)
			{
				return("");
			}
			return(StringRotate.Rotate127(stored));
		}

		public static string SetPassword(string plain)
		{
			return(StringRotate.Rotate127(plain));
		}
	}

	/// <summary>
	/// Counters shown by the monitor.
	/// </summary>
	[Serializable]
	public class Statistic
	{
		public long FileCount;
		public long FileSize;
		public long FolderCount;
		public long AliasCount;
	}

	/// <summary>
	/// The licence token as PelrimexToken saves it; a null Data or Sign means no token.
	/// </summary>
	[Serializable]
	public class License
	{
		public string Data;
		public string Sign;
		public string Key;
	}
}
