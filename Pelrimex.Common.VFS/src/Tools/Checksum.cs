using System.Security.Cryptography;

using Pelrimex.Common;

namespace Pelrimex.Common.VFS.Tools
{
	public class Checksum
	{
		MD5 hash;
		bool ended;

		/**
		 * Init a streaming MD5 computation.
		 */
		public Checksum()
		{
			hash = MD5.Create();
		}

		/**
		 * Consume some data to be hashed.
		 */
		public void Update(byte[] buffer, int offset, int count)
		{
			hash.TransformBlock(buffer, offset, count, buffer, offset);
		}

		/**
		 * Close the hash process, once.
		 */
		public void End()
		{
			if (ended) return;
			ended = true;
			byte[] nul = new byte[0];
			hash.TransformFinalBlock(nul, 0, 0);
		}

		/**
		 * Format MD5 hash to a readable text string.
		 */
		private string FormatHash()
		{
			System.Text.StringBuilder ch = new System.Text.StringBuilder();

			for (int i = 0; i < hash.Hash.Length; i++)
			{
				ch.Append(hash.Hash[i].ToString("x2"));
			}

			return ch.ToString();
		}

		/**
		 * Give a hash result. Read-Only.
		 */
		public string Hash
		{
			get
			{
				End();
				return FormatHash();
			}
		}
	}
}
