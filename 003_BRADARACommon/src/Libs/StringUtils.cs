/*
 * Text helpers that trim, search, re-encode and mask strings, and convert text to and from Base64
 * and hex. The hex functions come in pairs: BitToString writes dash-separated pairs that
 * FromBitString and FromBitStringToString read back. BitToStringWithoutSeparator writes unbroken
 * pairs that FromBitStringToStringWithoutSeparator cuts apart with SplitToArray. All text-to-byte
 * steps use UTF-8, so an encoder and its matching decoder round-trip any string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;   // 用于 MethodImplOptions

namespace BRADARA.Common.Libs
{
    public static class StringUtils
    {
        /// <summary>
        /// 字符串切割超过指定长度的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="maxLength"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CutString(string str, int maxLength, string suffix = "...")
        {
            // Any maxLength below 3 turns cutting off, and the input is returned unchanged.
            if (maxLength < 3)
                return str;

            if (!String.IsNullOrEmpty(str) && str.Length > maxLength)
            {
                // The suffix comes on top of maxLength: "abcdefgh" with maxLength 5 gives
                // "abcde...", which is 8 characters. Null input falls through and is returned as
                // null.
                return str.Substring(0, maxLength) + suffix;
            }

            return str;
        }

        /// <summary>
        /// 截取指定字符串中间的文本(string版)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startStr"></param>
        /// <param name="endStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SearchString(this string str, string startStr, string endStr)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(startStr) || string.IsNullOrEmpty(endStr))
                return string.Empty;

            if (startStr.Length > str.Length || endStr.Length > str.Length)
                return string.Empty;

            if (str.IndexOf(startStr) < 0)
                return string.Empty;

            // Only the first startStr counts, and endStr is searched from just after it. For "id=[
            // 42 ]" with "[" and "]", startPos is 4 and endPos is 8, so Substring(4, 4) gives " 42
            // ", which trims to "42".
            var startPos = str.IndexOf(startStr, 0) + startStr.Length;
            var endPos = str.IndexOf(endStr, startPos);
            if (startPos < 0 || endPos < 0)
                return string.Empty;

            return str.Substring(startPos, endPos - startPos).Trim();
        }

        /// <summary>
        /// 截取指定字符串中间的文本，支持正则匹配(regex版)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startStr"></param>
        /// <param name="endStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SearchRegex(string str, string startStr, string endStr)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(startStr) || string.IsNullOrEmpty(endStr))
                return string.Empty;

            if (startStr.Length > str.Length || endStr.Length > str.Length)
                return string.Empty;


            // 匹配出startString的字符串
            var match = Regex.Match(str, startStr, RegexOptions.IgnoreCase);
            if (match == null || !match.Success)
                return string.Empty;

            // startPos is the index just past the first occurrence of the text the start pattern
            // matched.
            var startPos = str.IndexOf(match.Value, 0) + match.Value.Length;
            // 匹配出endString的字符串
            match = Regex.Match(str, endStr, RegexOptions.IgnoreCase);
            if (match == null || !match.Success)
                return string.Empty;

            var endPos = str.IndexOf(match.Value, startPos);
            if (startPos < 0 || endPos < 0)
                return string.Empty;

            return str.Substring(startPos, endPos - startPos).Trim();
        }

        /// <summary>
        /// 编码转换
        /// </summary>
        /// <param name="srcEncoding"></param>
        /// <param name="dstEncoding"></param>
        /// <param name="srcStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TransferEncoding(Encoding srcEncoding, Encoding dstEncoding, string srcStr)
        {
            byte[] srcBytes = srcEncoding.GetBytes(srcStr);
            // The string is encoded with srcEncoding, converted to dstEncoding bytes, and decoded
            // with dstEncoding. Characters that dstEncoding cannot represent come back as whatever
            // its fallback substitutes.
            byte[] dstBytes = Encoding.Convert(srcEncoding, dstEncoding, srcBytes);
            return dstEncoding.GetString(dstBytes);
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToBase64(string input)
        {
            //如果把Unicode编码的字符串转成Base64字符串 总是失败
            //只有转换为UTF8编码的字节数组的Base64字符串能正常解码
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(input);
            // "Hi" gives the UTF-8 bytes 0x48 0x69, which encode to "SGk=". FromBase64 reverses
            // this.
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FromBase64(string input)
        {
            // Input that is not valid Base64 makes FromBase64String throw a FormatException, which
            // is not caught here.
            byte[] bytes = Convert.FromBase64String(input);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// UTF8字符串转16进制字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BitToStringWithoutSeparator(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            else
                return BitConverter.ToString(Encoding.UTF8.GetBytes(str)).Replace("-", "");
        }

        /// <summary>
        /// UTF8字符串转16进制字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BitToString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            else
                return BitConverter.ToString(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// UTF8字符byte[]转16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BitToString(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            else
                return BitConverter.ToString(bytes);
        }

        /// <summary>
        ///  16进制转UTF8字符串
        /// </summary>
        /// <param name="bitStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FromBitStringToString(string bitStr)
        {
            // This decodes the dash-separated form written by BitToString, so "48-69" gives "Hi".
            return Encoding.UTF8.GetString(FromBitString(bitStr));
        }

        /// <summary>
        /// 16进制转UTF8字符串
        /// </summary>
        /// <param name="bitStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FromBitStringToStringWithoutSeparator(string bitStr)
        {
            if (string.IsNullOrEmpty(bitStr))
            {
                return null;
            }
            else
            {
                // The text is cut into two-character pieces, so "4869" becomes "48" and "69" and
                // decodes to "Hi". With an odd length the last piece is one digit, so "486" yields
                // the bytes 0x48 and 0x06.
                var array = SplitToArray(bitStr, 2);
                var bytes = new byte[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    // A piece that is not hex makes byte.Parse throw a FormatException, which is
                    // not caught here.
                    bytes[i] = byte.Parse(array[i], System.Globalization.NumberStyles.HexNumber);
                }
                return Encoding.UTF8.GetString(bytes);
            }
        }

        /// <summary>
        /// 16进制转UTF8字符byte[]
        /// </summary>
        /// <param name="bitStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FromBitString(string bitStr)
        {
            if (string.IsNullOrEmpty(bitStr))
            {
                return null;
            }
            else
            {
                // Each piece between dashes is one byte of one or two hex digits. An empty piece,
                // such as one left by a trailing dash, or a non-hex piece makes byte.Parse throw.
                var array = bitStr.Split("-".ToCharArray());
                var bytes = new byte[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    bytes[i] = byte.Parse(array[i], System.Globalization.NumberStyles.HexNumber);
                }
                return bytes;
            }
        }


        /// <summary>
        /// 按长度切割字符串
        /// </summary>
        /// <param name="str">将要切割的字符串</param>
        /// <param name="len">按什么长度切割</param>
        /// <returns>字符串数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] SplitToArray(string str, int len)
        {
            var list = new List<string>();
            for (int i = 0; i < str.Length;)
            {
                // The last chunk takes only what remains, so "abcde" with len 2 gives "ab", "cd"
                // and "e".
                list.Add(str.Substring(i, Math.Min(len, str.Length - i)));
                i = i + len;
            }
            return list.ToArray();
        }

        /// <summary>
        /// 把完整的文件名中的文件名称部分截取出来
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSafeFileName(string fileName)
        {
            // Only the backslash counts as a separator, so "C:\dir\a.txt" gives "a.txt". With no
            // backslash, LastIndexOf returns -1, the start index becomes 0, and the whole string
            // is returned.
            return fileName.Substring(fileName.LastIndexOf("\\") + 1);
        }

        /// <summary>
        /// 对邮箱和电话进行特殊格式化
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SpecilFormat(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            // Input of six characters or fewer is replaced entirely by six asterisks, so nothing
            // of it is shown.
            if (input.Length <= 6)
                return "******";

            if (ValidateHelper.IsEmail(input))
            {
                var atIndex = input.IndexOf('@');
                // At most the first three characters before the '@' are kept, followed by six
                // asterisks, the '@' and the domain. A local part of two characters keeps both.
                return string.Format("{0}******{1}", input.Substring(0, atIndex > 3 ? 3 : atIndex), input.Substring(atIndex, input.Length - atIndex));
            }
            else
            {
                // For any other input the first three and last three characters are kept around
                // six asterisks, so "1234567" becomes "123******567". The fixed asterisk count
                // hides how many characters were removed.
                return string.Format("{0}******{1}", input.Substring(0, 3), input.Substring(input.Length - 3, 3));
            }
        }


        /// <summary>
        /// 字符串转换 string类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TryParseToString(object value, string defaultValue = "")
        {
            if (null == value)
            {
                return defaultValue;
            }
            // An exception thrown by an overridden ToString is swallowed and the default is
            // returned.
            try
            {
                return value.ToString();
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
