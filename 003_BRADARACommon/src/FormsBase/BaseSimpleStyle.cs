/*
 * Simple base window with a two-colour caption, a left-aligned title, white title-bar button
 * colours instead of images, and its own icon drawn in a 20-pixel square. InitializeComponent, run
 * from the constructor, also turns off double-click maximise.
 */
using DSkin.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.Common.FormsBase
{
    /// <summary>
    /// 简单窗口基本风格
    /// </summary>
    public class BaseSimpleStyle : DSkinForm
    {
        private IContainer components = null;
        /// <summary>
        /// The constructor
        /// </summary>
        public BaseSimpleStyle()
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
            // BaseSimpleStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(154)))), ((int)(((byte)(203))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(176)))), ((int)(((byte)(215)))))};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.CaptionHeight = 32;
            this.CaptionOffset = new System.Drawing.Point(7, 1);
            this.CaptionShowMode = DSkin.TextShowModes.Left;
            this.ClientSize = new System.Drawing.Size(499, 313);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = global::BRADARA.Common.Properties.Resources.bitbug_favicon_20;
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 20, 20);
            this.IsLayeredWindowForm = false;
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.Name = "FormBase";
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.ShowShadow = true;
            this.Text = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
