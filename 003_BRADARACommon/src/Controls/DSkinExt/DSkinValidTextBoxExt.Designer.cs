namespace BRADARA.Common.Controls.DSkinExt
{
  partial class DSkinValidTextBoxExt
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
        this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
        this.dSkinFlowLayoutPanel1 = new DSkin.Controls.DSkinFlowLayoutPanel();
        this.lblMust = new DSkin.Controls.DSkinLabel();
        this.lblHeader = new DSkin.Controls.DSkinLabel();
        this.txtBoxInput = new DSkin.Controls.DSkinTextBox();
        this.lblMessage = new DSkin.Controls.DSkinLabel();
        this.dSkinFlowLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dSkinLabel1
        // 
        this.dSkinLabel1.Location = new System.Drawing.Point(26, 5);
        this.dSkinLabel1.Name = "dSkinLabel1";
        this.dSkinLabel1.Size = new System.Drawing.Size(73, 14);
        this.dSkinLabel1.TabIndex = 0;
        this.dSkinLabel1.Text = "dSkinLabel1";
        // 
        // dSkinFlowLayoutPanel1
        // 
        this.dSkinFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        this.dSkinFlowLayoutPanel1.BitmapCache = false;
        this.dSkinFlowLayoutPanel1.Controls.Add(this.lblMust);
        this.dSkinFlowLayoutPanel1.Controls.Add(this.lblHeader);
        this.dSkinFlowLayoutPanel1.Controls.Add(this.txtBoxInput);
        this.dSkinFlowLayoutPanel1.Controls.Add(this.lblMessage);
        this.dSkinFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dSkinFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.dSkinFlowLayoutPanel1.Name = "dSkinFlowLayoutPanel1";
        this.dSkinFlowLayoutPanel1.Size = new System.Drawing.Size(488, 28);
        this.dSkinFlowLayoutPanel1.TabIndex = 1;
        // 
        // lblMust
        // 
        this.lblMust.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblMust.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblMust.ForeColor = System.Drawing.Color.Red;
        this.lblMust.Location = new System.Drawing.Point(3, 6);
        this.lblMust.Name = "lblMust";
        this.lblMust.Size = new System.Drawing.Size(11, 14);
        this.lblMust.TabIndex = 1;
        this.lblMust.Text = "*";
        // 
        // lblHeader
        // 
        this.lblHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblHeader.Location = new System.Drawing.Point(20, 5);
        this.lblHeader.Name = "lblHeader";
        this.lblHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.lblHeader.Size = new System.Drawing.Size(29, 16);
        this.lblHeader.TabIndex = 0;
        this.lblHeader.Text = "姓名";
        this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtBoxInput
        // 
        this.txtBoxInput.BitmapCache = false;
        this.txtBoxInput.Location = new System.Drawing.Point(55, 3);
        this.txtBoxInput.Name = "txtBoxInput";
        this.txtBoxInput.Size = new System.Drawing.Size(147, 21);
        this.txtBoxInput.TabIndex = 2;
        this.txtBoxInput.TransparencyKey = System.Drawing.Color.Empty;
        this.txtBoxInput.WaterColor = System.Drawing.Color.Silver;
        this.txtBoxInput.WaterFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.txtBoxInput.WaterText = null;
        this.txtBoxInput.WaterTextOffset = new System.Drawing.Point(2, 5);
        this.txtBoxInput.MouseLeave += new System.EventHandler(this.txtBoxInput_MouseLeave);
        this.txtBoxInput.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxInput_Validating);
        // 
        // lblMessage
        // 
        this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.dSkinFlowLayoutPanel1.SetFlowBreak(this.lblMessage, true);
        this.lblMessage.ForeColor = System.Drawing.Color.Silver;
        this.lblMessage.Location = new System.Drawing.Point(208, 5);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(54, 16);
        this.lblMessage.TabIndex = 3;
        this.lblMessage.Text = "消息栏";
        this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // DSkinValidTextBoxExt
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dSkinFlowLayoutPanel1);
        this.Name = "DSkinValidTextBoxExt";
        this.Size = new System.Drawing.Size(488, 28);
        this.dSkinFlowLayoutPanel1.ResumeLayout(false);
        this.dSkinFlowLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

      private DSkin.Controls.DSkinLabel dSkinLabel1;
      private DSkin.Controls.DSkinFlowLayoutPanel dSkinFlowLayoutPanel1;
      private DSkin.Controls.DSkinLabel lblHeader;
      private DSkin.Controls.DSkinLabel lblMust;
      private DSkin.Controls.DSkinTextBox txtBoxInput;
      private DSkin.Controls.DSkinLabel lblMessage;


  }
}
