using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Keeps stored passwords from being readable as plain text: AES with a key of the library,
    /// the result as Base64.
    /// </summary>
    public static class CryptoHelper
    {
        private static readonly byte[] salt = Encoding.UTF8.GetBytes("Ralvenor.VoyagerLibrary.CryptoHelper");

        private static Aes createAes()
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes("Ralvenor.VoyagerLibrary", salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            using (var aes = createAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                var plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// The text that <see cref="Encrypt"/> was given; throws on text it did not make.
        /// </summary>
        public static string Decrypt(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted)) return encrypted;
            using (var aes = createAes())
            using (var decryptor = aes.CreateDecryptor())
            {
                var cipher = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
