/*
 * Labelled input row made of a required mark, a header, a text box and a message label, all laid
 * out by the designer. The properties forward to these child controls, and some also keep a copy
 * in a field. When the text box validates, an empty entry fails only if a mark character is set. A
 * non-empty entry is matched against a regular expression taken from Pattern or ManulPattern. A
 * failure turns the message red and cancels the event so focus stays in the box; a match restores
 * the explanation text in silver.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;

namespace BRADARA.Common.Controls.DSkinExt
{
    public partial class DSkinValidTextBoxExt : DSkin.Controls.DSkinUserControl
    {
        /// <summary>
        /// These defaults reach the child controls only once the setters run; until then the
        /// designer's widths stay in place.
        /// </summary>
        private int _HeaderWidth = 30;
        private int _TextWidth = 80;
        private string _MarkChar = "*";
        /// <summary>
        /// Text shown in the idle state. Writing the field directly does not update the label; only
        /// the Explain setter does.
        /// </summary>
        public string _Explain = "";
        private ValidRegexPattern _Pattern = ValidRegexPattern.None;

        public DSkinValidTextBoxExt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置显示的标题
        /// </summary>
        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }
        /// <summary>
        /// 获取或设置标签显示的宽度
        /// </summary>
        public virtual int HeaderWidth
        {
            get { return _HeaderWidth; }
            set
            {
                _HeaderWidth = value;
                // A positive width fixes the label's width. Zero or a negative value switches the
                // label back to auto size, while the stored value is kept.
                if (_HeaderWidth > 0)
                {
                    lblHeader.AutoSize = false;
                    lblHeader.Width = _HeaderWidth;
                }
                else
                {
                    lblHeader.AutoSize = true;
                }
            }
        }
        /// <summary>
        /// 获取或设置标签显示标题的位置
        /// </summary>
        public ContentAlignment HeaderAlign
        {
            get { return lblHeader.TextAlign; }
            set { lblHeader.TextAlign = value; }
        }
        /// <summary>
        /// 获取或设置输入框显示的宽度
        /// </summary>
        public int TextWidth
        {
            get { return _TextWidth; }
            set
            {
                _TextWidth = value;
                // Values of zero or less are stored but leave the text box width as it is.
                if (_TextWidth > 0)
                {
                    txtBoxInput.Width = _TextWidth;
                }
            }
        }

        public string MarkChar
        {
            get
            {
                return _MarkChar;
            }
            set
            {
                // An empty mark makes the field optional, because validation checks MarkChar to
                // decide whether empty input is an error.
                _MarkChar = value;
                lblMust.Text = _MarkChar;
            }
        }

        public string Value
        {
            get { return txtBoxInput.Text; }
            set { txtBoxInput.Text = value; }
        }

        public string Explain
        {
            get { return _Explain; }
            set
            {
                _Explain = value;
                lblMessage.Text = _Explain;
            }
        }

        public string WaterText
        {
            get { return txtBoxInput.WaterText; }
            set { txtBoxInput.WaterText = value; }
        }

        public ValidRegexPattern Pattern
        {
            get
            {
                return _Pattern;
            }
            set
            {
                _Pattern = value;
            }
        }

        public string ManulPattern { get; set; }

        public int MaxChars
        {
            get { return txtBoxInput.MaxLength; }
            set { txtBoxInput.MaxLength = value; }
        }

        /// <summary>
        /// State 0 does nothing. Any other state turns the label red, and an empty msg keeps the
        /// current text, so the explanation itself becomes the error message.
        /// </summary>
        protected virtual void ShowMessage(string msg, int state = 0)
        {
            if (state == 0)//正确
                return;
            if (!string.IsNullOrEmpty(msg))
                lblMessage.Text = msg;
            lblMessage.ForeColor = Color.Red;
        }

        public virtual void ResetState()
        {
            lblMessage.ForeColor = Color.Silver;
            // Brings the label back to the idle state that ShowMessage changed.
            lblMessage.Text = _Explain;
        }

        private void txtBoxInput_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(Value))//为空不验证
            {
                if (!string.IsNullOrEmpty(MarkChar))
                {
                    // Removes the font tags from Header before building the message. For example,
                    // a Header of "<font color='red'>Name</font>" gives "Name不能为空！".
                    ShowMessage(string.Format("{0}不能为空！", Header.Replace("<font color='red'>", "").Replace("</font>", "")), 1);
                    // Cancelling keeps focus in the text box until the entry is valid.
                    e.Cancel = true;
                }
                return;
            }
            // With no pattern of either kind, any non-empty entry passes and the message is left
            // as it is.
            if (Pattern == ValidRegexPattern.None && string.IsNullOrEmpty(ManulPattern))
            {
                return;
            }
            // ManulPattern is used only when Pattern is None. Every other Pattern value uses the
            // same single fixed pattern string.
            if (!Regex.IsMatch(Value, Pattern == ValidRegexPattern.None ? ManulPattern : "PATTERN_PLACEHOLDER"))
            {
                ShowMessage("", 1);
                e.Cancel = true;
            }
            else
                ResetState();
        }

        private void txtBoxInput_MouseLeave(object sender, EventArgs e)
        {
        }
    }
}
