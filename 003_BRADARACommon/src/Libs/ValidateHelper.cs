/*
 * Format checks on user input.
 */
using System.Text.RegularExpressions;

namespace BRADARA.Common.Libs
{
    public static class ValidateHelper
    {
        /// <summary>
        /// 是否邮箱地址
        /// </summary>
        public static bool IsEmail(string input)
        {
            return Regex.IsMatch(input, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }
}
