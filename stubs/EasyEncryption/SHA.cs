// Stand-in for the outside hashing library EasyEncryption, which no package registry serves here.
// Only the member the app calls (Security.hasher): the SHA-1 of a text, written with the framework's
// own System.Security.Cryptography.
using System.Security.Cryptography;
using System.Text;

namespace EasyEncryption
{
    public static class SHA
    {
        /// <summary>
        /// SHA-1 of the text's UTF-8 bytes, as lowercase hexadecimal.
        /// </summary>
        public static string ComputeSHA1Hash(string text)
        {
            using (var sha1 = SHA1.Create())
            {
                var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(text));
                var hex = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
