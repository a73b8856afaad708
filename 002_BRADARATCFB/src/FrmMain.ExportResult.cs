/*
 * Reports the outcome of a background job on the main form. The nested completion state reaches
 * through its owner chain to the control that started the job and to the form. It restores that
 * control's label, shows an info or error alert depending on the task's Boolean result, and
 * re-enables the control last.
 */
namespace BRADARA.TCFB
{
    using System.Web;
    using System.Windows.Forms;
    using DSkin.Controls;
    using Newtonsoft.Json.Linq;
    using BRADARA.Common;
    using BRADARA.Common.Libs;
    using BRADARA.Common.Models;
    using BRADARA.Common.FormsBase;
    using BRADARA.TCFB.Libs;
    using BRADARA.TCFB.Models;

    public partial class FrmMain : BaseSoftFormBlueBigLogoH
    {
        private sealed partial class ExcelExportContext
        {
            internal sealed partial class ExportCompletionState
            {
                public void ShowResult()
                {
                    this.owner.senderControl.Text = this.owner.senderText;
                    // Reading Result blocks until checkTask finishes, if it has not already
                    // finished.
                    if (this.checkTask.Result)
                    {
                        this.owner.owner.ShowAlertInfo("评价成功！", MessageLevel.Info, "提示");
                    }
                    else
                    {
                        this.owner.owner.ShowAlertInfo(this.owner.errorMsg, MessageLevel.Error, "错误");
                    }
                    // Re-enabling comes only after the result has been read and reported.
                    this.owner.senderControl.Enabled = true;
                }
            }
        }
    }
}
