/*
 * Produces uppercase hexadecimal MD5 digests and AES-ECB ciphertext in Base64. Get16MD5 calls
 * Get32MD5, which calls MD5Standard, and MD5Standard encodes text with the shared static encoding
 * field. The AES pair always uses UTF-8 for key and text, so changing that field affects only the
 * digests.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Libs
{
    public class SecurityUtils
    {
        /// <summary>
        /// Public, static and writable: reassigning it changes every later digest in the process,
        /// so hashes made under different encodings do not match.
        /// </summary>
        public static Encoding encoding = Encoding.UTF8;

        #region MD5 转换

        /// <summary>
        /// MD5加密【16位】
        /// </summary>
        /// <remarks>使用 <see cref="Get32MD5"/> 方法实现</remarks>
        /// <param name="str">用于加密的字符串</param>
        /// <returns>返回16位加密后的MD5字符串</returns>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get16MD5(string str)
        {
            // Takes the middle 16 of the 32 hex characters, i.e. bytes 4 through 11 of the digest.
            return Get32MD5(str).Substring(8, 16);
        }

        /// <summary>
        /// MD5加密【32位】
        /// </summary>
        /// <param name="str">用于加密的字符串</param>
        /// <returns>返回32位加密后的MD5字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get32MD5(string str)
        {
            return MD5Standard(str);
        }

        /// <summary>
        /// 标准Md5加密方法，命名空间依赖:<see cref="System.Security.Cryptography"/>
        /// </summary>
        /// <param name="str">待加密的值</param>
        /// <returns>32位MD5加密数据值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MD5Standard(string str)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = md5.ComputeHash(encoding.GetBytes(str));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // X2 writes each byte as two uppercase hex digits, e.g. 10 as 0A, giving 32
                // characters for the 16-byte digest.
                builder.Append(bytes[i].ToString("X2"));
            }
            return builder.ToString();
        }
        #endregion
                #region AES解密

        /// <summary>
        /// AES 加密
        /// </summary>
        /// <param name="encryptStr">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>密文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string  AESEncrypt(string encryptStr, string key)
        {
            if (string.IsNullOrEmpty(encryptStr))
            {
                return string.Empty;
            }

            // The UTF-8 bytes of key become the AES key directly, so they must total 16, 24 or 32
            // bytes or assigning Key throws; 16 ASCII characters select AES-128, while a non-ASCII
            // character takes two or more bytes.
            byte[] keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
            byte[] toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(encryptStr);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            // ECB takes no IV, so the same key and plaintext always give the same ciphertext;
            // PKCS7 pads to the 16-byte block, e.g. 5 bytes become 16 and exactly 16 become 32.
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AESDecrypt(string decryptStr, string key)
        {
            if (string.IsNullOrEmpty(decryptStr))
            {
                return string.Empty;
            }

            byte[] keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
            // The input must be Base64 from AESEncrypt with the same key; malformed Base64 throws
            // FormatException, and a wrong key can throw when padding is removed.
            byte[] toDecryptArray = Convert.FromBase64String(decryptStr);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);
        }
        #endregion
    }
}
