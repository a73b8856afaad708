/*
 * Counts down events per hour for each weekday slot and turns the counts into two DataTables. The
 * constructor fills slots 0 to 6 (Monday to Sunday) for the next seven days, and Add or Adds then
 * raise the hour counter of the slot for each event's WeekDay. GenerateDataTable and
 * GenerateDataChart both first build slot 7, the per-hour sum over all days, when an Add has left
 * it unbuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

namespace BRADARA.HJSXJ
{
    public class DataOneDayCollection
    {
        /// <summary>
        /// Slots 0 to 6 hold Monday to Sunday and slot 7 holds the totals; slot 7 is null until
        /// GeneratePlusColumn runs, and again after each Add.
        /// </summary>
        private DataOneDay[] WeekDaysPlus;

        public DataOneDayCollection()
        {
        
            WeekDaysPlus = new DataOneDay[8];
            
            var now = DateTime.Now;
            // Seven consecutive days hit every weekday once, so all seven slots are set whatever
            // today is; starting on a Wednesday fills slots 2, 3, 4, 5 and 6, then 0 and 1.
            for (var i = 0; i < 7; i++)
            {
                if (now.DayOfWeek != DayOfWeek.Sunday)
                {
                    WeekDaysPlus[(int)now.DayOfWeek - 1] = new DataOneDay(now);
                }
                else {
                    WeekDaysPlus[6] = new DataOneDay(now);
                }
                now = now.AddDays(1.0D);
               
            }
        }

        /// <summary>
        /// Maps DayOfWeek, where Sunday is 0, to a Monday-first slot: Sunday gives 6, Monday gives
        /// 0 and Saturday gives 5.
        /// </summary>
        private int GetIndex(DayOfWeek weekday)
        {
            if (weekday == DayOfWeek.Sunday)
            {
                return 6;
            }
            else
            {
                return (int)(weekday) -1;
            }
        }
        public void Add(DataUpDown data)
        {
            int index = GetIndex(data.WeekDay);
            // The slot comes from the event's WeekDay, and the count goes under the hour of its
            // DownTime.
            WeekDaysPlus[index].Add(data.DownTime.Hour);
            // The totals no longer match, so the next table or chart builds them again.
            WeekDaysPlus[7] = null;
        }
        public void Adds(List<DataUpDown> datas)
        {
            datas.ForEach(d => Add(d));
        }



        /// <summary>
        /// Sums one hour's counts over slots 0 to 6 only, so the totals slot is left out.
        /// </summary>
        private int SumEveryTimespan(int column)
        {
            var ttl = 0;
            for (var i = 0; i < 7 ; i++)
            {
                ttl += WeekDaysPlus[i].Datas[column];
            }
            return ttl;
        }

        private void GeneratePlusColumn()
        {
            // Slot 7 is built only while it is still null; Add clears it, so the totals follow
            // every event added.
            if(WeekDaysPlus[7] == null)
            {
                WeekDaysPlus[7] = new DataOneDay();

                for (var i = 0; i < WeekDaysPlus[7].Datas.Length;i ++ ) {
                    WeekDaysPlus[7].Datas[i] = SumEveryTimespan(i);
                }
            }
        }

        private DataTable CreateGridTable()
        {
            var names = new string[] { ApplicationLanguage.Instance.DateColumn , ApplicationLanguage.Instance.Monday, ApplicationLanguage.Instance.Tuesday, 
                ApplicationLanguage.Instance.Wednesday, ApplicationLanguage.Instance.Thursday, ApplicationLanguage.Instance.Friday, 
                ApplicationLanguage.Instance.Saturday, ApplicationLanguage.Instance.Sunday, ApplicationLanguage.Instance.TotalColumn
            };

            var dt = new DataTable();
            Array.ForEach<string>(names , cn => dt.Columns.Add(new DataColumn(cn, typeof(string))));
            return dt;
        }

        private DataTable CreateChartTable()
        {
            var dt  = new DataTable();
            dt.Columns.Add(new DataColumn(ApplicationLanguage.Instance.DateColumn, typeof(string)));

            // The loop stops before slot 7, so the chart has only the seven day columns.
            for (var i = 0; i < WeekDaysPlus.Length - 1; i ++ )
            {
                dt.Columns.Add(new DataColumn(WeekDaysPlus[i].Name, typeof(int)));
            }
            return dt;
        }


        public DataTable GenerateDataTable()
        {
            GeneratePlusColumn();
            var dt = CreateGridTable();

            // Rows run from hour 23 down to 0, and the label's second value wraps to 0 after 23: i
            // = 23 gives 23 and 0.
            for (var i = 23; i >= 0; i--)
            {
                var dr = dt.NewRow();
                dr[0] = string.Format(ApplicationLanguage.Instance.HourRangeFormat, i , (i == 23) ? 00 : i + 1);
                for (var j = 0; j < WeekDaysPlus.Length; j++)
                {
                    dr[j + 1] = WeekDaysPlus[j].Datas[i];
                }
                dt.Rows.Add(dr);
            }
            var drr = dt.NewRow();
            drr[0] = ApplicationLanguage.Instance.TotalRow;
            // Each slot's counts are summed over all hours, so under slot 7 this gives the week's
            // total.
            for (var j = 0; j < WeekDaysPlus.Length; j++)
            {
                drr[j + 1] = WeekDaysPlus[j].Datas.Sum();
            }
            dt.Rows.Add(drr);

            return dt;
        }


        public DataTable GenerateDataChart()
        {
            GeneratePlusColumn();
            var dt = CreateChartTable();

            // Here the hours run upward, labelled 1 to 24.
            for (var i = 0; i < 24; i ++ )
            {
                var dr = dt.NewRow();
                dr[0] = string.Format(ApplicationLanguage.Instance.ChartHourFormat, i + 1);

                for(var j = 0; j < WeekDaysPlus.Length - 1; j ++)
                {
                    dr[j + 1] = WeekDaysPlus[j].Datas[i];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
