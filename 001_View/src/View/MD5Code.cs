using System.Security.Cryptography;
using System.Text;

namespace View
{
    public static class MD5Code
    {
        /// <summary>
        /// The MD5 of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string code(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
