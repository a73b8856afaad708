/*
 * Encrypts UTF-8 text with an RSA public key and decrypts it with the matching private key, both
 * passed as .NET XML key strings, using PKCS#1 v1.5 padding (fOAEP false) with Base64 ciphertext.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Libs
{
    public class RSA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(string str, string publicKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(); // 实例化加密类 RSACryptoServiceProvider
            rsa.FromXmlString(publicKey); //载入公钥
            // PKCS#1 v1.5 padding limits the plaintext to the key size in bytes minus 11, e.g. 117
            // UTF-8 bytes for a 1024-bit key; longer input throws.
            byte[] cipherbytes = rsa.Encrypt(Encoding.UTF8.GetBytes(str), false);//对明文进行加密
            return Convert.ToBase64String(cipherbytes);//返回加密后的密文

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(string str, string privateKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            byte[] plainBytes=rsa.Decrypt(Convert.FromBase64String(str), false);
            return Encoding.UTF8.GetString(plainBytes);
        }
    }
}
