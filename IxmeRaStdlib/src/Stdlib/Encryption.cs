using System;
using System.Security.Cryptography;
using System.Text;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Encrypts short texts (passwords, product keys) for this computer: the text is protected with
    /// the computer's data-protection key and the given key as entropy, and kept as base-64. Only
    /// this computer, given the same key, reads it back.
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string text, string key)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), Encoding.UTF8.GetBytes(key), DataProtectionScope.LocalMachine));
        }

        /// <summary>
        /// The text Encrypt was given; throws CryptographicException for another key or computer.
        /// </summary>
        public static string Decrypt(string encrypted, string key)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(encrypted), Encoding.UTF8.GetBytes(key), DataProtectionScope.LocalMachine));
        }
    }
}
