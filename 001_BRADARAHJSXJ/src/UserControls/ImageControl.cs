/*
 * A picture box with a transparent back color whose window handle gets one added extended style
 * flag; painting is left entirely to the base picture box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
	public class ImageControl : PictureBox
	{
		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImageControl()
		{
			components = null;
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// CreateParams is read only when the window handle is created, so this flag is
				// fixed for the life of each handle.
				createParams.ExStyle |= 32;
				return createParams;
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
			((ISupportInitialize)this).BeginInit();
			SuspendLayout();
			BackColor = System.Drawing.Color.Transparent;
			((ISupportInitialize)this).EndInit();
			ResumeLayout(false);
		}
	}
}
