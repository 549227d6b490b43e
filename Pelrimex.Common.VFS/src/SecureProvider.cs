using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;

using Pelrimex.Common;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
    public class SecureProvider
    {
		private RSA RsaParam;
		public static IRequestPrivateKey PKProvider;

		public SecureProvider(SecureMode mode)
		{
			switch (mode)
			{
				case SecureMode.Encrypt:
					RsaParam = Open(Settings.ConfigurationFile("public.pck"), mode);
					break;

				case SecureMode.Decrypt:
					RsaParam = Open(PKProvider.RequestPrivateKey(), mode);
					break;
			}
		}

		public RSACryptoServiceProvider Provider
		{
			get
			{
				return (RSACryptoServiceProvider) RsaParam;
			}
		}

		public static void Create()
		{
			System.IO.StreamWriter sw = null;

			string pubPath = Settings.ConfigurationFile("public.pck");
			string prvPath = Settings.ConfigurationFile("private.pvk");
			string rpkPath = Settings.ConfigurationFile("private.rpk");

			//鍵新規作成
			RSACryptoServiceProvider rms = new RSACryptoServiceProvider(4096);

			//鍵情報XML保存
			sw = new System.IO.StreamWriter(pubPath);
			sw.Write(rms.ToXmlString(false));
			sw.Close();

			sw = new System.IO.StreamWriter(prvPath);
			sw.Write(rms.ToXmlString(true));
			sw.Close();

			// 作成した証明書の暗号化
			PrivateKeyManager pkm = new PrivateKeyManager();
			pkm.EncryptPrivateKey(prvPath, rpkPath);
		}

		public static void Load(string filename)
		{
			string pubPath = Settings.ConfigurationFile("public.pck");
			string prvPath = filename;
			string rpkPath = Settings.ConfigurationFile("private.rpk");

			// 秘密鍵を生成
			System.IO.StreamReader sr = new System.IO.StreamReader(prvPath);
			string key = sr.ReadToEnd();
			sr.Close();
			RSA rd = RSA.Create();
			rd.FromXmlString(key);

			// 公開鍵を切り出して保存
			string pub = rd.ToXmlString(false);
			System.IO.StreamWriter sw = new System.IO.StreamWriter(pubPath);
			sw.Write(pub);
			sw.Close();

			// 秘密鍵の暗号化
			PrivateKeyManager pkm = new PrivateKeyManager();
			pkm.EncryptPrivateKey(prvPath, rpkPath);
		}

		public static bool Check(string filename, string hash)
		{
			if (!System.IO.File.Exists(filename))
			{
				return false;
			}
			string nowhash = iTools.HashSHA512(filename);
			return hash.Equals(nowhash);
		}

		#region Create Thread and Events

		public static void CreateAsync(string Filepath)
		{
			System.Threading.Thread thr = new System.Threading.Thread(ProcessCreate);
			thr.Start();
		}

		public static event SecureProviderCreateProgress CreateProgress;
		private static void ProcessCreate()
		{
			FireCreateProcess(i18n.GetString("Creating RSA encryption keys."));
			// A failure is logged here, where it would end the process; the completion handlers
			// take any call as a success, so they are not called then.
			try
			{
				Create();
			}
			catch (Exception exc)
			{
				Log.Write(LogType.File, LogLevel.Error, exc);
				return;
			}
			FireCreateComplete(i18n.GetString("Creation complete."), null);
		}

		public static event SecureProviderCreateComplete CreateComplete;

		private static void FireCreateProcess(string message)
		{
			if (CreateProgress != null)
			{
				foreach (Delegate d in CreateProgress.GetInvocationList())
				{
					try
					{
						ISynchronizeInvoke i = (d.Target as ISynchronizeInvoke);
						if (i != null)
							i.Invoke(d, new object[] { message });
						else
							d.DynamicInvoke(new object[] { message });
					}
					catch (Exception exc)
					{
						// Log the error.
						Log.Write(LogType.File, LogLevel.Error, exc);
					}
				}
			}
		}
		private static void FireCreateComplete(string message, string hash)
		{
			if (CreateComplete != null)
			{
				foreach (Delegate d in CreateComplete.GetInvocationList())
				{
					try
					{
						ISynchronizeInvoke i = (d.Target as ISynchronizeInvoke);
						if (i != null)
							i.Invoke(d, new object[] { message, hash });
						else
							d.DynamicInvoke(new object[] { message, hash });
					}
					catch (Exception exc)
					{
						// Log the error.
						Log.Write(LogType.File, LogLevel.Error, exc);
					}
				}
			}
		}

		#endregion

		private static RSA Open(string filename, SecureMode mode)
		{
			if (!System.IO.File.Exists(filename))
			{
				if (mode == SecureMode.Decrypt)
				{
					throw new FatalOperationException(i18n.GetString("Private key file not found: {0}", filename));
				}
				else
				{
					throw new FatalOperationException(i18n.GetString("Public key file not found: {0}", filename));
				}
			}

			string hash = iTools.HashSHA512(filename);
			if (mode == SecureMode.Decrypt)
			{
				if (!hash.Equals(ConfigurationProvider.MainConfig.Options.PrivateKeyHash))
					throw new FatalOperationException(i18n.GetString("Private key does not match with the registered file. Please try another file."));
			}
			else
			{
				if (!hash.Equals(ConfigurationProvider.MainConfig.Options.PublicKeyHash))
					throw new FatalOperationException(i18n.GetString("Public key does not match with the recorded one. Please check your configuration."));
			}

			RSACryptoServiceProvider provider = null;
			try
			{
				CspParameters CspParams = new CspParameters();
				CspParams.Flags = CspProviderFlags.UseMachineKeyStore;
				provider = new RSACryptoServiceProvider(CspParams);
				System.IO.StreamReader sr = new System.IO.StreamReader(filename);
				provider.FromXmlString(sr.ReadToEnd());
				sr.Close();
			}
			catch (Exception ex)
			{
				Log.Write(LogType.Console, LogLevel.Fatal, ex);
				ReporException.CreateReport(ex);
				// Not returned as a null provider, which the streams would fail on later.
				throw;
			}
			return provider;
		}
		private static SecureProvider read_provider = null;
		private static SecureProvider write_provider = null;
		public static SecureProvider ReadProvider
		{
			get
			{
				if (read_provider == null)
					read_provider = new SecureProvider(SecureMode.Decrypt);
				return read_provider;
			}
		}
		public static SecureProvider WriteProvider
		{
			get
			{
				if (write_provider == null)
					write_provider = new SecureProvider(SecureMode.Encrypt);
				return write_provider;
			}
		}
    }
}
