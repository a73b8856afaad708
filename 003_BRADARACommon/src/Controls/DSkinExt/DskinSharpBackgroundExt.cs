/*
 * Paints a filled ellipse in ForeColor on top of the normal panel rendering, inset by Padding.
 */
using DSkin.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRADARA.Common.Controls.DSkinExt
{
	/// <summary>
	/// 组件：自定义背景形状的Panel
	/// 版本：v1.0
	/// 创建时间 ：2013-07-07
	/// </summary>
	public class DskinSharpBackgroundExt : DSkinPanel
	{
		protected override void OnLayeredPaint(PaintEventArgs e)
		{
			base.OnLayeredPaint(e);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// Subtracting 1 keeps the right and bottom edges on the surface, so a 100x50 panel
			// with no padding gets a 99x49 ellipse starting at (0,0).
			e.Graphics.FillEllipse(new SolidBrush(ForeColor), new RectangleF(Padding.Left, Padding.Top,
				Width - 1 - Padding.Left - Padding.Right, Height - 1 - Padding.Top - Padding.Bottom));
		}
	}
}
