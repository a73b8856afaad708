/*
 * Runs a keyword search on a background task and shows its records in one of two views. The search
 * box raises an event; the handler locks the inputs and starts a search that reports progress and
 * adds records to a list. It then returns to the UI thread to unlock the inputs and bind the
 * result, or show the search's error. Records are kept in UpDownDatasSources and, only when there
 * are some, also grouped into DayDatasCollection. The two radio buttons pick which child view shows
 * them, both after a search and whenever the choice changes. The header panel's mouse handlers
 * move the window, and its buttons close, minimize, maximize or restore it.
 */
namespace BRADARA.HJSXJ
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using BRADARA.Common;
    using BRADARA.Common.Class;
    using BRADARA.Common.FormsBase;
    using BRADARA.HJSXJ.Properties;
    using BRADARA.HJSXJ.UserControls;

    /// <summary>
    /// All state lives in the fields below and is only read or written on the UI thread, because
    /// the background search hands back its results through Invoke.
    /// </summary>
    public class MainFormDSkin : BaseDSkinForm
    {
        #region 鼠标移动事件

        /// <summary>
        /// 鼠标是否按下去
        /// </summary>
        private bool leftFlag;

        /// <summary>
        /// 窗体偏移值
        /// </summary>
        private Point mouseOff;

        #endregion

        /// <summary>
        /// 个人信息查询的数据
        /// </summary>
        private List<DataUpDown> UpDownDatasSources;

        /// <summary>
        /// 放每天加上个人信息查询的完整数据
        /// </summary>
        private DataOneDayCollection DayDatasCollection;

        /// <summary>
        /// 查询的关键词
        /// </summary>
        private string keywords;

        /// <summary>
        /// Holds designer components; Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private Panel panelHeader;
        private ImageButton btnClose;
        private ImageButton btnMin;
        private PictureBox pictureBox1;
        private Label label1;
        private Panel panelLeftMenu;
        private PictureBox picPerson;
        private Label lblPerson;
        private Panel panelContent;
        private Panel panel1;
        private ImageButton btnMax;
        private ImageButton btnRestore;
        private SearchControl searchControl1;
        private ImageControl picLoading;
        private Panel panelBottom;
        private Label lblHomeAddress;
        private Label label4;
        private Panel panelChildContent;
        private PictureBox pic_default;
        private ExecuteControl executeControl1;
        private AnalyseControl analyseControl1;
        private ImageRadioButton imgBtnUpDown;
        private ImageRadioButton imgBtnAnalyse;
        /// <summary>
        /// Placed at the same point and size as searchControl1 (20,30, 770x45), so while visible
        /// during a search it covers the search box.
        /// </summary>
        private ProgressBar progressSearch;

        #region 构造函数

        public MainFormDSkin()
        {
            this.components = null;
            // Every control field stays null until this call creates the controls and wires their
            // event handlers.
            this.InitializeComponent();
        }

        #endregion 构造函数

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated press point inside the header. Because the header sits at
                // client (0,0), adding this offset to the screen cursor keeps the same spot under
                // the pointer while dragging.
                this.mouseOff = new Point(-e.X, -e.Y);
                this.leftFlag = true;
            }
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                // Example: pressed at (40,10) in the header, with the cursor now at screen
                // (500,300): the offset gives a window location of (460,290).
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                // Ends the drag so that later mouse moves without a press leave the window where
                // it is.
                this.leftFlag = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            // Records the window state and location in base-class properties before minimizing, so
            // they are kept from the moment before the change.
            this.OriginalWindowState = this.WindowState;
            this.OriginalLocation = this.Location;
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // Exactly one of btnMax and btnRestore is visible at a time, matching the state being
            // set.
            btnMax.Visible = false;
            btnRestore.Visible = true;
            this.WindowState = FormWindowState.Maximized;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            btnMax.Visible = true;
            btnRestore.Visible = false;
            this.WindowState = FormWindowState.Normal;
        }

        private void searchControl1_OnSearched(object sender, EventArgs e)
        {
            keywords = searchControl1.SearchText;
            // A blank or whitespace-only entry starts no search and leaves the window unchanged.
            if (!string.IsNullOrWhiteSpace(keywords))
            {
                this.panelChildContent.Visible = false;
                this.picLoading.Visible = true;
                // Disabling the search box and both view buttons stops a second search or a view
                // switch while this one runs; the continuation enables them again.
                this.searchControl1.Enabled = false;
                this.imgBtnUpDown.Enabled = false;
                this.imgBtnAnalyse.Enabled = false;
                this.pic_default.Visible = false;

                // The keywords go in as the task's state argument, so the lambda reads the value
                // captured at start rather than the field.
                Task.Factory.StartNew<List<DataUpDown>>(
                    (arg) =>
                    {
                        List<DataUpDown> datas = new List<DataUpDown>();
                        SearchManager manager = new SearchManager();
                        manager.DoSearchByKeywords(arg.ToString(),
                            (i, n) =>
                            {
                                // The progress callback can run off the UI thread, so the bar is
                                // updated through the form's Invoke: the hidden bar has no handle.
                                this.Invoke(
                                    new Action(
                                        () =>
                                        {
                                            // Integer percent of i out of n, for example i=3, n=8
                                            // gives 300/8 = 37; a value over 100, such as i=5, n=4
                                            // giving 125, is clamped to 100.
                                            int p = (i*100)/n;
                                            if (p > 100) p = 100;
                                                progressSearch.Value = p;

                                            if (!progressSearch.Visible)
                                            {
                                                progressSearch.Visible = true;
                                            }
                                        }));
                            }, (d) =>
                            {
                                // Null records are dropped; the list is local to this task and
                                // returned as its result.
                                if (d != null) datas.Add(d);
                            });
                        return datas;
                    }, keywords).ContinueWith(
                    (t) =>
                    {
                        #region 查询数据
                        // The continuation does not run on the UI thread, so every control change
                        // is marshalled with Invoke. This first block restores the inputs whatever
                        // the search returned.
                        this.Invoke(new Action(()=>
                        {
                            panelChildContent.Visible = true;
                            searchControl1.Enabled = true;
                            picLoading.Visible = false;
                            progressSearch.Visible = false;
                            imgBtnUpDown.Enabled = true;
                            imgBtnAnalyse.Enabled = true;
                        }));
                        
                        if (t.IsCompleted)
                        {
                            this.Invoke(new Action(
                                ()=>
                                {
                                    // A failed search leaves nothing to show: its error is
                                    // reported below, after the views are hidden.
                                    UpDownDatasSources = t.IsFaulted ? null : t.Result;

                                    // DayDatasCollection is built only from a non-empty result. A
                                    // null value therefore means there is nothing to show, which
                                    // the view switch handler relies on.
                                    if (UpDownDatasSources != null && UpDownDatasSources.Count > 0)
                                    {
                                        DayDatasCollection = new DataOneDayCollection();
                                        DayDatasCollection.Adds(UpDownDatasSources);
                                    }
                                    else
                                    {
                                    
                                        // With no records both views are hidden, the default
                                        // picture is shown, and binding is skipped.
                                        DayDatasCollection = null;
                                        this.analyseControl1.Visible = false;
                                        this.executeControl1.Visible = false;
                                        this.pic_default.Visible = true;
                                        if (t.IsFaulted)
                                        {
                                            ZZMessageBox.Show("搜索失败：" + t.Exception.GetBaseException().Message, ZZMessageBoxIcon.Error, MessageBoxButtons.OK);
                                        }
                                        return;
                                    }

                                    // The checked radio button decides which view receives the new
                                    // data; the other view stays as it was.
                                    if (this.imgBtnUpDown.Checked)
                                    {
                                        this.executeControl1.Visible = true;
                                        this.executeControl1.CustomBindingData(UpDownDatasSources);
                                    }
                                    else
                                    {
                                        this.analyseControl1.Visible = true;
                                        this.analyseControl1.CustomBindingData(DayDatasCollection);
                                    }
                                
                                }));
                        }

                        #endregion
                    });
            }
        }

        /// <summary>
        /// checked改变，获取新的UI控件取进行数据绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.imgBtnUpDown.Checked)
            {
                // A null collection means no search has produced records yet, or the last one
                // found none, so both views stay hidden.
                if (this.DayDatasCollection != null)
                {
                    this.analyseControl1.Visible = false;
                    this.executeControl1.Visible = true;
                    // The list view binds the raw records, while the analysis view below binds the
                    // per-day grouping of the same data.
                    this.executeControl1.CustomBindingData(UpDownDatasSources);
                }
                else
                {
                    this.analyseControl1.Visible = false;
                    this.executeControl1.Visible = false;
                }
            }
            else if (this.imgBtnAnalyse.Checked)
            {
                if (this.DayDatasCollection != null)
                {
                    this.analyseControl1.Visible = true;
                    this.executeControl1.Visible = false;
                    this.analyseControl1.CustomBindingData(DayDatasCollection);
                }
                else
                {
                    this.analyseControl1.Visible = false;
                    this.executeControl1.Visible = false;
                }
            }
        }

        private void picPerson_Click(object sender, EventArgs e)
        {
           
        }

        private void lblHomeAddress_Click(object sender, EventArgs e)
        {
            // Opens the value of Packaging.Resource.SourceCodeAddress with the shell's default
            // handler for it.
            System.Diagnostics.Process.Start(Packaging.Resource.SourceCodeAddress);
        }

        /// <summary>
        /// Builds the control tree: header, left menu, content area and footer, each sized for a
        /// 1000x618 client area. It wires every event handler and starts with imgBtnUpDown checked,
        /// so the list view is the default.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainFormDSkin));
            this.panelBottom = new Panel();
            this.lblHomeAddress = new Label();
            this.panelContent = new Panel();
            this.picLoading = new ImageControl();
            this.panelChildContent = new Panel();
            this.analyseControl1 = new AnalyseControl();
            this.executeControl1 = new ExecuteControl();
            this.pic_default = new PictureBox();
            this.searchControl1 = new SearchControl();
            this.progressSearch = new ProgressBar();
            this.panelLeftMenu = new Panel();
            this.imgBtnAnalyse = new ImageRadioButton();
            this.imgBtnUpDown = new ImageRadioButton();
            this.label4 = new Label();
            this.lblPerson = new Label();
            this.picPerson = new PictureBox();
            this.panelHeader = new Panel();
            this.btnMin = new ImageButton();
            this.panel1 = new Panel();
            this.btnRestore = new ImageButton();
            this.btnMax = new ImageButton();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnClose = new ImageButton();
            this.panelBottom.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.panelChildContent.SuspendLayout();
            ((ISupportInitialize)(this.pic_default)).BeginInit();
            this.panelLeftMenu.SuspendLayout();
            ((ISupportInitialize)(this.picPerson)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)(this.btnMin)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.btnRestore)).BeginInit();
            ((ISupportInitialize)(this.btnMax)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelBottom.BackColor = Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            this.panelBottom.Controls.Add(this.lblHomeAddress);
            this.panelBottom.Location = new Point(190, 578);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(810, 40);
            this.panelBottom.TabIndex = 3;
            // 
            // lblHomeAddress
            // 
            this.lblHomeAddress.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblHomeAddress.AutoSize = true;
            this.lblHomeAddress.Cursor = Cursors.Hand;
            this.lblHomeAddress.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblHomeAddress.ForeColor = Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(149)))), ((int)(((byte)(252)))));
            this.lblHomeAddress.Location = new Point(495, 11);
            this.lblHomeAddress.Name = "lblHomeAddress";
            this.lblHomeAddress.Size = new Size(286, 17);
            this.lblHomeAddress.TabIndex = 0;
            this.lblHomeAddress.Text = Packaging.Resource.SourceCodeAddress;
            this.lblHomeAddress.Click += new EventHandler(this.lblHomeAddress_Click);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelContent.BackColor = Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(235)))), ((int)(((byte)(237)))));
            this.panelContent.Controls.Add(this.picLoading);
            this.panelContent.Controls.Add(this.panelChildContent);
            this.panelContent.Controls.Add(this.progressSearch);
            this.panelContent.Controls.Add(this.searchControl1);
            this.panelContent.Location = new Point(190, 37);
            this.panelContent.Margin = new Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(810, 541);
            this.panelContent.TabIndex = 2;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.Top;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = Resources.loading;
            this.picLoading.Location = new Point(354, 180);
            this.picLoading.Margin = new Padding(0);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(102, 59);
            this.picLoading.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLoading.TabIndex = 1;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // panelChildContent
            // 
            this.panelChildContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelChildContent.Controls.Add(this.analyseControl1);
            this.panelChildContent.Controls.Add(this.executeControl1);
            this.panelChildContent.Controls.Add(this.pic_default);
            this.panelChildContent.Location = new Point(20, 95);
            this.panelChildContent.Margin = new Padding(0);
            this.panelChildContent.Name = "panelChildContent";
            this.panelChildContent.Size = new Size(770, 445);
            this.panelChildContent.TabIndex = 2;
            // 
            // analyseControl1
            // 
            this.analyseControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.analyseControl1.AutoScroll = true;
            this.analyseControl1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.analyseControl1.Location = new Point(0, 0);
            this.analyseControl1.Margin = new Padding(0);
            this.analyseControl1.Name = "analyseControl1";
            this.analyseControl1.Size = new Size(770, 445);
            this.analyseControl1.TabIndex = 4;
            this.analyseControl1.Visible = false;
            // 
            // executeControl1
            // 
            this.executeControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.executeControl1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.executeControl1.Location = new Point(0, 0);
            this.executeControl1.Margin = new Padding(0);
            this.executeControl1.Name = "executeControl1";
            this.executeControl1.Size = new Size(770, 445);
            this.executeControl1.TabIndex = 3;
            this.executeControl1.Visible = false;
            // 
            // pic_default
            // 
            this.pic_default.Anchor = AnchorStyles.Top;
            this.pic_default.Image = Resources.default_bg;
            this.pic_default.Location = new Point(265, 120);
            this.pic_default.Margin = new Padding(3, 4, 3, 4);
            this.pic_default.Name = "pic_default";
            this.pic_default.Size = new Size(233, 209);
            this.pic_default.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pic_default.TabIndex = 2;
            this.pic_default.TabStop = false;
            // 
            // searchControl1
            // 
            this.searchControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.searchControl1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.searchControl1.Location = new Point(20, 30);
            this.searchControl1.Margin = new Padding(0);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new Size(770, 45);
            this.searchControl1.TabIndex = 0;
            this.searchControl1.OnSearched += new EventHandler<EventArgs>(this.searchControl1_OnSearched);
            // 
            // progressSearch
            // 
            this.progressSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.progressSearch.Location = new Point(20, 30);
            this.progressSearch.Margin = new Padding(0);
            this.progressSearch.Name = "progressSearch";
            this.progressSearch.Size = new Size(770, 45);
            this.progressSearch.TabIndex = 3;
            this.progressSearch.Visible = false;
            // 
            // panelLeftMenu
            // 
            this.panelLeftMenu.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.panelLeftMenu.BackColor = Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(86)))), ((int)(((byte)(164)))));
            this.panelLeftMenu.Controls.Add(this.imgBtnAnalyse);
            this.panelLeftMenu.Controls.Add(this.imgBtnUpDown);
            this.panelLeftMenu.Controls.Add(this.label4);
            this.panelLeftMenu.Controls.Add(this.lblPerson);
            this.panelLeftMenu.Controls.Add(this.picPerson);
            this.panelLeftMenu.Location = new Point(0, 37);
            this.panelLeftMenu.Margin = new Padding(0);
            this.panelLeftMenu.Name = "panelLeftMenu";
            this.panelLeftMenu.Size = new Size(190, 581);
            this.panelLeftMenu.TabIndex = 1;
            // 
            // imgBtnAnalyse
            // 
            this.imgBtnAnalyse.Appearance = Appearance.Button;
            this.imgBtnAnalyse.FlatAppearance.BorderSize = 0;
            this.imgBtnAnalyse.FlatStyle = FlatStyle.Flat;
            this.imgBtnAnalyse.Font = new Font("", 12F);
            this.imgBtnAnalyse.ForeColor = Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(165)))), ((int)(((byte)(182)))));
            this.imgBtnAnalyse.Image = Resources.analyse_n;
            this.imgBtnAnalyse.ImageAlign = ContentAlignment.MiddleLeft;
            this.imgBtnAnalyse.ImageChecked = Resources.analyse_p;
            this.imgBtnAnalyse.ImageHover = Resources.analyse_p;
            this.imgBtnAnalyse.ImageNormal = Resources.analyse_n;
            this.imgBtnAnalyse.ImageUnenable = null;
            this.imgBtnAnalyse.Location = new Point(0, 235);
            this.imgBtnAnalyse.Margin = new Padding(0);
            this.imgBtnAnalyse.Name = "imgBtnAnalyse";
            this.imgBtnAnalyse.Padding = new Padding(23, 0, 0, 0);
            this.imgBtnAnalyse.Size = new Size(190, 35);
            this.imgBtnAnalyse.TabIndex = 6;
            this.imgBtnAnalyse.Text = "";
            this.imgBtnAnalyse.TextChecked = Color.White;
            this.imgBtnAnalyse.TextHover = Color.WhiteSmoke;
            this.imgBtnAnalyse.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.imgBtnAnalyse.TextNormal = Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(165)))), ((int)(((byte)(182)))));
            this.imgBtnAnalyse.TextUnenable = SystemColors.GrayText;
            this.imgBtnAnalyse.UseVisualStyleBackColor = false;
            this.imgBtnAnalyse.CheckedChanged += new EventHandler(this.ImageRadioButton_CheckedChanged);
            // 
            // imgBtnUpDown
            // 
            this.imgBtnUpDown.Appearance = Appearance.Button;
            this.imgBtnUpDown.Checked = true;
            this.imgBtnUpDown.FlatAppearance.BorderSize = 0;
            this.imgBtnUpDown.FlatStyle = FlatStyle.Flat;
            this.imgBtnUpDown.Font = new Font("", 12F);
            this.imgBtnUpDown.ForeColor = Color.White;
            this.imgBtnUpDown.Image = Resources.updown_p;
            this.imgBtnUpDown.ImageAlign = ContentAlignment.MiddleLeft;
            this.imgBtnUpDown.ImageChecked = Resources.updown_p;
            this.imgBtnUpDown.ImageHover = Resources.updown_p;
            this.imgBtnUpDown.ImageNormal = Resources.updown_n;
            this.imgBtnUpDown.ImageUnenable = null;
            this.imgBtnUpDown.Location = new Point(0, 200);
            this.imgBtnUpDown.Margin = new Padding(0);
            this.imgBtnUpDown.Name = "imgBtnUpDown";
            this.imgBtnUpDown.Padding = new Padding(23, 0, 0, 0);
            this.imgBtnUpDown.Size = new Size(190, 35);
            this.imgBtnUpDown.TabIndex = 6;
            this.imgBtnUpDown.TabStop = true;
            this.imgBtnUpDown.Text = "";
            this.imgBtnUpDown.TextChecked = Color.White;
            this.imgBtnUpDown.TextHover = Color.WhiteSmoke;
            this.imgBtnUpDown.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.imgBtnUpDown.TextNormal = Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(165)))), ((int)(((byte)(182)))));
            this.imgBtnUpDown.TextUnenable = SystemColors.GrayText;
            this.imgBtnUpDown.UseVisualStyleBackColor = false;
            this.imgBtnUpDown.CheckedChanged += new EventHandler(this.ImageRadioButton_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(10, 554);
            this.label4.Margin = new Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "";
            // 
            // lblPerson
            // 
            this.lblPerson.Anchor = AnchorStyles.Top;
            this.lblPerson.Font = new Font("", 13F);
            this.lblPerson.ForeColor = Color.White;
            this.lblPerson.Location = new Point(0, 141);
            this.lblPerson.Margin = new Padding(0);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new Size(190, 22);
            this.lblPerson.TabIndex = 1;
            this.lblPerson.Text = "";
            this.lblPerson.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picPerson
            // 
            this.picPerson.Anchor = AnchorStyles.Top;
            this.picPerson.Cursor = Cursors.Default;
            this.picPerson.Image = Resources.icon_logo_80;
            this.picPerson.Location = new Point(45, 35);
            this.picPerson.Margin = new Padding(0);
            this.picPerson.Name = "picPerson";
            this.picPerson.Size = new Size(100, 100);
            this.picPerson.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picPerson.TabIndex = 0;
            this.picPerson.TabStop = false;
            this.picPerson.Click += new EventHandler(this.picPerson_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelHeader.BackColor = Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(149)))), ((int)(((byte)(252)))));
            this.panelHeader.Controls.Add(this.btnMin);
            this.panelHeader.Controls.Add(this.panel1);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.btnClose);
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Margin = new Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1000, 37);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.MouseDown += new MouseEventHandler(this.panelHeader_MouseDown);
            this.panelHeader.MouseMove += new MouseEventHandler(this.panelHeader_MouseMove);
            this.panelHeader.MouseUp += new MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMin.BgImageHover = Resources.main_minimize_h;
            this.btnMin.BgImageNormal = Resources.main_minimize_n;
            this.btnMin.BgImagePressed = Resources.main_minimize_p;
            this.btnMin.BgImageUnEnabled = null;
            this.btnMin.Image = Resources.main_minimize_n;
            this.btnMin.Location = new Point(930, 0);
            this.btnMin.Margin = new Padding(0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(35, 30);
            this.btnMin.TabIndex = 5;
            this.btnMin.TabStop = false;
            this.btnMin.Click += new EventHandler(this.btnMin_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnRestore);
            this.panel1.Controls.Add(this.btnMax);
            this.panel1.Location = new Point(930, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(35, 30);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // btnRestore
            // 
            this.btnRestore.BgImageHover = Resources.main_restore_h;
            this.btnRestore.BgImageNormal = Resources.main_restore_n;
            this.btnRestore.BgImagePressed = Resources.main_restore_p;
            this.btnRestore.BgImageUnEnabled = null;
            this.btnRestore.Image = Resources.main_restore_n;
            this.btnRestore.Location = new Point(0, 0);
            this.btnRestore.Margin = new Padding(0);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(35, 30);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.TabStop = false;
            this.btnRestore.Visible = false;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = AnchorStyles.None;
            this.btnMax.BgImageHover = Resources.main_maximize_h;
            this.btnMax.BgImageNormal = Resources.main_maximize_n;
            this.btnMax.BgImagePressed = Resources.main_maximize_p;
            this.btnMax.BgImageUnEnabled = null;
            this.btnMax.Image = Resources.main_maximize_n;
            this.btnMax.Location = new Point(0, 0);
            this.btnMax.Margin = new Padding(0);
            this.btnMax.Name = "btnMax";
            this.btnMax.RightToLeft = RightToLeft.Yes;
            this.btnMax.Size = new Size(35, 30);
            this.btnMax.TabIndex = 0;
            this.btnMax.TabStop = false;
            this.btnMax.Click += new EventHandler(this.btnMax_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(35, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.icon_logo_24;
            this.pictureBox1.Location = new Point(5, 6);
            this.pictureBox1.Margin = new Padding(3, 4, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(25, 25);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BgImageHover = Resources.dialog_close_h;
            this.btnClose.BgImageNormal = Resources.dialog_close_n;
            this.btnClose.BgImagePressed = Resources.dialog_close_p;
            this.btnClose.BgImageUnEnabled = null;
            this.btnClose.Image = Resources.dialog_close_n;
            this.btnClose.Location = new Point(965, 0);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = RightToLeft.Yes;
            this.btnClose.Size = new Size(35, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // MainFormDSkin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 618);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelLeftMenu);
            this.Controls.Add(this.panelHeader);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsLayeredWindowForm = false;
            this.Margin = new Padding(3, 6, 3, 6);
            this.Name = "MainFormDSkin";
            this.Radius = 3;
            this.ShadowColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ShowShadow = true;
            this.Text = "";
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.panelChildContent.ResumeLayout(false);
            this.panelChildContent.PerformLayout();
            ((ISupportInitialize)(this.pic_default)).EndInit();
            this.panelLeftMenu.ResumeLayout(false);
            this.panelLeftMenu.PerformLayout();
            ((ISupportInitialize)(this.picPerson)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((ISupportInitialize)(this.btnMin)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.btnRestore)).EndInit();
            ((ISupportInitialize)(this.btnMax)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
