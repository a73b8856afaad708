/*
 * Run passes MainFormDSkin to FormHandler.ShowOrActive to start the main window.
 */
using BRADARA.Common.Libs;

namespace BRADARA.HJSXJ
{
    public class Launcher
    {
        public void Run()
        {
            FormHandler.ShowOrActive<MainFormDSkin>();
        }
    }
}
