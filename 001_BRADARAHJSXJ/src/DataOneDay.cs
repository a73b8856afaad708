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
            var names = new string[] { lang.Sunday, lang.Monday, lang.Tuesday, lang.Wednesday, lang.Thursday, lang.Friday, lang.Saturday };
            Name = names[(int)day.DayOfWeek] + day.ToString("(MM-dd)");
        }

        public DataOneDay()
        {
            Name = ApplicationLanguage.Instance.TotalColumn;
        }

        public string Name { get; private set; }

        public int[] Datas { get; } = new int[24];

        public void Add(int hour)
        {
            Datas[hour]++;
        }
    }
}
