/*
 * One day's counts by hour (Datas[0..23]) under a column name: a weekday's name and date for a day,
 * or the total column's name for the per-hour sum that DataOneDayCollection builds.
 */
using System;

namespace BRADARA.HJSXJ
{
    public class DataOneDay
    {
        public DataOneDay(DateTime day)
        {
            var lang = ApplicationLanguage.Instance;
            var names = new string[] { lang.wthzt, lang.wtat, lang.wtut, lang.wtst, lang.wttt, lang.wtgt, lang.wthwt };
            Name = names[(int)day.DayOfWeek] + day.ToString("(MM-dd)");
        }

        public DataOneDay()
        {
            Name = ApplicationLanguage.Instance.wtzjt;
        }

        public string Name { get; private set; }

        public int[] Datas { get; } = new int[24];

        public void Add(int hour)
        {
            Datas[hour]++;
        }
    }
}
