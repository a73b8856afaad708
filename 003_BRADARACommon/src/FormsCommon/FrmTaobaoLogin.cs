/*
 * Hosts a CefSharp browser in a sizable child window and drives a login by watching which page
 * finishes loading. FrameLoadEnd acts as the state machine: reaching either portal page redirects
 * to the account info page, reaching the home page enlarges the window, and reaching the info page
 * starts extraction. On the info page the cookie string and page source are checked, parsed into a
 * TaobaoUser, saved through ProgramData and handed back in LoginTaobaoUser with DialogResult OK
 * before the window closes. Every failed check simply closes the window. Browser callbacks arrive
 * on CEF threads, so each UI change goes through Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRADARA.Common.CEFExt;
using CefSharp;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.Common.FormsBase;
using Newtonsoft.Json;
using DSkin.Forms;

namespace BRADARA.Common.FormsCommon
{
    public class FrmTaobaoLogin : BaseChildFormSizable
    {

        /// <summary>
        /// Fallback address returned by Url when no address was given; it is public and static, so
        /// changing it affects every later instance.
        /// </summary>
        public static string TAOBAO_LOGIN_URL = "https://login.taobao.com/member/login.jhtml";
        /// <summary>
        /// When a frame finishes loading at exactly this address, FrameLoadEnd reads the cookies
        /// and account details.
        /// </summary>
        public static string TAOBAO_SUBWAY_USER_INFO_URL = "https://i.subway-info.example/l/#!/user/index";

        private CEFWebBrowser webBrowser = null;
        /// <summary>
        /// Assigned only on the success path, on the UI thread, just before DialogResult becomes
        /// OK; it stays null when the window closes for any other reason.
        /// </summary>
        public TaobaoUser LoginTaobaoUser;
        private string url;
        public string Url {
            set {
                this.url = value;
            }
            get
            {
                // A null or empty value falls back to the login page, so the parameterless
                // constructor, which passes an empty string, still reports the login address.
                return string.IsNullOrEmpty(this.url) ? TAOBAO_LOGIN_URL : this.url;
            }
        }
        private TaobaoLoginReferer referer;
        public TaobaoLoginReferer TaobaoLoginReferer
        {
            set
            {
                this.referer = value;
            }
            get
            {
                return this.referer;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private DSkin.Controls.ControlHost controlHost1;
        private BRADARA.Common.ZZControls.ZZLoadingCircle zzLoadingCircle1;

        public FrmTaobaoLogin() : this("")
        {

        }

        public FrmTaobaoLogin(string url, TaobaoLoginReferer taobaoLoginReferer = TaobaoLoginReferer.Normal)
        {
            InitializeComponent();
            this.Url = url;
            this.TaobaoLoginReferer = taobaoLoginReferer;
            // Starting from None lets a caller treat anything other than OK after closing as a
            // failed or abandoned login.
            this.DialogResult = DialogResult.None;
            webBrowser = CEFWebBrowserHelper.CreateCEFWebBrowser(this.controlHost1, this.Url, null, webBrowser_FrameLoadEnd, null, null, true);            
            webBrowser.webBrowser.LoadingStateChanged += webBrowser_LoadingStateChanged;
            webBrowser.OnAddressChanged += webBrowser_OnAddressChanged;
  
        }

        void webBrowser_OnAddressChanged(object sender, AddressChangedEventArgs e)
        {
         
        }

        void webBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            // Makes the loading circle visible exactly while the browser is loading; Invoke is
            // needed because CefSharp raises this event off the UI thread.
            this.zzLoadingCircle1.Invoke(new Action(() => { this.zzLoadingCircle1.Visible = e.IsLoading; }));
        }

        void webBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Only these two exact addresses trigger the jump; a trailing slash or a query string
            // would not match Equals.
            if (e.Url.Equals("https://user.portal-a.example") || e.Url.Equals("https://user.portal-b.example"))
            {
                webBrowser.Load(TAOBAO_SUBWAY_USER_INFO_URL);
            }
            else if (e.Url.StartsWith("https://i.subway-home.example/l/#!/user/home"))
            {
                // Sets the outer size to 780 by 516 so the home page has room; the designer client
                // size is 736 by 486.
                this.Invoke(new Action(() => { this.Width = 780; this.Height = 516; }));
              
            }
            else if (e.Url.Equals(TAOBAO_SUBWAY_USER_INFO_URL))
            {
                // The browser is hidden while the info page is processed, so the user does not see
                // that page before the window closes.
                this.webBrowser.Invoke(new Action(() => { this.webBrowser.Visible = false; }));
                webBrowser.VisitAllCookies();
                string subwayCookie = webBrowser.GetStringCookies();
                // All three cookie names must appear as substrings of the cookie string; if any is
                // missing, the login counts as failed and the window closes.
                if (subwayCookie.Contains("sec_token") && subwayCookie.Contains("service_token") && subwayCookie.Contains("cna"))
                {

                    webBrowser.GetSourceCodeAsync(res =>
                    {
                         // The source is accepted only when it contains the g_user assignment and
                         // lacks the script line that sets __allJSone13__ to -1.
                         if (!res.Contains("document.getElementById('__allJSone13__').innerText  = '-1';") && res.Contains("g_user ="))
                         {
                             var taobaoSubwayInfo = new TaobaoSubwayInfo();
                             // Each field is read with SearchString, using its quoted JSON key and
                             // the following quote-comma as bounds; the order of these reads does
                             // not matter.
                             taobaoSubwayInfo.NickName = res.SearchString("\"userNick\":\"", "\",");
                             taobaoSubwayInfo.TBSellerType = res.SearchString("\"tbSellerType\":\"","\",");
                             taobaoSubwayInfo.OperId = res.SearchString("\"operId\":\"", "\",");
                             taobaoSubwayInfo.CustId = res.SearchString("\"custId\":\"", "\",");
                             taobaoSubwayInfo.OutsideNumID = res.SearchString("\"outsideNumId\":\"", "\",");
                             taobaoSubwayInfo.OldToken = res.SearchString("\"oldToken\":\"", "\",");
                            taobaoSubwayInfo.Token = res.SearchString("\"token\":\"", "\",");
                            var taobaoUser = new TaobaoUser();
                            taobaoUser.TaobaoCookie = subwayCookie;
                            taobaoUser.SubwayInfo = taobaoSubwayInfo;
                            taobaoUser.NickName = taobaoSubwayInfo.NickName;
                            // The user is saved before the window closes, still on the callback
                            // thread of GetSourceCodeAsync.
                            ProgramData.SaveTaobaoUserData(taobaoUser);
                            this.Invoke(new Action(() => {
                                this.LoginTaobaoUser = taobaoUser;
                                // DialogResult is set before Close, so ShowDialog returns OK with
                                // LoginTaobaoUser already filled.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }));
                        }
                        else
                        {
                            this.Invoke(new Action(() => this.Close()));
                        }
                    });

                    

                }
                else
                {
                    this.Invoke(new Action(() => { this.Close(); }));
                }
            }
        }

        private void FrmTaobaoLogin_Load(object sender, EventArgs e)
        {
           
        }

        private void FrmTaobaoLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaobaoLogin));
            this.controlHost1 = new DSkin.Controls.ControlHost();
            this.zzLoadingCircle1 = new BRADARA.Common.ZZControls.ZZLoadingCircle();
            this.controlHost1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlHost1
            // 
            this.controlHost1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.controlHost1.BackColor = System.Drawing.Color.White;
            this.controlHost1.Controls.Add(this.zzLoadingCircle1);
            this.controlHost1.Location = new System.Drawing.Point(1, 34);
            this.controlHost1.Name = "controlHost1";
            this.controlHost1.Size = new System.Drawing.Size(734, 450);
            this.controlHost1.TabIndex = 0;
            this.controlHost1.Text = "controlHost1";
            this.controlHost1.TransparencyKey = System.Drawing.Color.Empty;
            // 
            // zzLoadingCircle1
            // 
            this.zzLoadingCircle1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.zzLoadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.zzLoadingCircle1.BitmapCache = false;
            this.zzLoadingCircle1.Image = (System.Drawing.Image)resources.GetObject("zzLoadingCircle1.Image");
            this.zzLoadingCircle1.LabelForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.zzLoadingCircle1.LabelText = "加载中";
            this.zzLoadingCircle1.LabelTextFormat = null;
            this.zzLoadingCircle1.Location = new System.Drawing.Point(323, 123);
            this.zzLoadingCircle1.Name = "zzLoadingCircle1";
            this.zzLoadingCircle1.RightBottom = null;
            this.zzLoadingCircle1.ShowLabelText = false;
            this.zzLoadingCircle1.Size = new System.Drawing.Size(90, 90);
            this.zzLoadingCircle1.TabIndex = 0;
            this.zzLoadingCircle1.TabStop = false;
            // 
            // FrmTaobaoLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 154, 249);
            this.CaptionOffset = new System.Drawing.Point(7, 0);
            this.ClientSize = new System.Drawing.Size(736, 486);
            this.CloseBox.HoverImage = (System.Drawing.Image)resources.GetObject("$this.CloseBox.HoverImage");
            this.CloseBox.NormalImage = (System.Drawing.Image)resources.GetObject("$this.CloseBox.NormalImage");
            this.CloseBox.PressImage = (System.Drawing.Image)resources.GetObject("$this.CloseBox.PressImage");
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.Controls.Add(this.controlHost1);
            this.DrawIcon = true;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 18, 18);
            this.MaxBox.HoverImage = (System.Drawing.Image)resources.GetObject("$this.MaxBox.HoverImage");
            this.MaxBox.NormalImage = (System.Drawing.Image)resources.GetObject("$this.MaxBox.NormalImage");
            this.MaxBox.PressImage = (System.Drawing.Image)resources.GetObject("$this.MaxBox.PressImage");
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = (System.Drawing.Image)resources.GetObject("$this.MinBox.HoverImage");
            this.MinBox.NormalImage = (System.Drawing.Image)resources.GetObject("$this.MinBox.NormalImage");
            this.MinBox.PressImage = (System.Drawing.Image)resources.GetObject("$this.MinBox.PressImage");
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "FrmTaobaoLogin";
            this.NormalBox.HoverImage = (System.Drawing.Image)resources.GetObject("$this.NormalBox.HoverImage");
            this.NormalBox.NormalImage = (System.Drawing.Image)resources.GetObject("$this.NormalBox.NormalImage");
            this.NormalBox.PressImage = (System.Drawing.Image)resources.GetObject("$this.NormalBox.PressImage");
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Text = "淘宝登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTaobaoLogin_FormClosing);
            this.Load += new System.EventHandler(this.FrmTaobaoLogin_Load);
            this.controlHost1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
