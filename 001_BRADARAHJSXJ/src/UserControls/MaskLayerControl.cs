/*
 * A full-size overlay that paints itself as one rectangle of its back color, by default at alpha
 * 125, with an optional loading picture near its middle. The Opaque style stops the normal
 * background paint, so the fill in OnPaint is the only drawing. TransparentBG and Alpha repaint
 * the control when they change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRADARA.HJSXJ.Properties;

namespace BRADARA.HJSXJ.UserControls
{
	public class MaskLayerControl : Control
	{
		private bool _transparentBG;

		private int _alpha;

		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MaskLayerControl()
			: this(125, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MaskLayerControl(int alpha, bool showLoadingImage)
		{
			_transparentBG = true;
			_alpha = 125;
			components = null;
			InitializeComponent();
			SetStyle(ControlStyles.Opaque, value: true);
			// CreateControl asks for the window to be created now, and that is when the
			// CreateParams style below is read.
			CreateControl();
			_alpha = alpha;
			if (showLoadingImage)
			{
				PictureBox pictureBox1 = new PictureBox();
				pictureBox1.BackColor = System.Drawing.Color.White;
				pictureBox1.Image = Resources.loading;
				pictureBox1.Name = "PictureBox1";
				pictureBox1.Size = new System.Drawing.Size(48, 48);
				pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
				pictureBox1.Location = new System.Drawing.Point(Location.X + (Width - pictureBox1.Width) / 2, Location.Y + (Height - pictureBox1.Height) / 2);
				// Anchor None keeps the picture at the same relative position when the mask is
				// resized, so it stays near the middle.
				pictureBox1.Anchor = AnchorStyles.None;
				Controls.Add(pictureBox1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs e)
		{
			Pen pen;
			SolidBrush sb;
			if (_transparentBG)
			{
				// Alpha must be 0 to 255, because Color.FromArgb throws otherwise, and the Alpha
				// setter does not check it; 125 over white gives a fill about 49 percent opaque.
				System.Drawing.Color color = System.Drawing.Color.FromArgb(_alpha, BackColor);
				pen = new Pen(color, 0f);
				sb = new SolidBrush(color);
			}
			else
			{
				pen = new Pen(BackColor, 0f);
				sb = new SolidBrush(BackColor);
			}
			base.OnPaint(e);
			float dx = Size.Width;
			float dy = Size.Height;
			// A pen of width 0 draws a one-pixel outline in the same color, and then the fill
			// covers the whole client area.
			e.Graphics.DrawRectangle(pen, 0f, 0f, dx, dy);
			e.Graphics.FillRectangle(sb, 0f, 0f, dx, dy);
		}

		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 32;
				return createParams;
			}
		}

		[Category("MaskLayerControl")]
		[Description("是否使用透明,默认为True")]
		public bool TransparentBG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _transparentBG;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_transparentBG = value;
				Invalidate();
			}
		}

		[Category("MaskLayerControl")]
		[Description("设置透明度")]
		public int Alpha
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _alpha;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_alpha = value;
				Invalidate();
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
			BackColor = System.Drawing.Color.White;
			ResumeLayout(false);
		}
	}
}
