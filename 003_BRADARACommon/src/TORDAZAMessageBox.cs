/*
 * Shows FrmMessageBox as a modal dialog through a set of Show overloads that all end in the
 * five-argument one, which builds the form, attaches an optional owner and returns the dialog
 * result. Shorter overloads fill in an empty caption, the OK button or the Information picture.
 * The picture-only overload picks the buttons from the picture instead.
 */
using System.Windows.Forms;

namespace BRADARA.Common
{
    using BRADARA.Common.FormsAlert;

    public static class TORDAZAMessageBox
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
            return Show(null, text, caption, MessageBoxPicture.Information, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxPicture picture)
        {
            // Stays None, and no form is shown, for a picture value not listed in the switch.
            DialogResult result = DialogResult.None;
            // Question gets Yes and No buttons; Information, OK, Warning and Error get OK alone.
            switch (picture)
            {
                case MessageBoxPicture.Information:
                case MessageBoxPicture.OK:
                case MessageBoxPicture.Warning:
                case MessageBoxPicture.Error:
                    result = Show(owner, text, caption, picture, MessageBoxButtons.OK);
                    break;
                case MessageBoxPicture.Question:
                    result = Show(owner, text, caption, picture, MessageBoxButtons.YesNo);
                    break;
            }
            return result;
        }

        public static DialogResult Show(string text, string caption, MessageBoxPicture picture)
        {
            return Show(null, text, caption, picture);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, MessageBoxPicture.Information, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxPicture icon, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, icon, buttons);
        }
        
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxPicture icon, MessageBoxButtons buttons)
        {
            FrmMessageBox messageBox = new FrmMessageBox(text, caption, buttons, icon);
            if (owner != null)
            {
                // A control that is not a Form, such as a user control, gives the form it is on.
                messageBox.Owner = (owner as Control)?.FindForm();
            }            
            return messageBox.ShowDialog();
        }
    }
}
