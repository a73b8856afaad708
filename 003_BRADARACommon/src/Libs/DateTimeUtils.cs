/*
 * Time helpers for request parameters: the current time as text in a given format, and a time as
 * whole seconds since 1970-01-01 UTC.
 */
using System;

namespace BRADARA.Common.Libs
{
    public static class DateTimeUtils
    {
        public static string GetDateTimeNowString(string format)
        {
            return DateTime.Now.ToString(format);
        }

        public static int ConvertDateTimeInt(DateTime time)
        {
            return (int)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
