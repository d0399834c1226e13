/*
 * Registration state values and a change-event delegate. A second namespace holds a check-callback
 * delegate with its result and timing enums. The callback's Message is marshaled as a BSTR, so
 * unmanaged code can invoke the delegate with a COM string.
 */
namespace PdfEditor.Forms.Register
{
    using System.Runtime.InteropServices;

    public enum RegisterType
    {
        /// <summary>
        /// 未知注册类型
        /// </summary>
        None,
        /// <summary>
        /// 试用过期
        /// </summary>
        TrialDue,
        /// <summary>
        /// 已经注册
        /// </summary>
        Registered,
        /// <summary>
        /// 试用期已经修改
        /// </summary>
        TrialTimeChanged
    }

    /// <summary>
    /// 代理类注册信息发生改变
    /// </summary>
    public delegate void RegisterEventHandle(object sender, RegisterEventArgs e);
}

namespace Syromex.GARNOVO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 注册检查回调
    /// </summary>
    public delegate void RegCheckCallBack(RegCheckResult CheckResult, [MarshalAs(UnmanagedType.BStr)] string Message);

    /// <summary>
    /// OK (0) is the default value; Quit (3) is the last result.
    /// </summary>
    public enum RegCheckResult
    {
        OK,
        Warning,
        Error,
        Quit
    }

    public enum RegCheckType
    {
        CheckOnStart,
        CheckOnRegister,
        Checkcontinually
    }
}
