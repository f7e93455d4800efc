/*
 * Encrypts text with AES-CBC under a SHA-256 hash of the key text and returns base64 of the random
 * IV followed by the ciphertext. Decrypt takes that layout apart again, so both sides must use the
 * same key text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CysaRio.Helpers.Encryption
{
    /// <summary>
    /// symmetric encryption of database fields: AES with a key derived from the key text, a random IV in front, base64 text out
    /// </summary>
    public static class DbEncryption
    {
        private static Aes NewAes(string key)
        {
            var aes = Aes.Create();
            // Hashing gives a 32-byte key, so AES-256, whatever the length of the key text.
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            return aes;
        }

        public static string Encrypt(string input, string key)
        {
            using (var aes = NewAes(key))
            {
                aes.GenerateIV();
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(input), aes.IV);
                var result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string input, string key)
        {
            var data = Convert.FromBase64String(input);
            using (var aes = NewAes(key))
            {
                // The 16 bytes match the AES block and IV size that Encrypt put in front; decoded
                // input shorter than 16 bytes throws here.
                var iv = new byte[16];
                Array.Copy(data, iv, 16);
                return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, 16, data.Length - 16), iv));
            }
        }
    }
}
