/*
 * Declares the native entry points and wraps the flag and URL getters in static properties, each
 * of which calls into the DLL on every access. The static constructor calls
 * UEDataCollect.StartGARNOVOProductClient, whose class in turn forwards to this one, so the two
 * static initializers depend on each other. Both product-suit URLs come from one native call that
 * fills six static fields at once. RegCheck returns false without reaching RegCheckInner.
 * CheckComplete is raised only from RegCheckResultHandler, which is held in a static delegate
 * field.
 */
using PdfEditor.Forms.GARNOVO;
using System.Runtime.InteropServices;

namespace Syromex.GARNOVO
{
    /// <summary>
    /// P/Invoke wrapper over the native GARNOVOProductClient.dll for usage statistics, product suit
    /// pages and registration checks.
    /// </summary>
    public class ProductClient
    {

        /// <summary>
        /// Runs before any ProductClient member is first used, with the same product ID and version
        /// that UEDataCollect uses.
        /// </summary>
        static ProductClient()
        {
            UEDataCollect.StartGARNOVOProductClient(PdfEditor.BLL.AppSetting.ProductIdInt, Common.Utils.CommonTools.GetAppVersion());
        }

        /// <summary>
        /// With BStr marshalling, the version string is passed as a COM BSTR that the marshaller
        /// allocates and frees around the call.
        /// </summary>
        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPInit", CharSet = CharSet.Unicode)]
        public static extern bool Init(int productID, [MarshalAs(UnmanagedType.BStr)] string productVersion);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPUnInit")]
        public static extern bool UnInit();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPStart")]
        public static extern bool Start();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPStop")]
        public static extern bool Stop();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOSetDataCollectPID")]
        public static extern void SetDataCollectPID(int dataCollectPID);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOChangPID")]
        public static extern void ChangPID(int langChangedPID);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPLocalRegister", CharSet = CharSet.Unicode)]
        public static extern bool LocalRegister([MarshalAs(UnmanagedType.BStr)] string email, [MarshalAs(UnmanagedType.BStr)] string regCode);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPAntiEmailRecordStopTime")]
        public static extern void RecordStopTime();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOCommIncreaseDataCollectEx", CharSet = CharSet.Unicode)]
        public static extern void CommIncreaseDataCollect([MarshalAs(UnmanagedType.BStr)] string target, [MarshalAs(UnmanagedType.BStr)] string key);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOAutoCreatedIncreaseDataCollectEx", CharSet = CharSet.Unicode)]
        public static extern void AutoCreatedIncreaseDataCollect([MarshalAs(UnmanagedType.BStr)] string target, [MarshalAs(UnmanagedType.BStr)] string key);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOCustomStringDataCollectEx", CharSet = CharSet.Unicode)]
        public static extern void CustomStringDataCollect([MarshalAs(UnmanagedType.BStr)] string target, [MarshalAs(UnmanagedType.BStr)] string value);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOUploadCollectData")]
        public static extern void UploadCollectData();

        /// <summary>
        /// Native code may call this delegate later. It must stay referenced from managed code for
        /// that whole time or the garbage collector can reclaim it. The static callBackHandler
        /// field is such a reference.
        /// </summary>
        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPSetAntiEmailBreakerFinishCallBack", CharSet = CharSet.Unicode)]
        private static extern void SetAntiEmailBreakerFinishCallBack(RegCheckCallBack checkCallBack);

        /// <summary>
        /// The check type is passed as the enum's underlying integer value.
        /// </summary>
        [DllImport("GARNOVOProductClient.dll", EntryPoint = "CBSHPAntiEmailBreaker", CharSet = CharSet.Unicode)]
        private static extern bool RegCheckInner([MarshalAs(UnmanagedType.BStr)] string Email, [MarshalAs(UnmanagedType.BStr)] string LangID, RegCheckType CheckType);

        /// <summary>
        /// A bool return is marshalled by default as a 4-byte Win32 BOOL, where any nonzero value
        /// is true.
        /// </summary>
        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOGetEnableDataCollect")]
        private static extern bool GetEnableDataCollect();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOSetEnableDataCollect")]
        private static extern void SetEnableDataCollect(bool enable);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOGetProductSuitEnable")]
        private static extern bool GetProductSuitEnable();

        /// <summary>
        /// C# long is 64-bit, so each size argument is passed as a pointer to a 64-bit integer.
        /// With ref BStr, the native side may replace the string, and the marshaller hands back the
        /// new value.
        /// </summary>
        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOGetProductSuit", CharSet = CharSet.Unicode)]
        public static extern void GetProductSuit(ref long RegPageHeight, ref long RegPageWidth, [MarshalAs(UnmanagedType.BStr)] ref string RegPageURL, ref long UnRegPageHeight, ref long UnRegPageWidth, [MarshalAs(UnmanagedType.BStr)] ref string UnRegPageURL);

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOGetEnableTips")]
        private static extern bool GetEnableShowTips();

        [DllImport("GARNOVOProductClient.dll", EntryPoint = "GARNOVOSetEnableTips")]
        private static extern void SetEnableShowTips(bool enable);

        /// <summary>
        /// The parameters are ignored, and no native check is started, so every caller gets false.
        /// </summary>
        public static bool RegCheck(string Email, string LangID, RegCheckType CheckType)
        {
            return false;
        }

        /// <summary>
        /// Defaults the language to "English" and the check type to CheckOnRegister.
        /// </summary>
        public static bool RegCheck(string Email)
        {
            return RegCheck(Email, "English", RegCheckType.CheckOnRegister);
        }


        public static bool EnableDataCollect
        {
            get
            {
                return GetEnableDataCollect();
            }
            set
            {
                SetEnableDataCollect(value);
            }
        }

        public static bool ProductSuitEnable
        {
            get
            {
                return GetProductSuitEnable();
            }
        }
        /// <summary>
        /// These six fields only receive GetProductSuit's output. Reading either URL property
        /// refreshes all of them.
        /// </summary>
        static string m_unRegProductSuitURL = null;
        
        static string m_regProductSuitURL = null;
        
        static long m_unRegProductSuitHeight = 0;
        
        static long m_unRegProductSuitWidth = 0;
        
        static long m_regProductSuitHeight = 0;
        
        static long m_regProductSuitWidth = 0;
        
        public static string RegProductSuitURL
        {
            get
            {
                // Each read calls the DLL again and overwrites both registered and unregistered
                // values, then returns only the registered URL.
                GetProductSuit(ref m_regProductSuitHeight, ref m_regProductSuitWidth, ref m_regProductSuitURL, ref m_unRegProductSuitHeight, ref m_unRegProductSuitWidth, ref m_unRegProductSuitURL);
                return m_regProductSuitURL;
            }
        }
        
        public static string UnRegProductSuitURL
        {
            get
            {
                // Same native call as RegProductSuitURL, but this returns the unregistered URL.
                GetProductSuit(ref m_regProductSuitHeight, ref m_regProductSuitWidth, ref m_regProductSuitURL, ref m_unRegProductSuitHeight, ref m_unRegProductSuitWidth, ref m_unRegProductSuitURL);
                return m_unRegProductSuitURL;
            }
        }
        
        public static bool EnableShowTips
        {
            get
            {
                return GetEnableShowTips();
            }
            set
            {
                SetEnableShowTips(value);
            }
        }

        /// <summary>
        /// Subscribers receive the check result and a message from the native callback.
        /// </summary>
        public static event RegCheckCallBack CheckComplete;

        /// <summary>
        /// Created once when the class initializes and kept for the life of the process, so the
        /// same delegate instance can be handed to native code.
        /// </summary>
        static RegCheckCallBack callBackHandler = new RegCheckCallBack(RegCheckResultHandler);

        static void RegCheckResultHandler(RegCheckResult CheckResult, string Message)
        {
            // Skips raising when there are no subscribers, because invoking a null event would
            // throw.
            if (CheckComplete != null)
                CheckComplete(CheckResult, Message);
        }
    }
}
