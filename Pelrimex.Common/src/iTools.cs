/*
 * Hashing helpers that return lowercase hex strings: files are streamed into SHA-512 or MD5, and
 * strings are hashed from their bytes in the default encoding.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Pelrimex.Common
{
    public class iTools
    {
        public static string HashSHA512(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            SHA512Managed hasher = new SHA512Managed();
            byte[] hash = hasher.ComputeHash(  fs );
            fs.Close();

            return Byte2Hex(hash);
        }

        public static string HashMD5(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            MD5 hasher = MD5.Create();
            byte[] hash = hasher.ComputeHash(fs);
            fs.Close();

            return Byte2Hex(hash);
        }

        public static string HashMD5Str(string str)
        {
            MD5 hasher = MD5.Create();
            // Encoding.Default depends on the platform and code page, so non-ASCII text can hash
            // differently between machines.
            byte[] hash = hasher.ComputeHash( System.Text.Encoding.Default.GetBytes(str));
            return Byte2Hex(hash);
        }

        /// <summary>
        /// {0xAB, 0x01} becomes "AB-01", then "AB01", then "ab01"; SHA-512 gives 128 characters and
        /// MD5 gives 32.
        /// </summary>
        private static string Byte2Hex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }
       
    }
}
