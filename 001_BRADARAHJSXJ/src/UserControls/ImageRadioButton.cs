/*
 * A radio button drawn as a flat, borderless button whose image and text color follow its checked
 * state. Checking, unchecking and the mouse leaving apply the checked or the normal pair. A hover
 * applies the normal pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
	public class ImageRadioButton : RadioButton
	{
		private Image _ImageNormal;

		private Image _ImageHover;

		private Image _ImageChecked;

		private Image _ImageUnenable;

		/// <summary>
		/// Text colors get system-color defaults in the constructor, while the image fields start
		/// null.
		/// </summary>
		private Color _TextNormal;

		private Color _TextHover;

		private Color _TextChecked;

		private Color _TextUnenable;

		private IContainer components;

		public Image ImageNormal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ImageNormal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ImageNormal = value;
			}
		}

		public Image ImageHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ImageHover;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ImageHover = value;
			}
		}

		public Image ImageChecked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ImageChecked;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ImageChecked = value;
			}
		}

		public Image ImageUnenable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ImageUnenable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ImageUnenable = value;
			}
		}

		public Color TextNormal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TextNormal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TextNormal = value;
			}
		}

		public Color TextHover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TextHover;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TextHover = value;
			}
		}

		public Color TextChecked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TextChecked;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TextChecked = value;
			}
		}

		public Color TextUnenable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TextUnenable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TextUnenable = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetImage(Image img)
		{
			if (img != null)
			{
				base.Image = img;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			// Hovering applies the normal color and image whether or not the button is checked;
			// the checked look comes back on leave.
			ForeColor = TextNormal;
			SetImage(ImageNormal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseLeave(EventArgs eventargs)
		{
			base.OnMouseLeave(eventargs);
			// Leaving restores the look for the current state: checked gives TextChecked and
			// ImageChecked, and unchecked gives TextNormal and ImageNormal.
			ForeColor = (Checked ? TextChecked : TextNormal);
			SetImage(Checked ? ImageChecked : ImageNormal);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCheckedChanged(EventArgs e)
		{
			// Radio buttons in one container uncheck each other, so this runs on both the newly
			// checked and the previously checked button, and each switches its own look.
			base.OnCheckedChanged(e);
			ForeColor = (Checked ? TextChecked : TextNormal);
			SetImage(Checked ? ImageChecked : ImageNormal);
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
			Appearance = System.Windows.Forms.Appearance.Button;
			BackgroundImageLayout = ImageLayout.None;
			FlatAppearance.BorderSize = 0;
			FlatStyle = FlatStyle.Flat;
			Font = new System.Drawing.Font("宋体", 12f);
			Margin = new System.Windows.Forms.Padding(0);
			ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImageRadioButton()
		{
			_TextNormal = System.Drawing.SystemColors.ControlText;
			_TextHover = System.Drawing.SystemColors.ControlLightLight;
			_TextChecked = System.Drawing.SystemColors.ControlLight;
			_TextUnenable = System.Drawing.SystemColors.GrayText;
			components = null;
			InitializeComponent();
		}
	}
}
