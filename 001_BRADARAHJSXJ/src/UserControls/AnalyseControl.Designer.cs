using BRADARA.UI;

namespace BRADARA.HJSXJ.UserControls
{
    partial class AnalyseControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.dgviewSearchResult = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chartSearchResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataImage = new ImageRadioButton();
            this.dataTable = new ImageRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewSearchResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSearchResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dgviewSearchResult
            // 
            this.dgviewSearchResult.AllowUserToAddRows = false;
            this.dgviewSearchResult.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 248, 250);
            this.dgviewSearchResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgviewSearchResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgviewSearchResult.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgviewSearchResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgviewSearchResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(232, 233, 234);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgviewSearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgviewSearchResult.ColumnHeadersHeight = 35;
            this.dgviewSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgviewSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgviewSearchResult.EnableHeadersVisualStyles = false;
            this.dgviewSearchResult.GridColor = System.Drawing.Color.FromArgb(232, 233, 234);
            this.dgviewSearchResult.Location = new System.Drawing.Point(0, 35);
            this.dgviewSearchResult.Margin = new System.Windows.Forms.Padding(0);
            this.dgviewSearchResult.MultiSelect = false;
            this.dgviewSearchResult.Name = "dgviewSearchResult";
            this.dgviewSearchResult.ReadOnly = true;
            this.dgviewSearchResult.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgviewSearchResult.RowHeadersVisible = false;
            this.dgviewSearchResult.RowTemplate.Height = 35;
            this.dgviewSearchResult.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgviewSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgviewSearchResult.Size = new System.Drawing.Size(770, 410);
            this.dgviewSearchResult.TabIndex = 2;
            this.dgviewSearchResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgviewSearchResult_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "日期";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // chartSearchResult
            // 
            this.chartSearchResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            this.chartSearchResult.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.chartSearchResult.Legends.Add(legend1);
            this.chartSearchResult.Location = new System.Drawing.Point(0, 35);
            this.chartSearchResult.Margin = new System.Windows.Forms.Padding(0);
            this.chartSearchResult.Name = "chartSearchResult";
            this.chartSearchResult.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartSearchResult.Series.Add(series1);
            this.chartSearchResult.Size = new System.Drawing.Size(770, 410);
            this.chartSearchResult.TabIndex = 1;
            this.chartSearchResult.Text = "chart1";
            this.chartSearchResult.Visible = false;
            // 
            // dataImage
            // 
            this.dataImage.Appearance = System.Windows.Forms.Appearance.Button;
            this.dataImage.FlatAppearance.BorderSize = 0;
            this.dataImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataImage.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.dataImage.ForeColor = System.Drawing.Color.FromArgb(154, 165, 182);
            this.dataImage.Image = global::BRADARA.HJSXJ.Properties.Resources.updownDC_n;
            this.dataImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dataImage.ImageChecked = global::BRADARA.HJSXJ.Properties.Resources.updownDC_p;
            this.dataImage.ImageHover = global::BRADARA.HJSXJ.Properties.Resources.updownDC_p;
            this.dataImage.ImageNormal = global::BRADARA.HJSXJ.Properties.Resources.updownDC_n;
            this.dataImage.ImageUnenable = null;
            this.dataImage.Location = new System.Drawing.Point(100, 0);
            this.dataImage.Margin = new System.Windows.Forms.Padding(0);
            this.dataImage.Name = "dataImage";
            this.dataImage.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.dataImage.Size = new System.Drawing.Size(100, 35);
            this.dataImage.TabIndex = 8;
            this.dataImage.Text = "   ";
            this.dataImage.TextChecked = System.Drawing.Color.FromArgb(93, 129, 198);
            this.dataImage.TextHover = System.Drawing.Color.FromArgb(93, 129, 198);
            this.dataImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.dataImage.TextNormal = System.Drawing.Color.FromArgb(71, 72, 72);
            this.dataImage.TextUnenable = System.Drawing.SystemColors.GrayText;
            this.dataImage.UseVisualStyleBackColor = false;
            this.dataImage.CheckedChanged += new System.EventHandler(this.dataImage_CheckedChanged);
            // 
            // dataTable
            // 
            this.dataTable.Appearance = System.Windows.Forms.Appearance.Button;
            this.dataTable.Checked = true;
            this.dataTable.FlatAppearance.BorderSize = 0;
            this.dataTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataTable.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(93, 129, 198);
            this.dataTable.Image = global::BRADARA.HJSXJ.Properties.Resources.updownDT_p;
            this.dataTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dataTable.ImageChecked = global::BRADARA.HJSXJ.Properties.Resources.updownDT_p;
            this.dataTable.ImageHover = global::BRADARA.HJSXJ.Properties.Resources.updownDT_p;
            this.dataTable.ImageNormal = global::BRADARA.HJSXJ.Properties.Resources.updownDT_n;
            this.dataTable.ImageUnenable = null;
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.Margin = new System.Windows.Forms.Padding(0);
            this.dataTable.Name = "dataTable";
            this.dataTable.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.dataTable.Size = new System.Drawing.Size(100, 35);
            this.dataTable.TabIndex = 8;
            this.dataTable.TabStop = true;
            this.dataTable.Text = "   ";
            this.dataTable.TextChecked = System.Drawing.Color.FromArgb(93, 129, 198);
            this.dataTable.TextHover = System.Drawing.Color.FromArgb(93, 129, 198);
            this.dataTable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.dataTable.TextNormal = System.Drawing.Color.FromArgb(71, 72, 72);
            this.dataTable.TextUnenable = System.Drawing.SystemColors.GrayText;
            this.dataTable.UseVisualStyleBackColor = false;
            this.dataTable.CheckedChanged += new System.EventHandler(this.dataTable_CheckedChanged);
            // 
            // AnalyseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dataImage);
            this.Controls.Add(this.dataTable);
            this.Controls.Add(this.chartSearchResult);
            this.Controls.Add(this.dgviewSearchResult);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AnalyseControl";
            this.Size = new System.Drawing.Size(770, 445);
            ((System.ComponentModel.ISupportInitialize)(this.dgviewSearchResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSearchResult)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgviewSearchResult;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSearchResult;
        private ImageRadioButton dataTable;
        private ImageRadioButton dataImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
