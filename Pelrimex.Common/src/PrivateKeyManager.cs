using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security;

namespace Pelrimex.Common
{
    /// <summary>
    /// Protects a private key file by sealing a fresh AES key with an embedded RSA public key; only
    /// the holder of the matching RSA private key can open it.
    /// </summary>
    public class PrivateKeyManager
    {

        public PrivateKeyManager()
        {
            
        }

        //private key encryption methods, the key can be stored in an encrypted binary file

        private static readonly string PublicKey = "<RSAKeyValue><Modulus>md6YKuMT5qXXfKFxhJ6A+gHUo+QC8/R1a8frdhMqFXc7Re3zcAGQ3VB1ijGihxTjU04UWI2EOAItzi2zsBifW/VpqSp69M7Fwpxd22dEIYCwkJZfFedu5o8VJGyTfrC7FWtYWH7WkqXW4ELSM0M1JqMc8AsYMQS+Wz1qyn+08QoN6h/0AqPmCdRt2+jMLlrBV+dbstm7wO3Pu4HoUtg99PqU00PLt13mrg4L4f5MqNJZrRgPJ4tYa61kZasFNrd8mY7hEHGgsCatf0bpuYpTtCneEppHzPb51VbmH9boWywmgBYdFNDfSJTdz7D1+F9AxSuKBczHuuEMUlwuaplrbdVb86Sp28o2/zFxHgYoP7wStE5fIbB/I04xQfKVMfY/kgTj7WqDHSWzKv51dtYpiVed8TvZjFetPHTuG/LLpPaO8vT97/0lgxzgsGO0xEiDz0VRIqo023QEhdG+bYhT4lQd4T8YtgXhnk/6yBa5DBTc71ZDakBABy7h4ENiBE6qV30cnBk4MHT18YhHOCK8VPfVBuU8v9thxV7S8S3lNOm/iRBnRu4ZcFGTOlnkX/wiaeICrK8hGYgEu0ftgqxjI6SY3kfa4U94jHRXaHdzJASPZWepvXJ6MQrUxqhsoOnNVD/7xmkXKXnaARHtARHvFOfm61Q/Nnt6V9ju5GsNgYc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Output is one base64 text file of: int32 RSA block length, RSA block, int32 ciphertext
        /// length, ciphertext, int32 hash length, MD5 of the plaintext. DecryptPrivateKey reads
        /// these fields in this exact order.
        /// </summary>
        public void EncryptPrivateKey(string src, string dst)
        {
            //open a file stream
            FileStream fs = File.Open(src, FileMode.Open);
            //instanciate a memory
            MemoryStream ms = new MemoryStream();
            // BinaryWriter writes the int32 lengths as 4 bytes little-endian, which
            // BinaryReader.ReadInt32 expects on the way back.
            BinaryWriter bw = new BinaryWriter(ms);

            //generate an aes key
            byte[] aeskey = GenerateKey(32);

            //encrypt the aes key with the public key
            byte[] key = RSAEncrypt(PublicKey, aeskey);

            //load the full file into a buffer
            byte[] buffer = File2Buffer(fs);

            //encrypt the data in the buffer
            byte[] data = AESEncrypt(aeskey, buffer);

            //get the buffer md5 hash
            byte[] hash = HashMD5(buffer);

            //write everything to a binary stream
            bw.Write(key.Length);
            // The write overload for an array adds no length prefix, so the int32 written just
            // before it is the only length marker.
            bw.Write(key);
            bw.Write(data.Length);
            bw.Write(data, 0, data.Length);
            bw.Write(hash.Length);
            bw.Write(hash, 0, hash.Length);

            //get the stream length
            int size = (int)ms.Length;

            // Closing the writer also closes ms, so the length is read before this; GetBuffer
            // still works on a closed MemoryStream.
            bw.Flush();
            bw.Close();
            ms.Flush();
            ms.Close();

            //write the base64 file
            MemoryStreamToBase64(dst, ms, size);
        }

        /// <summary>
        /// The keyfile must hold the RSA key pair as XML that FromXmlString accepts, including the
        /// private parts, or the RSA decryption fails.
        /// </summary>
        public void DecryptPrivateKey(string src, string dst, string keyfile)
        {
            //open the mixed and data file
            FileStream kfs = File.Open(keyfile, FileMode.Open);

            //convert and load the binary stream
            MemoryStream mfs = Base64ToMemoryStream(src);

            //open the binary reader
            BinaryReader br = new BinaryReader(mfs);

            //load the data
            int key_size = br.ReadInt32();
            // ReadBytes returns fewer bytes than asked at end of stream rather than throwing, so a
            // cut-off file shows up later as a decryption or hash failure.
            byte[] key_encrypted = br.ReadBytes(key_size);

            int data_size = br.ReadInt32();
            byte[] data_encrypted = br.ReadBytes(data_size);

            int hash_size = br.ReadInt32();
            byte[] hash_encrypted = br.ReadBytes(hash_size);

            // The whole payload is already in memory, so the streams are closed before any
            // decryption starts.
            br.Close();
            mfs.Close();

            //decrypt the aes key
            byte[] aeskey = RSADecrypt(kfs, key_encrypted);

            //decrypt the end key stream
            byte[] buffer = AESDecrypt(aeskey, data_encrypted);

            //check if the file matches with the original
            if (Hash2Str(hash_encrypted) != Hash2Str(HashMD5(buffer)))
                throw new Exception("The decrypted key does not match with the MD5 hash");

            //create the key path
            FileStream fs = File.Create(dst);

            //write the bufffer
            fs.Write(buffer, 0, buffer.Length);
            // dst is only created after the hash check, so a wrong key or damaged file never
            // leaves an output file.
            fs.Flush();
            fs.Close();

        }

        /// <summary>
        /// PKCS#1 v1.5 padding (false). With a 4096-bit modulus the 32-byte AES key fits easily and
        /// the result is 512 bytes.
        /// </summary>
        private byte[] RSAEncrypt(string xml, byte[] data)
        {
            RSA key = RSA.Create();

            key.FromXmlString(xml);
            // The cast relies on RSA.Create returning an RSACryptoServiceProvider, as it does by
            // default on .NET Framework.
            RSACryptoServiceProvider cp = (RSACryptoServiceProvider)key;
            return cp.Encrypt(data, false);
        }

        /// <summary>
        /// Reads the whole stream as RSA key XML and then closes it, which also closes fs.
        /// </summary>
        private byte[] RSAEncrypt(FileStream fs, byte[] data)
        {
            //load the file into a string
            StreamReader sr = new StreamReader(fs);
            string value = sr.ReadToEnd();
            sr.Close();

            //call the encrypt function
            return RSAEncrypt(value, data);
        }

        private byte[] RSADecrypt(string xml, byte[] data)
        {
            RSA key = RSA.Create();
            key.FromXmlString(xml);
            RSACryptoServiceProvider cp = (RSACryptoServiceProvider)key;
            return cp.Decrypt(data, false);
        }

        private byte[] RSADecrypt(FileStream fs, byte[] data)
        {
            //load the file into a string
            StreamReader sr = new StreamReader(fs);
            string value = sr.ReadToEnd();
            sr.Close();

            //call the decrypt function
            return RSADecrypt(value, data);
        }

        /// <summary>
        /// RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, so a 32-byte
        /// key gives AES-256. The IV is 16 zero bytes, and AESDecrypt must use the same IV.
        /// </summary>
        private byte[] AESEncrypt(byte[] key, byte[] data)
        {
            //format the iv
            byte[] iv = new byte[16];

            //create the aes instance
            RijndaelManaged aes = new RijndaelManaged();

            //encrypt the data
            ICryptoTransform transform = aes.CreateEncryptor(key, iv);
            // PKCS7 always adds padding, so the output is the input length rounded up to the next
            // multiple of 16; for example, 1000 bytes become 1008 and 1008 bytes become 1024.
            byte[] buffer = transform.TransformFinalBlock(data, 0, data.Length);

            //return the encrypted data
            return buffer;
        }

        private byte[] AESDecrypt(byte[] key, byte[] data)
        {
            //format the iv
            byte[] iv = new byte[16];

            //create the aes instance
            RijndaelManaged aes = new RijndaelManaged();

            //decrypt the data
            ICryptoTransform transform = aes.CreateDecryptor(key, iv);
            // A wrong key or damaged data usually throws CryptographicException here because the
            // padding is invalid, before the MD5 check runs.
            byte[] buffer = transform.TransformFinalBlock(data, 0, data.Length);

            //return the decrypted data
            return buffer;
        }

        private byte[] HashMD5(byte[] data)
        {
            MD5 md5 = MD5.Create();
            return md5.ComputeHash(data);
        }

        private string Hash2Str(byte[] hash)
        {
            // Gives lowercase hex with no separators, e.g. {0xAB,0x01} becomes "ab01".
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        private byte[] GenerateKey(int size)
        {
            byte[] key = new byte[size];
            RNGCryptoServiceProvider randomizer = new RNGCryptoServiceProvider();
            randomizer.GetBytes(key);
            return key;
        }

        /// <summary>
        /// Closes the stream it is given. A single Read call is trusted to fill the buffer, and
        /// files over 2 GB overflow the int cast.
        /// </summary>
        private byte[] File2Buffer(FileStream fs)
        {
            int size = (int)fs.Length;
            byte[] b = new byte[size];
            fs.Read(b, 0, size);
            fs.Close();
            return b;
        }

        /// <summary>
        /// size must be passed in because GetBuffer returns the whole internal buffer, which can be
        /// longer than the data written.
        /// </summary>
        private void MemoryStreamToBase64(string filename, MemoryStream ms, int size)
        {
            byte[] buffer = ms.GetBuffer();
            // StreamWriter(string) uses UTF-8 without a BOM, and base64 text is plain ASCII
            // anyway.
            StreamWriter sw = new StreamWriter(filename); // use default: no BOM, better performance
            sw.Write(Convert.ToBase64String(buffer, 0, size));
            sw.Close();
        }

        private MemoryStream Base64ToMemoryStream(string filename)
        {
            StreamReader sr = new StreamReader(filename);
            byte[] buffer = Convert.FromBase64String(sr.ReadToEnd());
            sr.Close();
            return new MemoryStream(buffer);
        }


    }
}
