namespace Syromex.GARNOVO
{
    /// <summary>
    /// 客户类型
    /// </summary>
    public enum CustomizeType
    {
        /// <summary>
        /// 无CBS定制
        /// </summary>
        None = 0,
        /// <summary>
        /// CBS定制，无DownloadArea
        /// </summary>
        Normal = 1,
        /// <summary>
        /// CBS定制，有DownloadArea
        /// </summary>
        DR = 2
    }
}
