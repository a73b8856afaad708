/*
 * Holds the process entry point, marked single-threaded apartment as Windows Forms requires, and
 * two handlers whose signatures match the UI-thread exception event and the app-domain
 * unhandled-exception event.
 */
using System;
using System.Windows.Forms;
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
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
    }
}
