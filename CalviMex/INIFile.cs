namespace CalviMex
{
    /// <summary>
    /// INI配置文件
    /// </summary>
    public class INIFile
    {
        /// <summary>
        /// SystemSet creates it with no arguments and calls nothing else on it.
        /// </summary>
        public INIFile()
        {
        }
    }
}
