using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace ObdeTro.Core.Security
{
    /// <summary>
    /// Criptografia dos dados pessoais (AES, Base64). O par Content* e o par Content*Core usam chaves
    /// diferentes; o resultado é determinístico, para que os logins criptografados sirvam de filtro.
    /// As chaves vêm das configurações do programa (appSettings ContentKey, CoreKey e PasswdKey).
    /// </summary>
    public class Cryptography
    {
        /// <summary>
        /// These keys are read once, on first use of the class. A missing setting makes GetBytes
        /// throw, which surfaces as TypeInitializationException and leaves the class unusable in
        /// the process. Each key must be 16, 24 or 32 ASCII characters for AES.
        /// </summary>
        private static readonly byte[] contentKey = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["ContentKey"]);
        private static readonly byte[] coreKey = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["CoreKey"]);
        private static readonly byte[] passwdKey = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["PasswdKey"]);
        /// <summary>
        /// The IV must stay 16 bytes, the AES block size, and it is the same on every call.
        /// </summary>
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("0bd3Tr0-Ev0p3-IV");

        public Cryptography() { }

        public string ContentEncrypt(string text)
        {
            return Transform(text, contentKey, true);
        }

        public string ContentDecrypt(string text)
        {
            return Transform(text, contentKey, false);
        }

        public static string ContentEncryptCore(string text)
        {
            return Transform(text, coreKey, true);
        }

        public static string ContentDecryptCore(string text)
        {
            return Transform(text, coreKey, false);
        }

        public static string Encrypt(string text)
        {
            return Transform(text, passwdKey, true);
        }

        private static string Transform(string text, byte[] key, bool encrypt)
        {
            // Null and empty input both give an empty string, whether encrypting or decrypting.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            {
                // Decryption expects Base64; any other text throws FormatException.
                byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }
    }
}
