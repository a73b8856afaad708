/*
 * A picture box that acts as a button by swapping its displayed image on mouse enter, mouse leave,
 * press, release and enable changes. Each state image is kept in a field set through a designer
 * property. Every swap goes through SetImage, which skips null, so a state with no image keeps
 * whatever is already shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
	public class ImageButton : PictureBox
	{
		protected Image _BgImageNormal;

		protected Image _BgImageHover;

		protected Image _BgImagePressed;

		protected Image _BgImageUnEnabled;

		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImageButton()
		{
			_BgImageNormal = null;
			_BgImageHover = null;
			_BgImagePressed = null;
			_BgImageUnEnabled = null;
			components = null;
			InitializeComponent();
			// All state images are still null here, so this call changes nothing; the first image
			// appears when BgImageNormal is assigned.
			SetImage(_BgImageNormal);
		}

		[Description("修改此值，可以设置按钮背景")]
		[Category("自定义属性")]
		public Image BgImageNormal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgImageNormal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgImageNormal = value;
				// Unlike the other setters, this one shows its image at once and assigns Image
				// directly, so setting null clears the picture.
				Image = _BgImageNormal;
				Invalidate();
			}
		}

		[Category("自定义属性")]
		[Description("修改此值，可以设置按钮背景")]
		public Image BgImageHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgImageHover;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgImageHover = value;
				// Hover, pressed and disabled images take effect only on the next matching mouse
				// or enable event; Invalidate alone does not switch Image.
				Invalidate();
			}
		}

		[Category("自定义属性")]
		[Description("修改此值，可以设置按钮背景")]
		public Image BgImagePressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgImagePressed;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgImagePressed = value;
				Invalidate();
			}
		}

		[Description("修改此值，可以设置按钮背景")]
		[Category("自定义属性")]
		public Image BgImageUnEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgImageUnEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgImageUnEnabled = value;
				Invalidate();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SetImage(Image image)
		{
			if (image != null)
			{
				Image = image;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			SetImage(_BgImageHover);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetImage(_BgImageNormal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			SetImage(_BgImagePressed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			SetImage(ClientRectangle.Contains(mevent.Location) ? _BgImageHover : _BgImageNormal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Re-enabling returns to the normal image even if the pointer is over the button at
			// that moment.
			if (Enabled)
			{
				SetImage(_BgImageNormal);
			}
			else
			{
				SetImage(_BgImageUnEnabled);
			}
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
			SuspendLayout();
			Margin = new System.Windows.Forms.Padding(0);
			Size = new System.Drawing.Size(254, 87);
			ResumeLayout(false);
		}
	}
}
