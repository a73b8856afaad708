/*
 * Wraps two spin boxes for a lower and an upper bound and forwards their values and limits through
 * properties. Both boxes share one change handler, which lifts the upper value to the lower
 * whenever it falls below, so the range never inverts.
 */
using System;
using System.Windows.Forms;

namespace BRADARA.Common.ZZControls
{
    public partial class ZZNumericRange : DSkin.Controls.DSkinUserControl
    {
        public ZZNumericRange()
        {
            InitializeComponent();
        }

        public decimal NumMinValue
        {
            get { return this.numMin.Value; }
            set { this.numMin.Value = value; }
        }

        public decimal NumMaxValue
        {
            get { return this.numMax.Value; }
            set { this.numMax.Value = value; }
        }

        public decimal NumMinMinimum
        {
            get { return this.numMin.Minimum; }
            set { this.numMin.Minimum = value; }
        }
        public decimal NumMinMaximum
        {
            get { return this.numMin.Maximum; }
            set { this.numMin.Maximum = value; }
        }

        public decimal NumMaxMinimum
        {
            get { return this.numMax.Minimum; }
            set { this.numMax.Minimum = value; }
        }
        public decimal NumMaxMaximum
        {
            get { return this.numMax.Maximum; }
            set { this.numMax.Maximum = value; }
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            // A change in either box lands here. With min raised to 7 while max is 5, max becomes
            // 7, and lowering max to 3 under a min of 7 also snaps it to 7. That assignment
            // re-enters this handler, where the check is then false.
            if (numMax.Value < numMin.Value)
            {
                numMax.Value = numMin.Value;
            }
        }
    }
}
