using System;
using System.Collections.Generic;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	/// <summary>
	/// One backup source: a local folder, a local file or an SMB share. Its Name is the folder
	/// name under the profile folder on the box.
	/// </summary>
	[Serializable]
	public class AliasItem
	{
		public string			Name;
		public string			Localpath;
		public NodeType			Type;
		public BackupOption		Options;
		public BackupProfile	Profiles;
		public string			BeforeScript;
		public string			AfterScript;
		public bool				IsSMB;
		public string			SMBShare;
		public string			SMBUsername;
		public string			SMBPassword;
	}

	[Serializable]
	public class AliasList : List<AliasItem>
	{
		/// <summary>
		/// Adds the alias unless its name is empty or already used, since the name is the folder
		/// on the box and FindByName must find one alias.
		/// </summary>
		public void AddValid(AliasItem alias)
		{
			if(alias.Name == null || alias.Name.Trim().Length == 0)
			{
				throw(new Exception(i18n.GetString("The backup element {0} has no name.", alias.Localpath)));
			}
			if(FindByName(alias.Name) != null)
			{
				throw(new Exception(i18n.GetString("A backup element named {0} already exists.", alias.Name)));
			}
			Add(alias);
		}

		/// <summary>
		/// Exact match; null when no alias has that name.
		/// </summary>
		public AliasItem FindByName(string name)
		{
			return(Find(delegate(AliasItem a) { return(a.Name == name); }));
		}
	}
}
