/*
 * Encrypts and decrypts strings with DES, using a key and IV taken from two private properties.
 * Plain text is UTF-8 and cipher text is Base64. When anything fails, for example when the input
 * is not valid Base64, both methods return the input unchanged, so the result alone does not show
 * whether the operation took place.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EncryptLib
{
    /// <summary>
    /// 加密解密算法
    /// </summary>
    public class EncryptDes
    {
        private string encryptKey
        {
            get { return "KEY_HERE"; }
        }

        private string encryptIV
        {
            get { return "IV__HERE"; }
        }
        //加密
        public static string Encrypt(string encryptString)
        {
            try
            {
                EncryptDes ed = new EncryptDes();
                // Only the first eight characters are used, and DES needs exactly eight bytes;
                // characters that take more than one byte in UTF-8 would make CreateEncryptor
                // throw, which leads to the catch.
                byte[] rgbKey = Encoding.UTF8.GetBytes(ed.encryptKey.Substring(0, 8));
                byte[] rgbIV = Encoding.UTF8.GetBytes(ed.encryptIV.Substring(0, 8));
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock adds the last padded block; without it the final partial block
                // would be missing from the output.
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception)
            {
                return encryptString;
            }
        }
        //解密
        public static string Decrypt(string decryptString)
        {
            try
            {
                EncryptDes ed = new EncryptDes();
                byte[] rgbKey = Encoding.UTF8.GetBytes(ed.encryptKey.Substring(0, 8));
                byte[] rgbIV = Encoding.UTF8.GetBytes(ed.encryptIV.Substring(0, 8));
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }
    }
}
