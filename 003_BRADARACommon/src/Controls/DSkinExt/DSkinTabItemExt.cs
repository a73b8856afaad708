/*
 * Tab item that tracks its own checked flag. It raises one event before the flag changes, one
 * after, and one after each mouse click. Colour and font weight are recomputed by ChangeStyle on
 * load, on mouse enter and leave, and after every check change. The hosting bar relies on the
 * before and after events to keep a single item checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DSkin.Controls;
using System.ComponentModel;

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// 自定义tabbar的item
    /// </summary>
    public class DSkinTabItemExt:DSkinTabItem
    {
        /// <summary>
        /// 默认显示的颜色
        /// </summary>
        [Description("默认显示的颜色")]
        [Browsable(true)]
        [Category("外观")]
        public Color NormalColor { get; set; }

        private bool _Checked;
        /// <summary>
        /// 是否对中
        /// </summary>
        [Browsable(true)]
        [Category("外观")]
        [Description("是否远中")]
        public bool Checked
        {
            get
            {
                return this._Checked;
            }
            set
            {
                // Assigning the value the item already has raises nothing. This is what lets the
                // bar's nested unchecking stop.
                if (this._Checked != value)
                {
                    //触发远中状态改变之前事件
                    if (this.OnCheckChanging!=null)
                    {
                        // Raised while _Checked still holds the old value, so listeners can act on
                        // the previous selection first.
                        this.OnCheckChanging(this, new EventArgs());
                    }
                    this._Checked = value;
                    //触发远中状态改变之后事件
                    if (this.OnCheckChanged != null)
                    {
                        this.OnCheckChanged(this, new EventArgs());
                    }
                    // Re-applies the leave styling, so colour and weight follow the new state even
                    // if the pointer is still over the item.
                    this.OnMouseLeave(new EventArgs());
                }
            }
        }

        public event EventHandler OnCheckChanged;

        public event EventHandler OnCheckChanging;

        public event EventHandler OnClicked;

        public DSkinTabItemExt()
        {
            this._Checked = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ChangeStyle(0);
        }

        /// <summary>
        /// Type 0 (load) and type 2 (leave) pick PressColor when checked and NormalColor otherwise.
        /// Type 1 (hover) always uses HoverColor, and any other value leaves the colour unchanged.
        /// Font weight always follows _Checked; for example, hovering a checked item gives
        /// HoverColor in bold.
        /// </summary>
        public void ChangeStyle(int type)
        {
            //根据是否选中和鼠标悬浮控制颜色显示
            switch (type)
            {
                case 0:
                case 2:
                    this.ForeColor = this._Checked ? this.PressColor : this.NormalColor;
                    break;
                case 1:
                    this.ForeColor = this.HoverColor;
                    break;
            }
            //根据是否选中和鼠标悬浮控制字体显示
            if (this._Checked)
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold, this.Font.Unit);
            }
            else
            {
                this.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular, this.Font.Unit);
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            this.ChangeStyle(1);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ChangeStyle(2);
        }

        protected override void OnMouseClick(DSkin.DirectUI.DuiMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicking an item that is already checked changes nothing, but OnClicked is still
            // raised.
            if (this.Checked == false)
            {
                this.Checked = true;
            }

            if (this.OnClicked != null)
            {
                this.OnClicked(this, new EventArgs());
            }
        }
    }
}
