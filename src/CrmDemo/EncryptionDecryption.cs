using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CrmDemo
{
    /// <summary>
    /// Reversible encryption of the passwords kept in the databases: AES-256 (CBC) with a key and
    /// IV derived from a fixed phrase, Base64 text out. The same text always gives the same
    /// cipher text, so a stored password can be compared with Encrypt(typed).
    /// </summary>
    public static class EncryptionDecryption
    {
        private const string PASSPHRASE = "CrmDemo password store";
        private static readonly byte[] SALT = Encoding.ASCII.GetBytes("CrmDemo.Salt.v1");

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(PASSPHRASE, SALT, 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        /// <summary>
        /// null stays null.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            if (plainText == null)
                return null;
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Exact inverse of Encrypt; null and "" (no password stored) stay as they are. Text that Encrypt did not produce throws
        /// FormatException or CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return cipherText;
            using (Aes aes = CreateAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
