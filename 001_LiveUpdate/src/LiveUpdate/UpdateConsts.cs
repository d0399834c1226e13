/*
 * Holds the INI file name, section names and key names that LiveUpdate and PrjUtil use to read and
 * write LiveUpdate.ini.
 */
using System;

namespace LiveUpdate
{
   public class UpdateConsts
   {
     /// <summary>
     /// These two are const, while the rest are static readonly; StrSystemSec and SSystemSec both
     /// name the System section.
     /// </summary>
     public  const string StrCodeKey2Ident = "CodeKey2";
     public   const string StrSystemSec = "System";
     public static readonly string SLiveUpdateConfigFile = "LiveUpdate.ini";
     public static readonly string SSystemSec = "System";
        public static readonly string SUpdatePeriod = "UpdatePeriod";
        public static readonly string SLastUpdateTime = "LastUpdateTime";
        /// <summary>
        /// Section holding the downloaded update's version, email, registration key and confirm
        /// URL.
        /// </summary>
        public static readonly string SDownloadedUpdateSec = "DownloadedUpdate";
        public static readonly string SValue = "Value";
        public static readonly string SVersion = "Version";
        public static readonly string SSetupFile = "SetupFile";
        public static readonly string SEmail = "Email";
        public static readonly string SRegkeyCode = "RegkeyCode";
        public static readonly string SRegConfirmUrl = "ConfirmUrl";
        public static readonly string SAutoInstall = "AutoInstall";
        public static readonly string SHttpSec = "HTTP";
        public static readonly string SUpdateUrl = "UpdateUrl";
        public static readonly string SProductId = "ProductId";
        public static readonly string SAppExeName = "AppExeName";
        public static readonly string SSkipCheck = "SkipCheck";
	    public static readonly string SLiveUpdate = "LiveUpdate";
  }
}
