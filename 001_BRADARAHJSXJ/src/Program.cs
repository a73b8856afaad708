/*
 * Holds the process entry point, marked single-threaded apartment as Windows Forms requires, and
 * two handlers whose signatures match the UI-thread exception event and the app-domain
 * unhandled-exception event.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using BRADARA.Common;
using BRADARA.UI;
using BRADARA.HJSXJ.UserControls;

namespace BRADARA.HJSXJ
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
            // App.config may point the marketplace's item search elsewhere (the README: the stand-in server).
            string searchUrl = ConfigurationManager.AppSettings["SearchUrl"];
            if (!string.IsNullOrEmpty(searchUrl)) SearchManager.SEARCH_URL = searchUrl;
            new Launcher().Run();
            Application.Run(Application.OpenForms["MainFormDSkin"]);
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogHelper.Loger.Write(LogType.Exception, "Application_ThreadException:" + e.ToString());
            LogHelper.Loger.Write(LogType.Exception, "Application_ThreadException:" + e.Exception.ToString());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogHelper.Loger.Write(LogType.Exception, "CurrentDomain_UnhandledException:" + e.ToString());
            LogHelper.Loger.Write(LogType.Exception, "CurrentDomain_UnhandledException:" + e.ExceptionObject.ToString());
        }
    }
}
