/*
 * The program's own strings for the analysis table and chart.
 */
namespace BRADARA.HJSXJ
{
    public class ApplicationLanguage
    {
        public static readonly ApplicationLanguage Instance = new ApplicationLanguage();

        /// <summary>
        /// 第一列的列名，图表以它为 X 轴（XValueMember "日期"）
        /// </summary>
        public string DateColumn = "日期";

        public string Monday = "星期一";
        public string Tuesday = "星期二";
        public string Wednesday = "星期三";
        public string Thursday = "星期四";
        public string Friday = "星期五";
        public string Saturday = "星期六";
        public string Sunday = "星期日";

        /// <summary>
        /// 合计列
        /// </summary>
        public string TotalColumn = "合计";

        /// <summary>
        /// 表格行：{0} 起始小时，{1} 结束小时
        /// </summary>
        public string HourRangeFormat = "{0:00}:00-{1:00}:00";

        /// <summary>
        /// 表格合计行
        /// </summary>
        public string TotalRow = "总计";

        /// <summary>
        /// 图表小时：{0} 为 1..24
        /// </summary>
        public string ChartHourFormat = "{0}点";
    }
}
