/*
 * A panel that shows a shop's avatar, name and hosting state beside a DuiToggleButton. Each toggle
 * of that button sets ShopState, rewrites the button and state labels, and tints the background.
 * It then raises OnStateChanged with the new state. Outside code can read ShopState but cannot set
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace BRADARA.Common.Controls.DSkinExt
{
	public class ShopInformationExt : DSkinPanel
	{
		public event EventHandler<ShopStateEventArgs> OnStateChanged;

		public ShopInformationExt()
		{
			this._Caption = "ShopInformationExt";
			this.components = null;
			this.InitializeComponent();
			// The handler is attached after InitializeComponent, because that call creates
			// duiToggleButton1.
			this.duiToggleButton1.OnToggleCheckChanged += this.duiToggleButton1_OnToggleCheckChanged;
		}

		private void duiToggleButton1_OnToggleCheckChanged(object sender, EventArgs e)
		{
			// Checked maps to BeTakenOver and unchecked to CancleTakenOver; the button text names
			// the action the next click will take.
			this.ShopState = ((!this.duiToggleButton1.IsChecked) ? ShopState.CancleTakenOver : ShopState.BeTakenOver);
			this.duiToggleButton1.Text = ((!this.duiToggleButton1.IsChecked) ? "申请托管" : "取消托管");
			this.lblState.Text = ((!this.duiToggleButton1.IsChecked) ? "未托管" : "已托管");
			this.BackColor = ((!this.duiToggleButton1.IsChecked) ? Color.White : Color.Snow);
			// The event is raised after every label and colour update, so handlers see the panel
			// already changed.
			if (this.OnStateChanged != null)
			{
				this.OnStateChanged(this, new ShopStateEventArgs
				{
					ShopState = this.ShopState
				});
			}
		}

		[Description("头像图片默认值")]
		public Image Avator
		{
			get
			{
				return this.picAvatar.DefaultImage;
			}
			set
			{
				this.picAvatar.DefaultImage = value;
			}
		}

		[Description("从网络获取头像图片")]
		public string ImageUrl
		{
			get
			{
				return this.picAvatar.ImageURL;
			}
			set
			{
				this.picAvatar.ImageURL = value;
			}
		}

		private string _Caption;

		[Description("店铺名称")]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				this._Caption = value;
				this.lblShopName.Text = this._Caption;
			}
		}

		private ShopState _ShopState;

		[Description("店铺托管状态")]
		public ShopState ShopState
		{
			get
			{
				return this._ShopState;
			}
			private set
			{
				this._ShopState = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The constructor sets components to null and it is never assigned, so only
			// base.Dispose runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All child controls live in dSkinPanel1's DUIControls, and dSkinPanel1 fills the whole
		/// panel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopInformationExt));
			this.dSkinPanel1 = new DSkinPanel();
			this.lblShopName = new DuiLabel();
			this.lblState = new DuiLabel();
			this.duiToggleButton1 = new DuiToggleButton();
			this.picAvatar = new DuiGrayImageExt();
			this.duiGraphics1 = new DuiLineGraphicsExt();
			base.SuspendLayout();
			this.dSkinPanel1.BackColor = Color.Transparent;
			this.dSkinPanel1.Location = new System.Drawing.Point(0, 0);
			this.dSkinPanel1.Name = "dSkinPanel1";
			this.dSkinPanel1.Dock = DockStyle.Fill;
			this.dSkinPanel1.Size = new System.Drawing.Size(200, 100);
			this.dSkinPanel1.TabIndex = 0;
			this.dSkinPanel1.Text = "dSkinPanel1";
			this.lblShopName.AutoSize = true;
			this.lblShopName.DesignModeCanResize = false;
			this.lblShopName.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblShopName.ForeColor = Color.FromArgb(64, 64, 64);
			this.lblShopName.Location = new System.Drawing.Point(75, 8);
			this.lblShopName.Name = "lblShopName";
			this.lblShopName.Size = new System.Drawing.Size(200, 21);
			this.lblShopName.Text = "示例店铺";
			this.lblState.AutoSize = true;
			this.lblState.DesignModeCanResize = false;
			this.lblState.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblState.ForeColor = Color.Silver;
			this.lblState.Location = new System.Drawing.Point(75, 35);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(200, 16);
			this.lblState.Text = "未托管";
			this.duiToggleButton1.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.duiToggleButton1.Location = new System.Drawing.Point(270, 11);
			this.duiToggleButton1.Name = "duiToggleButton1";
			this.duiToggleButton1.NormalColor = Color.FromArgb(254, 158, 84);
			this.duiToggleButton1.ForeColor = Color.FromArgb(254, 158, 84);
			this.duiToggleButton1.Size = new System.Drawing.Size(80, 32);
			this.duiToggleButton1.Text = "申请托管";
			this.duiToggleButton1.TextAlign = ContentAlignment.MiddleCenter;
			this.picAvatar.AutoSize = false;
			this.picAvatar.DefaultImage = null;
			this.picAvatar.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.picAvatar.IsGray = false;
			this.picAvatar.Location = new System.Drawing.Point(5, 5);
			this.picAvatar.Name = "picAvatar";
			this.picAvatar.Size = new System.Drawing.Size(42, 42);
			this.picAvatar.SizeMode = PictureBoxSizeMode.Zoom;
			this.duiGraphics1.AutoSize = false;
			this.duiGraphics1.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.duiGraphics1.ForeColor = Color.FromArgb(224, 224, 224);
			this.duiGraphics1.Location = new System.Drawing.Point(65, 8);
			this.duiGraphics1.StartPoint = new PointF(50f, 0f);
			this.duiGraphics1.EndPoint = new PointF(50f, 100f);
			this.duiGraphics1.Name = "duiGraphics1";
			this.duiGraphics1.Size = new System.Drawing.Size(1, 36);
			this.dSkinPanel1.BorderStyle = BorderStyle.None;
			this.dSkinPanel1.DUIControls.AddRange(new DuiBaseControl[]
			{
				this.picAvatar,
				this.lblShopName,
				this.lblState,
				this.duiToggleButton1,
				this.duiGraphics1
			});
			base.Controls.Add(this.dSkinPanel1);
			this.ForeColor = Color.Gainsboro;
			base.ResumeLayout(false);
		}

		private DuiGrayImageExt picAvatar;

		private DuiLabel lblShopName;

		private DuiLabel lblState;

		private DuiToggleButton duiToggleButton1;

		private DuiLineGraphicsExt duiGraphics1;

		private DSkinPanel dSkinPanel1;

		private IContainer components;
	}
}
