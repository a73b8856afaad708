/*
 * A toggle switch drawn as a background image with its text to the right. Each mouse release flips
 * Checked. The Checked setter lets OnCheckedChanging subscribers cancel, then swaps between
 * SwitchON and SwitchOff and raises OnCheckedChanged. Every paint resizes the control to fit the
 * image plus the measured text.
 */
using System;
using DSkin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BRADARA.Common.Controls.DSkinExt
{
	/// <summary>
	///  组件：自定义开关
	///  版本：v1.0.0.0
	///  创建时间 ：2013-07-05
	/// </summary>
	public class DSkinSwitchExt : DSkinLabel
	{
		public DSkinSwitchExt()
			: base()
		{
			this._Checked = false;

			components = null;

			InitializeComponent();

			// Images assigned after construction are shown by their own setters.
			this.BackgroundImage = this._Checked ? this.SwitchON : this.SwitchOff;
		}

		#region 事件
		/// <summary>
		/// 切换完成时发生
		/// </summary>
		public event EventHandler OnCheckedChanged;

		/// <summary>
		/// 切换进行中时发生，取消切换则 Cancel = true
		/// </summary>
		public event EventHandler<CancelEventArgs> OnCheckedChanging;
		#endregion


		#region 属性

		private Image _SwitchON;
		/// <summary>
		/// 开方向，on
		/// </summary>
		public Image SwitchON { get { return this._SwitchON; } set { this._SwitchON = value; if (this._Checked) this.BackgroundImage = value; } }

		private Image _SwitchOff;
		/// <summary>
		/// 关方向，off
		/// </summary>
		public Image SwitchOff { get { return this._SwitchOff; } set { this._SwitchOff = value; if (!this._Checked) this.BackgroundImage = value; } }

		private bool _Checked;
		/// <summary>
		/// 切换或获取开关
		/// </summary>
		public bool Checked
		{
			get
			{
				return this._Checked;
			}
			set
			{
				if (_Checked != value)
				{
					// A new args object is made for each attempt; if any subscriber sets Cancel,
					// the change stops before the field, the image or OnCheckedChanged are
					// touched.
					CancelEventArgs cancel = new CancelEventArgs();

					if (OnCheckedChanging != null)
					{
						OnCheckedChanging(this, cancel);
					}

					if (cancel.Cancel) return;


					this._Checked = value;

					if (this._Checked)
					{
						this.BackgroundImage = this.SwitchON;
					}
					else
					{
						this.BackgroundImage = this.SwitchOff;
					}

					if (OnCheckedChanged != null)
					{
						OnCheckedChanged(this, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// 重绘
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayeredPaint(PaintEventArgs e)
		{
			base.OnLayeredPaint(e);

			if (this.BackgroundImage != null)
			{
				SizeF size = e.Graphics.MeasureString(this.Text, this.Font);

				// Width becomes the rounded-up text width plus the image width plus 5 pixels, so
				// text 40.3 wide with a 50-pixel image gives 96. Height only grows to the image
				// height and never shrinks.
				this.Width = (int)Math.Ceiling(size.Width) + this.BackgroundImage.Width + 5;

				if (this.BackgroundImage.Height > size.Height)
					this.Height = this.BackgroundImage.Height;
			}
		}

		/// <summary>
		/// 切换
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Releasing any mouse button toggles through the Checked setter, so cancellation and
			// both events apply to clicks too.
			this.Checked = !this._Checked;
		}

		#endregion

		#region component码

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 释放使用的资源
		/// </summary>
		/// <param name="disposing">托管资源为true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region designer码
		/// <summary>
		/// 初始化组件
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DSkinSwitch
			// 
			this.BackgroundImageLayout = ImageLayout.None;
			this.Cursor = Cursors.Hand;
			this.TextAlign = ContentAlignment.MiddleRight;
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
