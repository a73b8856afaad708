// Stand-in for the DSkin skin library (commercial, not available): skinned versions of the plain
// Windows Forms controls. Each derives from its Windows Forms counterpart; look-only properties are kept.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>A label with the DSkin look properties.</summary>
    public partial class DSkinLabel : Label
    {
        public DSkinLabel() { Borders = new Borders(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Borders Borders { get; private set; }

        /// <summary>Space around the text (kept, not used for layout).</summary>
        public Padding TextInnerPadding { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnLayeredPaint(e);
            Borders.Draw(e.Graphics, ClientRectangle);
        }

        protected virtual void OnLayeredPaint(PaintEventArgs e) { }
    }

    /// <summary>A radio button with the DSkin look properties.</summary>
    public partial class DSkinRadioButton : RadioButton
    {
        /// <summary>Checked or Unchecked (Indeterminate counts as checked).</summary>
        [Browsable(false)]
        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        // colours and sizes of the check mark (kept, not drawn)
        public Color CheckFlagColor { get; set; }
        public Color CheckFlagColorDisabled { get; set; }
        public Color CheckRectBackColorDisabled { get; set; }
        public Color CheckRectBackColorHighLight { get; set; }
        public Color CheckRectBackColorNormal { get; set; }
        public Color CheckRectBackColorPressed { get; set; }
        public Color CheckRectColor { get; set; }
        public Color CheckRectColorDisabled { get; set; }
        public int CheckRectWidth { get; set; }
        public int InnerPaddingWidth { get; set; }
        public int InnerRectInflate { get; set; }
        public int SpaceBetweenCheckMarkAndText { get; set; }
        public Color TextColorDisabled { get; set; }
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
    }

    /// <summary>A numeric up-down box with the DSkin look properties.</summary>
    public partial class DSkinNumericUpDown : NumericUpDown
    {
        public DSkinNumericUpDown() { Borders = new Borders(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Borders Borders { get; private set; }

        public Color ButtonBorderColor { get; set; }
        public int ButtonWidth { get; set; } = 16;
        public Image RightBottom { get; set; }
        public bool BitmapCache { get; set; }
    }

    /// <summary>A tool tip with the DSkin look properties.</summary>
    public partial class DSkinToolTip : ToolTip
    {
        public DSkinToolTip() { }
        public DSkinToolTip(IContainer container) : base(container) { }
    }
}
