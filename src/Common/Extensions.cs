using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace JallaDex.Common
{
    public static class Extensions
    {
        /// <summary>
        /// Gives the cell an empty text when it has no value, so Value.ToString() can be called.
        /// </summary>
        public static DataGridViewCell NullEscape(this DataGridViewCell cell)
        {
            if (cell.Value == null)
            {
                cell.Value = "";
            }
            return cell;
        }

        /// <summary>
        /// Protects the text for the current Windows user; ToDecryptedText reverses it.
        /// </summary>
        public static string ToEncryptedText(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        public static string ToDecryptedText(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
        }
    }
}
