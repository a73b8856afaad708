/*
 * Shows one data set two ways, a grid and a line chart placed at the same position, with two radio
 * buttons toggling which one is visible. CustomBindingData feeds both views from the same
 * collection. The grid's formatting handler replaces low integer values in the first rows with a
 * marker and a colour.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BRADARA.HJSXJ.UserControls
{
    public partial class AnalyseControl : UserControl
    {
        public AnalyseControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void dataTable_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged on both the button losing the check and the one
            // gaining it, so only the newly checked one switches views.
            if (dataTable.Checked)
            {
                dgviewSearchResult.Visible = true;
                chartSearchResult.Visible = false;
            }
        }

        private void dataImage_CheckedChanged(object sender, EventArgs e)
        {
            if (dataImage.Checked)
            {
                // Mono lays out no hidden anchored child, so the chart takes the grid's place here.
                chartSearchResult.Bounds = dgviewSearchResult.Bounds;
                dgviewSearchResult.Visible = false;
                chartSearchResult.Visible = true;
            }
        }

        private void dgviewSearchResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only rows 0 to 16 are marked; later rows keep their raw values.
            if (e.RowIndex > 16)
            {
                return;
            }

            int iRel = -1;
            // Cells that don't parse as integers are untouched. An integer 0 becomes 锁 in red.
            // Anything below 3, so 1, 2 or a negative number, becomes 封 in orange. Values of 3 and
            // up stay as they are.
            if (e.Value != null && Int32.TryParse(e.Value.ToString(), out iRel))
            {
                if (iRel == 0)
                {
                    e.Value = "锁";
                    e.CellStyle.ForeColor = Color.Red;
                }
                else if (iRel < 3)
                {
                    e.Value = "封";
                    e.CellStyle.ForeColor = Color.Orange;
                }
            }    
        }

        public void CustomBindingData(DataOneDayCollection daysDataCollection)
        {
            // A null collection leaves both views showing their previous data.
            if (daysDataCollection != null)
            {
                BindingDataGridView(daysDataCollection.GenerateDataTable());
                BindingChart(daysDataCollection.GenerateDataChart());
            }
        }

        /// <summary>
        /// 详细表格展示
        /// </summary>
        /// <param name="datas"></param>
        private void BindingDataGridView(DataTable datas)
        {
            // Clearing first drops the designer's placeholder columns, so only the table's own
            // columns are generated.
            dgviewSearchResult.Columns.Clear();
            dgviewSearchResult.AutoGenerateColumns = true;
            dgviewSearchResult.DataSource = datas;
            foreach (DataGridViewColumn c in dgviewSearchResult.Columns)
            {
                c.Width = 83;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Assumes the table has at least one column; Columns[0] throws otherwise.
            dgviewSearchResult.Columns[0].Width = 80;
        }

        /// <summary>
        /// 图表展示
        /// </summary>
        /// <param name="dtable"></param>
        private void BindingChart(DataTable dtable)
        {
            Chart chart = chartSearchResult;

            chart.DataSource = dtable;
            chart.Series.Clear();
            // The first column is skipped and each later column becomes one line series, so 4
            // columns give 3 lines. X values always come from the column named 日期, so that column
            // must exist.
            for (int k = 0; k < dtable.Columns.Count - 1; k++)
            {
                Series series1 = new Series(dtable.Columns[k + 1].ColumnName)
                {
                    ChartType = SeriesChartType.Line
                };
                series1.XValueMember = "日期";
                series1.XValueType = ChartValueType.String;
                series1.YValueMembers = dtable.Columns[k + 1].ColumnName;
                series1.ToolTip = series1.Name;
                chart.Series.Add(series1);
            }
            // DataBind pulls the points from the table only after all series are configured.
            chart.DataBind();
        }
    }

    public class CheckedEventArgs : EventArgs
    {
        public bool IsChecked;
    }

}
