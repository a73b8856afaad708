/*
 * Starts the Chromium engine once per process and builds or reuses a browser panel inside a
 * ControlHost. InitializeCef must run before CreateCEFWebBrowser. It first lets Cef.ExecuteProcess
 * handle a launch of this executable as a Chromium subprocess, then initializes with fixed
 * settings unless the engine is already running. CreateCEFWebBrowser looks among the host's child
 * controls for an existing browser and loading circle, and creates and adds whichever is missing.
 * It then ties the circle's visibility to the browser's loading state. CreateLoadingControl
 * supplies the default circle and is public so callers can build their own.
 */
using CefSharp;
using DSkin.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRADARA.Common.Properties;
using BRADARA.Common.ZZControls;

namespace BRADARA.Common.CEFExt
{
    /// <summary>
    ///  CEFWebBrowserHelper的帮助类
    /// </summary>
    public class CEFWebBrowserHelper
    {
        #region 初始化CefSharp离屏浏览器
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeCef()
        {
            //子进程处理
            CefSharp.Cef.ExecuteProcess();

            // The settings object is built on every call, but it only takes effect on the first
            // initialization. Later calls skip Initialize, so changed values have no effect once
            // the engine is running in this process.
            var settings = new CefSettings()
            {
                //设置多线程模式
                MultiThreadedMessageLoop = true,
                //不显示错误和警告信息
                LogSeverity = LogSeverity.Disable,
                //设置语言
                Locale = "zh-CN",
                UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/32.0.1664.3 Safari/537.36"
            };

            // Cef.Initialize may run only once per process, so this guard lets InitializeCef be
            // called more than once.
            if (!CefSharp.Cef.IsInitialized)
            {
                CefSharp.Cef.Initialize(settings);
            }

            //If the MultiThreadedMessageLoop is off we need to manually call the message pump
            if (!settings.MultiThreadedMessageLoop)
            {
                //manually call Cef.DoMessageLoopWork to ensure the messageloop is processed.

                Application.Idle += delegate
                {
                    Cef.DoMessageLoopWork();
                };
            }
        }
        #endregion

        #region 创建CEFWebBrowser对象
        /// <summary>
        ///  创建CEFWebBrowser对象
        /// </summary>
        /// <param name="controlHost"></param>
        /// <param name="address"></param>
        /// <param name="jsObject"></param>
        /// <param name="loadEndCallback"></param>
        /// <param name="addressChangedCallback"></param>
        /// <param name="popupWindowCallback"></param>
        /// <param name="showLoading"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CEFWebBrowser CreateCEFWebBrowser(ControlHost controlHost,
            string address = "", object jsObject = null,
            EventHandler<FrameLoadEndEventArgs> loadEndCallback = null,
            EventHandler<AddressChangedEventArgs> addressChangedCallback = null,
            EventHandler<BeforePopupEventArgs> popupWindowCallback = null,
            bool showLoading = true)
        {
            CEFWebBrowser cefWebBrowser = null;

            #region 相应控件填充到controlHost中
            // The host is treated as holding at most one browser. If one is already present, the
            // first is returned as is, and address, jsObject and all three callbacks are ignored
            // for it.
            IEnumerable<CEFWebBrowser> cefWebBrowserResult = controlHost.Controls.OfType<CEFWebBrowser>();
            if (cefWebBrowserResult.Count() > 0)
            {
                cefWebBrowser = cefWebBrowserResult.First();
            }
            else
            {
                cefWebBrowser = new CEFWebBrowser(address);
                cefWebBrowser.Dock = DockStyle.Fill;

                // The script object is registered under the name cefobject only when the host is
                // already on a form. A host not yet placed on a form gets a browser with no script
                // bridge, even if jsObject is given.
                if (controlHost.FindForm() != null && jsObject != null)
                {
                    //注册一个js对象
                    cefWebBrowser.RegisterJsObject("cefobject", jsObject);
                }

                if (loadEndCallback != null)
                {
                    cefWebBrowser.OnFrameLoadEnd += loadEndCallback;
                }

                if (addressChangedCallback != null)
                {
                    cefWebBrowser.OnAddressChanged += addressChangedCallback;
                }

                if (popupWindowCallback != null)
                {
                    cefWebBrowser.OnPopupWindow += popupWindowCallback;
                }

                controlHost.Controls.Add(cefWebBrowser);
            }
            #endregion

            #region 创建Loading控件
            // As with the browser, a loading circle already among the host's children is reused
            // rather than added a second time.
            if (showLoading)
            {
                ZZLoadingCircle zzLoading = null;
                IEnumerable<ZZLoadingCircle> zzLoadingResult = controlHost.Controls.OfType<ZZLoadingCircle>();
                if (zzLoadingResult.Count() > 0)
                {
                    zzLoading = zzLoadingResult.First();
                }
                else
                {
                    zzLoading = CreateLoadingControl(controlHost);
                    controlHost.Controls.Add(zzLoading);
                }

                // Loading-state events can arrive on a Chromium thread, so the visibility change
                // is marshalled to the form's UI thread with Invoke. The circle shows while
                // IsLoading is true and hides when it turns false.
                cefWebBrowser.OnLoadingStateChanged += (s1, e1) =>
                {
                    controlHost.FindForm().Invoke(new Action(() =>
                    {
                        //loading
                        zzLoading.Visible = e1.IsLoading;
                    }));
                };
            }
            #endregion

            return cefWebBrowser;
        }
        #endregion

        #region 创建loading控件，将此基础类抽出来，方便用户使用自己的Loading控件
        /// <summary>
        ///  创建loading控件，将此基础类抽出来，方便用户使用自己的Loading控件
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZZLoadingCircle CreateLoadingControl(Control parentControl)
        {
            // Places a 90 by 90 circle centred horizontally and 200 pixels above the vertical
            // middle. For an 800 by 600 parent, x = 400 - 45 = 355 and y = 300 - 200 = 100. The
            // position comes from the parent's size at creation, and Anchor None keeps its
            // relative place when the parent resizes. The label text is hidden.
            return new ZZLoadingCircle
            {
                Anchor = AnchorStyles.None,
                BackColor = Color.Transparent,
                BitmapCache = false,
                Image = Resources.gif_loading_25,
                LabelForeColor = Color.FromArgb(64, 64, 64),
                LabelText = "定位中...",
                LabelTextFormat = null,
                Location = new Point(parentControl.Width / 2 - 90 / 2, parentControl.Height / 2 - 200),
                Name = "zzLoading",
                ShowLabelText = false,
                Size = new Size(90, 90),
                TabIndex = 0,
                TabStop = false
            };
        }
        #endregion
    }
}
