using System.Security.Cryptography;
using System.Text;

namespace CashRegister.Common
{
    public static class StrHelper
    {
        /// <summary>MD5 of the string's UTF-8 bytes, as 32 lower-case hex digits.</summary>
        public static string EncryptToMD5(string str)
        {
            return System.Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(str ?? "")));
        }
    }
}
