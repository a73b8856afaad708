/*
 * Turns loosely typed values, such as object cells read from data sources, into string, int,
 * double, decimal or DateTime. Each method follows the same pattern: null returns the caller's
 * default, a System.Convert call does the work, and any exception it throws also returns the
 * default. A failed conversion can't be told apart from a value that equals the default.
 */
using System;
using System.Runtime.CompilerServices;   // 用于 MethodImplOptions

namespace BRADARA.Common.Libs
{
    public static class TypeUtility
    {
        /// <summary>
        /// 字符串转换 string类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TryParseToString(this object value, string defaultValue = "")
        {
            if (null == value)
            {
                return defaultValue;
            }
            try
            {
                return value.ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 数据转换 int类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TryParseToInt(this object value, int defaultValue = 0)
        {
            if (null == value)
            {
                return defaultValue;
            }
            try
            {
                // Convert.ToInt32 rounds a fractional number to the nearest even integer, so 2.5
                // gives 2 and 3.5 gives 4. Strings are parsed with the current culture.
                // Out-of-range values, unparsable text and DBNull throw, and the default is
                // returned.
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 数据转换 double类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TryParseToDouble(this object value, double defaultValue = 0)
        {
            if (null == value)
            {
                return defaultValue;
            }
            try
            {
                // Numeric strings are parsed with the current culture, so the decimal separator
                // depends on the machine's settings.
                return Convert.ToDouble(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 数据转换 decimal类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal TryParseToDecimal(this object value, decimal defaultValue = (decimal)0.00)
        {
            if (null == value)
            {
                return defaultValue;
            }
            try
            {
                // Text that is not a number, values outside decimal's range, and DBNull all raise
                // exceptions that end in the default of 0.
                return Convert.ToDecimal(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 数据转换 datatime类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime TryParseToDateTime(this object value, DateTime defaultValue = default(DateTime))
        {
            if (null == value)
            {
                return defaultValue;
            }
            try
            {
                // Date strings are parsed with the current culture. Without a supplied default,
                // failure returns default(DateTime), which is DateTime.MinValue.
                return Convert.ToDateTime(value);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
