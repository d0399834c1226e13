namespace Syromex.GARNOVO
{
    /// <summary>
    /// CBS跳转类
    /// </summary>
    public enum GARNOVOJumpType
    {
        /// <summary>
        /// 禁用
        /// </summary>
        Disable = 0,
        /// <summary>
        /// 跳转
        /// </summary>
        Jump = 1,
        /// <summary>
        /// 隐藏
        /// </summary>
        Hide = 2
    }
}
