/*
 * Blue base window with a 37-pixel caption filled with the system menu-highlight colour,
 * left-aligned white title text, a thin dark-grey shadow and the shared image title-bar buttons,
 * all set by InitializeComponent from the constructor.
 */
using DSkin.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.Common.FormsBase
{
    /// <summary>
    /// 基础蓝色风格的窗口
    /// </summary>
    public class BaseSoftFormBlueV : DSkinForm
    {
        private IContainer components = null;
        /// <summary>
        /// The constructor
        /// </summary>
        public BaseSoftFormBlueV()
        {
            InitializeComponent();
        }

        #region Method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseSoftFormBlue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.SystemColors.MenuHighlight};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.CaptionHeight = 37;
            this.CaptionOffset = new System.Drawing.Point(7, 0);
            this.CaptionShowMode = DSkin.TextShowModes.Left;
            this.ClientSize = new System.Drawing.Size(578, 391);
            this.CloseBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_hover;
            this.CloseBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_normal;
            this.CloseBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.MaxBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_hover;
            this.MaxBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_normal;
            this.MaxBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_hover;
            this.MinBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_normal;
            this.MinBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_down;
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "BaseSoftFormBlue";
            this.NormalBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_hover;
            this.NormalBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor = System.Drawing.Color.DarkGray;
            this.ShadowWidth = 2;
            this.ShowShadow = true;
            this.Text = "BaseSoftFormBlue";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
