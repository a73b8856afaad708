/*
 * Shows FrmZZMessageBox modally through Show overloads that all funnel into the five-argument one,
 * which creates the form, sets an owner when one is given and returns whatever DialogResult the
 * form closes with. Missing arguments default to an empty caption, OK buttons and the Information
 * icon, while the icon-only overload derives the buttons from the icon.
 */
using System.Windows.Forms;

namespace BRADARA.Common.Class
{
    using BRADARA.Common.FormsAlert;

    /// <summary>
    /// 自定义消息框控件
    /// </summary>
    public static class ZZMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show (null, text, "");
        }
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, "");
        }
        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK);
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, ZZMessageBoxIcon.Information, buttons);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, ZZMessageBoxIcon icon)
        {
            // Returned unchanged as None, with no dialog, when icon is outside the listed values.
            DialogResult result = DialogResult.None;
            switch (icon)
            {
                case ZZMessageBoxIcon.Information:
                case ZZMessageBoxIcon.OK:
                case ZZMessageBoxIcon.Warning:
                case ZZMessageBoxIcon.Error:
                    result = Show(owner, text, caption, icon, MessageBoxButtons.OK);
                    break;
                case ZZMessageBoxIcon.Question:
                    // Question is the one icon that gets Yes and No buttons.
                    result = Show(owner, text, caption, icon, MessageBoxButtons.YesNo);
                    break;
            }
            return result;
        }
        public static DialogResult Show(string text, string caption, ZZMessageBoxIcon icon)
        {
            return Show(null, text, caption, icon);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, ZZMessageBoxIcon.Information, buttons);
        }
        public static DialogResult Show(string text, string caption, ZZMessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, icon, buttons);
        }
        public static DialogResult Show(string text, ZZMessageBoxIcon icon, MessageBoxButtons buttons)
        {
            // Same as the caption overload with an empty caption.
            return Show(null, text, "", icon, buttons);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, ZZMessageBoxIcon icon, MessageBoxButtons buttons)
        {
            FrmZZMessageBox messageBox = new FrmZZMessageBox(text, caption, buttons, icon);
            if (owner != null)
            {
                // A control that is not a Form, such as a user control, gives the form it is on.
                messageBox.Owner = (owner as Control)?.FindForm();
            }
            // Blocks until the form closes.
            return messageBox.ShowDialog();
        }
    }
}
