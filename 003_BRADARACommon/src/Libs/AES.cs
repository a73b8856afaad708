/*
 * Encrypts and decrypts strings with AES in CBC mode with zero padding. Key and IV are taken as
 * UTF-8 strings and ciphertext is passed as Base64. Decrypt reverses Encrypt only when given the
 * same key and IV.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BRADARA.Common.Libs
{
    public class AES
    {
        /// <summary>
        /// AES加密字符串，返回结果为 base64 密文
        /// </summary>
        /// <param name="toEncrypt">需要加密的字符串</param>
        /// <returns></returns>
        public static string Encrypt(string toEncrypt, string key, string iv)
        {
            // The key's UTF-8 byte count, not its character count, must be 16, 24 or 32, and the
            // IV must give 16 bytes, or setting Key or IV throws; a 16-letter ASCII key works, but
            // each non-ASCII character adds bytes.
            byte[] keyArray = Encoding.UTF8.GetBytes(key);
            byte[] ivArray = Encoding.UTF8.GetBytes(iv);

            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = keyArray;
            rm.IV = ivArray;
            rm.Mode = CipherMode.CBC;
            // Zero padding fills the last block with zero bytes: a 5-byte input becomes one
            // 16-byte block, which Base64 turns into 24 characters.
            rm.Padding = PaddingMode.Zeros;
            ICryptoTransform cTransform = rm.CreateEncryptor();     //创建加密器实体            
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);       //调用加密器 对数据进行加密        
            return Convert.ToBase64String(resultArray, 0, resultArray.Length).Trim(); 
        }
        /// <summary>
        /// AES解密 
        /// </summary>
        /// <param name="toDecrypt">待解密字符串</param>
        /// <returns></returns>
        public static string Decrypt(string toDecrypt, string key, string iv)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(key);
            byte[] ivArray = Encoding.UTF8.GetBytes(iv);

            byte[] toDecryptArray = TryBase64Decode(toDecrypt);

            // Text that is not valid Base64 yields an empty string instead of an exception.
            if (toDecryptArray == null) return string.Empty;

            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = keyArray;
            rm.IV = ivArray;
            rm.Mode = CipherMode.CBC;
            rm.Padding = PaddingMode.Zeros;
            ICryptoTransform cTransform = rm.CreateDecryptor();
            // The decrypted data must be whole 16-byte blocks; a Base64 string that decodes to any
            // other length still throws here.
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            return Encoding.UTF8.GetString(resultArray).TrimEnd('\0').Trim();
        }

        private static byte[] TryBase64Decode(string str)
        {
            try
            {
                return Convert.FromBase64String(str);
            }
            catch
            {
                return null;
            }
        }

    }
}
