using System.Windows.Forms;
using System.Net.Mail;

namespace caldenex
{
    public class other
    {
        /// <summary>
        /// Shorter text is returned unchanged. A null S throws on Length.
        /// </summary>
        public static string Clip(string S, int oSize)
        {
            if (S.Length > oSize)
                return S.Substring(0, oSize);
            return S;
        }
        public static string EncryptData(string oDtata)
        {
            return "";
        }
    }
   
}
