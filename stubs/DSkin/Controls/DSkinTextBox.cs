// Stand-in for the DSkin skin library (commercial, not available): a text box that shows a hint
// text (WaterText) while it is empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public partial class DSkinTextBox : TextBox
    {
        private readonly Label waterLabel;
        private string waterText = "";
        private Font waterFont;

        public DSkinTextBox()
        {
            Borders = new Borders();
            waterLabel = new Label
            {
                AutoSize = false,
                Visible = false,
                ForeColor = Color.DarkGray,
                BackColor = BackColor,
                Location = new Point(1, 1),
                TextAlign = ContentAlignment.TopLeft,
                UseMnemonic = false,
                Cursor = Cursors.IBeam
            };
            waterLabel.Click += (s, e) => Focus();
            waterLabel.MouseDown += (s, e) => Focus();
            Controls.Add(waterLabel);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Borders Borders { get; private set; }

        /// <summary>Hint shown while the box is empty.</summary>
        [DefaultValue("")]
        public string WaterText
        {
            get { return waterText; }
            set { waterText = value ?? ""; waterLabel.Text = waterText; UpdateWater(); }
        }

        /// <summary>Colour of the hint text.</summary>
        public Color WaterColor
        {
            get { return waterLabel.ForeColor; }
            set { waterLabel.ForeColor = value; }
        }

        /// <summary>Font of the hint text (the box's font when not set).</summary>
        public Font WaterFont
        {
            get { return waterFont ?? Font; }
            set { waterFont = value; UpdateWater(); }
        }

        /// <summary>Where the hint text starts inside the box.</summary>
        public Point WaterTextOffset
        {
            get { return waterLabel.Location; }
            set { waterLabel.Location = value; UpdateWater(); }
        }

        /// <summary>Frame colours by state (kept, not drawn).</summary>
        public Color BorderColor { get; set; }
        public Color FocusedBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color TransparencyKey { get; set; }
        public bool BitmapCache { get; set; }


        private void UpdateWater()
        {
            if (waterLabel == null) return; // called by the base constructor
            waterLabel.Size = new Size(Math.Max(0, ClientSize.Width - waterLabel.Left), Math.Max(0, ClientSize.Height - waterLabel.Top));
            waterLabel.Font = WaterFont;
            waterLabel.BackColor = BackColor;
            waterLabel.Visible = waterText.Length > 0 && TextLength == 0;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); UpdateWater(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); UpdateWater(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateWater(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); UpdateWater(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateWater(); }
    }
}
