/*
 * Hashes a password by wrapping it in fixed text before and after, taking the SHA-256 of the UTF-8
 * bytes and returning lowercase hex, so the same password always gives the same string.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Security.Cryptography;
using System.Text;
using fenviTix.Helper;
using fenviTix.Droid;

namespace fenviTix.Droid
{
	public class HasherDroid : Hasher
	{
		public HasherDroid()
		{
		}

        public string CreatePasswordHash(string password)
        {
            var sha256 = new SHA256Managed();
            byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes("PASSWORD_SALT_PREFIX" + password + "PASSWORD_SALT_SUFFIX"));

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes two hex digits per byte, so the 32-byte digest always becomes 64
                // characters; a byte of 10 becomes "0a".
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
