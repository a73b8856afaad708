namespace BRADARA.TCFB
{
    partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dSkinTabBar1 = new DSkin.Controls.DSkinTabBar();
            this.dSkinTabItem1 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem2 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabItem3 = new DSkin.Controls.DSkinTabItem();
            this.dSkinTabControl1 = new DSkin.Controls.DSkinTabControl();
            this.dSkinTabPage1 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage2 = new DSkin.Controls.DSkinTabPage();
            this.dSkinTabPage3 = new DSkin.Controls.DSkinTabPage();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.txtNeedToSearch = new DSkin.Controls.DSkinTextBox();
            this.cmbCountType = new DSkin.Controls.DSkinComboBox();
            this.btnOneKeySearch = new DSkin.Controls.DSkinButton();
            this.controlHost1 = new DSkin.Controls.ControlHost();
            this.dgvTBKeywordsList1 = new DSkin.Controls.DSkinDataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zzLoadingWithLabel1 = new BRADARA.Common.ZZControls.ZZLoadingHorizontal();
            this.lblCount1 = new BRADARA.Common.ZZControls.ZZImageLabel();
            this.btnAddToStep2 = new DSkin.Controls.DSkinButton();
            this.btnSaveToDesktop1 = new DSkin.Controls.DSkinButton();
            this.dSkinPanel2 = new DSkin.Controls.DSkinPanel();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.duiLabel2 = new DSkin.DirectUI.DuiLabel();
            this.duiLabel3 = new DSkin.DirectUI.DuiLabel();
            this.controlHost2 = new DSkin.Controls.ControlHost();
            this.dgvTBKeywordsList2 = new DSkin.Controls.DSkinDataGridView();
            this.dgv2ColBIDWordStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2ColGoodsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount2 = new BRADARA.Common.ZZControls.ZZImageLabel();
            this.btnRemoval = new DSkin.Controls.DSkinButton();
            this.btnClear2 = new DSkin.Controls.DSkinButton();
            this.zzImageLabel1 = new BRADARA.Common.ZZControls.ZZImageLabel();
            this.txtNeedToFilter = new DSkin.Controls.DSkinTextBox();
            this.rdoStayWord = new DSkin.Controls.DSkinRadioButton();
            this.rdoRemoveWord = new DSkin.Controls.DSkinRadioButton();
            this.btnFilter2 = new DSkin.Controls.DSkinButton();
            this.btnRevert2 = new DSkin.Controls.DSkinButton();
            this.zzImageLabel4 = new BRADARA.Common.ZZControls.ZZImageLabel();
            this.zzNumericRange1 = new BRADARA.Common.ZZControls.ZZNumericRange();
            this.btnStayWords = new DSkin.Controls.DSkinButton();
            this.btnSaveToDesktop2 = new DSkin.Controls.DSkinButton();
            this.btnAddToStep3 = new DSkin.Controls.DSkinButton();
            this.controlHost3 = new DSkin.Controls.ControlHost();
            this.dgvTBKeywordsList3 = new DSkin.Controls.DSkinDataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColImpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColClick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColCtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount3 = new BRADARA.Common.ZZControls.ZZImageLabel();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.rdoYesterday = new DSkin.Controls.DSkinRadioButton();
            this.rdoWeekAvg = new DSkin.Controls.DSkinRadioButton();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.btnSearchSubway = new DSkin.Controls.DSkinButton();
            this.btnSaveToDesktop3 = new DSkin.Controls.DSkinButton();
            this.zzLoadingWithLabel2 = new BRADARA.Common.ZZControls.ZZLoadingHorizontal();
            this.dSkinToolTip1 = new DSkin.Controls.DSkinToolTip(this.components);
            this.dSkinTabControl1.SuspendLayout();
            this.dSkinTabPage1.SuspendLayout();
            this.dSkinTabPage2.SuspendLayout();
            this.dSkinTabPage3.SuspendLayout();
            this.controlHost1.SuspendLayout();
            this.controlHost2.SuspendLayout();
            this.controlHost3.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList3)).BeginInit();
            this.SuspendLayout();
            // 
            // dSkinTabBar1
            // 
            this.dSkinTabBar1.Location = new System.Drawing.Point(10, 84);
            this.dSkinTabBar1.Name = "dSkinTabBar1";
            this.dSkinTabBar1.Size = new System.Drawing.Size(1004, 32);
            this.dSkinTabBar1.TabControl = this.dSkinTabControl1;
            // 
            // dSkinTabItem1
            // 
            this.dSkinTabItem1.Name = "dSkinTabItem1";
            this.dSkinTabItem1.Size = new System.Drawing.Size(160, 32);
            this.dSkinTabItem1.Text = "第1步 搜索关键词";
            // 
            // dSkinTabItem2
            // 
            this.dSkinTabItem2.Name = "dSkinTabItem2";
            this.dSkinTabItem2.Size = new System.Drawing.Size(160, 32);
            this.dSkinTabItem2.Text = "第2步 筛选关键词";
            // 
            // dSkinTabItem3
            // 
            this.dSkinTabItem3.Name = "dSkinTabItem3";
            this.dSkinTabItem3.Size = new System.Drawing.Size(160, 32);
            this.dSkinTabItem3.Text = "第3步 地铁数据";
            this.dSkinTabBar1.Items.Add(this.dSkinTabItem1);
            this.dSkinTabBar1.Items.Add(this.dSkinTabItem2);
            this.dSkinTabBar1.Items.Add(this.dSkinTabItem3);
            // 
            // dSkinTabControl1
            // 
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage1);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage2);
            this.dSkinTabControl1.Controls.Add(this.dSkinTabPage3);
            this.dSkinTabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.dSkinTabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.dSkinTabControl1.Location = new System.Drawing.Point(10, 118);
            this.dSkinTabControl1.Name = "dSkinTabControl1";
            this.dSkinTabControl1.SelectedIndex = 0;
            this.dSkinTabControl1.Size = new System.Drawing.Size(1004, 526);
            this.dSkinTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.dSkinTabControl1.TabIndex = 1;
            // 
            // dSkinTabPage1
            // 
            this.dSkinTabPage1.Controls.Add(this.zzLoadingWithLabel1);
            this.dSkinTabPage1.Controls.Add(this.dSkinLabel2);
            this.dSkinTabPage1.Controls.Add(this.txtNeedToSearch);
            this.dSkinTabPage1.Controls.Add(this.cmbCountType);
            this.dSkinTabPage1.Controls.Add(this.btnOneKeySearch);
            this.dSkinTabPage1.Controls.Add(this.controlHost1);
            this.dSkinTabPage1.Controls.Add(this.lblCount1);
            this.dSkinTabPage1.Controls.Add(this.btnAddToStep2);
            this.dSkinTabPage1.Controls.Add(this.btnSaveToDesktop1);
            this.dSkinTabPage1.Controls.Add(this.dSkinPanel2);
            this.dSkinTabPage1.Name = "dSkinTabPage1";
            this.dSkinTabPage1.Text = "第1步";
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Location = new System.Drawing.Point(10, 10);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(220, 20);
            this.dSkinLabel2.Text = "关键词（每行一个）：";
            // 
            // txtNeedToSearch
            // 
            this.txtNeedToSearch.Location = new System.Drawing.Point(10, 32);
            this.txtNeedToSearch.Multiline = true;
            this.txtNeedToSearch.Name = "txtNeedToSearch";
            this.txtNeedToSearch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNeedToSearch.Size = new System.Drawing.Size(220, 330);
            this.txtNeedToSearch.TabIndex = 0;
            this.txtNeedToSearch.ReadOnlyChanged += new System.EventHandler(this.txtNeedToTC_ReadOnlyChanged);
            // 
            // cmbCountType
            // 
            this.cmbCountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountType.Items.AddRange(new object[] { "普通搜索", "深度搜索（再查一遍下拉词）" });
            this.cmbCountType.Location = new System.Drawing.Point(10, 370);
            this.cmbCountType.Name = "cmbCountType";
            this.cmbCountType.Size = new System.Drawing.Size(220, 24);
            this.cmbCountType.TabIndex = 1;
            // 
            // btnOneKeySearch
            // 
            this.btnOneKeySearch.Location = new System.Drawing.Point(10, 402);
            this.btnOneKeySearch.Name = "btnOneKeySearch";
            this.btnOneKeySearch.Size = new System.Drawing.Size(220, 32);
            this.btnOneKeySearch.TabIndex = 2;
            this.btnOneKeySearch.Text = "开始搜索";
            this.dSkinToolTip1.SetToolTip(this.btnOneKeySearch, "搜索下拉词和相关搜索词；搜索中再点一次停止");
            this.btnOneKeySearch.Click += new System.EventHandler(this.btnOneKeyTC_Click);
            // 
            // controlHost1
            // 
            this.controlHost1.Controls.Add(this.dgvTBKeywordsList1);
            this.controlHost1.Location = new System.Drawing.Point(240, 10);
            this.controlHost1.Name = "controlHost1";
            this.controlHost1.Size = new System.Drawing.Size(745, 430);
            // 
            // dgvTBKeywordsList1
            // 
            this.dgvTBKeywordsList1.AllowUserToAddRows = false;
            this.dgvTBKeywordsList1.AllowUserToDeleteRows = false;
            this.dgvTBKeywordsList1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column2, this.Column3, this.Column5 });
            this.dgvTBKeywordsList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTBKeywordsList1.Name = "dgvTBKeywordsList1";
            this.dgvTBKeywordsList1.ReadOnly = true;
            this.dgvTBKeywordsList1.RowHeadersVisible = false;
            this.dgvTBKeywordsList1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTBKeywordsList1_DataError);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "关键词";
            this.Column2.Name = "Column2";
            this.Column2.Width = 360;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "宝贝数量";
            this.Column3.Name = "Column3";
            this.Column3.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "来源";
            this.Column5.Name = "Column5";
            this.Column5.Width = 200;
            // 
            // zzLoadingWithLabel1
            // 
            this.zzLoadingWithLabel1.LabelText = "正在搜索......";
            this.zzLoadingWithLabel1.LabelTextFormat = "正在搜索：{0}";
            this.zzLoadingWithLabel1.Location = new System.Drawing.Point(500, 190);
            this.zzLoadingWithLabel1.Name = "zzLoadingWithLabel1";
            this.zzLoadingWithLabel1.Size = new System.Drawing.Size(260, 67);
            this.zzLoadingWithLabel1.Visible = false;
            // 
            // lblCount1
            // 
            this.lblCount1.LabelText = "共 0 个关键词";
            this.lblCount1.LabelTextFormat = "共 {0} 个关键词";
            this.lblCount1.Location = new System.Drawing.Point(240, 450);
            this.lblCount1.Name = "lblCount1";
            this.lblCount1.Size = new System.Drawing.Size(200, 24);
            // 
            // btnAddToStep2
            // 
            this.btnAddToStep2.Location = new System.Drawing.Point(745, 446);
            this.btnAddToStep2.Name = "btnAddToStep2";
            this.btnAddToStep2.Size = new System.Drawing.Size(120, 32);
            this.btnAddToStep2.TabIndex = 3;
            this.btnAddToStep2.Text = "添加到第2步";
            this.btnAddToStep2.Click += new System.EventHandler(this.btnAddToStep2_Click);
            // 
            // btnSaveToDesktop1
            // 
            this.btnSaveToDesktop1.Location = new System.Drawing.Point(875, 446);
            this.btnSaveToDesktop1.Name = "btnSaveToDesktop1";
            this.btnSaveToDesktop1.Size = new System.Drawing.Size(110, 32);
            this.btnSaveToDesktop1.TabIndex = 4;
            this.btnSaveToDesktop1.Text = "保存到桌面";
            this.btnSaveToDesktop1.Click += new System.EventHandler(this.btnSaveToDesktop1_Click);
            // 
            // dSkinPanel2
            // 
            this.dSkinPanel2.DUIControls.Add(this.duiLabel1);
            this.dSkinPanel2.DUIControls.Add(this.duiLabel2);
            this.dSkinPanel2.DUIControls.Add(this.duiLabel3);
            this.dSkinPanel2.Location = new System.Drawing.Point(10, 440);
            this.dSkinPanel2.Name = "dSkinPanel2";
            this.dSkinPanel2.Size = new System.Drawing.Size(220, 66);
            // 
            // duiLabel1
            // 
            this.duiLabel1.Location = new System.Drawing.Point(0, 0);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(220, 20);
            this.duiLabel1.Text = "1. 输入关键词，每行一个";
            // 
            // duiLabel2
            // 
            this.duiLabel2.Location = new System.Drawing.Point(0, 22);
            this.duiLabel2.Name = "duiLabel2";
            this.duiLabel2.Size = new System.Drawing.Size(220, 20);
            this.duiLabel2.Text = "2. 点击开始搜索";
            // 
            // duiLabel3
            // 
            this.duiLabel3.Location = new System.Drawing.Point(0, 44);
            this.duiLabel3.Name = "duiLabel3";
            this.duiLabel3.Size = new System.Drawing.Size(220, 20);
            this.duiLabel3.Text = "3. 添加到第2步筛选";
            // 
            // dSkinTabPage2
            // 
            this.dSkinTabPage2.Controls.Add(this.controlHost2);
            this.dSkinTabPage2.Controls.Add(this.lblCount2);
            this.dSkinTabPage2.Controls.Add(this.btnRemoval);
            this.dSkinTabPage2.Controls.Add(this.btnClear2);
            this.dSkinTabPage2.Controls.Add(this.zzImageLabel1);
            this.dSkinTabPage2.Controls.Add(this.txtNeedToFilter);
            this.dSkinTabPage2.Controls.Add(this.rdoStayWord);
            this.dSkinTabPage2.Controls.Add(this.rdoRemoveWord);
            this.dSkinTabPage2.Controls.Add(this.btnFilter2);
            this.dSkinTabPage2.Controls.Add(this.btnRevert2);
            this.dSkinTabPage2.Controls.Add(this.zzImageLabel4);
            this.dSkinTabPage2.Controls.Add(this.zzNumericRange1);
            this.dSkinTabPage2.Controls.Add(this.btnStayWords);
            this.dSkinTabPage2.Controls.Add(this.btnSaveToDesktop2);
            this.dSkinTabPage2.Controls.Add(this.btnAddToStep3);
            this.dSkinTabPage2.Name = "dSkinTabPage2";
            this.dSkinTabPage2.Text = "第2步";
            // 
            // controlHost2
            // 
            this.controlHost2.Controls.Add(this.dgvTBKeywordsList2);
            this.controlHost2.Location = new System.Drawing.Point(10, 10);
            this.controlHost2.Name = "controlHost2";
            this.controlHost2.Size = new System.Drawing.Size(600, 430);
            // 
            // dgvTBKeywordsList2
            // 
            this.dgvTBKeywordsList2.AllowUserToAddRows = false;
            this.dgvTBKeywordsList2.AllowUserToDeleteRows = false;
            this.dgvTBKeywordsList2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgv2ColBIDWordStr, this.dgv2ColGoodsCount });
            this.dgvTBKeywordsList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTBKeywordsList2.Name = "dgvTBKeywordsList2";
            this.dgvTBKeywordsList2.ReadOnly = true;
            this.dgvTBKeywordsList2.RowHeadersVisible = false;
            this.dgvTBKeywordsList2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTBKeywordsList2_ColumnHeaderMouseClick);
            // 
            // dgv2ColBIDWordStr
            // 
            this.dgv2ColBIDWordStr.DataPropertyName = "BIDWordStr";
            this.dgv2ColBIDWordStr.HeaderText = "关键词";
            this.dgv2ColBIDWordStr.Name = "dgv2ColBIDWordStr";
            this.dgv2ColBIDWordStr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgv2ColBIDWordStr.Width = 400;
            // 
            // dgv2ColGoodsCount
            // 
            this.dgv2ColGoodsCount.DataPropertyName = "GoodsCount";
            this.dgv2ColGoodsCount.HeaderText = "宝贝数量";
            this.dgv2ColGoodsCount.Name = "dgv2ColGoodsCount";
            this.dgv2ColGoodsCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgv2ColGoodsCount.Width = 170;
            // 
            // lblCount2
            // 
            this.lblCount2.LabelText = "共 0 个关键词";
            this.lblCount2.LabelTextFormat = "共 {0} 个关键词";
            this.lblCount2.Location = new System.Drawing.Point(10, 450);
            this.lblCount2.Name = "lblCount2";
            this.lblCount2.Size = new System.Drawing.Size(200, 24);
            // 
            // btnRemoval
            // 
            this.btnRemoval.Location = new System.Drawing.Point(620, 10);
            this.btnRemoval.Name = "btnRemoval";
            this.btnRemoval.Size = new System.Drawing.Size(175, 30);
            this.btnRemoval.Text = "去重";
            this.dSkinToolTip1.SetToolTip(this.btnRemoval, "去掉重复的关键词");
            this.btnRemoval.Click += new System.EventHandler(this.btnRemoval_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.Location = new System.Drawing.Point(805, 10);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(175, 30);
            this.btnClear2.Text = "清空";
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // zzImageLabel1
            // 
            this.zzImageLabel1.LabelText = "按词筛选（每行一个）：";
            this.zzImageLabel1.Location = new System.Drawing.Point(620, 50);
            this.zzImageLabel1.Name = "zzImageLabel1";
            this.zzImageLabel1.Size = new System.Drawing.Size(360, 24);
            // 
            // txtNeedToFilter
            // 
            this.txtNeedToFilter.Location = new System.Drawing.Point(620, 78);
            this.txtNeedToFilter.Multiline = true;
            this.txtNeedToFilter.Name = "txtNeedToFilter";
            this.txtNeedToFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNeedToFilter.Size = new System.Drawing.Size(360, 150);
            // 
            // rdoStayWord
            // 
            this.rdoStayWord.Checked = true;
            this.rdoStayWord.Location = new System.Drawing.Point(620, 236);
            this.rdoStayWord.Name = "rdoStayWord";
            this.rdoStayWord.Size = new System.Drawing.Size(80, 24);
            this.rdoStayWord.TabStop = true;
            this.rdoStayWord.Text = "保留";
            // 
            // rdoRemoveWord
            // 
            this.rdoRemoveWord.Location = new System.Drawing.Point(705, 236);
            this.rdoRemoveWord.Name = "rdoRemoveWord";
            this.rdoRemoveWord.Size = new System.Drawing.Size(80, 24);
            this.rdoRemoveWord.Text = "移除";
            // 
            // btnFilter2
            // 
            this.btnFilter2.Location = new System.Drawing.Point(790, 232);
            this.btnFilter2.Name = "btnFilter2";
            this.btnFilter2.Size = new System.Drawing.Size(90, 30);
            this.btnFilter2.Text = "筛选";
            this.btnFilter2.Click += new System.EventHandler(this.btnFilter2_Click);
            // 
            // btnRevert2
            // 
            this.btnRevert2.Location = new System.Drawing.Point(890, 232);
            this.btnRevert2.Name = "btnRevert2";
            this.btnRevert2.Size = new System.Drawing.Size(90, 30);
            this.btnRevert2.Text = "撤销";
            this.dSkinToolTip1.SetToolTip(this.btnRevert2, "回到上一次筛选之前的列表");
            this.btnRevert2.Click += new System.EventHandler(this.btnRevert2_Click);
            // 
            // zzImageLabel4
            // 
            this.zzImageLabel4.LabelText = "按长度筛选（字数范围）：";
            this.zzImageLabel4.Location = new System.Drawing.Point(620, 280);
            this.zzImageLabel4.Name = "zzImageLabel4";
            this.zzImageLabel4.Size = new System.Drawing.Size(360, 24);
            // 
            // zzNumericRange1
            // 
            this.zzNumericRange1.Location = new System.Drawing.Point(620, 308);
            this.zzNumericRange1.Name = "zzNumericRange1";
            this.zzNumericRange1.Size = new System.Drawing.Size(260, 30);
            // 
            // btnStayWords
            // 
            this.btnStayWords.Location = new System.Drawing.Point(890, 308);
            this.btnStayWords.Name = "btnStayWords";
            this.btnStayWords.Size = new System.Drawing.Size(90, 30);
            this.btnStayWords.Text = "按长度筛选";
            this.btnStayWords.Click += new System.EventHandler(this.btnStayWords_Click);
            // 
            // btnSaveToDesktop2
            // 
            this.btnSaveToDesktop2.Location = new System.Drawing.Point(745, 446);
            this.btnSaveToDesktop2.Name = "btnSaveToDesktop2";
            this.btnSaveToDesktop2.Size = new System.Drawing.Size(110, 32);
            this.btnSaveToDesktop2.Text = "保存到桌面";
            this.btnSaveToDesktop2.Click += new System.EventHandler(this.btnSaveToDesktop2_Click);
            // 
            // btnAddToStep3
            // 
            this.btnAddToStep3.Location = new System.Drawing.Point(865, 446);
            this.btnAddToStep3.Name = "btnAddToStep3";
            this.btnAddToStep3.Size = new System.Drawing.Size(120, 32);
            this.btnAddToStep3.Text = "添加到第3步";
            this.btnAddToStep3.Click += new System.EventHandler(this.btnAddToStep3_Click);
            // 
            // dSkinTabPage3
            // 
            this.dSkinTabPage3.Controls.Add(this.zzLoadingWithLabel2);
            this.dSkinTabPage3.Controls.Add(this.controlHost3);
            this.dSkinTabPage3.Controls.Add(this.lblCount3);
            this.dSkinTabPage3.Controls.Add(this.dSkinPanel1);
            this.dSkinTabPage3.Controls.Add(this.dSkinLabel4);
            this.dSkinTabPage3.Controls.Add(this.btnSearchSubway);
            this.dSkinTabPage3.Controls.Add(this.btnSaveToDesktop3);
            this.dSkinTabPage3.Name = "dSkinTabPage3";
            this.dSkinTabPage3.Text = "第3步";
            // 
            // controlHost3
            // 
            this.controlHost3.Controls.Add(this.dgvTBKeywordsList3);
            this.controlHost3.Location = new System.Drawing.Point(10, 50);
            this.controlHost3.Name = "controlHost3";
            this.controlHost3.Size = new System.Drawing.Size(975, 390);
            // 
            // dgvTBKeywordsList3
            // 
            this.dgvTBKeywordsList3.AllowUserToAddRows = false;
            this.dgvTBKeywordsList3.AllowUserToDeleteRows = false;
            this.dgvTBKeywordsList3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn6, this.dgvColImpression, this.dgvColClick, this.dgvColCtr });
            this.dgvTBKeywordsList3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTBKeywordsList3.Name = "dgvTBKeywordsList3";
            this.dgvTBKeywordsList3.ReadOnly = true;
            this.dgvTBKeywordsList3.RowHeadersVisible = false;
            this.dgvTBKeywordsList3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTBKeywordsList3_ColumnHeaderMouseClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "BIDWordStr";
            this.dataGridViewTextBoxColumn2.HeaderText = "关键词";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn2.Width = 330;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "GoodsCount";
            this.dataGridViewTextBoxColumn6.HeaderText = "宝贝数量";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dgvColImpression
            // 
            this.dgvColImpression.DataPropertyName = "Impression";
            this.dgvColImpression.HeaderText = "展现指数";
            this.dgvColImpression.Name = "dgvColImpression";
            this.dgvColImpression.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvColImpression.Width = 160;
            // 
            // dgvColClick
            // 
            this.dgvColClick.DataPropertyName = "Click";
            this.dgvColClick.HeaderText = "点击指数";
            this.dgvColClick.Name = "dgvColClick";
            this.dgvColClick.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvColClick.Width = 160;
            // 
            // dgvColCtr
            // 
            this.dgvColCtr.DataPropertyName = "CtrPercent";
            this.dgvColCtr.HeaderText = "点击率(%)";
            this.dgvColCtr.Name = "dgvColCtr";
            this.dgvColCtr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvColCtr.Width = 150;
            // 
            // lblCount3
            // 
            this.lblCount3.LabelText = "共 0 个关键词";
            this.lblCount3.LabelTextFormat = "共 {0} 个关键词";
            this.lblCount3.Location = new System.Drawing.Point(10, 450);
            this.lblCount3.Name = "lblCount3";
            this.lblCount3.Size = new System.Drawing.Size(200, 24);
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.Controls.Add(this.dSkinLabel1);
            this.dSkinPanel1.Controls.Add(this.rdoYesterday);
            this.dSkinPanel1.Controls.Add(this.rdoWeekAvg);
            this.dSkinPanel1.Location = new System.Drawing.Point(10, 10);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.Size = new System.Drawing.Size(330, 32);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Location = new System.Drawing.Point(0, 6);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(80, 20);
            this.dSkinLabel1.Text = "数据范围：";
            // 
            // rdoYesterday
            // 
            this.rdoYesterday.Checked = true;
            this.rdoYesterday.Location = new System.Drawing.Point(85, 4);
            this.rdoYesterday.Name = "rdoYesterday";
            this.rdoYesterday.Size = new System.Drawing.Size(90, 24);
            this.rdoYesterday.TabStop = true;
            this.rdoYesterday.Text = "昨天";
            // 
            // rdoWeekAvg
            // 
            this.rdoWeekAvg.Location = new System.Drawing.Point(180, 4);
            this.rdoWeekAvg.Name = "rdoWeekAvg";
            this.rdoWeekAvg.Size = new System.Drawing.Size(120, 24);
            this.rdoWeekAvg.Text = "周平均";
            this.rdoWeekAvg.CheckedChanged += new System.EventHandler(this.rdoWeekAvg_CheckedChanged);
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.Location = new System.Drawing.Point(350, 16);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(380, 20);
            this.dSkinLabel4.Text = "查询地铁数据需要登录淘宝账号";
            // 
            // btnSearchSubway
            // 
            this.btnSearchSubway.Location = new System.Drawing.Point(745, 446);
            this.btnSearchSubway.Name = "btnSearchSubway";
            this.btnSearchSubway.Size = new System.Drawing.Size(120, 32);
            this.btnSearchSubway.Text = "开始地铁查询";
            this.dSkinToolTip1.SetToolTip(this.btnSearchSubway, "查询展现、点击和点击率；查询中再点一次取消");
            this.btnSearchSubway.Click += new System.EventHandler(this.btnSearchSubway_Click);
            // 
            // btnSaveToDesktop3
            // 
            this.btnSaveToDesktop3.Location = new System.Drawing.Point(875, 446);
            this.btnSaveToDesktop3.Name = "btnSaveToDesktop3";
            this.btnSaveToDesktop3.Size = new System.Drawing.Size(110, 32);
            this.btnSaveToDesktop3.Text = "保存到桌面";
            this.btnSaveToDesktop3.Click += new System.EventHandler(this.btnSaveToDesktop3_Click);
            // 
            // zzLoadingWithLabel2
            // 
            this.zzLoadingWithLabel2.LabelText = "正在加载关键词报表...";
            this.zzLoadingWithLabel2.LabelTextFormat = "正在查询：{0}";
            this.zzLoadingWithLabel2.Location = new System.Drawing.Point(370, 200);
            this.zzLoadingWithLabel2.Name = "zzLoadingWithLabel2";
            this.zzLoadingWithLabel2.Size = new System.Drawing.Size(260, 67);
            this.zzLoadingWithLabel2.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 680);
            this.Controls.Add(this.dSkinTabBar1);
            this.Controls.Add(this.dSkinTabControl1);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关键词搜索筛选";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTBKeywordsList3)).EndInit();
            this.dSkinPanel1.ResumeLayout(false);
            this.controlHost3.ResumeLayout(false);
            this.controlHost2.ResumeLayout(false);
            this.controlHost1.ResumeLayout(false);
            this.dSkinTabPage3.ResumeLayout(false);
            this.dSkinTabPage2.ResumeLayout(false);
            this.dSkinTabPage1.ResumeLayout(false);
            this.dSkinTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
