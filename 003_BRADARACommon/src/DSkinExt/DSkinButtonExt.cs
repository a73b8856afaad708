/*
 * A skinned button that switches to a hover fore colour and its HoverImage when the mouse enters,
 * and puts back the saved colour and image when it leaves. The enter handler stores the current
 * values in two fields that the leave handler reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.DSkinExt
{
    public class DSkinButtonExt : DSkin.Controls.DSkinButton
    {
        private Color normalForeColor;      // 缓存鼠标进入事件之前的前景颜色
        private Image normalImage;          // 缓存鼠标进入事件之前的图片

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DSkinButtonExt()
            :base()
        {
            this.MouseEnter += new EventHandler(DSkinButtonExt_MouseEnter);
            this.MouseLeave += new EventHandler(DSkinButtonExt_MouseLeave);
        }

        /// <summary>
        /// 定义一个原生Dskin控件属性不具备的属性：当鼠标进入时显示的前景颜色属性
        /// </summary>
        public Color HoverForeColor { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DSkinButtonExt_MouseEnter(object sender, EventArgs e)
        {
            // An empty HoverForeColor, which is the default, turns off the whole swap, including
            // the image, so setting only HoverImage leaves Image unchanged here. Without a
            // HoverImage the normal image stays while hovered.
            if (!HoverForeColor.IsEmpty)
            {
                normalForeColor = this.ForeColor;
                this.ForeColor = this.HoverForeColor;

                normalImage = this.Image;
                this.Image = this.HoverImage ?? this.Image;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DSkinButtonExt_MouseLeave(object sender, EventArgs e)
        {
            if (!HoverForeColor.IsEmpty)
            {
                this.ForeColor = normalForeColor;
                this.Image = normalImage;
            }
        }
    }
}
