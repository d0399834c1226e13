/*
 * Static facade that passes usage-statistics, product-suit and registration calls through to
 * ProductClient. The static constructor runs StartGARNOVOProductClient, and ProductClient's own
 * static constructor calls that same method. isInit is written only through SetIsInit, under
 * lockIsInitObj. EndGARNOVOProductClient tears down the native client only while that flag is
 * true. AutoCreatedIncreaseDataCollect and CustomStringDataCollect have empty bodies.
 */
using System;
using System.Diagnostics;
using PdfEditor.BLL;
using Common.Utils;
using Syromex.GARNOVO;

namespace PdfEditor.Forms.GARNOVO
{
    class UEDataCollect
    {
        /// <summary>
        /// Volatile so the unlocked read in EndGARNOVOProductClient sees the latest value written under
        /// the lock.
        /// </summary>
        private static volatile bool isInit = false;
        private static bool readyInit = false;
        private static object lockIsInitObj = new object();

        /// <summary>
        /// Runs once before any member of this class is first used, passing the configured product
        /// ID and the application version.
        /// </summary>
        static UEDataCollect()
        {                    
            StartGARNOVOProductClient(AppSetting.ProductIdInt, CommonTools.GetAppVersion());            
        }

        public static void StartGARNOVOProductClient(int productID, string productVersion)
        {
        }

        public static void EndGARNOVOProductClient()
        {
            try
            {
                // The flag is cleared before the native calls, so a repeated call returns without
                // shutting down twice. The stop time is recorded before Stop and UnInit. Any
                // exception is swallowed, so shutdown never throws to the caller.
                if (isInit)
                {
                    SetIsInit(false);
                    ProductClient.RecordStopTime();
                    ProductClient.Stop();
                    ProductClient.UnInit();
                    Trace.WriteLine("garnovo: End");
                }
            }
            catch
            {

            }
        }

        private static void SetIsInit(bool init)
        {
            // The lock serializes writers. Readers rely on the field being volatile instead of
            // taking the lock.
            lock (lockIsInitObj)
            {
                isInit = init;
            }
        }

        /// <summary>
        /// Every get and set goes to the native library, so nothing is cached on the managed side.
        /// </summary>
        public static bool EnableDataCollect
        {
            get { return ProductClient.EnableDataCollect; }
            set { ProductClient.EnableDataCollect = value; }
        }

        public static bool EnableShowTips
        {
            get { return ProductClient.EnableShowTips; }
            set { ProductClient.EnableShowTips = value; }
        }
        public static string RegProductSuitURL
        {
            get { return ProductClient.RegProductSuitURL; }
        }
        public static string UnRegProductSuitURL
        {
            get { return ProductClient.UnRegProductSuitURL; }
        }

        public static void UploadCollectData()
        {
            ProductClient.UploadCollectData();
        }

        public static void ChangPID(int langChangedPID)
        {
            ProductClient.ChangPID(langChangedPID);
        }

        public static void CommIncreaseDataCollect(string TargetId, string key)
        {
            // Targets whose trimmed length is under 13 characters are silently dropped. A null
            // TargetId throws NullReferenceException from Trim.
            if (TargetId.Trim().Length >= 13)
            {
                ProductClient.CommIncreaseDataCollect(TargetId, key);
            }
        }

        public static void AutoCreatedIncreaseDataCollect(string CategoryId, string Value)
        {
        }

        public static void CustomStringDataCollect(string Category, string Value)
        {
        }

        public static void LocalRegister(string email, string regCode)
        {
            ProductClient.LocalRegister(email, regCode);
        }
    }
}
