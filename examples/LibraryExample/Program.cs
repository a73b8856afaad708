/*
 * Library example: a caller of BRADARA.Common opens one of its base windows with one of its controls on it,
 * shows its message box, and opens its browser window on a page of the stand-in marketplace server.
 * Start: mono LibraryExample.exe [page address]   (default: the stand-in's item search on 127.0.0.1:8630)
 */
using System;
using System.Windows.Forms;
using BRADARA.Common.Class;
using BRADARA.Common.CEFExt;
using BRADARA.Common.FormsBase;
using BRADARA.Common.FormsCommon;
using BRADARA.Common.ZZControls;

namespace LibraryExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string page = args.Length > 0 ? args[0] : "http://127.0.0.1:8630/search?q=%E8%8C%B6%E5%8F%B6";
            Application.EnableVisualStyles();
            CEFWebBrowserHelper.InitializeCef();

            var window = new BaseSoftForm { Text = "BRADARA.Common example" };
            var range = new ZZNumericRange { Left = 20, Top = 60 };
            window.Controls.Add(range);
            window.Shown += (s, e) =>
            {
                DialogResult answer = ZZMessageBox.Show(window, "Open the browser window?", "Example", MessageBoxButtons.OKCancel);
                if (answer == DialogResult.OK)
                    new FrmWhiteBrowser(page).Show(window);
            };
            Application.Run(window);
        }
    }
}
