/*
 * Turns strings into Base64 DES ciphertext and back, using one static key string and one static IV
 * that both methods share. EncryptDES takes UTF-8 text and returns Base64, and DecryptDES takes
 * that Base64 and returns the UTF-8 text. A value only round-trips when both methods derive the
 * same 8-byte key. Both methods catch every exception and hand back their input unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Security.Cryptography;
using System.ServiceModel;

namespace BaiduHelperV2.Common
{
    public class BdHelperEncrypt
    {
        //默认秘钥
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        //加密秘钥
        private static string encryptKey = "KEYPLACE";

        /// <summary>
        /// DES加密。
        /// </summary>
        /// <param name="encryptString"></param>
        /// <returns></returns>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                //密匙初始。
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                // 使用内存流实例化加密流对象。
                // 第二个参数使用CreateEncryptor方法创建一个加密对称对象。
                CryptoStream cStream = new CryptoStream(mStream, (ICryptoTransform)DCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                // 使用加密流写入加密字节码。
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block. With the provider's default PKCS7
                // padding, a 5-byte input becomes one 8-byte block, which Base64 renders as 12
                // characters.
                cStream.FlushFinalBlock();
                // 使用Convert类把byte字节流转化为string字符串。
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }

        /// <summary>
        /// 解密。
        /// </summary>
        /// <param name="decryptString"></param>
        /// <returns></returns>
        public static string DecryptDES(string decryptString)
        {
            try
            {
                //秘钥不能使用中文。
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey);
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                //实例化解密流对象。
                CryptoStream cStream = new CryptoStream(mStream, (ICryptoTransform)DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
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
