// Stand-in for the DSkin skin library (commercial, not available): a data grid whose rows are
// painted in DefaultCellBackColor and, every second row, AlternatingCellBackColor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;

namespace DSkin.Controls
{
    public partial class DSkinDataGridView : DataGridView
    {
        /// <summary>Background of the cells (of odd rows when an alternating colour is set).</summary>
        public Color DefaultCellBackColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; Invalidate(); }
        }

        /// <summary>Background of every second row's cells.</summary>
        public Color AlternatingCellBackColor
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value; Invalidate(); }
        }
    }
}
