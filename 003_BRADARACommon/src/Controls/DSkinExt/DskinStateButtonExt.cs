/*
 * Draws a round status button whose look follows ButtonStateType. Complete and Error show a ring
 * around a filled inner disc in CompleteColor or ErrorColor. Running shows the disc without the
 * ring, plus a 200-degree gradient arc drawn at a rotating angle. Every paint rebuilds the disc
 * image with CreateBackground; in Running the first image is cached in BackgroundCacheImage until
 * a state change clears it. Setting ButtonStateType calls OnButtonStateChanged, which drives the
 * animation through EffectExtend.DskinDoEffect and then raises ButtonStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DSkin.Controls;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BRADARA.Common.Controls.DSkinExt
{
	/// <summary>
	///  组件：自定义状态按钮
	///  版本：v1.1.0.0
	///  创建时间 ：2013-07-05
	/// </summary>
	/// <example>控件基类DSkinBaseControl</example>
	/// <remarks>组件属性该控件可设置:
	/// 1.font 字体
	/// 2.forecolor 前景颜色
	/// 3.backcolor 背景颜色
	/// 4.text 按钮文本
	/// </remarks>  
	public class DskinStateButtonExt : DSkinBaseControl
	{


		#region 初始化

		/// <summary>
		/// 初始化
		/// </summary>
		public DskinStateButtonExt()
			: base()
		{
			// The fields are assigned directly, so the starting Complete state raises no change
			// event and causes no repaint.
			angle = 0;
			_LineWidth = 1;
			_Speed = 6;
			_ButtonState = ButtonStateType.Complete;
			_CompleteColor = Color.FromArgb(82, 155, 255);
			_ErrorColor = Color.Red;
		}

		#endregion

		#region 公共事件

		/// <summary>
		/// 状态改变时发生
		/// </summary>
		public event EventHandler<ButtonStateEventArgs> ButtonStateChanged;

		#endregion

		#region 属性

		private float _LineWidth;
		/// <summary>
		/// 圆环宽度
		/// </summary>
		[Category("开店助理"), Description("圆环宽度")]
		public float LineWidth
		{
			get
			{
				return _LineWidth;
			}
			set
			{
				if (!(this._LineWidth == value))
				{
					this._LineWidth = value;
					this.Refresh();
				}
			}
		}

		private float _Diameter;
		/// <summary>
		/// 按钮直径
		/// </summary>
		[Browsable(false)]
		public float Diameter
		{
			get
			{
				return _Diameter;
			}
			protected set
			{
				this._Diameter = value;
			}
		}

		private int _Speed;
		/// <summary>
		/// 动画速度
		/// </summary>
		[Category("开店助理"), Description("定义动画速度")]
		public int Speed
		{
			get
			{
				return _Speed;
			}
			set
			{
				// Values outside 1 to 10 fall back to 1 rather than to the nearest bound, so 15
				// gives the slowest speed.
				if (value < 1 || value > 10)
				{
					_Speed = 1;
				}
				else
				{
					_Speed = value;
				}
			}
		}

		private ButtonStateType _ButtonState;
		/// <summary>
		/// 按钮状态
		/// </summary>
		[Category("开店助理"), Description("按钮状态")]
		public ButtonStateType ButtonStateType
		{
			get
			{
				return _ButtonState;
			}
			set
			{
				if (!(this._ButtonState == value))
				{
					// The old state is kept before the field changes so the event args can carry
					// both values; assigning the current value raises nothing.
					ButtonStateType SourceState = this._ButtonState;
					this._ButtonState = value;

					//状态改变事件
					OnButtonStateChanged(this, new ButtonStateEventArgs()
					{
						SourceState = SourceState,
						NewState = value
					});
				}
			}
		}

		private Color _CompleteColor;
		/// <summary>
		/// 完成状态时的颜色
		/// </summary>
		[Category("开店助理"), Description("完成状态的主颜色")]
		public Color CompleteColor
		{
			get { return _CompleteColor; }
			set { _CompleteColor = value; }
		}

		private Color _ErrorColor;
		/// <summary>
		/// 出错状态时的颜色
		/// </summary>
		[Category("开店助理"), Description("出错状态的主颜色")]
		public Color ErrorColor
		{
			get { return _ErrorColor; }
			set { _ErrorColor = value; }
		}

		/// <summary>
		/// 按钮的背景图（圆形）
		/// </summary>
		private Image BackgroundCacheImage = null;

		/// <summary>
		/// 小圆半径
		/// </summary>
		private float ballR;

		/// <summary>
		/// 小圆靠近大圆圆心的距离
		/// </summary>
		private float distance;

		/// <summary>
		/// 圆心坐标
		/// </summary>
		private PointF sourcePoint;

		/// <summary>
		/// 动画角度
		/// </summary>
		private int angle;

		#endregion

		#region 方法

		/// <summary>
		/// 显示时，运行按钮样式
		/// </summary>
		protected override void OnLayeredPaint(PaintEventArgs e)
		{
			base.OnLayeredPaint(e);
			// A new background bitmap is built on every paint, which also resets Diameter from the
			// current size and padding.
			Bitmap BackGround = CreateBackground();
			if (!Enabled) Enabled = true;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			//判断是否需要执行动画
			if (this.ButtonStateType == ButtonStateType.Running)
			{
				//是否已载入缓存
				if (BackgroundCacheImage == null) BackgroundCacheImage = BackGround;

				//绘制将要变化的图层
				e.Graphics.DrawImage(BackgroundCacheImage, new Point(0, 0));

				//运动层
				Image lines = GenerateFrame(angle, CompleteColor,
					new Size(Width, Height), Padding, (int)LineWidth);
				// The arc frame covers the whole control and gets LineWidth cut to an int, so 1.5
				// draws a 1-pixel arc; each frame is disposed right after it is drawn.
				e.Graphics.DrawImage(lines, new Point(0, 0));
				//释放资源
				lines.Dispose();
			}
			else
			{
				//静态绘画
				if (BackGround != null) e.Graphics.DrawImage(BackGround, new Point(0, 0));
			}
			// Only the bitmap kept as the Running cache outlives the paint.
			if (BackGround != BackgroundCacheImage) BackGround.Dispose();
		}

		/// <summary>
		/// 当状态改变时发生
		/// </summary>
		/// <param name="sender">引索对象的指针</param>
		/// <param name="args">参数</param>
		public virtual void OnButtonStateChanged(object sender, ButtonStateEventArgs args)
		{
			// Every call of the callback first frees the cached background, so the next paint
			// makes a fresh disc. When the state is not Running, the callback stops there and
			// returns true. Otherwise it repaints, advances angle and returns false. The callback
			// and the value 30 are both passed to EffectExtend.DskinDoEffect.
			EffectExtend.DskinDoEffect(this, x =>
			{
				//释放旧的背景缓存
				if (BackgroundCacheImage != null)
				{
					BackgroundCacheImage.Dispose();
					BackgroundCacheImage = null;
				}

				if (x.ButtonStateType != ButtonStateType.Running) return true;
				//执行动画效果
				Refresh();

				//角度的减少量将影响动画速度
				angle += (10 + (Speed - 1) * 3);
				// Each step adds 10 + (Speed - 1) * 3 degrees, which gives 10 for Speed 1, 25 for
				// the default 6 and 37 for 10. Reaching 360 resets the angle to 0 instead of
				// wrapping, so 350 plus 25 gives 0, not 15.
				if (angle >= 360)
				{
					angle = 0;
				}
				return false;
			}, 30);
			// Repaints once for the new state before ButtonStateChanged subscribers are told.
			Refresh();
			if (ButtonStateChanged != null)
				ButtonStateChanged(sender, args);//引索
		}

		/// <summary>
		/// 生成背景的图片
		/// </summary>
		/// <returns>背景图</returns>
		private Bitmap CreateBackground()
		{
			// From here on the local Height hides the control's Height. For a 60x40 control with
			// padding 5, the inner area is 50 by 30, so Diameter is 30. The inner disc is 20
			// across (An) and sits 5 in (ownAn / 2), which centres it at 20,20 inside a 40x40
			// bitmap.
			int Wide = this.Width - this.Padding.Left - this.Padding.Right,
				Height = this.Height - this.Padding.Top - this.Padding.Bottom;

			if (Wide > Height)
			{
				Diameter = Height;
			}
			else
			{
				Diameter = Wide;
			}
			//生成画布
			//小圆区域大小
			float An = Diameter * 2 / 3;
			float ownAn = Diameter / 3;

			Bitmap Icon = new Bitmap((int)(Diameter + Padding.Left + Padding.Right),
				(int)(Diameter + Padding.Top + Padding.Bottom), PixelFormat.Format32bppPArgb);
			Graphics Painter = Graphics.FromImage(Icon);
			Painter.Clear(Color.Transparent);

			//线条的粗细
			if (LineWidth < 1) LineWidth = 1;
			// Both pens start in ForeColor and are recoloured for Complete, Running and Error; any
			// other state keeps ForeColor.
			Pen Line = new Pen(ForeColor, LineWidth),
				Brush = new Pen(ForeColor, LineWidth);
			//设置边框颜色
			if (this.ButtonStateType == ButtonStateType.Complete)
			{
				Line.Color = CompleteColor;
				Brush.Color = CompleteColor;
				//完成状态
			}
			else if (this.ButtonStateType == ButtonStateType.Running)
			{
				//运行状态
				Line.Color = CompleteColor;
				Brush.Color = CompleteColor;
			}
			else if (this.ButtonStateType == ButtonStateType.Error)
			{
				//出错状态
				Line.Color = ErrorColor;
				Brush.Color = ErrorColor;
			}

			//设置绘图平滑处理
			Painter.SmoothingMode = SmoothingMode.AntiAlias;

			using (SolidBrush Back = new SolidBrush(BackColor)) Painter.FillEllipse(Back, Padding.Left, Padding.Top, Diameter, Diameter);

			if (this.ButtonStateType != ButtonStateType.Running) //运行状态不需要大圆
			{
				Painter.DrawEllipse(Line, new RectangleF(Padding.Left, Padding.Top, Diameter, Diameter));
			}

			//绘制小圆
			//画笔位置
			Painter.FillEllipse(Brush.Brush, new RectangleF(ownAn / 2 + Padding.Left
				, ownAn / 2 + Padding.Top, An, An));
			//小圆半径
			ballR = ownAn / 3;

			//小圆靠近大圆圆心的距离
			distance = An / 2;
			//程序圆心坐标
			sourcePoint = new PointF(Diameter / 2 + LineWidth, Diameter / 2 + LineWidth);

			Line.Dispose();
			Brush.Dispose();
			Painter.Dispose();
			return Icon;
		}

		/// <summary>
		/// 生成帧
		/// </summary>
		/// <param name="angle"></param>
		/// <param name="color"></param>
		/// <param name="size"></param>
		/// <param name="padding"></param>
		/// <param name="line"></param>
		/// <returns></returns>
		private Bitmap GenerateFrame(int angle, Color color, Size size, Padding padding, int line)
		{
			//创建预设背景图
			Bitmap Btmp = new Bitmap(size.Width, size.Height);
			// The gradient runs from transparent near the lower left to the given colour near the
			// upper right. The 200-degree arc drawn clockwise from angle therefore fades along its
			// length. Rect is the padded area, so a control that is not square gets an elliptical
			// arc.
			Graphics G = Graphics.FromImage(Btmp);
			G.SmoothingMode = SmoothingMode.AntiAlias;

			//背景尺寸
			RectangleF Rect = new RectangleF(padding.Left, padding.Top,
				Btmp.Width - padding.Left - padding.Right,
				Btmp.Height - padding.Top - padding.Bottom);

			//画刷
			LinearGradientBrush Brush = new LinearGradientBrush(
				new PointF(-Rect.Width / 10, Rect.Height),
				new PointF(Rect.Width, -Rect.Height / 10),
				Color.Transparent, color);
			//画笔
			Pen Pen = new Pen(Brush, line);
			//绘制线条
			G.DrawArc(Pen, Rect, angle, 200);
			//释放资源
			Pen.Dispose();
			Brush.Dispose();
			G.Dispose();
			return Btmp;
		}

		#region 未启用代码

		/// <summary>
		/// 创建完成的多边形
		/// </summary>
		/// <param name="sourcePoint"></param>
		/// <param name="outWidth"></param>
		/// <returns></returns>
		private PointF[] CreateCompletePolygon(PointF sourcePoint, float outWidth)
		{
			//勾的大小尺寸
			float Ratio = (float)Math.Sqrt((outWidth * outWidth) / 2) / 2;
			//生成"V"的折点
			return new List<PointF>()
			{
				new PointF(sourcePoint.X - Ratio * 3 / 4,  sourcePoint.Y + Ratio / 4),
				new PointF(sourcePoint.X, sourcePoint.Y + Ratio),
				new PointF(sourcePoint.X, sourcePoint.Y + Ratio),
				new PointF(sourcePoint.X + Ratio * 4 / 3, sourcePoint.Y - Ratio * 2 / 3)
			}.ToArray();
		}

		/// <summary>
		/// 返回动态点的坐标
		/// </summary>
		/// <param name="ballR"></param>
		/// <param name="distance"></param>
		/// <param name="sourcePoint"></param>
		/// <param name="angle"></param>
		/// <returns></returns>
		private PointF GetBallLocation(float ballR, float distance, PointF sourcePoint, int angle)
		{
			//计算小圆圆心横纵坐标
			float x = (float)Math.Sin(angle * Math.PI / 180) * distance;
			// Angles are measured clockwise from straight up. Angle 0 puts the ball centre
			// distance above sourcePoint, and 90 puts it to the right. Subtracting ballR turns
			// that centre into the top-left corner of the ball's bounding box.
			float y = (float)Math.Cos(angle * Math.PI / 180) * distance;
			//返回左上角位置
			return new PointF(sourcePoint.X + x - ballR, sourcePoint.Y - y - ballR);
		}


		#endregion

		/// <summary>
		/// 释放
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The cached Running background is freed here as well; if OnButtonStateChanged already
			// cleared it, it is null and is skipped.
			if (BackgroundCacheImage != null)
			{
				BackgroundCacheImage.Dispose();
			}
		}

		#endregion
	}

	/// <summary>
	/// 按钮状态事件参数
	/// </summary>
	public class ButtonStateEventArgs : EventArgs
	{
		/// <summary>
		/// Filled by the ButtonStateType setter: SourceState holds the value before the change and
		/// NewState the value just stored.
		/// </summary>
		public ButtonStateType SourceState;
		public ButtonStateType NewState;
	}
}
