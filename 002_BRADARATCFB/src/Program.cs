/*
 * Provides the application's entry point and two handlers that log unhandled exceptions, one for
 * the app domain and one for Windows Forms threads. The Windows Forms handler also shows an error
 * message box when the exception is an UnauthorizedAccessException. Both handlers write the event
 * arguments and then the exception text to the exception log.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using BRADARA.Common.Class;
using BRADARA.Common;
using BRADARA.Common.CEFExt;
using BRADARA.Common.FormsCommon;
using BRADARA.TCFB.Libs;

namespace BRADARA.TCFB
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // App.config may point the marketplace addresses elsewhere (the README: the stand-in server).
            var settings = ConfigurationManager.AppSettings;
            TaobaoSearcher.TAOBAO_SUG_URL = settings["TaobaoSugUrl"] ?? TaobaoSearcher.TAOBAO_SUG_URL;
            TaobaoSearcher.TAOBAO_SEARCH_URL = settings["TaobaoSearchUrl"] ?? TaobaoSearcher.TAOBAO_SEARCH_URL;
            SubwaySearcher.TAOBAO_SUBWAY_LOGIN_URL = settings["SubwayLoginUrl"] ?? SubwaySearcher.TAOBAO_SUBWAY_LOGIN_URL;
            SubwaySearcher.TAOBAO_SUBWAY_USER_INFO_URL = settings["SubwayUserInfoUrl"] ?? SubwaySearcher.TAOBAO_SUBWAY_USER_INFO_URL;
            SubwaySearcher.TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL = settings["SubwayReportUrl"] ?? SubwaySearcher.TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL;
            FrmTaobaoLogin.TAOBAO_LOGIN_URL = settings["TaobaoLoginUrl"] ?? FrmTaobaoLogin.TAOBAO_LOGIN_URL;
            FrmTaobaoLogin.TAOBAO_SUBWAY_USER_INFO_URL = settings["SubwayUserInfoPageUrl"] ?? FrmTaobaoLogin.TAOBAO_SUBWAY_USER_INFO_URL;
            // The browser engine must run before any login window creates its browser.
            CEFWebBrowserHelper.InitializeCef();
            new Launcher().Run();
            Application.Run(Application.OpenForms["FrmMain"]);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogHelper.Loger.Write(LogType.Exception, "CurrentDomain_UnhandledException:" + e.ToString());
            LogHelper.Loger.Write(LogType.Exception, "CurrentDomain_UnhandledException:" + e.ExceptionObject.ToString());
        }
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only this exception type triggers the message box; every exception type is logged
            // below.
            if (e.Exception is System.UnauthorizedAccessException)
            {
                ZZMessageBox.Show("登录已过期，请重新登录电池仓库！", ZZMessageBoxIcon.Error, MessageBoxButtons.OK);
            }
            LogHelper.Loger.Write(LogType.Exception, "Application_ThreadException:" + e.ToString());
            LogHelper.Loger.Write(LogType.Exception, "Application_ThreadException:" + e.Exception.ToString());
        }
    }
}
