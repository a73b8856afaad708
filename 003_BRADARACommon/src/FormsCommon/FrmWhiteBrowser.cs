/*
 * Defines a resizable window whose blue background shows only as a thin frame around a white
 * content panel, in which a CEFWebBrowser shows the address given to the constructor or to Open.
 */
using System.Linq;
using System.Windows.Forms;
using BRADARA.Common.CEFExt;
using BRADARA.Common.FormsBase;
using BRADARA.Common.FormsCommon;

namespace BRADARA.Common.FormsCommon
{
    public class FrmWhiteBrowser : BaseSimpleForm
    {
        System.ComponentModel.IContainer components;
        DSkin.Controls.DSkinPanel dskinPanel1;
        public FrmWhiteBrowser()
        {
            InitializeComponent();
        }

        public FrmWhiteBrowser(string url)
        {
            InitializeComponent();
            Open(url);
        }

        /// <summary>
        /// Loads the address in the browser inside dskinPanel1, creating that browser on the first call.
        /// </summary>
        public void Open(string url)
        {
            CEFWebBrowser browser = dskinPanel1.Controls.OfType<CEFWebBrowser>().FirstOrDefault();
            if (browser == null)
            {
                dskinPanel1.Controls.Add(new CEFWebBrowser(url) { Dock = DockStyle.Fill });
            }
            else
            {
                browser.Load(url);
            }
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
        /// In the 630x356 client area, the panel at (1,30) sized 628x323 leaves 1 px on each side,
        /// 30 px above for the title bar and 3 px below; anchoring on all sides keeps those gaps on
        /// resize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWhiteBrowser));
            this.dskinPanel1 = new DSkin.Controls.DSkinPanel();
            this.SuspendLayout();
            // 
            // dskinPanel1
            // 
            this.dskinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dskinPanel1.BackColor = System.Drawing.Color.White;
            this.dskinPanel1.Location = new System.Drawing.Point(1, 30);
            this.dskinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.dskinPanel1.Name = "dskinPanel1";
            this.dskinPanel1.Size = new System.Drawing.Size(628, 323);
            this.dskinPanel1.TabIndex = 0;
            this.dskinPanel1.Text = "dskinPanel1";
            // 
            // FrmWhiteBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(149)))), ((int)(((byte)(224)))));
            this.CanResize = true;
            this.ClientSize = new System.Drawing.Size(630, 356);
            this.CloseBox.HoverColor = System.Drawing.Color.White;
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.HoverImage")));
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.NormalImage")));
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.Controls.Add(this.dskinPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaxBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.MaxBox.HoverImage")));
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.MaxBox.NormalImage")));
            this.MaxBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.MaxBox.PressImage")));
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.MinBox.HoverImage")));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.MinBox.NormalImage")));
            this.MinBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.MinBox.PressImage")));
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "FrmWhiteBrowser";
            this.NormalBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("$this.NormalBox.HoverImage")));
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("$this.NormalBox.NormalImage")));
            this.NormalBox.PressImage = ((System.Drawing.Image)(resources.GetObject("$this.NormalBox.PressImage")));
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Text = "";
            this.ResumeLayout(false);

        }
    }
}
