/*
 * Drives the main window's keyword workflows: a one-key search that gathers suggestion keywords
 * for the entered terms into KeywordList and the first grid, an export of that list to an .xlsx
 * file through NPOIExcelHelper, and a marketplace login flow that fetches market-analysis data for
 * KeywordListSubway. Background work reports progress through callbacks that take syncObj and move
 * every control change onto the UI thread with Invoke. Each flow checks its own cancellation
 * source, searchCancelTokenSource for the keyword search and subwayCancelTokenSource for the
 * analysis data. It uses that check both to drop late results and to word the final alert. The
 * stored user in taobaoUser links the login helpers to the analysis flow, which returns early
 * until that user has a cookie and a token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRADARA.TCFB.Models;
using BRADARA.TCFB.Libs;
using BRADARA.Common.Helpers;
using BRADARA.TCFB.Enums;
using NPOI.SS.UserModel;
using BRADARA.Common.Threading;
using System.Threading.Tasks;
using BRADARA.Common.Libs;
using BRADARA.Common.NPOIExt;
using BRADARA.Common.ZZControls;
using BRADARA.Common;
using CommonStrings = BRADARA.Common.Models.Strings;
using CommonModels = BRADARA.Common.Models;
using Newtonsoft.Json.Linq;

namespace BRADARA.TCFB
{
    public partial class FrmMain : BRADARA.Common.FormsBase.BaseSoftFormBlueBigLogoH
    {
        #region - Private fields
        /// <summary>
        /// Current marketplace user. It is filled from saved program data or from the login dialog,
        /// rebuilt after user info is fetched, and read by RunMarketAnalysisReport, which needs its
        /// cookie and SubwayInfo token.
        /// </summary>
        private CommonModels.TaobaoUser taobaoUser;
        #endregion

        /// <summary>
        /// 一键搜索.
        /// </summary>
        private void RunKeywordSearch()
        {
            // 输入的所有关键词
            var keywords = txtNeedToSearch.Lines.Where(k => !string.IsNullOrWhiteSpace(k)).Distinct().ToArray();

            // Progress callback: the token is turned into text with ToString and put into the
            // label's format string. The lock keeps label updates from different callbacks in
            // sequence, and Invoke makes the change on the UI thread.
            Action<object> taskStarted = token =>
            {
                lock (syncObj)
                {
                    zzLoadingWithLabel1.Invoke(new Action(() =>
                    {
                        zzLoadingWithLabel1.LabelText = string.Format(zzLoadingWithLabel1.LabelTextFormat, token.ToString());
                    }));
                }
            };

            // 搜索结果返回
            Action<List<TaobaoKeywordModel>> taskCompleted = items =>
            {
                // Null entries and entries with a blank keyword are dropped before anything is
                // stored, so neither KeywordList nor the grid gets a row without a keyword.
                items = items.FindAll(k => k != null && !string.IsNullOrWhiteSpace(k.BIDWordStr));
                lock (syncObj)
                {
                    // Results that arrive after cancellation are thrown away, so the list and the
                    // grid stop growing once the user pauses.
                    if (searchCancelTokenSource.Token.IsCancellationRequested)
                    {
                        return;
                    }

                    // KeywordList and the grid are both updated inside the same lock, so rows are
                    // appended to each in the same order.
                    KeywordList.AddRange(items);
                    dgvTBKeywordsList1.Invoke(new Action(() =>
                    {
                        items.ForEach(item =>
                        {
                            dgvTBKeywordsList1.Rows.Add(
                                item.BIDWordStr,
                                item.GoodsCount,
                                item.Source
                                );
                        });
                    }));
                }
            };

            try
            {
                // Both sources get the same distinct, non-blank input terms and share the
                // callbacks and the cancellation token, so their results end up in one list and
                // one grid.
                TaobaoSearcher.StartTaobaoSugKeywordsTask(keywords, taskStarted, taskCompleted, searchCancelTokenSource.Token, ReSearchType.None);
                TaobaoSearcher.StartTaobaoRSKeywordsTask(keywords, taskStarted, taskCompleted, searchCancelTokenSource.Token);
                // With the second count type chosen, a further suggestion pass runs on every
                // distinct keyword in KeywordList at this point. For example, inputs 'a' and 'b'
                // that yielded 'a1' and 'b2' lead to a search on 'a1' and 'b2'.
                if (cmbCountType.SelectedIndex == 1)
                {
                    keywords = KeywordList.ConvertAll(k => k.BIDWordStr).Distinct().ToArray();
                    TaobaoSearcher.StartTaobaoSugKeywordsTask(keywords, taskStarted, taskCompleted, searchCancelTokenSource.Token, ReSearchType.None);
                }
            }
            catch (Exception error)
            {
                // Failures while starting the searches are only written to the console; nothing in
                // the UI is reset here.
                System.Console.WriteLine(error.Message);
            }
        }


        /// <summary>
        /// 全部下载完成.
        /// </summary>
        Action<Task> CreateTaskFinished()
        {
            // Controls that the returned continuation switches back on when the run ends.
            Control[] disableControls =
                {
                    dgvTBKeywordsList3,
                    cmbCountType,
                    txtNeedToSearch,
                    btnAddToStep2,
                    btnSearchSubway,
                    btnSaveToDesktop1
                };
            return t =>
            {
                // Cancellation is read once, before the UI work, so the label text and the alert
                // level agree. For example, a paused run holding 120 keywords reports 已暂停 with 120
                // entries at Info level.
                var isCanceled = searchCancelTokenSource.Token.IsCancellationRequested;
                Invoke(new Action(() =>
                {
                    foreach (var control in disableControls)
                    {
                        control.Enabled = true;
                    }

                    txtNeedToSearch.ReadOnly = false;
                    zzLoadingWithLabel1.Visible = false;
                    dgvTBKeywordsList1.DefaultCellBackColor = Color.FromArgb(253, 253, 253);
                    dgvTBKeywordsList1.AlternatingCellBackColor = Color.FromArgb(251, 251, 251);
                    RestoreWindowState();
                    btnOneKeySearch.Text = "开始搜索";
                    ShowAlertInfo(string.Format("搜索词下载完成({0}) - 共 {1} 条。", isCanceled ? "已暂停" : "全部下载完毕", KeywordList.Count), isCanceled ? MessageLevel.Info : MessageLevel.Successful, "搜索词下载完毕", null);
                    btnOneKeySearch.Enabled = true;
                }));
            };
        }


        #region - Export excel
        /// <summary>
        /// 导出Excel.
        /// </summary>
        private Task<bool> ExportExcel()
        {
            // The file goes next to the executable, and its name carries the current time down to
            // the second.
            var fileName = string.Format("{0}/淘宝后台_搜索词明细_{1}.xlsx", Application.StartupPath, DateTime.Now.ToString("yyyyMMddhhmmss"));
            var errorMsg = string.Empty;
            // The export works on the live KeywordList object, not on a copy of it.
            var list = KeywordList;
            var fieldNames = new List<string>(new string[] { "搜索词", "展现量", "点击量", "点击率" });
            Action<IWorkbook, ISheet> setSheetFunc = SetWideKeywordColumns;
            // Header cells keep the default style; this empty delegate fills the header-styling
            // slot.
            Action<IWorkbook, ICell> setHeaderCellStyleFunc = (workbook, cell) =>
            {
            };
            Action<IWorkbook, ICell> cellStyleFunc = ApplyPercentCellFormat;

            // Writing runs on a background task. The caller gets the task and reads the helper's
            // boolean result from it, while errorMsg receives any message through the captured
            // ref.
            var t = Task.Factory.StartNew(() =>
            {
                return NPOIExcelHelper.ExportExcel(out errorMsg, list, fileName, fieldNames, FieldHandleType.None, HeaderDisplayMode.Only, setSheetFunc, setHeaderCellStyleFunc, cellStyleFunc);
            });
            t.ContinueWith(_t =>
            {
                Invoke(new Action(() =>
                {
                }));
            });
            return t;
        }

        /// <summary>
        /// NPOI column widths are given in 1/256 of a character. So 30 * 256 makes column A about
        /// 30 characters wide and 15 * 256 makes a column about 15; this variant sizes three
        /// columns.
        /// </summary>
        private static void SetWideKeywordColumns(IWorkbook workbook, ISheet sheet)
        {
            sheet.SetColumnWidth(0, 30 * 256);
            sheet.SetColumnWidth(1, 15 * 256);
            sheet.SetColumnWidth(2, 30 * 256);
        }

        /// <summary>
        /// Same widths as SetWideKeywordColumns, but for the first two columns only.
        /// </summary>
        private static void SetCompactKeywordColumns(IWorkbook workbook, ISheet sheet)
        {
            sheet.SetColumnWidth(0, 30 * 256);
            sheet.SetColumnWidth(1, 15 * 256);
        }

        /// <summary>
        /// The keyword column is about 30 characters wide and columns B through H about 15 each,
        /// covering sheets with eight columns.
        /// </summary>
        private static void ApplyExportColumnWidths(IWorkbook workbook, ISheet sheet)
        {
            sheet.SetColumnWidth(0, 30 * 256);
            sheet.SetColumnWidth(1, 15 * 256);
            sheet.SetColumnWidth(2, 15 * 256);
            sheet.SetColumnWidth(3, 15 * 256);
            sheet.SetColumnWidth(4, 15 * 256);
            sheet.SetColumnWidth(5, 15 * 256);
            sheet.SetColumnWidth(6, 15 * 256);
            sheet.SetColumnWidth(7, 15 * 256);
        }

        /// <summary>
        /// Zero-based columns 4 and 7 (E and H) hold percentages stored as whole numbers. Dividing
        /// by 100 and applying the 0.00% format shows 3.5 as 3.50%. The cell must already hold a
        /// number, since NumericCellValue is read first.
        /// </summary>
        private static void ApplyPercentCellFormat(IWorkbook workbook, ICell cell)
        {
            if (cell.ColumnIndex == 4 || cell.ColumnIndex == 7)
            {
                cell.SetCellValue(cell.NumericCellValue / 100.0);
                var cellStyle = workbook.CreateCellStyle();
                cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                cellStyle.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00%");
                cell.CellStyle = cellStyle;
            }
        }

        /// <summary>
        /// Passes only non-null models with a non-blank keyword; IsValidKeywordEntry and
        /// IsNonEmptyKeyword apply the same test.
        /// </summary>
        private static bool IsValidKeyword(TaobaoKeywordModel k)
        {
            return k != null && !string.IsNullOrWhiteSpace(k.BIDWordStr);
        }

        private static int SelectGoodsCount(TaobaoKeywordModel k)
        {
            return k.GoodsCount;
        }

        private static int SelectWeightLevel(TaobaoKeywordModel k)
        {
            return k.WeightLevel;
        }

        private static string SelectBidWordKey(TaobaoKeywordModel k)
        {
            return k.BIDWordStr;
        }

        private static bool IsValidKeywordEntry(TaobaoKeywordModel k)
        {
            return k != null && !string.IsNullOrWhiteSpace(k.BIDWordStr);
        }

        private static bool IsNotBlankText(string k)
        {
            return !string.IsNullOrWhiteSpace(k);
        }

        private static bool IsNonEmptyKeyword(TaobaoKeywordModel k)
        {
            return k != null && !string.IsNullOrWhiteSpace(k.BIDWordStr);
        }

        /// <summary>
        /// Inclusive length check against the range control, counted in UTF-16 characters. With min
        /// 2 and max 5, '连衣裙' (3 characters) passes and a 6-character word fails. Both k and its
        /// keyword must be non-null.
        /// </summary>
        private bool IsWithinLengthRange(TaobaoKeywordModel k)
        {
            return k.BIDWordStr.Length >= zzNumericRange1.NumMinValue && k.BIDWordStr.Length <= zzNumericRange1.NumMaxValue;
        }

        /// <summary>
        /// Selectors that return the property boxed as object.
        /// </summary>
        private static object SelectBidWordObject(TaobaoKeywordModel p)
        {
            return p.BIDWordStr;
        }

        private static object SelectGoodsCountObject(TaobaoKeywordModel p)
        {
            return p.GoodsCount;
        }

        private static object SelectBidWordValue(TaobaoKeywordModel p)
        {
            return p.BIDWordStr;
        }

        private static object SelectGoodsCountValue(TaobaoKeywordModel p)
        {
            return p.GoodsCount;
        }

        /// <summary>
        /// When the week-average option is checked, the average figure is returned, otherwise the
        /// raw one. SelectClickValue and SelectCtrValue make the same choice, so all three values
        /// switch together.
        /// </summary>
        private object SelectImpressionValue(TaobaoKeywordModel p)
        {
            return rdoWeekAvg.Checked ? p.AvgImpression : p.Impression;
        }

        private object SelectClickValue(TaobaoKeywordModel p)
        {
            return rdoWeekAvg.Checked ? p.AvgClick : p.Click;
        }

        private object SelectCtrValue(TaobaoKeywordModel p)
        {
            return rdoWeekAvg.Checked ? p.AvgCtr : p.Ctr;
        }
        #endregion

        #region - 其他方法 -

        /// <summary>
        /// 一键搜索 - 过滤.
        /// </summary>
        private bool MatchesKeywordFilter(TaobaoKeywordModel k, string[] filterKeywords)
        {
            // A null model never passes.
            if (k == null)
            {
                return false;
            }

            // The caller passes the non-blank lines of the filter box. Keeping passes a keyword
            // holding any filter word; removing passes one holding none of them.
            foreach (var item in filterKeywords)
            {
                // 保留关键的过滤.
                if (rdoStayWord.Checked && k.BIDWordStr.Contains(item))
                {
                    return true;
                }

                // 移除关键的过滤.
                if (rdoRemoveWord.Checked && k.BIDWordStr.Contains(item))
                {
                    return false;
                }
            }

            return rdoRemoveWord.Checked;
        }
        #endregion

        /// <summary>
        /// 获取子弹淘用户信息.
        /// </summary>
        private void LoadSubwayUserData()
        {
            // The saved user is loaded first, so that it can be passed to the info request and its
            // cookie carried into the rebuilt user.
            taobaoUser = ProgramData.GetTaobaoUserData();
            SubwaySearcher.GetSubwayUserInfo(obj =>
            {

                // A null reply, or one without a code property, is treated as not logged in. The
                // login dialog is then opened through Invoke because this callback may run off the
                // UI thread.
                if (obj == null)
                {
                    Invoke(new Action(() =>
                        {
                            ShowTaobaoLoginDialog();
                        }));
                    return;
                }
                var resultObj = obj as JObject;
                var code = resultObj["code"];
                if (code == null)
                {
                    Invoke(new Action(() =>
                    {
                        ShowTaobaoLoginDialog();
                    }));
                    return;
                }

                var subwayInfo = (obj as JToken).ToObject<CommonModels.TaobaoSubwayInfo>();
                // A new user object keeps the old cookie and takes its nick name from the fetched
                // info. It is then saved, so the next start can reuse it.
                taobaoUser = new CommonModels.TaobaoUser()
                {
                    TaobaoCookie = taobaoUser.TaobaoCookie,
                    SubwayInfo = subwayInfo,
                    NickName = subwayInfo.NickName
                };
                ProgramData.SaveTaobaoUserData(taobaoUser);
            }, taobaoUser);
        }

        /// <summary>
        /// 显示淘宝登录窗口.
        /// </summary>
        private void ShowTaobaoLoginDialog()
        {
            var dlg = new BRADARA.Common.FormsCommon.FrmTaobaoLogin(SubwaySearcher.TAOBAO_SUBWAY_LOGIN_URL);
            var result = dlg.ShowDialog();
            // On any result other than OK, the button text and the analysis grid's loading state
            // are reset and the user is alerted.
            if (result != DialogResult.OK)
            {
                this.btnSearchSubway.Text = "开始地铁查询";
                ShowAlertInfo("很遗憾,未能获取到您的登录信息!请稍后重试，或联系作者伟大的ZZEC", MessageLevel.Alert, "未知错误", null);
                zzLoadingWithLabel2.Visible = false;
                dgvTBKeywordsList3.DefaultCellBackColor = Color.FromArgb(253, 253, 253);
                dgvTBKeywordsList3.AlternatingCellBackColor = Color.FromArgb(251, 251, 251);
            }

            // The dialog's user is assigned whatever the dialog result was.
            taobaoUser = dlg.LoginTaobaoUser;
            dlg.Dispose();
        }


        #region - Loading bar -
        /// <summary>
        /// 寻找子弹淘数据.
        /// </summary>
        void RunMarketAnalysisReport(Task t0)
        {
            Invoke(new Action(() => { this.btnSearchSubway.Text = "开始地铁查询"; }));
            // Without a user, a cookie, the account info or a subway token, nothing is fetched
            // and the button keeps its idle text.
            if (IsTaobaoSubwayUserLoginExpired(taobaoUser))
            {
                return;
            }

            Invoke(new Action(() => { this.btnSearchSubway.Text = "取消地铁查询"; }));
            // Here the progress token is the keyword model being analysed; after cancellation the
            // label is cleared instead.
            Action<object> taskStarted = token =>
            {
                lock (syncObj)
                {
                    zzLoadingWithLabel2.Invoke(new Action(() =>
                    {
                        zzLoadingWithLabel2.LabelText = subwayCancelTokenSource.Token.IsCancellationRequested ? string.Empty : string.Format(zzLoadingWithLabel2.LabelTextFormat, ((TaobaoKeywordModel)token).BIDWordStr);
                    }));
                }
            };
            ZZTask.Factory.StartNew(() =>
            {
                try
                {
                    // Exceptions are only written to the console, so the continuation below still
                    // runs and resets the UI.
                    SubwaySearcher.StartMarketAnalysisReportTask(KeywordListSubway, taskStarted, null, taobaoUser, subwayCancelTokenSource.Token);
                }
                catch (Exception error)
                {
                    System.Console.WriteLine(error.Message);
                }
            }).ContinueWith(t =>
            {
                // Cancellation picks between the stopped and the completed message; the controls
                // are reset on the UI thread either way.
                var isCanceled = subwayCancelTokenSource.Token.IsCancellationRequested;
                this.Invoke(new Action(() =>
                {
                    zzLoadingWithLabel2.Visible = false;
                    dgvTBKeywordsList3.DefaultCellBackColor = Color.FromArgb(253, 253, 253);
                    dgvTBKeywordsList3.AlternatingCellBackColor = Color.FromArgb(251, 251, 251);
                    RestoreWindowState();
                    btnSearchSubway.Text = "开始地铁查询";
                    ShowAlertInfo(isCanceled ? "数据已停止搜索" : "数据全部搜索完成", isCanceled ? MessageLevel.Info : MessageLevel.Successful, "搜索词下载完毕", null);
                    btnSearchSubway.Enabled = true;
                }));
            });
        }
        #endregion
    }
}
