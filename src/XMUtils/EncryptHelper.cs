using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace XMUtils.Utils
{
    public static class EncryptHelper
    {
        /// <summary>
        /// Lower-case hex MD5 of the text's UTF-8 bytes; the service stores passwords this way.
        /// </summary>
        public static string MD5Hex(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// AES with a key and IV made from the MD5 of key; the result is Base64.
        /// </summary>
        public static string Encode(string text, string key)
        {
            using (SymmetricAlgorithm aes = createAes(key))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decode(string text, string key)
        {
            using (SymmetricAlgorithm aes = createAes(key))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static SymmetricAlgorithm createAes(string key)
        {
            SymmetricAlgorithm aes = Aes.Create();
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.Key = hash;
                aes.IV = hash;
            }
            return aes;
        }
    }
}
