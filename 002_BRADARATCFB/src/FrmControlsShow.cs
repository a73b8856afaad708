/*
 * Shows a fixed window of DSkin buttons and two radio buttons, with no behaviour of its own. The
 * constructor runs InitializeComponent, which builds every control with layout suspended, adds
 * them to the form and then resumes layout.
 */
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.Forms;
using q3uifC6dT931xg0UY6;
using BRADARA.TCFB.Properties;

namespace BRADARA.TCFB
{
    public class FrmControlsShow : DSkinForm
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DSkinButton dSkinButton8;
        private DSkinButton dSkinButton7;
        private DSkinButton dSkinButton1;
        private DSkinButton dSkinButton2;
        private DSkinButton dSkinButton3;
        private DSkinButton dSkinButton4;
        private DSkinButton dSkinButton5;
        private DSkinButton dSkinButton6;
        private DSkinButton dSkinButton9;
        private DSkinButton dSkinButton10;
        private DSkinButton dSkinButton11;
        private DSkinButton dSkinButton12;
        private DSkinButton dSkinButton13;
        private DSkinRadioButton dSkinRadioButton1;
        private DSkinRadioButton dSkinRadioButton2;
        private DSkinButton btnImport2;

        public FrmControlsShow()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and names are looked up by index through StringTable.Ushn1vyok. Top-right anchors
        /// keep the buttons' distance from the right edge when the window resizes, and btnImport2's
        /// distance from both the right and bottom edges.
        /// </summary>
        private void InitializeComponent()
        {
            this.dSkinButton8 = new DSkinButton();
            this.dSkinButton7 = new DSkinButton();
            this.dSkinButton1 = new DSkinButton();
            this.dSkinButton2 = new DSkinButton();
            this.dSkinButton3 = new DSkinButton();
            this.dSkinButton4 = new DSkinButton();
            this.dSkinButton5 = new DSkinButton();
            this.dSkinButton6 = new DSkinButton();
            this.dSkinButton9 = new DSkinButton();
            this.dSkinButton10 = new DSkinButton();
            this.dSkinButton11 = new DSkinButton();
            this.dSkinButton12 = new DSkinButton();
            this.dSkinButton13 = new DSkinButton();
            this.dSkinRadioButton1 = new DSkinRadioButton();
            this.dSkinRadioButton2 = new DSkinRadioButton();
            this.btnImport2 = new DSkinButton();
            this.SuspendLayout();
            // 
            // dSkinButton8
            // 
            this.dSkinButton8.AdaptImage = true;
            this.dSkinButton8.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton8.BaseColor = Color.White;
            this.dSkinButton8.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton8.ButtonBorderWidth = 1;
            this.dSkinButton8.DialogResult = DialogResult.None;
            this.dSkinButton8.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton8.ForeColor = Color.Black;
            this.dSkinButton8.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton8.HoverImage = null;
            this.dSkinButton8.IsPureColor = true;
            this.dSkinButton8.Location = new Point(114, 51);
            this.dSkinButton8.Name = StringTable.Ushn1vyok(566);
            this.dSkinButton8.NormalImage = null;
            this.dSkinButton8.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton8.PressedImage = null;
            this.dSkinButton8.Radius = 3;
            this.dSkinButton8.ShowButtonBorder = true;
            this.dSkinButton8.Size = new Size(83, 28);
            this.dSkinButton8.TabIndex = 7;
            this.dSkinButton8.Text = StringTable.Ushn1vyok(594);
            this.dSkinButton8.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton8.TextPadding = 0;
            this.dSkinButton8.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton7
            // 
            this.dSkinButton7.AdaptImage = true;
            this.dSkinButton7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton7.BaseColor = Color.White;
            this.dSkinButton7.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton7.ButtonBorderWidth = 1;
            this.dSkinButton7.DialogResult = DialogResult.None;
            this.dSkinButton7.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton7.ForeColor = Color.Black;
            this.dSkinButton7.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton7.HoverImage = null;
            this.dSkinButton7.IsPureColor = true;
            this.dSkinButton7.Location = new Point(25, 51);
            this.dSkinButton7.Name = StringTable.Ushn1vyok(602);
            this.dSkinButton7.NormalImage = null;
            this.dSkinButton7.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton7.PressedImage = null;
            this.dSkinButton7.Radius = 3;
            this.dSkinButton7.ShowButtonBorder = true;
            this.dSkinButton7.Size = new Size(83, 28);
            this.dSkinButton7.TabIndex = 8;
            this.dSkinButton7.Text = StringTable.Ushn1vyok(630);
            this.dSkinButton7.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton7.TextPadding = 0;
            this.dSkinButton7.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.AdaptImage = true;
            this.dSkinButton1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton1.BaseColor = Color.White;
            this.dSkinButton1.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = DialogResult.None;
            this.dSkinButton1.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton1.ForeColor = Color.Black;
            this.dSkinButton1.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.IsPureColor = true;
            this.dSkinButton1.Location = new Point(203, 51);
            this.dSkinButton1.Name = StringTable.Ushn1vyok(638);
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 3;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new Size(83, 28);
            this.dSkinButton1.TabIndex = 7;
            this.dSkinButton1.Text = StringTable.Ushn1vyok(666);
            this.dSkinButton1.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton2
            // 
            this.dSkinButton2.AdaptImage = true;
            this.dSkinButton2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton2.BaseColor = Color.White;
            this.dSkinButton2.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.dSkinButton2.ButtonBorderWidth = 1;
            this.dSkinButton2.DialogResult = DialogResult.None;
            this.dSkinButton2.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton2.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton2.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton2.HoverImage = null;
            this.dSkinButton2.Image = Resources.icon_trashcan_blue_16;
            this.dSkinButton2.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton2.ImageOffset = new Point(13, 0);
            this.dSkinButton2.IsPureColor = true;
            this.dSkinButton2.Location = new Point(25, 163);
            this.dSkinButton2.Name = StringTable.Ushn1vyok(674);
            this.dSkinButton2.NormalImage = null;
            this.dSkinButton2.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton2.PressedImage = null;
            this.dSkinButton2.Radius = 3;
            this.dSkinButton2.ShowButtonBorder = true;
            this.dSkinButton2.Size = new Size(74, 28);
            this.dSkinButton2.TabIndex = 8;
            this.dSkinButton2.Text = StringTable.Ushn1vyok(630);
            this.dSkinButton2.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton2.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton2.TextPadding = 0;
            this.dSkinButton2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton3
            // 
            this.dSkinButton3.AdaptImage = true;
            this.dSkinButton3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton3.BaseColor = Color.White;
            this.dSkinButton3.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.dSkinButton3.ButtonBorderWidth = 1;
            this.dSkinButton3.DialogResult = DialogResult.None;
            this.dSkinButton3.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton3.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton3.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton3.HoverImage = null;
            this.dSkinButton3.Image = Resources.icon_import_blue_16;
            this.dSkinButton3.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton3.ImageOffset = new Point(13, 0);
            this.dSkinButton3.IsPureColor = true;
            this.dSkinButton3.Location = new Point(105, 163);
            this.dSkinButton3.Name = StringTable.Ushn1vyok(702);
            this.dSkinButton3.NormalImage = null;
            this.dSkinButton3.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton3.PressedImage = null;
            this.dSkinButton3.Radius = 3;
            this.dSkinButton3.ShowButtonBorder = true;
            this.dSkinButton3.Size = new Size(74, 28);
            this.dSkinButton3.TabIndex = 8;
            this.dSkinButton3.Text = StringTable.Ushn1vyok(594);
            this.dSkinButton3.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton3.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton3.TextPadding = 0;
            this.dSkinButton3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton4
            // 
            this.dSkinButton4.AdaptImage = true;
            this.dSkinButton4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton4.BaseColor = Color.White;
            this.dSkinButton4.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton4.ButtonBorderWidth = 1;
            this.dSkinButton4.DialogResult = DialogResult.None;
            this.dSkinButton4.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton4.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton4.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton4.HoverImage = null;
            this.dSkinButton4.Image = Resources.icon_trashcan_blue_16;
            this.dSkinButton4.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton4.ImageOffset = new Point(13, 0);
            this.dSkinButton4.IsPureColor = true;
            this.dSkinButton4.Location = new Point(25, 197);
            this.dSkinButton4.Name = StringTable.Ushn1vyok(730);
            this.dSkinButton4.NormalImage = null;
            this.dSkinButton4.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton4.PressedImage = null;
            this.dSkinButton4.Radius = 3;
            this.dSkinButton4.ShowButtonBorder = true;
            this.dSkinButton4.Size = new Size(74, 28);
            this.dSkinButton4.TabIndex = 8;
            this.dSkinButton4.Text = StringTable.Ushn1vyok(630);
            this.dSkinButton4.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton4.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton4.TextPadding = 0;
            this.dSkinButton4.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton5
            // 
            this.dSkinButton5.AdaptImage = true;
            this.dSkinButton5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton5.BaseColor = Color.White;
            this.dSkinButton5.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton5.ButtonBorderWidth = 1;
            this.dSkinButton5.DialogResult = DialogResult.None;
            this.dSkinButton5.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton5.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton5.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton5.HoverImage = null;
            this.dSkinButton5.Image = Resources.icon_import_blue_16;
            this.dSkinButton5.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton5.ImageOffset = new Point(13, 0);
            this.dSkinButton5.IsPureColor = true;
            this.dSkinButton5.Location = new Point(105, 197);
            this.dSkinButton5.Name = StringTable.Ushn1vyok(758);
            this.dSkinButton5.NormalImage = null;
            this.dSkinButton5.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton5.PressedImage = null;
            this.dSkinButton5.Radius = 3;
            this.dSkinButton5.ShowButtonBorder = true;
            this.dSkinButton5.Size = new Size(74, 28);
            this.dSkinButton5.TabIndex = 8;
            this.dSkinButton5.Text = StringTable.Ushn1vyok(594);
            this.dSkinButton5.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton5.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton5.TextPadding = 0;
            this.dSkinButton5.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton6
            // 
            this.dSkinButton6.AdaptImage = true;
            this.dSkinButton6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton6.BaseColor = Color.White;
            this.dSkinButton6.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton6.ButtonBorderWidth = 1;
            this.dSkinButton6.DialogResult = DialogResult.None;
            this.dSkinButton6.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton6.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton6.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton6.HoverImage = null;
            this.dSkinButton6.Image = Resources.icon_delete_16;
            this.dSkinButton6.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton6.ImageOffset = new Point(13, 0);
            this.dSkinButton6.IsPureColor = true;
            this.dSkinButton6.Location = new Point(25, 95);
            this.dSkinButton6.Name = StringTable.Ushn1vyok(786);
            this.dSkinButton6.NormalImage = null;
            this.dSkinButton6.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton6.PressedImage = null;
            this.dSkinButton6.Radius = 3;
            this.dSkinButton6.ShowButtonBorder = true;
            this.dSkinButton6.Size = new Size(74, 28);
            this.dSkinButton6.TabIndex = 8;
            this.dSkinButton6.Text = StringTable.Ushn1vyok(630);
            this.dSkinButton6.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton6.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton6.TextPadding = 0;
            this.dSkinButton6.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton9
            // 
            this.dSkinButton9.AdaptImage = true;
            this.dSkinButton9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton9.BaseColor = Color.White;
            this.dSkinButton9.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton9.ButtonBorderWidth = 1;
            this.dSkinButton9.DialogResult = DialogResult.None;
            this.dSkinButton9.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton9.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton9.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton9.HoverImage = null;
            this.dSkinButton9.Image = Resources.icon_download_16;
            this.dSkinButton9.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton9.ImageOffset = new Point(13, 0);
            this.dSkinButton9.IsPureColor = true;
            this.dSkinButton9.Location = new Point(105, 95);
            this.dSkinButton9.Name = StringTable.Ushn1vyok(814);
            this.dSkinButton9.NormalImage = null;
            this.dSkinButton9.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton9.PressedImage = null;
            this.dSkinButton9.Radius = 3;
            this.dSkinButton9.ShowButtonBorder = true;
            this.dSkinButton9.Size = new Size(74, 28);
            this.dSkinButton9.TabIndex = 8;
            this.dSkinButton9.Text = StringTable.Ushn1vyok(594);
            this.dSkinButton9.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton9.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton9.TextPadding = 0;
            this.dSkinButton9.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton10
            // 
            this.dSkinButton10.AdaptImage = true;
            this.dSkinButton10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton10.BaseColor = Color.White;
            this.dSkinButton10.ButtonBorderColor = Color.FromArgb(185, 185, 185);
            this.dSkinButton10.ButtonBorderWidth = 1;
            this.dSkinButton10.DialogResult = DialogResult.None;
            this.dSkinButton10.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton10.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton10.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton10.HoverImage = null;
            this.dSkinButton10.Image = Resources.icon_share_16;
            this.dSkinButton10.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton10.ImageOffset = new Point(13, 0);
            this.dSkinButton10.IsPureColor = true;
            this.dSkinButton10.Location = new Point(185, 95);
            this.dSkinButton10.Name = StringTable.Ushn1vyok(842);
            this.dSkinButton10.NormalImage = null;
            this.dSkinButton10.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton10.PressedImage = null;
            this.dSkinButton10.Radius = 3;
            this.dSkinButton10.ShowButtonBorder = true;
            this.dSkinButton10.Size = new Size(74, 28);
            this.dSkinButton10.TabIndex = 8;
            this.dSkinButton10.Text = StringTable.Ushn1vyok(666);
            this.dSkinButton10.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton10.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton10.TextPadding = 0;
            this.dSkinButton10.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton11
            // 
            this.dSkinButton11.AdaptImage = true;
            this.dSkinButton11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton11.BaseColor = Color.White;
            this.dSkinButton11.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.dSkinButton11.ButtonBorderWidth = 1;
            this.dSkinButton11.DialogResult = DialogResult.None;
            this.dSkinButton11.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton11.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton11.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton11.HoverImage = null;
            this.dSkinButton11.Image = Resources.icon_download_blue_16;
            this.dSkinButton11.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton11.ImageOffset = new Point(13, 0);
            this.dSkinButton11.IsPureColor = true;
            this.dSkinButton11.Location = new Point(105, 129);
            this.dSkinButton11.Name = StringTable.Ushn1vyok(872);
            this.dSkinButton11.NormalImage = null;
            this.dSkinButton11.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton11.PressedImage = null;
            this.dSkinButton11.Radius = 3;
            this.dSkinButton11.ShowButtonBorder = true;
            this.dSkinButton11.Size = new Size(74, 28);
            this.dSkinButton11.TabIndex = 9;
            this.dSkinButton11.Text = StringTable.Ushn1vyok(594);
            this.dSkinButton11.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton11.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton11.TextPadding = 0;
            this.dSkinButton11.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton12
            // 
            this.dSkinButton12.AdaptImage = true;
            this.dSkinButton12.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton12.BaseColor = Color.White;
            this.dSkinButton12.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.dSkinButton12.ButtonBorderWidth = 1;
            this.dSkinButton12.DialogResult = DialogResult.None;
            this.dSkinButton12.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton12.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton12.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton12.HoverImage = null;
            this.dSkinButton12.Image = Resources.icon_delete_blue_16;
            this.dSkinButton12.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton12.ImageOffset = new Point(13, 0);
            this.dSkinButton12.IsPureColor = true;
            this.dSkinButton12.Location = new Point(25, 129);
            this.dSkinButton12.Name = StringTable.Ushn1vyok(902);
            this.dSkinButton12.NormalImage = null;
            this.dSkinButton12.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton12.PressedImage = null;
            this.dSkinButton12.Radius = 3;
            this.dSkinButton12.ShowButtonBorder = true;
            this.dSkinButton12.Size = new Size(74, 28);
            this.dSkinButton12.TabIndex = 10;
            this.dSkinButton12.Text = StringTable.Ushn1vyok(630);
            this.dSkinButton12.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton12.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton12.TextPadding = 0;
            this.dSkinButton12.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinButton13
            // 
            this.dSkinButton13.AdaptImage = true;
            this.dSkinButton13.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dSkinButton13.BaseColor = Color.White;
            this.dSkinButton13.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.dSkinButton13.ButtonBorderWidth = 1;
            this.dSkinButton13.DialogResult = DialogResult.None;
            this.dSkinButton13.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinButton13.ForeColor = Color.FromArgb(103, 103, 103);
            this.dSkinButton13.HoverColor = Color.FromArgb(252, 252, 252);
            this.dSkinButton13.HoverImage = null;
            this.dSkinButton13.Image = Resources.icon_share_blue_16;
            this.dSkinButton13.ImageAlign = ContentAlignment.MiddleLeft;
            this.dSkinButton13.ImageOffset = new Point(13, 0);
            this.dSkinButton13.IsPureColor = true;
            this.dSkinButton13.Location = new Point(185, 129);
            this.dSkinButton13.Name = StringTable.Ushn1vyok(932);
            this.dSkinButton13.NormalImage = null;
            this.dSkinButton13.PressColor = Color.FromArgb(248, 248, 248);
            this.dSkinButton13.PressedImage = null;
            this.dSkinButton13.Radius = 3;
            this.dSkinButton13.ShowButtonBorder = true;
            this.dSkinButton13.Size = new Size(74, 28);
            this.dSkinButton13.TabIndex = 9;
            this.dSkinButton13.Text = StringTable.Ushn1vyok(666);
            this.dSkinButton13.TextAlign = ContentAlignment.MiddleCenter;
            this.dSkinButton13.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.dSkinButton13.TextPadding = 0;
            this.dSkinButton13.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinRadioButton1
            // 
            this.dSkinRadioButton1.CheckAlign = ContentAlignment.MiddleLeft;
            this.dSkinRadioButton1.Checked = false;
            this.dSkinRadioButton1.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton1.CheckFlagColorDisabled = Color.Gray;
            this.dSkinRadioButton1.CheckRectBackColorDisabled = Color.Silver;
            this.dSkinRadioButton1.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton1.CheckRectBackColorNormal = Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton1.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton1.CheckRectColor = Color.DodgerBlue;
            this.dSkinRadioButton1.CheckRectColorDisabled = Color.Gray;
            this.dSkinRadioButton1.CheckRectWidth = 14;
            this.dSkinRadioButton1.CheckState = CheckState.Unchecked;
            this.dSkinRadioButton1.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinRadioButton1.InnerPaddingWidth = 2;
            this.dSkinRadioButton1.InnerRectInflate = 4;
            this.dSkinRadioButton1.Location = new Point(25, 255);
            this.dSkinRadioButton1.Name = StringTable.Ushn1vyok(962);
            this.dSkinRadioButton1.Size = new Size(61, 23);
            this.dSkinRadioButton1.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton1.TabIndex = 16;
            this.dSkinRadioButton1.Text = StringTable.Ushn1vyok(1000);
            this.dSkinRadioButton1.TextColorDisabled = Color.Gray;
            this.dSkinRadioButton1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // dSkinRadioButton2
            // 
            this.dSkinRadioButton2.CheckAlign = ContentAlignment.MiddleLeft;
            this.dSkinRadioButton2.Checked = false;
            this.dSkinRadioButton2.CheckFlagColor = Color.FromArgb(93, 151, 2);
            this.dSkinRadioButton2.CheckFlagColorDisabled = Color.Gray;
            this.dSkinRadioButton2.CheckRectBackColorDisabled = Color.Silver;
            this.dSkinRadioButton2.CheckRectBackColorHighLight = Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton2.CheckRectBackColorNormal = Color.FromArgb(246, 239, 219);
            this.dSkinRadioButton2.CheckRectBackColorPressed = Color.FromArgb(239, 226, 188);
            this.dSkinRadioButton2.CheckRectColor = Color.DodgerBlue;
            this.dSkinRadioButton2.CheckRectColorDisabled = Color.Gray;
            this.dSkinRadioButton2.CheckRectWidth = 14;
            this.dSkinRadioButton2.CheckState = CheckState.Unchecked;
            this.dSkinRadioButton2.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dSkinRadioButton2.InnerPaddingWidth = 2;
            this.dSkinRadioButton2.InnerRectInflate = 4;
            this.dSkinRadioButton2.Location = new Point(105, 255);
            this.dSkinRadioButton2.Name = StringTable.Ushn1vyok(1010);
            this.dSkinRadioButton2.Size = new Size(61, 23);
            this.dSkinRadioButton2.SpaceBetweenCheckMarkAndText = 3;
            this.dSkinRadioButton2.TabIndex = 16;
            this.dSkinRadioButton2.Text = StringTable.Ushn1vyok(1048);
            this.dSkinRadioButton2.TextColorDisabled = Color.Gray;
            this.dSkinRadioButton2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // btnImport2
            // 
            this.btnImport2.AdaptImage = true;
            this.btnImport2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnImport2.BaseColor = Color.White;
            this.btnImport2.ButtonBorderColor = Color.FromArgb(17, 189, 235);
            this.btnImport2.ButtonBorderWidth = 1;
            this.btnImport2.DialogResult = DialogResult.None;
            this.btnImport2.Font = new Font(StringTable.Ushn1vyok(554), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnImport2.ForeColor = Color.FromArgb(64, 64, 64);
            this.btnImport2.HoverColor = Color.FromArgb(252, 252, 252);
            this.btnImport2.HoverImage = null;
            this.btnImport2.Image = Resources.icon_download_blue_16;
            this.btnImport2.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImport2.ImageOffset = new Point(13, 0);
            this.btnImport2.IsPureColor = true;
            this.btnImport2.Location = new Point(34, 342);
            this.btnImport2.Name = StringTable.Ushn1vyok(1058);
            this.btnImport2.NormalImage = null;
            this.btnImport2.PressColor = Color.FromArgb(248, 248, 248);
            this.btnImport2.PressedImage = null;
            this.btnImport2.Radius = 3;
            this.btnImport2.ShowButtonBorder = true;
            this.btnImport2.Size = new Size(74, 28);
            this.btnImport2.TabIndex = 17;
            this.btnImport2.Text = StringTable.Ushn1vyok(594);
            this.btnImport2.TextAlign = ContentAlignment.MiddleCenter;
            this.btnImport2.TextInnerPadding = new Padding(18, 0, 0, 0);
            this.btnImport2.TextPadding = 0;
            this.btnImport2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // FrmControlsShow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(858, 644);
            this.Controls.Add(this.btnImport2);
            this.Controls.Add(this.dSkinRadioButton2);
            this.Controls.Add(this.dSkinRadioButton1);
            this.Controls.Add(this.dSkinButton13);
            this.Controls.Add(this.dSkinButton11);
            this.Controls.Add(this.dSkinButton12);
            this.Controls.Add(this.dSkinButton1);
            this.Controls.Add(this.dSkinButton8);
            this.Controls.Add(this.dSkinButton10);
            this.Controls.Add(this.dSkinButton9);
            this.Controls.Add(this.dSkinButton5);
            this.Controls.Add(this.dSkinButton3);
            this.Controls.Add(this.dSkinButton6);
            this.Controls.Add(this.dSkinButton4);
            this.Controls.Add(this.dSkinButton2);
            this.Controls.Add(this.dSkinButton7);
            this.Name = StringTable.Ushn1vyok(1082);
            this.Text = StringTable.Ushn1vyok(1082);
            this.ResumeLayout(false);
        }
    }
}
