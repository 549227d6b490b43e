/*
 * Lists the configuration panels as integer values counting up from zero.
 */
namespace Pelrimex.Common.Design
{
	///<summary>
	///Panel
	///</summary>
	public enum ConfigPanel
	{
		/// <summary>
		/// Set explicitly to zero, so it is the default; later members follow as 1 through 6.
		/// </summary>
		FennoTro = 0,
		Notification,
		Profiles,
		Alias,
		Options,
		License,
		Tools
	}
}
