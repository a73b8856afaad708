/*
 * Both methods wrap SecurityUtils AES calls and pass the same built-in key string. Changing the
 * key in one method but not the other would leave text produced by AESEncrypt unreadable through
 * AESDecrypt.
 */
using System.Runtime.CompilerServices;
using System.Net.Mail;
using System.Security.Cryptography;

using BRADARA.Common.Libs;

namespace BRADARA.Common
{
    public class Common
    {
        /// <summary>
        /// AES算法加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AESEncrypt(string str)
        {
            return SecurityUtils.AESEncrypt(str, "qgaerctgsertgwawshn23737wrjk38l48k");
        }

        /// <summary>
        /// AES算法解密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AESDecrypt(string str)
        {
            return SecurityUtils.AESDecrypt(str, "qgaerctgsertgwawshn23737wrjk38l48k");
        }
    }
}
