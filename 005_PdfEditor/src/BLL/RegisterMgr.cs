/*
 * Gives the editor and the OCR module each a lazily created RegisterMgr that reads and changes
 * registration state through the WSProductReg API. WSProductReg is initialized for one product at
 * a time, so every public member first calls IniReg. IniReg re-initializes WSProductReg only when
 * the product differs from the one initialized last. Editor initialization also tries to apply a
 * registration code left by a downloaded update. A successful registration, and every
 * unregistration, updates the local record and raises RegisterChanged; the editor instance also
 * passes the new state to InstallInfo.
 */
using System;
using DORLAVIO.Reg;
using PdfEditor.BLL;
using LiveUpdate;
using BLL.Config;
using PdfEditor.Forms.Register;
using PdfEditor.Forms.GARNOVO;
using Common.Utils;

namespace PdfEditor.BLL
{
    public class RegisterMgr
    {
        /// <summary>
        /// Key pair and GUID passed to WSProductReg.Init for the editor. The key strings go through
        /// Convert.ToUInt32, so they must hold decimal digits that fit in 32 bits.
        /// </summary>
        private const string EditorRegKeyN = "000000000";
        private const string EditorRegKeyD = "000000000";
        private static readonly string EditorRegGuid = "{1A44944A-896E-4202-B17A-1945FDE41806}";

        //OCR产品序列号
        private const string OCRRegKeyN = "000000000";
        private const string OCRRegKeyD = "000000000";
        private const string OCRRegGuid = "{3F8DFBC8-8236-48A0-A04F-E6B2C597BCC0}";

        /// <summary>
        /// Backing fields for the two instances; each is created on first access of its property
        /// and reused afterwards.
        /// </summary>
        static RegisterMgr editorRegister;
        static RegisterMgr ocrRegister;

        /// <summary>
        /// 表示上次初始化注册模块的产品类型
        /// </summary>
        static RegisterProducts registerProbuct;

        /// <summary>
        /// Product this instance serves; IniReg passes it to IniRegProduct before each WSProductReg
        /// call.
        /// </summary>
        RegisterProducts productType;
        #region Ctor

        /// <summary>
        /// Private, so the only instances are the ones returned by EditorRegister and OcrRegister.
        /// </summary>
        private RegisterMgr(RegisterProducts product)
        {
            this.productType = product;
        }

        #endregion//Ctor

        #region Public Properties

        public static RegisterMgr EditorRegister
        {
            get
            {
                if (editorRegister == null)
                {
                    editorRegister = new RegisterMgr(RegisterProducts.Editor);
                }
                return editorRegister;
            }
        }

        public static RegisterMgr OcrRegister
        {
            get
            {
                if (ocrRegister == null)
                {
                    ocrRegister = new RegisterMgr(RegisterProducts.OCR);
                }
                return ocrRegister;
            }
        }

        #endregion//Public Properties

        #region Behavior Funcs

        /// <summary>
        /// Calling this before every WSProductReg access keeps the editor and OCR instances from
        /// reading each other's registration state.
        /// </summary>
        void IniReg()
        {
            RegisterMgr.IniRegProduct(productType);
        }

        /// <summary>
        /// 注册模块初始化函数
        /// </summary>
        /// <param name="product">需要初始化的产品类型</param>
        /// <remarks>
        /// 该方法内部记录了上次注册模块初始化的产品类型，属性该产品类型的注册模块不再次初始化
        /// </remarks>
        static void IniRegProduct(RegisterProducts product)
        {
            if (product == registerProbuct)
            {
                return;
            }
            else
            {
                switch (product)
                {
                    case RegisterProducts.Editor:
                        {
                            // The product is recorded before IniRegEditor runs, so if that call
                            // throws, later calls still treat the editor as initialized and skip
                            // it.
                            registerProbuct = RegisterProducts.Editor;
                            IniRegEditor();
                        }
                        break;
                    case RegisterProducts.OCR:
                        {
                            registerProbuct = RegisterProducts.OCR;
                            IniRegOCR();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        static void IniRegEditor()
        {
            int days = 100;

            // Release builds initialize without a day count. Beta builds pass the 100-day value
            // and drop any existing registration, so a Beta always reaches the downloaded-info
            // check unregistered.
            if (AppEnvironment.VersionType != VersionType.Beta)
            {
                WSProductReg.Init(Convert.ToUInt32(EditorRegKeyN), Convert.ToUInt32(EditorRegKeyD), EditorRegGuid);
            }
            else
            {
                WSProductReg.Init(Convert.ToUInt32(EditorRegKeyN), Convert.ToUInt32(EditorRegKeyD),  EditorRegGuid,days);
                if (WSProductReg.Registered)
                {
                    WSProductReg.DoUnregistered();
                }
            }
            CheckDownloadedRegInfo();
        }
        static void IniRegOCR()
        {
            // OCR initialization has no Beta branch and no downloaded-info check.
            WSProductReg.Init(Convert.ToUInt32(OCRRegKeyN), Convert.ToUInt32(OCRRegKeyD), OCRRegGuid);
        }

        /// <summary>
        /// 在启动Editor时检查是否有从Update下载的最新版本已经进行过注册
        /// </summary>
        static void CheckDownloadedRegInfo()
        {
            if (WSProductReg.Registered)      //如果已经注册过，直接返回
            {
                return;
            }

            // All four values are filled by reference. The email starts as the one WSProductReg
            // already holds, so the lookup receives it and may overwrite it.
            string version = string.Empty;
            string email = string.Empty;
            string regCode = string.Empty;
            string deviceId = string.Empty;
            email = WSProductReg.Email;
            if (LiveUpdate.LiveUpdate.GetDownloadedVersionRegInfo(ref version, ref email, ref regCode, ref deviceId))
            {
                string curVersion = LiveUpdate.LiveUpdate.GetProcductVer();        //当前安装版的版本

                // 检查注册码
                //  1. 如果下载的版本小于或等于当前安装版的注册码过期，将直接从LiveUpdat中读取的注册码设置下去，但并不成功注册
                //  2. 只有当昨晚并激活注册之后才保存这次的注册信息到LiveUpdate中
                if (!string.IsNullOrEmpty(regCode) && curVersion.CompareTo(version) >= 0)
                {
                    WSProductReg.DoRegistration(email,string.Empty, regCode);
                }

                // 和Beta的版本控制改为和ProductId匹配
                if (!WSProductReg.Registered && !string.IsNullOrEmpty(email)
                    && LiveUpdate.LiveUpdate.GetDownloadedVersionRegInfo(AppSetting.ProductId, "1.0.0.0", email, ref regCode))
                {
                    // 和符正式版的注册码信息
                    WSProductReg.DoRegistration(email, string.Empty, regCode);
                    return;
                }
                
            }
        }
        #endregion// Behavior Funcs

        #region Behavior events

        /// <summary>
        /// 向所有需要监听RegisterChanged事件的模块发起需要通知的消息
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnRegisterChanged(RegisterEventArgs e)
        {
            //广播此事件
            if (RegisterChanged != null)
            {
                RegisterChanged(this, e);
            }

            // Only the editor instance forwards its state; any RegisterType other than Registered
            // is passed as false.
            if (productType == RegisterProducts.Editor)
            {
                // 向BLL库广播事件
                InstallInfo.SetRegState(e.RegisterType == RegisterType.Registered);
            }
        }

        #endregion// Behavior events

        #region Method Register funcs
        /// <summary>
        /// On success, stores the email and code through UEDataCollect and raises RegisterChanged
        /// with Registered. On failure it returns false and raises nothing.
        /// </summary>
        public bool DoRegistration(string email, string product, string regCode)
        {
            bool result = false;
            IniReg();
            result= WSProductReg.DoRegistration(email, product, regCode);
            if (result)
            {
                UEDataCollect.LocalRegister(email, regCode);
                OnRegisterChanged(new RegisterEventArgs(RegisterType.Registered));
            }
            return result;
        }

        /// <summary>
        /// Unlike DoRegistration, this always clears the local record, unregisters and raises
        /// RegisterChanged with None, whatever the previous state.
        /// </summary>
        public void DoUnregistered()
        {
            IniReg();
            UEDataCollect.LocalRegister(string.Empty, string.Empty);
            WSProductReg.DoUnregistered();
            OnRegisterChanged(new RegisterEventArgs(RegisterType.None));
        }

        #region Public Info

        #region Propeties
        /// <summary>
        /// Each property re-initializes WSProductReg for this product when needed and then returns
        /// its current value, so nothing is cached here.
        /// </summary>
        public bool Expired
        {
            get
            {
                IniReg();
                return WSProductReg.Expired;
            }
        }
        public int LeftDay
        {
            get
            {
                IniReg();
                return WSProductReg.DaysLeft;
            }
        }
        public bool Registered
        {
            get
            {
                IniReg();
                return WSProductReg.Registered;
            }
        }
        public string Email
        {
            get
            {
                IniReg();
                return WSProductReg.Email;
            }
        }
        public string RegCode
        {
            get
            {
                IniReg();
                return WSProductReg.RegCode;
            }
        }

        #endregion// Propeties

        /// <summary>
        /// 此事件要求所有的监听模块及时接受到主程序的应用模式变化
        /// </summary>
        public event RegisterEventHandle RegisterChanged;
        #endregion//Public Limit

        #endregion//Method Register funcs
    }
}
