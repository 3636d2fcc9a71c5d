using System;

namespace CalviMex
{
    /// <summary>
    /// 脚本错误管理：保存各网页报告的脚本错误，并在脚本错误窗口中显示
    /// </summary>
    public class ScriptErrorManager
    {
        #region 单例
        private static ScriptErrorManager _instance = null;
        /// <summary>
        /// Created on first use. Errors arrive through the main window's message handler, so
        /// everything here runs on the UI thread.
        /// </summary>
        public static ScriptErrorManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ScriptErrorManager();
                }
                return _instance;
            }
        }

        private ScriptErrorManager()
        {
        }
        #endregion

        /// <summary>
        /// 脚本错误列表
        /// </summary>
        private ScriptErrorNotifyCollection<ScriptError> _scriptErrors = new ScriptErrorNotifyCollection<ScriptError>();
        /// <summary>
        /// 脚本错误窗口，关闭后下次重新创建
        /// </summary>
        private FormScriptError _window = null;

        /// <summary>
        /// 登记一条脚本错误；错误窗口打开时随列表变化刷新
        /// </summary>
        /// <param name="url">出错网页地址</param>
        /// <param name="description">错误信息</param>
        /// <param name="lineNumber">行号</param>
        public void RegisterScriptError(Uri url, string description, int lineNumber)
        {
            this._scriptErrors.Add(new ScriptError(url, description, lineNumber));
        }

        /// <summary>
        /// 显示脚本错误窗口
        /// </summary>
        public void ShowWindow()
        {
            if (this._window == null || this._window.IsDisposed)
            {
                this._window = new FormScriptError(this._scriptErrors);
            }
            this._window.Show();
            this._window.Activate();
        }

        /// <summary>
        /// 一条脚本错误
        /// </summary>
        internal class ScriptError
        {
            public Uri Url;
            public string Description;
            public int LineNumber;

            public ScriptError(Uri url, string description, int lineNumber)
            {
                this.Url = url;
                this.Description = description;
                this.LineNumber = lineNumber;
            }
        }
    }
}
