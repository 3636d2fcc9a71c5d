namespace DorsaVia
{
    /// <summary>
    /// 支持全屏显示的窗体
    /// </summary>
    public interface IFullScreen
    {
        /// <summary>
        /// 进入全屏显示
        /// </summary>
        void FullScreen();

        /// <summary>
        /// 退出全屏显示
        /// </summary>
        void StandardScreen();
    }
}
