using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Pelrimex.Common;

namespace Pelrimex.Common.VFS
{
	public class SecureStream : System.IO.Stream
	{
		Stream BaseStream;
		CryptoStream CrStream;
		private SecureMode SecureMode;
		private RSACryptoServiceProvider RsaProvider;
		private System.IO.BinaryReader HeadReader;
		private System.IO.BinaryWriter HeadWriter;
		private bool HeaderPass = false;

		public SecureStream(Stream stream, RSACryptoServiceProvider provider, SecureMode mode)
		{
			this.BaseStream = stream;
			this.RsaProvider = provider;
			this.SecureMode = mode;
		}

		public override bool CanRead
		{
			get { return (this.SecureMode == SecureMode.Decrypt); }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return (this.SecureMode == SecureMode.Encrypt); }
		}

		public override void Close()
		{
			try
			{
				// An empty file writes no header, so there is no CrStream to close.
				if (this.CrStream != null)
				{
					this.CrStream.Close();
					this.CrStream.Flush();
				}
				this.BaseStream.Close();
			}
			catch (Exception e)
			{
				Log.Write(LogType.File, LogLevel.Notice, e);
			}

			try
			{
				if (this.HeadReader != null)
					this.HeadReader.Close();
			}
			catch (Exception e)
			{
				Log.Write(LogType.File, LogLevel.Notice, e);
			}

			try
			{
				if (this.HeadWriter != null)
					this.HeadWriter.Close();
			}
			catch (Exception e)
			{
				Log.Write(LogType.File, LogLevel.Notice, e);
			}
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public override void Flush()
		{
			if (this.CrStream != null)
				this.CrStream.Flush();
		}

		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (!this.HeaderPass)
			{
				this.DecryptHeader();
			}
			return this.CrStream.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!this.HeaderPass)
			{
				this.EncryptHeader();
			}
			this.CrStream.Write(buffer, offset, count);
		}

		private void EncryptHeader()
		{
			// 乱数生成 & Hash値取得 & ランダム値暗号化 & Hash値暗号化
			byte[] randomSource = new byte[32];
			RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
			rng.GetBytes(randomSource);
			SHA512Managed sha512 = new SHA512Managed();
			byte[] randomHash = sha512.ComputeHash(randomSource);
			byte[] randomCrypted = this.RsaProvider.Encrypt(randomSource, false);

			// ヘッダ書き込み
			this.HeadWriter = new BinaryWriter(this.BaseStream);
			this.HeadWriter.Write(randomCrypted.Length);
			this.HeadWriter.Write(randomCrypted);
			this.HeadWriter.Write(randomHash.Length);
			this.HeadWriter.Write(randomHash);

			// rijnuel初期化 -> CryptoStreamインスタンス化
			RijndaelManaged rijndael = new RijndaelManaged();
			byte[] IV = new byte[16];
			this.CrStream = new CryptoStream(this.BaseStream, rijndael.CreateEncryptor(randomSource, IV), CryptoStreamMode.Write);

			this.HeaderPass = true;
		}

		private void DecryptHeader()
		{
			this.HeadReader = new BinaryReader(this.BaseStream);
			int randomCryptedSz = this.HeadReader.ReadInt32();
			byte[] randomCrypted = this.HeadReader.ReadBytes(randomCryptedSz);
			int randomHashSz = this.HeadReader.ReadInt32();
			byte[] randomHash = this.HeadReader.ReadBytes(randomHashSz);

			byte[] randomSource = this.RsaProvider.Decrypt(randomCrypted, false);

			RijndaelManaged rijndael = new RijndaelManaged();
			byte[] IV = new byte[16];
			this.CrStream = new CryptoStream(this.BaseStream, rijndael.CreateDecryptor(randomSource, IV), CryptoStreamMode.Read);

			this.HeaderPass = true;
		}
	}

}
