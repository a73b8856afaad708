/*
 * Shows a caller-supplied list of DataUpDown records in a read-only grid, ten rows at a time, with
 * a PageNavigator underneath that chooses the page. CustomBindingData stores the list and sets up
 * the navigator for its count. Each page change slices that stored list again and rebinds the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
	public class ExecuteControl : UserControl
	{
		private List<DataUpDown> SourcesDatas;

		private IContainer components;

		private DataGridView dataGridView1;

		private PageNavigator pageNavigator1;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExecuteControl()
		{
			components = null;
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// With auto-generation off, the grid shows only the four designer columns, bound by
			// DataPropertyName to FaceTitle, HStatus, HPercent and LastModifyTime.
			dataGridView1.AutoGenerateColumns = false;
			pageNavigator1.InitNavigator(0, 1, 10);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CustomBindingData(List<DataUpDown> datas)
		{
			SourcesDatas = datas;
			// A null or empty list is kept but changes neither the navigator nor the grid, so the
			// rows already shown stay.
			if (SourcesDatas != null && SourcesDatas.Count > 0)
			{
				pageNavigator1.InitNavigator(SourcesDatas.Count, 1, 10);
				BindingPage(1, pageNavigator1.PageSize);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindingPage(int pageindex, int pagesize)
		{
			if (SourcesDatas != null && SourcesDatas.Count > 0)
			{
				// Page numbers start at 1: page 3 with size 10 skips 20 and takes rows 21 to 30,
				// and with 25 items it yields 5 rows. ToList copies the slice, so later changes to
				// the source list appear only after rebinding.
				dataGridView1.DataSource = new BindingList<DataUpDown>(SourcesDatas.Skip((pageindex - 1) * pagesize).Take(pagesize).ToList());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pageNavigator1_OnPageChanged(object sender, PageNavigator.PageChangedEventArgs e)
		{
			BindingPage(pageNavigator1.PageIndex, pageNavigator1.PageSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.pageNavigator1 = new BRADARA.HJSXJ.UserControls.PageNavigator();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			base.SuspendLayout();
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(106, 128, 169);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.ColumnHeadersHeight = 40;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 35;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(770, 408);
			this.dataGridView1.TabIndex = 3;
			this.pageNavigator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pageNavigator1.CheckedNumColor = System.Drawing.SystemColors.Highlight;
			this.pageNavigator1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.pageNavigator1.Location = new System.Drawing.Point(135, 410);
			this.pageNavigator1.Margin = new System.Windows.Forms.Padding(0);
			this.pageNavigator1.Name = "pageNavigator1";
			this.pageNavigator1.PageIndex = 1;
			this.pageNavigator1.PageSize = 10;
			this.pageNavigator1.Size = new System.Drawing.Size(500, 35);
			this.pageNavigator1.TabIndex = 4;
			this.pageNavigator1.TotalItems = 0;
			this.pageNavigator1.OnPageChanged += new System.EventHandler<BRADARA.HJSXJ.UserControls.PageNavigator.PageChangedEventArgs>(this.pageNavigator1_OnPageChanged);
			this.Column1.DataPropertyName = "FaceTitle";
			this.Column1.HeaderText = "外立面清洗";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 400;
			this.Column2.DataPropertyName = "HStatus";
			this.Column2.HeaderText = "状态";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Width = 120;
			this.Column3.DataPropertyName = "HPercent";
			this.Column3.HeaderText = "进度";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 120;
			this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column4.DataPropertyName = "LastModifyTime";
			this.Column4.HeaderText = "最近更新";
			this.Column4.MinimumWidth = 100;
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.pageNavigator1);
			base.Controls.Add(this.dataGridView1);
			base.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			base.Margin = new System.Windows.Forms.Padding(0);
			base.Name = "ExecuteControl";
			base.Size = new System.Drawing.Size(770, 445);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
