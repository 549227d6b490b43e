/*
 * Cleanup choices whose values equal their day counts, with Sync as zero.
 */
using System.Security.Cryptography;

namespace Pelrimex.Common.VFS
{
	public enum DeltaClean
	{
		Sync		= 0,
		SevenDay	= 7,
		FifteenDay	= 15,
		ThirtyDay	= 30,
		SixtyDay	= 60
	}
}
