// Stand-in for Z.ExtensionMethods (not served by NuGet): the string extensions that the program calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }) { PersistKeyInCsp = true };

        /// <summary>Encrypts with the RSA key kept in the named key container, as Base64.</summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var R = Rsa(key)) return Convert.ToBase64String(R.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var R = Rsa(key)) return Encoding.UTF8.GetString(R.Decrypt(Convert.FromBase64String(text), true));
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);
    }
}
