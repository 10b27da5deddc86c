/*
 * String helpers: Clip truncates to a maximum length, and EncryptData protects UTF-8 text with
 * Windows DPAPI for the current user and returns it as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;

namespace caldenex
{
    public class other
    {
        /// <summary>
        /// A null S throws; strings at or under oSize come back unchanged.
        /// </summary>
        public static string Clip(string S, int oSize)
        {
            if (S.Length > oSize)
                return S.Substring(0, oSize);
            return S;
        }
        /// <summary>
        /// Encrypted for the current user only, and given as Base64.
        /// </summary>
        public static string EncryptData(string oData)
        {
            var encrypted = ProtectedData.Protect(Encoding.UTF8.GetBytes(oData), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(encrypted);
        }
    }
   
}
