/*
 * A search box with a button: OnSearched is raised by a click on the button and by Enter in the
 * box, and SearchText is what was typed. Disabling the control disables both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
    public class SearchControl : UserControl
    {
        private TextBox txtSearch;
        private Button btnSearch;

        /// <summary>
        /// The event carries no data; handlers read SearchText for the query.
        /// </summary>
        public event EventHandler<EventArgs> OnSearched;

        public SearchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the text box directly, so the value is always what is in the box now,
        /// untrimmed.
        /// </summary>
        public string SearchText
        {
            get { return txtSearch.Text; }
            set { txtSearch.Text = value; }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            OnSearched?.Invoke(this, EventArgs.Empty);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marks the Enter key as handled so the text box does not process it as well.
                e.SuppressKeyPress = true;
                OnSearched?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSearch.Font = new Font("", 14F);
            this.txtSearch.Location = new Point(0, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(660, 29);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.FromArgb(38, 149, 252);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("", 12F);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(670, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(100, 45);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // SearchControl
            // 
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Margin = new Padding(0);
            this.Name = "SearchControl";
            this.Size = new Size(770, 45);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
