/*
 * One found item as the list grid shows it (FaceTitle, HStatus, HPercent, LastModifyTime, bound by
 * name) and as DataOneDayCollection counts it (WeekDay, the day of DownTime, and DownTime's hour).
 */
using System;

namespace BRADARA.HJSXJ
{
    public class DataUpDown
    {
        /// <summary>
        /// 宝贝标题
        /// </summary>
        public string FaceTitle { get; set; }

        /// <summary>
        /// 下架状态：下一次下架的时间
        /// </summary>
        public string HStatus { get; set; }

        /// <summary>
        /// 本轮七天上架周期已过的百分比
        /// </summary>
        public string HPercent { get; set; }

        /// <summary>
        /// 本轮上架时间
        /// </summary>
        public DateTime LastModifyTime { get; set; }

        public DayOfWeek WeekDay { get { return DownTime.DayOfWeek; } }

        /// <summary>
        /// 下一次下架时间
        /// </summary>
        public DateTime DownTime { get; set; }
    }
}
