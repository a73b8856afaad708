/*
 * Large-caption base window that inherits the alert behaviour of BaseSoftForm and restyles it with
 * an 80-pixel caption, a 40-pixel icon area and a 1024 by 680 client. The constructor runs
 * InitializeComponent, which sets only form properties. pnlFooter, the blue footer bar exposed to
 * subclasses, is built and added in InitializeComponentPartial, which the constructor runs next.
 */
using DSkin.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRADARA.Common.FormsAlert;

namespace BRADARA.Common.FormsBase
{
    /// <summary>
    /// 基础窗口
    /// </summary>
    public class BaseSoftFormBlueBigLogoH : BaseSoftForm
    {
        protected DSkin.Controls.DSkinPanel pnlFooter;

        #region 管理

        private IContainer components = null;
        /// <summary>
        /// The constructor
        /// </summary>
        public BaseSoftFormBlueBigLogoH()
        {
            InitializeComponent();
            InitializeComponentPartial();
        }

        private void InitializeComponentPartial()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSoftFormBlueBigLogoH));
            this.pnlFooter = new DSkin.Controls.DSkinPanel();

            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(125)))), ((int)(((byte)(224)))));
            // At y 649 and 30 high, the bar ends at 679, inside the 680-high client. The bottom,
            // left and right anchor keeps it on the bottom edge and stretches it as the form
            // resizes.
            this.pnlFooter.Location = new System.Drawing.Point(0, 649);
            this.pnlFooter.Name = "pnlFooter";

            // The corner image is read from this form's resource file, so the key must match an
            // entry there.
            this.pnlFooter.RightBottom = ((System.Drawing.Image)(resources.GetObject("pnlFooter.RightBottom")));
            this.pnlFooter.Size = new System.Drawing.Size(1024, 30);
            this.pnlFooter.TabIndex = 0;
            this.pnlFooter.Text = "";

            // 
            // 主窗体
            // 
            this.Controls.Add(this.pnlFooter);
        }

        #endregion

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
            this.CaptionBackColors = new System.Drawing.Color[0];
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 13F);
            this.CaptionHeight = 80;
            this.CaptionOffset = new System.Drawing.Point(50, 23);
            this.ClientSize = new System.Drawing.Size(1024, 680);
            this.CloseBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_hover;
            this.CloseBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_normal;
            this.CloseBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.HaloSize = 3;
            this.IconRectangle = new System.Drawing.Rectangle(20, 20, 40, 40);
            this.MaxBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_hover;
            this.MaxBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_normal;
            this.MaxBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_hover;
            this.MinBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_normal;
            this.MinBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_down;
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "BaseSoftFormBlueBigLogoH";
            this.NormalBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_hover;
            this.NormalBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ShowShadow = true;
            this.Text = "BaseSoftFormBlue";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
