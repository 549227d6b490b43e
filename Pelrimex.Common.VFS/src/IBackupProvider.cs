/*
 * Backup provider contract around an integer resource, with boolean Capture and Release calls.
 */
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	//
	// Backup provider interface
	//
	public interface IBackupProvider
	{
		void Assign(int resource);
		void Destruct();
		bool Capture();
		bool Release();
		int Resource { get; }
	}
}
