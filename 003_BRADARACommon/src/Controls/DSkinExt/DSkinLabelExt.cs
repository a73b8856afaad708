/*
 * Extends the DSkin label so its text colour follows the mouse: HoverColor when the cursor enters,
 * PressColor when a button is pressed, and NormalColor when the cursor leaves or the button is
 * released. The handlers are wired once in InitializeComponent, and each one only assigns
 * ForeColor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class DSkinLabelExt : DSkin.Controls.DSkinLabel
    {
        /// <summary>
        /// All three fields hold Color.Empty until they are set; nothing here gives them another
        /// default.
        /// </summary>
        private Color normalColor;
        private Color hoverColor;
        private Color pressColor;
        [Category("Skin")]
        [Description("正常状态时背景颜色")]
        public Color NormalColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => normalColor;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => normalColor = value;
        }

        [Category("Skin")]
        [Description("悬浮时背景颜色")]
        public Color HoverColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => hoverColor;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => hoverColor = value;
        }

        [Category("Skin")]
        [Description("按下时背景颜色")]
        public Color PressColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => pressColor;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => pressColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DSkinLabelExt()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets a one-pixel border width on the base label and subscribes the four mouse handlers;
        /// it is called only from the constructor, so each handler is attached once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Borders.AllWidth = 1;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSkinLabelExt_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DSkinLabelExt_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DSkinLabelExt_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DSkinLabelExt_MouseUp);
            this.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DSkinLabelExt_MouseEnter(object sender, System.EventArgs e)
        {
            // Entering changes only ForeColor and leaves NormalColor untouched, so leaving can
            // restore it.
            this.ForeColor = HoverColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DSkinLabelExt_MouseLeave(object sender, System.EventArgs e)
        {
            this.ForeColor = NormalColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DSkinLabelExt_MouseDown(object sender, MouseEventArgs e)
        {
            this.ForeColor = PressColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DSkinLabelExt_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button returns to NormalColor even while the cursor is still over the
            // label; HoverColor comes back only after the cursor leaves and enters again.
            this.ForeColor = NormalColor;
        }
    }
}
