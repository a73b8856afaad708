/*
 * Runs a three-step keyword workflow in one form, with each step on its own tab and its own grid.
 * Step 1 runs the search in a background task and fills KeywordList and the first grid. Step 2
 * copies those results into KeywordListFiltered. The user can then deduplicate, filter by words,
 * filter by length, sort and revert one step. Step 3 takes a snapshot copy of the step 2 list into
 * KeywordListSubway. The step 1 and step 2 lists can each be exported to an Excel file on the
 * desktop. Every step 2 operation rebinds its grid to a list, and the count labels follow through
 * the grid events wired in the constructor.
 */
using DSkin.Animations;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System;
using BRADARA.Common;
using BRADARA.Common.Class;
using BRADARA.Common.FormsBase;
using BRADARA.Common.Libs;
using BRADARA.Common.Threading;
using BRADARA.TCFB.Models;

namespace BRADARA.TCFB
{
    public partial class FrmMain : BaseSoftFormBlueBigLogoH
    {
        #region Private Fields

        private static readonly object syncObj = new object();

        /// <summary>
        /// Step 1 results. It is cleared in place before each new search, so the field always
        /// points at the same list.
        /// </summary>
        private List<TaobaoKeywordModel> KeywordList = new List<TaobaoKeywordModel>();
        /// <summary>
        /// Step 2 working list. Filter, dedup and length operations replace this reference with a
        /// new list rather than editing it in place.
        /// </summary>
        private List<TaobaoKeywordModel> KeywordListFiltered = new List<TaobaoKeywordModel>();
        /// <summary>
        /// Undo snapshot for the revert button. After a revert, or after the first length filter
        /// when no snapshot exists, it can reference the same list as KeywordListFiltered.
        /// </summary>
        private List<TaobaoKeywordModel> KeywordListFilteredPrevious = new List<TaobaoKeywordModel>();
        /// <summary>
        /// Step 3 list. It is filled by copying entries, so later changes to KeywordListFiltered do
        /// not reach it.
        /// </summary>
        private List<TaobaoKeywordModel> KeywordListSubway = new List<TaobaoKeywordModel>();
        /// <summary>
        /// Created fresh on each search start; the stop branch of the search button cancels this
        /// instance.
        /// </summary>
        private CancellationTokenSource searchCancelTokenSource;
        private CancellationTokenSource subwayCancelTokenSource;

        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.DSkinTabBar dSkinTabBar1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem1;
        private DSkin.Controls.DSkinTabItem dSkinTabItem2;
        private DSkin.Controls.DSkinTabItem dSkinTabItem3;
        private DSkin.Controls.DSkinTabControl dSkinTabControl1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage1;
        private DSkin.Controls.DSkinTabPage dSkinTabPage2;
        private DSkin.Controls.DSkinTabPage dSkinTabPage3;
        private DSkin.Controls.DSkinTextBox txtNeedToSearch;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinButton btnOneKeySearch;
        private DSkin.Controls.DSkinButton btnAddToStep2;
        private DSkin.Controls.DSkinComboBox cmbCountType;
        private DSkin.DirectUI.DuiLabel duiLabel1;
        private DSkin.DirectUI.DuiLabel duiLabel2;
        private DSkin.DirectUI.DuiLabel duiLabel3;
        private BRADARA.Common.ZZControls.ZZImageLabel zzImageLabel1;
        private BRADARA.Common.ZZControls.ZZImageLabel lblCount2;
        private BRADARA.Common.ZZControls.ZZImageLabel lblCount1;
        private DSkin.Controls.DSkinButton btnSaveToDesktop1;
        private DSkin.Controls.DSkinButton btnAddToStep3;
        private DSkin.Controls.DSkinButton btnSaveToDesktop2;
        private DSkin.Controls.DSkinButton btnRemoval;
        private DSkin.Controls.DSkinButton btnClear2;
        private BRADARA.Common.ZZControls.ZZImageLabel zzImageLabel4;
        private DSkin.Controls.DSkinRadioButton rdoRemoveWord;
        private DSkin.Controls.DSkinRadioButton rdoStayWord;
        private DSkin.Controls.DSkinButton btnRevert2;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinButton btnSearchSubway;
        private DSkin.Controls.DSkinButton btnSaveToDesktop3;
        private BRADARA.Common.ZZControls.ZZImageLabel lblCount3;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinRadioButton rdoWeekAvg;
        private DSkin.Controls.DSkinRadioButton rdoYesterday;
        private DSkin.Controls.DSkinTextBox txtNeedToFilter;
        private DSkin.Controls.DSkinButton btnFilter2;
        private DSkin.Controls.ControlHost controlHost1;
        private DSkin.Controls.DSkinDataGridView dgvTBKeywordsList1;
        private DSkin.Controls.ControlHost controlHost2;
        private DSkin.Controls.DSkinDataGridView dgvTBKeywordsList2;
        private DSkin.Controls.DSkinPanel dSkinPanel2;
        private DSkin.Controls.DSkinToolTip dSkinToolTip1;
        private BRADARA.Common.ZZControls.ZZNumericRange zzNumericRange1;
        private DSkin.Controls.ControlHost controlHost3;
        private DSkin.Controls.DSkinDataGridView dgvTBKeywordsList3;
        private BRADARA.Common.ZZControls.ZZLoadingHorizontal zzLoadingWithLabel1;
        private BRADARA.Common.ZZControls.ZZLoadingHorizontal zzLoadingWithLabel2;
        private DSkin.Controls.DSkinButton btnStayWords;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2ColBIDWordStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2ColGoodsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColImpression;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColClick;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColCtr;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Grid 1 has rows added directly, so its count label listens to Rows.CollectionChanged.
        /// Grids 2 and 3 are data-bound, so their count labels update on DataSourceChanged instead.
        /// AutoGenerateColumns is off so that only the designer columns appear when a list is
        /// bound.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            this.Animation.Effect = new FadeinFadeoutEffect() { OpacityChange = 0.3f };
            txtNeedToSearch.WaterText = "输入关键词，每行一个关键词。";
            txtNeedToFilter.WaterText = "同上。";
            this.dgvTBKeywordsList1.AutoGenerateColumns = false;
            this.dgvTBKeywordsList2.AutoGenerateColumns = false;
            this.dgvTBKeywordsList3.AutoGenerateColumns = false;
            this.dgvTBKeywordsList1.Rows.CollectionChanged += dgvTBKeywordsList1_RowsCollectionChanged;
            this.dgvTBKeywordsList2.DataSourceChanged += dgvTBKeywordsList2_DataSourceChanged;
            this.dgvTBKeywordsList3.DataSourceChanged += dgvTBKeywordsList3_DataSourceChanged;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// RowCount is read after the new source is bound, so binding null shows zero.
        /// </summary>
        private void dgvTBKeywordsList3_DataSourceChanged(object sender, EventArgs e)
        {
            lblCount3.LabelText = string.Format(lblCount3.LabelTextFormat, dgvTBKeywordsList3.RowCount);
        }

        private void dgvTBKeywordsList2_DataSourceChanged(object sender, EventArgs e)
        {
            lblCount2.LabelText = string.Format(lblCount2.LabelTextFormat, dgvTBKeywordsList2.RowCount);
        }

        private void dgvTBKeywordsList1_RowsCollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            lblCount1.LabelText = string.Format(lblCount1.LabelTextFormat, dgvTBKeywordsList1.RowCount);
        }

        /// <summary>
        /// Forces a repaint so the ReadOnly change shows at once while the search runs.
        /// </summary>
        private void txtNeedToTC_ReadOnlyChanged(object sender, EventArgs e)
        {
            txtNeedToSearch.Refresh();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            dSkinTabControl1.SelectedIndex = 0;

            this.cmbCountType.SelectedIndex = 0;
        }

        /// <summary>
        /// The button caption acts as the state. The start caption begins a search, the stop
        /// caption cancels the running one, and any other caption (the stopping state) is ignored.
        /// </summary>
        private void btnOneKeyTC_Click(object sender, EventArgs e)
        {
            var completion = new SearchCompletionContext();
            completion.owner = this;

            if (btnOneKeySearch.Text.Equals("开始搜索"))
            {
                if (string.IsNullOrWhiteSpace(txtNeedToSearch.Text))
                {
                    base.ShowAlertInfo("请至少在第一个输入框内添加一个一淘关键词。", MessageLevel.Warning, "警告");
                    txtNeedToSearch.Focus();
                    return;
                }

                // A new search clears KeywordList, so the user must confirm before earlier results
                // are discarded.
                if (KeywordList.Count > 0)
                {
                    var result = ZZMessageBox.Show("这是一个耗时操作，会重新搜索列表中的关键词，将覆盖之前搜索的关键词列表，如果之前获得的关键词列表需要保留请先截图或者拷贝，是否确认重新查询？", ZZMessageBoxIcon.Warning, MessageBoxButtons.OKCancel);
                    if (DialogResult.OK != result)
                    {
                        return;
                    }
                }

                btnOneKeySearch.Text = "停止搜索";
            }
            else if (btnOneKeySearch.Text.Equals("停止搜索"))
            {
                // Only signals the token; the button stays disabled until the task ends and the
                // completion handler runs.
                searchCancelTokenSource.Cancel();
                btnOneKeySearch.Text = "正在停止";
                btnOneKeySearch.Enabled = false;
                zzLoadingWithLabel1.LabelText = "正在停止......";
                return;
            }
            else
            {
                return;
            }

            // The same array is kept on the completion context that receives the task
            // continuation.
            completion.disableControls = new Control[]
                {
                    cmbCountType,
                    btnSaveToDesktop1,
                    btnAddToStep2
                };
            foreach (var item in completion.disableControls)
            {
                item.Enabled = false;
            }

            this.txtNeedToSearch.ReadOnly = true;
            this.zzLoadingWithLabel1.Visible = true;

            //重置列表
            dgvTBKeywordsList1.DefaultCellBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            dgvTBKeywordsList1.AlternatingCellBackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            // The list and the rows are cleared before the task starts, so results from the new
            // search never mix with old ones.
            this.KeywordList.Clear();
            this.dgvTBKeywordsList1.Rows.Clear();

            // The token source must exist before StartNew, because the stop branch cancels this
            // field on the next click.
            searchCancelTokenSource = new CancellationTokenSource();

            ZZTask.Factory.StartNew(RunKeywordSearch, searchCancelTokenSource.Token).ContinueWith(completion.OnSearchCompleted);
        }

        /// <summary>
        /// Entries are appended, not swapped. Clicking twice puts every keyword in step 2 twice
        /// until the dedup button is used.
        /// </summary>
        private void btnAddToStep2_Click(object sender, EventArgs e)
        {
            if (KeywordList.Count <= 0)
            {
                return;
            }
            KeywordListFiltered.AddRange(KeywordList);
            // Setting the grid source to null first is needed because the same list instance is
            // rebound. Reassigning an identical reference would not raise DataSourceChanged or
            // reload the rows.
            this.dgvTBKeywordsList2.DataSource = null;
            this.dgvTBKeywordsList2.DataSource = KeywordListFiltered;
            dSkinTabControl1.SelectedIndex = 1;
        }

        private void btnSaveToDesktop1_Click(object sender, EventArgs e)
        {
            // The file name carries a timestamp down to the second, so repeated saves within
            // different seconds create separate files.
            string path = System.IO.Path.Combine(ProgramData.GetDesktopFolderPath(), string.Format("阿里妈妈-淘宝关键词列表-{0}.{1}", DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"), this.GetExcelExtensionName()));
            string[] dgvHeaderTexts = new[] { "BIDWordStr", "GoodsCount", "Source" };
            Action<IWorkbook, ISheet> fnAfter = SetWideKeywordColumns;
            // The three properties match the step 1 columns. The sender button and a column-width
            // callback are passed to ExportExcel with the list.
            ExportExcel(btnSaveToDesktop1, KeywordList, path, dgvHeaderTexts, fnAfter, null, null);
        }

        /// <summary>
        /// Dedup works in three stages. First, invalid entries are dropped. Next, entries are
        /// sorted by goods count, then by weight level. Enumerable.OrderBy is stable, so weight
        /// level becomes the main key and goods count breaks ties. For example, (weight 1, goods
        /// 50), (weight 1, goods 10), (weight 0, goods 30) become (0,30), (1,10), (1,50). Last,
        /// entries with the same bid word key are collapsed.
        /// </summary>
        private void btnRemoval_Click(object sender, EventArgs e)
        {
            if (KeywordListFiltered.Count <= 0)
            {
                return;
            }

            try
            {
                KeywordListFiltered = KeywordListFiltered.FindAll(IsValidKeyword);
                KeywordListFiltered = KeywordListFiltered.OrderBy(SelectGoodsCount).OrderBy(SelectWeightLevel).Distinct(SelectBidWordKey).ToList();
                // FindAll and ToList return new lists, so rebinding works without first setting
                // the source to null.
                dgvTBKeywordsList2.DataSource = KeywordListFiltered;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both lists are cleared in place. When they share one instance, as after a revert, this
        /// empties it once for both.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            KeywordListFiltered.Clear();
            KeywordListFilteredPrevious.Clear();
            this.dgvTBKeywordsList2.DataSource = null;
        }

        private void btnImport2_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveToDesktop2_Click(object sender, EventArgs e)
        {
            string path = System.IO.Path.Combine(ProgramData.GetDesktopFolderPath(), string.Format("阿里妈妈-淘宝关键词列表-数据分析处理后-{0}.{1}", DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"), this.GetExcelExtensionName()));

            string[] dgvHeaderTexts = new[] { "BIDWordStr", "GoodsCount" };
            Action<IWorkbook, ISheet> fnAfter = SetCompactKeywordColumns;
            ExportExcel(btnSaveToDesktop2, KeywordListFiltered, path, dgvHeaderTexts, fnAfter, null, null);
        }

        /// <summary>
        /// Step 3 import is refused while the step 3 button shows anything other than its idle
        /// caption.
        /// </summary>
        private void btnAddToStep3_Click(object sender, EventArgs e)
        {
            if (KeywordListFiltered.Count <= 0)
            {
                base.ShowAlertInfo("请先添加关键词。", MessageLevel.Warning, "警告");
                return;
            }

            if (!btnSearchSubway.Text.Equals("开始地铁查询"))
            {
                base.ShowAlertInfo("请先按说明操作完成第3步再导入第3步数据", MessageLevel.Warning, "警告");
                return;
            }

            if (KeywordListSubway.Count > 0)
            {
                var result = ZZMessageBox.Show("这是一个耗时操作，覆盖之前搜索的关键词列表，如果之前获得的关键词列表需要保留请先截图或者拷贝，是否确认重新导入？", ZZMessageBoxIcon.Warning, MessageBoxButtons.OKCancel);
                if (DialogResult.OK != result)
                {
                    return;
                }
            }

            // Copying with Clear and AddRange keeps KeywordListSubway as its own list, independent
            // of later step 2 edits.
            KeywordListSubway.Clear();
            KeywordListSubway.AddRange(KeywordListFiltered);
            this.dgvTBKeywordsList3.DataSource = null;
            this.dgvTBKeywordsList3.DataSource = KeywordListSubway;
            dSkinTabControl1.SelectedIndex = 2;
        }

        private void btnFilter2_Click(object sender, EventArgs e)
        {
            if (KeywordListFiltered.Count <= 0)
            {
                base.ShowAlertInfo("请先添加关键词。", MessageLevel.Warning, "警告");
                return;
            }

            if (string.IsNullOrWhiteSpace(this.txtNeedToFilter.Text))
            {
                base.ShowAlertInfo("请至少在筛选框内添加一个筛选关键词", MessageLevel.Warning, "警告");
                txtNeedToFilter.Focus();
                return;
            }

            try
            {
                var filter = new FilterContext();
                filter.form = this;
                // Invalid entries are removed before the snapshot is taken, so reverting restores
                // the cleaned list, not the raw one.
                KeywordListFiltered = KeywordListFiltered.FindAll(IsValidKeywordEntry);
                // The snapshot takes the current reference. The next FindAll assigns a new list to
                // KeywordListFiltered, so the snapshot keeps the pre-filter contents.
                KeywordListFilteredPrevious = KeywordListFiltered;
                // Blank lines are dropped from the filter box. Each remaining line is one filter
                // keyword, used by the context's match method.
                filter.filterKeywords = txtNeedToFilter.Lines.Where(IsNotBlankText).ToArray();
                KeywordListFiltered = KeywordListFiltered.FindAll(filter.MatchesKeywordFilter);
                dgvTBKeywordsList2.DataSource = KeywordListFiltered;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only one level of undo exists. After this both fields reference the same list, so a
        /// second click changes nothing.
        /// </summary>
        private void btnRevert2_Click(object sender, EventArgs e)
        {
            dgvTBKeywordsList2.DataSource = KeywordListFilteredPrevious;
            KeywordListFiltered = KeywordListFilteredPrevious;
        }

        private void btnStayWords_Click(object sender, EventArgs e)
        {
            if (KeywordListFiltered.Count <= 0)
            {
                return;
            }

            // A maximum of zero or less means no length range is set, so the click does nothing.
            if (this.zzNumericRange1.NumMaxValue > 0)
            {
                try
                {
                    KeywordListFiltered = KeywordListFiltered.FindAll(IsNonEmptyKeyword);
                    // A snapshot is made only when none exists. A snapshot from an earlier word
                    // filter is kept, so revert goes back past both filters.
                    if (KeywordListFilteredPrevious.Count <= 0)
                    {
                        KeywordListFilteredPrevious = KeywordListFiltered;
                    }
                    KeywordListFiltered = KeywordListFiltered.Where(IsWithinLengthRange).ToList();
                    dgvTBKeywordsList2.DataSource = KeywordListFiltered;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The current sort glyph of the clicked column is passed to OrderBy as a flag, then
        /// flipped. Each click therefore alternates direction, starting from a column with no
        /// glyph, which is treated as not ascending. Only columns 0 and 1 have key selectors.
        /// </summary>
        private void dgvTBKeywordsList2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var direction = this.dgvTBKeywordsList2.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
            var isAscending = direction == SortOrder.Ascending;
            var sortMap = new Dictionary<int, Func<TaobaoKeywordModel, object>>();
            sortMap.Add(0, SelectBidWordObject);
            sortMap.Add(1, SelectGoodsCountObject);
            // Only the grid gets the sorted copy. KeywordListFiltered keeps its old order, so
            // later filters and exports use the unsorted list.
            this.dgvTBKeywordsList2.DataSource = KeywordListFiltered.OrderBy(sortMap[e.ColumnIndex], isAscending).ToList();
            this.dgvTBKeywordsList2.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = isAscending ? SortOrder.Descending : SortOrder.Ascending;
        }

        #endregion Private Methods

        #region Nested Contexts

        /// <summary>
        /// Continuation of a step 1 search. The caller disables disableControls; CreateTaskFinished
        /// enables them again, resets the step 1 controls and reports the count.
        /// </summary>
        private sealed class SearchCompletionContext
        {
            public FrmMain owner;
            public Control[] disableControls;

            public void OnSearchCompleted(System.Threading.Tasks.Task t)
            {
                owner.CreateTaskFinished()(t);
            }
        }

        /// <summary>
        /// The step 2 word filter: the filter box's non-blank lines, matched by the form.
        /// </summary>
        private sealed class FilterContext
        {
            public FrmMain form;
            public string[] filterKeywords;

            public bool MatchesKeywordFilter(TaobaoKeywordModel k)
            {
                return form.MatchesKeywordFilter(k, filterKeywords);
            }
        }

        /// <summary>
        /// Step 3: loads the saved marketplace user (or asks for a login), then runs the report.
        /// </summary>
        private sealed class SubwayLoginController
        {
            public FrmMain form;
            public BRADARA.Common.Models.TaobaoUser taobaoUser;

            public void LoadSubwayUserData()
            {
                form.taobaoUser = taobaoUser;
                form.LoadSubwayUserData();
            }

            public void RunMarketAnalysisReport(System.Threading.Tasks.Task t)
            {
                form.RunMarketAnalysisReport(t);
            }
        }

        /// <summary>
        /// One Excel export: ExportToExcel runs on a worker task, OnExportTaskCompleted hands its
        /// result to ExportCompletionState.ShowResult on the UI thread.
        /// </summary>
        private sealed partial class ExcelExportContext
        {
            public FrmMain owner;
            public Control senderControl;
            public string senderText;
            public List<TaobaoKeywordModel> list;
            public string fileName;
            public List<string> fieldNames;
            public string errorMsg;
            public Action<IWorkbook, ISheet> setSheetFunc;
            public Action<IWorkbook, ICell> setHeaderCellStyleFunc;
            public Action<IWorkbook, ICell> setCellStyleFunc;

            /// <summary>
            /// The listed properties become the columns, headed by their display names.
            /// </summary>
            public bool ExportToExcel()
            {
                string message;
                return BRADARA.Common.NPOIExt.NPOIExcelHelper.ExportExcel(out message, list, fileName, fieldNames, FieldHandleType.Include, HeaderDisplayMode.CN, setSheetFunc, setHeaderCellStyleFunc, setCellStyleFunc);
            }

            public void OnExportTaskCompleted(System.Threading.Tasks.Task<bool> checkTask)
            {
                var state = new ExportCompletionState { owner = this, checkTask = checkTask };
                owner.Invoke(new Action(state.ShowResult));
            }

            internal sealed partial class ExportCompletionState
            {
                public ExcelExportContext owner;
                public System.Threading.Tasks.Task<bool> checkTask;
            }
        }

        #endregion Nested Contexts
    }
}
