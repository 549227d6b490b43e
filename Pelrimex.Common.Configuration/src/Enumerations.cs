using System.Security;
using System.Security.Cryptography;

namespace Pelrimex.Common.Configuration
{
	#region "Enumerations"
	/// <summary>
	///		Used to id the Selected encryption element from
	///		the Configuration Settings
	/// </summary>
	public enum EncryptionStatus
	{
		/// <summary>
		/// Values are single bits so they can be combined.
		/// </summary>
		Null		= 0,			// null
		Ready		= 1<<0,			// enable disable remove
		RemovePrivate = 1<<1,		// bool
		Load		= 1<<2,			// return value - Load operation
		On			= Ready,
	}

	/// <summary>
	///		Used to describe the frequency of file checking.
	/// </summary>
	public enum Frequency
	{
		/// <summary>
		/// Each value is its own bit, so several frequencies can be combined, such as Daily |
		/// EveryMonday.
		/// </summary>
		EveryHour		= 0x0001,
		Daily			= 0x0002,
		EveryMonday		= 0x0004,
		EveryTuesday	= 0x0008,
		EveryWednesday	= 0x0010,
		EveryThursday	= 0x0020,
		EveryFriday		= 0x0040,
		EverySaturday	= 0x0080,
		EverySunday		= 0x0100,
		Monthly			= 0x0200,
		EveryTreeMonth  = 0x0400,
	};
	#endregion
}
