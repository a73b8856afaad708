/*
 * Gives a DSkin panel three looks driven by mouse events. Entering the panel applies the hover
 * colour and image, and pressing applies the press pair. Both leaving and releasing restore the
 * normal pair. The six properties only store values, so until the first mouse event the panel
 * keeps whatever BackColor and BackgroundImage it already had.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BRADARA.Common.Controls.DSkinExt
{
	/// <summary>
	/// 组件：Panel
	/// 版本：v1.0
	/// 创建时间 ：2013-07-07
	/// </summary>
	public class DSkinPanelExt : DSkin.Controls.DSkinPanel
	{

		public DSkinPanelExt()
			: base()
		{
			InitializeComponent();
		}

		private Color _NormalColor;

		[Category("Skin"), Description("正常状态时背景颜色")]
		public Color NormalColor
		{
			get { return _NormalColor; }
			set { _NormalColor = value; }
		}

		private Color _HoverColor;

		[Category("Skin"), Description("悬浮时背景颜色")]
		public Color HoverColor
		{
			get { return _HoverColor; }
			set { _HoverColor = value; }
		}

		private Color _PressColor;

		[Category("Skin"), Description("按下时背景颜色")]
		public Color PressColor
		{
			get { return _PressColor; }
			set { _PressColor = value; }
		}

		private Image _NormalImage;

		[Category("Skin"), Description("正常状态时背景图片")]
		public Image NormalImage
		{
			get { return _NormalImage; }
			set { _NormalImage = value; }
		}

		private Image _HoverImage;

		[Category("Skin"), Description("悬浮时背景图片")]
		public Image HoverImage
		{
			get { return _HoverImage; }
			set { _HoverImage = value; }
		}

		private Image _PressedImage;
		[Category("Skin"), Description("按下时背景图片")]
		public Image PressedImage
		{
			get { return _PressedImage; }
			set { _PressedImage = value; }
		}


		/// <summary>
		/// Sets a 1-pixel border on every side and wires the four mouse handlers; the constructor
		/// calls this once, so each handler is attached once per instance.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DSkinPanelExt
			// 
			base.Borders.AllWidth = 1;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSkinPanelExt_MouseDown);
			this.MouseEnter += new System.EventHandler(this.DSkinPanelExt_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.DSkinPanelExt_MouseLeave);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DSkinPanelExt_MouseUp);
			this.ResumeLayout(false);

		}

		private void DSkinPanelExt_MouseEnter(object sender, EventArgs e)
		{
			this.BackColor = HoverColor;
			this.BackgroundImage = HoverImage;
		}

		private void DSkinPanelExt_MouseLeave(object sender, EventArgs e)
		{
			this.BackColor = NormalColor;
			this.BackgroundImage = NormalImage;
		}

		private void DSkinPanelExt_MouseDown(object sender, MouseEventArgs e)
		{
			this.BackColor = PressColor;
			this.BackgroundImage = PressedImage;
		}

		/// <summary>
		/// Release restores the normal pair even while the cursor is still over the panel, so the
		/// hover look returns only after leaving and entering again.
		/// </summary>
		private void DSkinPanelExt_MouseUp(object sender, MouseEventArgs e)
		{
			this.BackColor = NormalColor;
			this.BackgroundImage = NormalImage;
		}

	}
}
