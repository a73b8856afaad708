/*
 * Provides the application's entry point and two handlers that log unhandled exceptions, one for
 * the app domain and one for Windows Forms threads. The Windows Forms handler also shows an error
 * message box when the exception is an UnauthorizedAccessException. Both handlers write the event
 * arguments and then the exception text to the exception log.
 */
using System;
using System.Windows.Forms;

using BRADARA.Common.Class;
using BRADARA.Common;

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
