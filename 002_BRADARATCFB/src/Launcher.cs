/*
 * Opens the main form through FormHandler.ShowOrActive when Run is called.
 */
using BRADARA.Common.Libs;

namespace BRADARA.TCFB
{
    public class Launcher
    {
        public void Run()
        {
            FormHandler.ShowOrActive<FrmMain>();
        }
    }
}
