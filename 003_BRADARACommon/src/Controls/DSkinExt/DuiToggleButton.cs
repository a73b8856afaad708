/*
 * A label-based toggle that paints its background from three cached polygon images, one each for
 * the normal, hover and pressed looks, and swaps image and text colour as the mouse enters,
 * presses, releases and leaves. Releasing the mouse flips IsChecked, which rebuilds all three
 * caches with the checked or unchecked shape, and then OnToggleCheckChanged is raised. Each colour
 * setter rebuilds only its own cache. Nothing is built until the control has loaded and
 * InitPolygon has filled the point arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DSkin.Controls;
using DSkin.DirectUI;


using System.Drawing.Drawing2D;

namespace BRADARA.Common.Controls.DSkinExt
{
	public class DuiToggleButton : DuiLabel
	{
		/// <summary>
		/// Background images rebuilt by ChangeImage; they stay null until the first rebuild after
		/// load.
		/// </summary>
		private Image NormalCache;

		private Image HoverCache;

		private Image PressedCache;

		private bool _IsChecked;

		public Color _NormalColor;

		public bool IsChecked
		{
			get
			{
				return this._IsChecked;
			}
			set
			{
				// Only a real change rebuilds the caches and raises the event, so assigning the
				// current value does nothing.
				if (this._IsChecked != value)
				{
					this._IsChecked = value;
					// Passing isCache as true rebuilds all three caches from the polygon for the
					// new state.
					this.ChangeImage("Image", true);
					if (this.OnToggleCheckChanged != null)
					{
						this.OnToggleCheckChanged(this, new EventArgs());
					}
				}
			}
		}

		public Color NormalColor
		{
			get
			{
				return this._NormalColor;
			}
			set
			{
				if (this._NormalColor != value)
				{
					this._NormalColor = value;
					this.ChangeImage("NormalColor", false);
				}
			}
		}

		public event EventHandler OnToggleCheckChanged;

		private Color _HoverColor;

		public Color HoverColor
		{
			get
			{
				return this._HoverColor;
			}
			set
			{
				if (this._HoverColor != value)
				{
					this._HoverColor = value;
					this.ChangeImage("HoverColor", false);
				}
			}
		}

		private Color _PressedColor;

		public Color PressedColor
		{
			get
			{
				return this._PressedColor;
			}
			set
			{
				if (this._PressedColor != value)
				{
					this._PressedColor = value;
					this.ChangeImage("PressedColor", false);
				}
			}
		}

		private Color _CheckedColor;

		public Color CheckedColor
		{
			get
			{
				return this._CheckedColor;
			}
			set
			{
				this._CheckedColor = value;
				this.ChangeImage("CheckedColor", false);
			}
		}

		/// <summary>
		/// Shape drawn while unchecked; CheckedPolygonPoints replaces it once checked.
		/// </summary>
		protected Point[] PolygonPoints;

		protected Point[] CheckedPolygonPoints;

		protected virtual void InitPolygon()
		{
			// Unchecked is a triangle with corners (0,0), (5,5) and (0,10); checked is a 10 by 10
			// square.
			this.PolygonPoints = new Point[3];
			this.PolygonPoints[0] = new Point(0, 0);
			this.PolygonPoints[1] = new Point(5, 5);
			this.PolygonPoints[2] = new Point(0, 10);
			this.CheckedPolygonPoints = new Point[4];
			this.CheckedPolygonPoints[0] = new Point(0, 0);
			this.CheckedPolygonPoints[1] = new Point(10, 0);
			this.CheckedPolygonPoints[2] = new Point(10, 10);
			this.CheckedPolygonPoints[3] = new Point(0, 10);
		}

		protected override void OnLoad(EventArgs e)
		{
			// ChangeImage reads the point arrays, so they must exist before any cache is built.
			this.InitPolygon();
			base.OnLoad(e);
			// An empty property name rebuilds every cache. This runs after base.OnLoad, and
			// ChangeImage builds nothing while Loaded is false.
			this.ChangeImage("", false);
			base.BackgroundImageLayout = ImageLayout.None;
			base.BackgroundImage = this.NormalCache;
		}

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			this.Cursor = Cursors.Arrow;
			base.BackgroundImage = this.HoverCache;
			this.ForeColor = this.HoverColor;
		}

		protected override void OnMouseDown(DuiMouseEventArgs e)
		{
			base.OnMouseDown(e);
			base.BackgroundImage = this.PressedCache;
			this.ForeColor = this.PressedColor;
		}

		protected override void OnMouseUp(DuiMouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Toggling before the hover image is set lets the freshly rebuilt shape appear at
			// once.
			this.IsChecked = !this._IsChecked;
			base.BackgroundImage = this.HoverCache;
			this.ForeColor = this.HoverColor;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Cursor = Cursors.Default;
			base.BackgroundImage = this.NormalCache;
			this.ForeColor = this.NormalColor;
		}

		private void ChangeImage(string property, bool isCache = false)
		{
			// Before load, setters only store the value, and OnLoad builds the images later.
			if (!base.Loaded)
			{
				return;
			}
			if (isCache || string.IsNullOrEmpty(property))
			{
				this.HoverCache = DuiGrayImageHelper.CreatePolygon(this.HoverColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
				this.PressedCache = DuiGrayImageHelper.CreatePolygon(this.PressedColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
				this.NormalCache = DuiGrayImageHelper.CreatePolygon((!this.IsChecked) ? this.NormalColor : this.CheckedColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
				isCache = false;
				return;
			}
			if (property != null)
			{
				if (property == "HoverColor")
				{
					this.HoverCache = DuiGrayImageHelper.CreatePolygon(this.HoverColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
					return;
				}
				if (property == "PressedColor")
				{
					this.PressedCache = DuiGrayImageHelper.CreatePolygon(this.PressedColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
					return;
				}
				if (!(property == "NormalColor"))
				{
					return;
				}
				// While checked, this rebuild paints the normal image in CheckedColor instead of
				// NormalColor.
				this.NormalCache = DuiGrayImageHelper.CreatePolygon((!this.IsChecked) ? this.NormalColor : this.CheckedColor, base.Width, base.Height, (!this.IsChecked) ? this.PolygonPoints : this.CheckedPolygonPoints);
			}
		}

		public DuiToggleButton()
		{
			// The backing fields are set directly, so no cache is built here.
			this._NormalColor = Color.Silver;
			this._HoverColor = Color.FromArgb(132, 209, 237);
			this._PressedColor = Color.FromArgb(251, 166, 151);
		}
	}
}
