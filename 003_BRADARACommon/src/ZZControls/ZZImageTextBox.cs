/*
 * Wraps a DSkin text box and a small picture box in a bordered user control, and restyles the
 * outer border, background and icon for three states: normal, focused and warning. Focus, mouse
 * and click events from both the control and its inner text box all go to one Enter handler and
 * one Leave handler, so whichever event fires last decides the look. ValidateInput applies the
 * warning state when the text is blank, and callers can also call Warning directly. The state
 * properties only store values, which take effect the next time a handler or Warning runs.
 */
using DSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRADARA.Common.Properties;

namespace BRADARA.Common.ZZControls
{
    /// <summary>
    /// Public pass-through properties expose the inner text box and the icon, while the Normal,
    /// Focus and Warning properties hold the styling for each state that the handlers read.
    /// </summary>
    public class ZZImageTextBox : DSkinUserControl
    {
        /// <summary>
        /// Stays null here, so Dispose only disposes it when something else has assigned a
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DSkin.Controls.DSkinPictureBox picIconImage;
        private DSkin.Controls.DSkinTextBox txtTextBox;
        /// <summary>
        /// An empty Color or a null Image in these fields is skipped by the handlers, so each state
        /// changes only the parts that were set and leaves the rest as the previous state left
        /// them.
        /// </summary>
        private Color _NormalBorderColor;
        private Color _NormalBackColor;
        private Image _NormalBackgroundImage;
        private Image _NormalIconImage;
        private Color _FocusBorderColor;
        private Color _FocusBackColor;
        private Image _FocusBackgroundImage;
        private Image _FocusIconImage;
        private Color _WarningBorderColor;
        private Color _WarningBackColor;
        private Image _WarningBackgroundImage;
        private Image _WarningIconImage;
        /// <summary>
        /// The bold flags matter only when the matching border color is set, because the width of 2
        /// is applied inside that color check.
        /// </summary>
        private bool _FocusBorderBold;
        private bool _WarningBorderBold;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZZImageTextBox()
        {
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the inner text box, so ValidateInput checks exactly what the user
        /// typed.
        /// </summary>
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.Text = value;
            }
        }

        /// <summary>
        /// Like Font below, this styles only the typed text; the outer control's colors come from
        /// the state handlers.
        /// </summary>
        public Color ForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.ForeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.ForeColor = value;
            }
        }

        public Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.Font;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.Font = value;
            }
        }

        /// <summary>
        /// This is the same picture box the handlers overwrite, so an icon set here lasts only
        /// until a handler or Warning runs with a non-null icon for its state.
        /// </summary>
        public Image IconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picIconImage.Image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picIconImage.Image = value;
            }
        }

        /// <summary>
        /// This is the border of the icon box itself, separate from the outer border that the state
        /// handlers recolor.
        /// </summary>
        public int IconImageBordersAllWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picIconImage.Borders.AllWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picIconImage.Borders.AllWidth = value;
            }
        }

        public Color IconImageBordersAllColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picIconImage.Borders.AllColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picIconImage.Borders.AllColor = value;
            }
        }

        public Color IconImageBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picIconImage.BackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picIconImage.BackColor = value;
            }
        }

        public Color TextBoxBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.BackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.BackColor = value;
            }
        }

        /// <summary>
        /// WaterText, PasswordChar and MaxLength are forwarded unchanged to the inner text box,
        /// which enforces them.
        /// </summary>
        public string WaterText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.WaterText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.WaterText = value;
            }
        }

        public char PasswordChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.PasswordChar;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.PasswordChar = value;
            }
        }

        public int MaxLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.txtTextBox.MaxLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.txtTextBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Setting a state value only stores it; nothing repaints until Enter, Leave or Warning
        /// reads it, so set these before the control is first used.
        /// </summary>
        public Color NormalBorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NormalBorderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NormalBorderColor = value;
            }
        }

        public Color NormalBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NormalBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NormalBackColor = value;
            }
        }

        public Image NormalBackgroundImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NormalBackgroundImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NormalBackgroundImage = value;
            }
        }

        public Image NormalIconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NormalIconImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NormalIconImage = value;
            }
        }

        public Color FocusBorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FocusBorderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._FocusBorderColor = value;
            }
        }

        public Color FocusBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FocusBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._FocusBackColor = value;
            }
        }

        public Image FocusBackgroundImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FocusBackgroundImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._FocusBackgroundImage = value;
            }
        }

        public Image FocusIconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FocusIconImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._FocusIconImage = value;
            }
        }

        public Color WarningBorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._WarningBorderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._WarningBorderColor = value;
            }
        }

        public Color WarningBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._WarningBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._WarningBackColor = value;
            }
        }

        public Image WarningBackgroundImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._WarningBackgroundImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._WarningBackgroundImage = value;
            }
        }

        public Image WarningIconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._WarningIconImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._WarningIconImage = value;
            }
        }

        public bool FocusBorderBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FocusBorderBold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._FocusBorderBold = value;
            }
        }

        public bool WarningBorderBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._WarningBorderBold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._WarningBorderBold = value;
            }
        }

        /// <summary>
        /// Runs on focus, mouse entry and click of the control, and on focus or mouse entry of the
        /// inner text box. For example, FocusBorderColor blue with FocusBorderBold true gives a
        /// blue border 2 wide; with bold false the width keeps whatever it was. A null
        /// FocusIconImage returns early and leaves the current icon in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZZImageTextBox_Enter(object sender, EventArgs e)
        {
            if (!this.FocusBorderColor.IsEmpty)
            {
                base.Borders.AllColor = this.FocusBorderColor;
                if (this.FocusBorderBold)
                    base.Borders.AllWidth = 2;
            }
            if (!this.FocusBackColor.IsEmpty)
                this.BackColor = this.FocusBackColor;
            if (this.FocusBackgroundImage != null)
                this.BackgroundImage = this.FocusBackgroundImage;
            if (this.FocusIconImage == null)
                return;
            this.picIconImage.Image = this.FocusIconImage;
        }

        /// <summary>
        /// Runs on focus loss and mouse exit of either the control or the text box, so moving the
        /// mouse out restores normal styling even while the box still has focus. The border width
        /// goes back to 1 only when NormalBorderColor is set; otherwise a width of 2 left by focus
        /// or warning remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZZImageTextBox_Leave(object sender, EventArgs e)
        {
            if (!this.NormalBorderColor.IsEmpty)
            {
                base.Borders.AllColor = this.NormalBorderColor;
                base.Borders.AllWidth = 1;
            }
            if (!this.NormalBackColor.IsEmpty)
                this.BackColor = this.NormalBackColor;
            if (this.NormalBackgroundImage != null)
                this.BackgroundImage = this.NormalBackgroundImage;
            if (this.NormalIconImage == null)
                return;
            this.picIconImage.Image = this.NormalIconImage;
        }

        /// <summary>
        /// 校验
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidateInput()
        {
            // IsNullOrWhiteSpace rejects null, empty and spaces-only text; for example "  " fails
            // while " a " passes. Warning runs before Focus, and if focusing raises Enter, the
            // focus handler then replaces any part whose focus value is set.
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                this.Warning();
                this.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 警告
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warning()
        {
            // Follows the same skip-if-unset rule as the handlers. The warning look lasts until
            // the next Enter or Leave, including one raised by the mouse moving over the control.
            if (!this.WarningBorderColor.IsEmpty)
            {
                base.Borders.AllColor = this.WarningBorderColor;
                if (this.WarningBorderBold)
                    base.Borders.AllWidth = 2;
            }
            if (!this.WarningBackColor.IsEmpty)
                this.BackColor = this.WarningBackColor;
            if (this.WarningBackgroundImage != null)
                this.BackgroundImage = this.WarningBackgroundImage;
            if (this.WarningIconImage == null)
                return;
            this.picIconImage.Image = this.WarningIconImage;
        }

        /// <summary>
        /// 全选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectAll()
        {
            // Forwards to the inner text box, where the typed text lives.
            this.txtTextBox.SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The child controls sit in Controls and are disposed by the base call, so components
            // only matters if something assigned it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 272x34 control with the 24x24 icon at (4,5) and the 233x18 text box at
        /// (32,8). The text box has every border width set to 0 and white border colors, so only
        /// the outer gray (191,191,191) border drawn through DuiBackgroundRender shows. Both the
        /// inner box and the control itself are wired to the same Enter and Leave handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.picIconImage = new DSkin.Controls.DSkinPictureBox();
            this.txtTextBox = new DSkin.Controls.DSkinTextBox();
            this.SuspendLayout();
            this.picIconImage.Image = Resources.icon_user_24;
            this.picIconImage.Images = new System.Drawing.Image[]
    {
        Resources.icon_user_24
    };
            this.picIconImage.Interval = 40;
            this.picIconImage.Location = new System.Drawing.Point(4, 5);
            this.picIconImage.Name = "picIconImage";
            this.picIconImage.Size = new System.Drawing.Size(24, 24);
            this.picIconImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picIconImage.TabIndex = 99;
            this.picIconImage.TabStop = false;
            this.txtTextBox.BackColor = Color.White;
            this.txtTextBox.BitmapCache = false;
            this.txtTextBox.BorderColor = Color.White;
            this.txtTextBox.Borders.AllWidth = 0;
            this.txtTextBox.Borders.BottomWidth = 0;
            this.txtTextBox.Borders.LeftWidth = 0;
            this.txtTextBox.Borders.RightWidth = 0;
            this.txtTextBox.Borders.TopWidth = 0;
            this.txtTextBox.BorderStyle = BorderStyle.None;
            this.txtTextBox.FocusedBorderColor = Color.White;
            this.txtTextBox.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtTextBox.ForeColor = Color.FromArgb(64, 64, 64);
            this.txtTextBox.HoverBorderColor = Color.White;
            this.txtTextBox.Location = new System.Drawing.Point(32, 8);
            this.txtTextBox.Name = "txtTextBox";
            this.txtTextBox.Size = new System.Drawing.Size(233, 18);
            this.txtTextBox.TabIndex = 0;
            this.txtTextBox.TransparencyKey = Color.Empty;
            this.txtTextBox.WaterFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtTextBox.WaterText = "";
            this.txtTextBox.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.txtTextBox.WordWrap = false;
            this.txtTextBox.Enter += new EventHandler(this.ZZImageTextBox_Enter);
            this.txtTextBox.Leave += new EventHandler(this.ZZImageTextBox_Leave);
            this.txtTextBox.MouseEnter += new EventHandler(this.ZZImageTextBox_Enter);
            this.txtTextBox.MouseLeave += new EventHandler(this.ZZImageTextBox_Leave);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Borders.AllColor = Color.FromArgb(191, 191, 191);
            base.Borders.BottomColor = Color.FromArgb(191, 191, 191);
            base.Borders.LeftColor = Color.FromArgb(191, 191, 191);
            base.Borders.RightColor = Color.FromArgb(191, 191, 191);
            base.Borders.TopColor = Color.FromArgb(191, 191, 191);
            base.Controls.Add(this.txtTextBox);
            base.Controls.Add(this.picIconImage);
            base.DuiBackgroundRender.RenderBorders = true;
            base.Name = "ZZImageTextBox";
            base.Size = new Size(272, 34);
            base.Click += new EventHandler(this.ZZImageTextBox_Enter);
            base.Enter += new EventHandler(this.ZZImageTextBox_Enter);
            base.Leave += new EventHandler(this.ZZImageTextBox_Leave);
            base.MouseEnter += new EventHandler(this.ZZImageTextBox_Enter);
            base.MouseLeave += new EventHandler(this.ZZImageTextBox_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
