/*
 * Shows a skinned message box whose text, caption, buttons, default button and icon are all set in
 * the constructor. The constructor stores the chosen button set, and each of the three click
 * handlers reads it to map its slot to a DialogResult before closing. Escape always gives Cancel.
 * Slots fill from the right: btnThird is used by every set, btnSecond by two- and three-button
 * sets, and btnFirst only by three-button sets. SetIcon is public, so the picture can be changed
 * after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1591

namespace BRADARA.Common.FormsAlert
{
    public partial class FrmZZMessageBox : DSkin.Forms.DSkinForm
    {
        /// <summary>
        /// Message text.
        /// </summary>
        public string Msg
        {
            get => lblMsg.Text;
            set => lblMsg.Text = value;
        }

        /// <summary>
        /// Image to be displayed.
        /// </summary>
        public Image IconImage
        {
            // Setting this replaces the picture SetIcon chose from the icon value.
            get => picMsgIcon.Image;
            set => picMsgIcon.Image = value;
        }

        /// <summary>
        /// The button set passed to the constructor. The click handlers switch on it, so the
        /// meaning of each slot depends on it and must match what SetButtons laid out.
        /// </summary>
        private MessageBoxButtons _MessageBoxButtons;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmZZMessageBox" /> class.
        /// </summary>
        public FrmZZMessageBox(
            string text,
            string caption,
            MessageBoxButtons buttons,
            Class.ZZMessageBoxIcon icon)
        {
            InitializeComponent();

            _MessageBoxButtons = buttons;
            // The handlers overwrite this just before calling Close. A slot with no case for the
            // current set leaves it at None.
            DialogResult = DialogResult.None;

            // A blank or whitespace-only caption keeps the designer's title text rather than
            // clearing the title bar.
            if (!string.IsNullOrWhiteSpace(caption))
            {
                Text = caption;
            }

            lblMsg.Text = text;

            // This must run after InitializeComponent, because it hides the designer's three
            // buttons, relabels them and sets AcceptButton.
            SetButtons(buttons);
            SetIcon(icon);
        }
        private void FrmZZMessageBox_Load(object sender, EventArgs e)
        {
        }
        private void FrmZZMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void FrmZZMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives this key even when a button has focus, because the designer turns
            // on KeyPreview.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // This slot is shown only for YesNoCancel and AbortRetryIgnore, so those are the only
            // cases handled here.
            switch (_MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Abort;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Yes;
                    break;
            }
            Close();
        }
        private void btnSecond_Click(object sender, EventArgs e)
        {
            // In two-button sets this slot holds the default action. For example, with OKCancel it
            // is OK and btnThird is Cancel. There is no OK case because OK uses only btnThird.
            switch (_MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                    DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.Yes;
                    break;
            }
            Close();
        }

        private void btnThird_Click(object sender, EventArgs e)
        {
            // Every button set uses the rightmost slot, and for OK it is the only visible button.
            switch (_MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Ignore;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;
            }
            Close();
        }

        #region SetButtonText
        /// <summary>
        /// All three buttons are hidden first, then SetText shows only the ones this set needs. A
        /// value not listed leaves all three hidden. For YesNoCancel, the buttons read Yes, No,
        /// Cancel from left to right, and Yes is marked as the default.
        /// </summary>
        private void SetButtons(MessageBoxButtons button)
        {
            btnFirst.Visible = false;
            btnSecond.Visible = false;
            btnThird.Visible = false;
            switch (button)
            {
                case MessageBoxButtons.OK:
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_OK, true);
                    break;
                case MessageBoxButtons.OKCancel:
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_CANCEL, false);
                    SetText(btnSecond, Class.Language.Message.ZZ_DIALOG_OK, true);
                    break;
                case MessageBoxButtons.RetryCancel:
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_CANCEL, false);
                    SetText(btnSecond, Class.Language.Message.ZZ_DIALOG_RETRY, true);
                    break;
                case MessageBoxButtons.YesNo:
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_NO, false);
                    SetText(btnSecond, Class.Language.Message.ZZ_DIALOG_YES, true);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    SetText(btnSecond, Class.Language.Message.ZZ_DIALOG_NO, false);
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_CANCEL, false);
                    SetText(btnFirst, Class.Language.Message.ZZ_DIALOG_YES, true);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    SetText(btnSecond, Class.Language.Message.ZZ_DIALOG_RETRY, true);
                    SetText(btnFirst, Class.Language.Message.ZZ_DIALOG_ABORT, false);
                    SetText(btnThird, Class.Language.Message.ZZ_DIALOG_IGNORE, false);
                    break;
            }
        }

        /// <summary>
        /// Sets the label and makes the button visible. When isFocus is true, the button also
        /// becomes AcceptButton, so pressing Enter runs its Click handler and gives the same
        /// DialogResult as clicking it.
        /// </summary>
        private void SetText(DSkin.Controls.DSkinButton button, string text, bool isFocus = false)
        {
            button.Text = text;
            if (isFocus)
            {
                //焦点
                ActiveControl = button;
                AcceptButton = button;
            }
            button.Visible = true;
        }
        #endregion

        #region SetIcon
        /// <summary>
        /// Set the icon type of the form.
        /// </summary>
        public void SetIcon(Class.ZZMessageBoxIcon icon)
        {
            // A value outside these five cases leaves the designer's default picture in place.
            switch (icon)
            {
                case Class.ZZMessageBoxIcon.Information:
                    picMsgIcon.Image = Properties.Resources.sysmessagebox_inforFile;
                    break;
                case Class.ZZMessageBoxIcon.OK:
                    picMsgIcon.Image = Properties.Resources.sysmessagebox_okFile;
                    break;
                case Class.ZZMessageBoxIcon.Question:
                    picMsgIcon.Image = Properties.Resources.sysmessagebox_questionFile;
                    break;
                case Class.ZZMessageBoxIcon.Warning:
                    picMsgIcon.Image = Properties.Resources.sysmessagebox_warningFile;
                    break;
                case Class.ZZMessageBoxIcon.Error:
                    picMsgIcon.Image = Properties.Resources.sysmessagebox_errorFile;
                    break;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
