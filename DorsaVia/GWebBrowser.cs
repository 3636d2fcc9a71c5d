/*
 * A WebBrowser subclass that adds a zoom percentage and forwards three events of the hosted
 * ActiveX browser: before navigation, new-window requests and download completion. When the
 * control creates its event sink, it also connects a private sink object to the ActiveX connection
 * point for DWebBrowserEvents2 and keeps the cookie so it can disconnect when the sink is
 * detached. For each incoming call, the sink builds GWebBrowserNavigatingEventArgs, raises the
 * matching event, and passes the handlers' Cancel back to the COM caller; for new windows it also
 * returns the automation object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.WebBrowser：增加缩放比例，以及 IE 控件的
    /// BeforeNavigate2、NewWindow3、DownloadComplete 事件（可取消导航和新窗口）。
    /// Mono 的 WebBrowser 不显示页面，没有 ActiveX 实例（ActiveXInstance 抛出 NotSupportedException），
    /// 也从不调用 CreateSink，所以这些事件在那里不会触发：这是 IE 引擎的替代。
    /// </summary>
    public class GWebBrowser : WebBrowser
    {
        /// <summary>
        /// Non-null only while the extra sink is connected, between CreateSink and DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie _cookie;

        /// <summary>
        /// 页面缩放比例（百分比）
        /// </summary>
        public int ZoomPer { get; set; }

        /// <summary>
        /// 导航开始之前发生，设置 Cancel 取消导航
        /// </summary>
        public event EventHandler<GWebBrowserNavigatingEventArgs> StartNavigate;

        /// <summary>
        /// 页面要求打开新窗口时发生，设置 Cancel 取消新窗口
        /// </summary>
        public event EventHandler<GWebBrowserNavigatingEventArgs> StartNewWindow;

        /// <summary>
        /// 一次下载（页面或框架）结束时发生
        /// </summary>
        public event EventHandler DownloadComplete;

        public GWebBrowser()
        {
            // Set here so a new browser starts at 100 percent.
            ZoomPer = 100;
        }

        /// <summary>
        /// 连接 IE 控件的 DWebBrowserEvents2 事件
        /// </summary>
        protected override void CreateSink()
        {
            base.CreateSink();
            // Without an ActiveX instance there is nothing to connect to, and the cookie stays
            // null.
            if (this.ActiveXInstance != null)
            {
                _cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, new WebBrowserEventSink(this), typeof(DWebBrowserEvents2));
            }
        }

        protected override void DetachSink()
        {
            if (_cookie != null)
            {
                // The connection is dropped before the base detaches its own sink, which reverses
                // the order used in CreateSink; clearing the field keeps a second detach from
                // disconnecting twice.
                _cookie.Disconnect();
                _cookie = null;
            }
            base.DetachSink();
        }

        #region IE 事件
        /// <summary>
        /// IE 控件的事件接口，只声明用到的三个方法；COM 只接受公开的接口，所以为 public
        /// </summary>
        [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
        TypeLibType(TypeLibTypeFlags.FHidden)]
        public interface DWebBrowserEvents2
        {
            /// <summary>
            /// Calls arrive by DISPID rather than by name, so each DispId must match the browser's
            /// event numbering; the order of the methods here does not matter for an IDispatch
            /// interface.
            /// </summary>
            [DispId(250)]
            void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp,
                [In] ref object URL, [In] ref object flags, [In] ref object targetFrameName,
                [In] ref object postData, [In] ref object headers, [In, Out] ref bool cancel);

            [DispId(273)]
            void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp,
                [In, Out] ref bool cancel, [In] uint dwFlags,
                [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext,
                [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

            [DispId(104)]
            void DownloadComplete();
        }

        /// <summary>
        /// 接收 IE 控件事件并转为 GWebBrowser 的事件
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class WebBrowserEventSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            /// <summary>
            /// Holds the owning browser so the sink can raise that browser's events; a nested class
            /// may invoke the outer class's event delegates directly.
            /// </summary>
            private GWebBrowser _browser;

            public WebBrowserEventSink(GWebBrowser browser)
            {
                _browser = browser;
            }

            public void BeforeNavigate2(object pDisp, ref object URL, ref object flags, ref object targetFrameName,
                ref object postData, ref object headers, ref bool cancel)
            {
                // The URL arrives as a variant and is converted to a Uri through its string form;
                // the navigation context is always reported as None here.
                GWebBrowserNavigatingEventArgs e = new GWebBrowserNavigatingEventArgs(pDisp,
                    new Uri(URL.ToString()), targetFrameName as string, UrlContext.None);
                if (_browser.StartNavigate != null)
                {
                    _browser.StartNavigate(_browser, e);
                }
                // The Cancel value is written back after all handlers have run, so any handler
                // that sets it stops the navigation.
                cancel = e.Cancel;
            }

            public void NewWindow3(ref object ppDisp, ref bool cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                GWebBrowserNavigatingEventArgs e = new GWebBrowserNavigatingEventArgs(ppDisp,
                    new Uri(bstrUrl), null, (UrlContext)dwFlags);
                if (_browser.StartNewWindow != null)
                {
                    _browser.StartNewWindow(_browser, e);
                }
                // Whatever AutomationObject holds after the handlers have run is returned to the
                // browser as the new window's object.
                ppDisp = e.AutomationObject;
                cancel = e.Cancel;
            }

            public void DownloadComplete()
            {
                if (_browser.DownloadComplete != null)
                {
                    // Raised once per completed download, including frames, with empty event data.
                    _browser.DownloadComplete(_browser, EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
