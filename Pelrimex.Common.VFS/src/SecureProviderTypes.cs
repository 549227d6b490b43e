/*
 * Declares encrypt and decrypt modes, progress and completion callbacks, and an interface that
 * supplies a private key string.
 */
namespace Pelrimex.Common.VFS
{
	public enum SecureMode { Encrypt, Decrypt };

	public delegate void SecureProviderCreateComplete(string message, string hash);
	public delegate void SecureProviderCreateProgress(string message);


	//
	// Private key protocol
	//
	public interface IRequestPrivateKey
	{
		string RequestPrivateKey();
	}
}
