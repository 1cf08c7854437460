/*
 * Hashes a string with MD5 through FormsAuthentication and returns the 16 lowercase hex characters
 * that start at offset 8 of the 32-character digest.
 */
using System;

namespace Common.Data.Encrypt
{
    public class MD5
    {
        /// <summary>
        /// 对字符进行MD5加密,取小写结果中第9位起的16位字符
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns>返回加密后的结果</returns>
        public static string MD5EncryptString(string str)
        {
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").ToLower().Substring(8, 16);
        }
    }
}
