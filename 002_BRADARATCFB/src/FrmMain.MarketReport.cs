/*
 * Drives the keyword report screen: starting or cancelling a background load of the advertising
 * account's keyword report, switching the grid between daily and weekly figures, sorting it by
 * header clicks, and exporting it to Excel. The search button's caption acts as the state flag
 * that the save handler checks. Loading and exporting each hand a helper object a reference back
 * to this form, then run it on a worker task with a continuation. The cancellation token is
 * replaced at each new search, so cancelling only signals the current run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRADARA.Common;
using BRADARA.Common.Class;
using BRADARA.Common.FormsBase;
using BRADARA.Common.FormsCommon;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.TCFB.Libs;
using BRADARA.TCFB.Models;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

namespace BRADARA.TCFB
{
    public partial class FrmMain : BaseSoftFormBlueBigLogoH
    {
        /// <summary>
        /// The grid keeps the same three columns and only rebinds them to other model properties,
        /// so switching needs no new query.
        /// </summary>
        private void rdoWeekAvg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoWeekAvg.Checked)
            {
                dgvColImpression.DataPropertyName = "AvgImpression";
                dgvColClick.DataPropertyName = "AvgClick";
                dgvColCtr.DataPropertyName = "AvgCtrPercent";
            }
            else
            {
                dgvColImpression.DataPropertyName = "Impression";
                dgvColClick.DataPropertyName = "Click";
                dgvColCtr.DataPropertyName = "CtrPercent";
            }
            // The grid reads the other figures only when it is bound again.
            var source = dgvTBKeywordsList3.DataSource;
            dgvTBKeywordsList3.DataSource = null;
            dgvTBKeywordsList3.DataSource = source;
        }

        /// <summary>
        /// The button caption doubles as a three-state switch: the start caption begins a load, the
        /// cancel caption requests a stop, and any other caption (the interrupting one) is ignored.
        /// </summary>
        private void btnSearchSubway_Click(object sender, EventArgs e)
        {
            SubwayLoginController controller = new SubwayLoginController();
            controller.form = this;
            if (this.btnSearchSubway.Text.Equals("开始地铁查询"))
            {
                // The keyword list must already hold results from the earlier lookup, because this
                // search works on those keywords.
                if (KeywordListSubway.Count <= 0)
                {
                    base.ShowAlertInfo("请先进行数据宝查询后再展开该检索", BRADARA.Common.MessageLevel.Warning, "提示", null, null);
                    return;
                }
                this.btnSearchSubway.Text = "取消地铁查询";
            }
            else if (this.btnSearchSubway.Text.Equals("取消地铁查询"))
            {
                // Cancelling only signals the token; the button stays disabled with the
                // interrupting caption, so further clicks fall into the ignore branch.
                this.subwayCancelTokenSource.Cancel();
                this.btnSearchSubway.Text = "正在中断...";
                this.btnSearchSubway.Enabled = false;
                this.zzLoadingWithLabel2.LabelText = "正在中断...";
                return;
            }
            else
            {
                return;
            }
            this.zzLoadingWithLabel2.Visible = true;
            // Both normal and alternating rows get the same grey while loading.
            this.dgvTBKeywordsList3.DefaultCellBackColor = Color.FromArgb(231, 231, 231);
            this.dgvTBKeywordsList3.AlternatingCellBackColor = Color.FromArgb(231, 231, 231);
            this.zzLoadingWithLabel2.LabelText = "正在加载关键词报表...";
            // A fresh token is made for every run, because a token cannot be reset once cancelled.
            this.subwayCancelTokenSource = new CancellationTokenSource();

            // Clearing the user means the controller starts without a user from an earlier run.
            controller.taobaoUser = null;

            // The user data load runs on a worker thread, and the login flow runs as its
            // continuation once that load has finished.
            Task.Factory.StartNew(controller.LoadSubwayUserData).ContinueWith(controller.RunMarketAnalysisReport);
        }

        public TaobaoUser GetLoginTaobaoUser()
        {
            // Shows the login form modally; a result other than OK gives a warning, but the form's
            // user is still returned, whatever it holds.
            using (FrmTaobaoLogin frmTaobaoLogin = new FrmTaobaoLogin(SubwaySearcher.TAOBAO_SUBWAY_LOGIN_URL, TaobaoLoginReferer.MyTaobao))
            {
                if (frmTaobaoLogin.ShowDialog() != DialogResult.OK)
                {
                    this.ShowAlertInfo("淘宝地铁账号登录失败\n请重新选择地铁数据账号", BRADARA.Common.MessageLevel.Warning, "警告", null, null);
                }
                return frmTaobaoLogin.LoginTaobaoUser;
            }
        }

        public bool IsTaobaoSubwayUserLoginExpired(TaobaoUser taobaoUser)
        {
            // A user counts as expired when any link is missing: the user, a non-blank cookie, the
            // account info, or a non-blank token.
            return taobaoUser == null || string.IsNullOrWhiteSpace(taobaoUser.TaobaoCookie) || taobaoUser.SubwayInfo == null || string.IsNullOrWhiteSpace(taobaoUser.SubwayInfo.Token);
        }

        private void btnSaveToDesktop3_Click(object sender, EventArgs e)
        {
            // Saving is refused unless the button shows the idle start caption, that is, while no
            // search is running or being interrupted.
            if (!btnSearchSubway.Text.Equals("开始地铁查询"))
            {
                this.ShowAlertInfo("请先完成当前检索才能进行另存为", BRADARA.Common.MessageLevel.Warning, "提示", null, null);
                return;
            }

            // The file name uses today's date and an extension chosen from the OS version, so a
            // second save on the same day uses the same path.
            string file = Path.Combine(ProgramData.GetDesktopFolderPath(), string.Format("Taobao-Subway-{0}.{1}", DateTime.Now.ToString("yyyy年M月d日"), GetExcelExtensionName()));

            // Both the daily and the weekly fields are exported, whichever view the switch shows.
            string[] fnames = new string[] {
                    "BIDWordStr",
                    "Source",
                    "Impression",
                    "Click",
                    "CtrPercent",
                    "AvgImpression",
                    "AvgClick",
                    "AvgCtrPercent"
                    };

            Action<IWorkbook, ISheet> setSheetFunc = ApplyExportColumnWidths;

            Action<IWorkbook, ICell> setCellStyleFunc = ApplyPercentCellFormat;

            // No header cell style is passed, only sheet and body cell callbacks.
            ExportExcel(btnSaveToDesktop3, this.KeywordListSubway, file, fnames, setSheetFunc, null, setCellStyleFunc);
        }

        private void dgvTBKeywordsList3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The glyph currently shown decides the direction, and it is flipped below, so
            // repeated clicks alternate.
            SortOrder sortGlyphDirection = this.dgvTBKeywordsList3.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
            bool isAscending = sortGlyphDirection == SortOrder.Ascending;
            // Maps each column index to the model value it sorts by; only indexes 0 to 4 have an
            // entry.
            IDictionary<int, Func<TaobaoKeywordModel, object>> sortMap = new Dictionary<int, Func<TaobaoKeywordModel, object>>
            {
                {
                    0,
                    SelectBidWordValue
                },
                {
                    1,
                    SelectGoodsCountValue
                },
                {
                    2,
                    SelectImpressionValue
                },
                {
                    3,
                    SelectClickValue
                },
                {
                    4,
                    SelectCtrValue
                }
            };
            // The sorted result is copied into a new list and bound as a fresh data source; the
            // stored keyword list keeps its order.
            this.dgvTBKeywordsList3.DataSource = this.KeywordListSubway.OrderBy(sortMap[e.ColumnIndex], isAscending).ToList();
            this.dgvTBKeywordsList3.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = (isAscending ? SortOrder.Descending : SortOrder.Ascending);
        }

        public string GetExcelExtensionName()
        {
            // Win7 or Win8 gives xlsx; every other version value, Win10 for instance, falls
            // through to xls.
            switch (HardwareInfo.GetWinOSVersion())
            {
                case WinOSVersion.Win7:
                case WinOSVersion.Win8:
                    return "xlsx";
                default:
                    break;
            }
            return "xls";
        }

        public void ExportExcel(Control senderControl, List<TaobaoKeywordModel> list, string fileName, string[] includeFieldNames, 
            Action<IWorkbook, ISheet> setSheetFunc = null, 
            Action<IWorkbook, ICell> setHeaderCellStyleFunc = null,
            Action<IWorkbook, ICell> setCellStyleFunc = null)
        {
            // The context is filled before the empty check, but is only used when there is data.
            ExcelExportContext context = new ExcelExportContext();
            context.senderControl = senderControl;
            context.list = list;
            context.fileName = fileName;
            context.setSheetFunc = setSheetFunc;
            context.setHeaderCellStyleFunc = setHeaderCellStyleFunc;
            context.setCellStyleFunc = setCellStyleFunc;
            context.owner = this;
            // A null or empty list only shows a warning, and the control stays enabled with its
            // caption unchanged.
            if (list == null || list.Count <= 0)
            {
                this.ShowAlertInfo("没有数据，请先执行检索", BRADARA.Common.MessageLevel.Warning, "提示", null, null);
                return;
            }
            // The control is disabled and relabelled here; restoring it and its caption is left
            // to the task continuation.
            senderControl.Enabled = false;
            context.senderText = senderControl.Text;
            senderControl.Text = "正在保存...";
            context.errorMsg = "保存Excel失败，请重新尝试或联系客服。";
            context.fieldNames = null;
            // A null or empty field array leaves the field list null rather than empty.
            if (includeFieldNames != null && includeFieldNames.Length > 0)
            {
                context.fieldNames = includeFieldNames.ToList();
            }
            // The export runs on a worker thread and returns a bool; the completion handler
            // receives the finished task.
            Task.Factory.StartNew<bool>(context.ExportToExcel).ContinueWith(context.OnExportTaskCompleted);
        }

        /// <summary>
        /// When attached, this empty handler keeps the grid from showing its default error dialog
        /// for a cell that fails to format or parse.
        /// </summary>
        private void dgvTBKeywordsList1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
