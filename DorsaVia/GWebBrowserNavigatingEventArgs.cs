/*
 * Event data for a GWebBrowser navigation that is about to happen; as a CancelEventArgs, it lets a
 * handler set Cancel to stop the navigation. The URL, frame name and UrlContext are fixed at
 * construction, while a handler can replace the automation object.
 */
using System;

namespace DorsaVia
{
    /// <summary>
    /// GWebBrowser导航事件
    /// </summary>
    public class GWebBrowserNavigatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private Uri _Url;
        private string _Frame;
        private UrlContext navigationContext;
        private object _pDisp;

        /// <summary>
        /// 获取导航源（页面）。
        /// </summary>
        public Uri Url
        {
            get { return _Url; }
        }

        /// <summary>
        /// 获取确定要创建和使用的 Shell 浏览器实例的名称。
        /// </summary>
        public string Frame
        {
            get { return _Frame; }
        }

        /// <summary>
        /// 获取导航地址。
        /// </summary>
        public UrlContext NavigationContext
        {
            get { return navigationContext; }
        }

        /// <summary>
        /// 设置与当前 WebBrowser 实例相关联的 Automation 对象。
        /// </summary>
        public object AutomationObject
        {
            get { return _pDisp; }
            // The only settable member; a handler can hand back a different automation object
            // through the same args instance.
            set
            {
                _pDisp = value;
            }
        }

        public GWebBrowserNavigatingEventArgs(object automation, Uri url, string frame,
            UrlContext navigationContext)
        {
            this._Url = url;
            this._Frame = frame;
            this.navigationContext = navigationContext;
            this._pDisp = automation;
        }
    }
}
