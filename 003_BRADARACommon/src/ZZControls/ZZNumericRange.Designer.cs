namespace BRADARA.Common.ZZControls
{
    partial class ZZNumericRange
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZZNumericRange));
            this.numMax = new DSkin.Controls.DSkinNumericUpDown();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.numMin = new DSkin.Controls.DSkinNumericUpDown();
            this.SuspendLayout();
            // 
            // numMax
            // 
            this.numMax.BitmapCache = false;
            this.numMax.Borders.AllColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMax.ButtonWidth = 12;
            this.numMax.Font = new System.Drawing.Font("微软雅黑 Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numMax.Location = new System.Drawing.Point(58, 2);
            this.numMax.Name = "numMax";
            this.numMax.RightBottom = ((System.Drawing.Image)(resources.GetObject("numMax.RightBottom")));
            this.numMax.Size = new System.Drawing.Size(42, 24);
            this.numMax.TabIndex = 1;
            this.numMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMax.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.Font = new System.Drawing.Font("微软雅黑 Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dSkinLabel3.Location = new System.Drawing.Point(47, 3);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(11, 20);
            this.dSkinLabel3.TabIndex = 21;
            this.dSkinLabel3.Text = "-";
            // 
            // numMin
            // 
            this.numMin.BitmapCache = false;
            this.numMin.Borders.AllColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.Borders.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.numMin.ButtonWidth = 12;
            this.numMin.Font = new System.Drawing.Font("微软雅黑 Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numMin.Location = new System.Drawing.Point(2, 2);
            this.numMin.Name = "numMin";
            this.numMin.RightBottom = ((System.Drawing.Image)(resources.GetObject("numMin.RightBottom")));
            this.numMin.Size = new System.Drawing.Size(42, 24);
            this.numMin.TabIndex = 0;
            this.numMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMin.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // ZZNumericRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numMax);
            this.Controls.Add(this.dSkinLabel3);
            this.Controls.Add(this.numMin);
            this.Name = "ZZNumericRange";
            this.Size = new System.Drawing.Size(102, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DSkin.Controls.DSkinNumericUpDown numMax;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinNumericUpDown numMin;
    }
}
