namespace PdfEditor.Utils
{
    /// <summary>
    /// 页面跳转方向
    /// </summary>
    public enum MoveDireType
	{
        /// <summary>
        /// 不跳转
        /// </summary>
        None,
        /// <summary>
        /// 跳转至上页
        /// </summary>
        Front,
        /// <summary>
        /// 跳转至下页
        /// </summary>
        Back
	}
}
