/*
 * Checks whether a newer version of the running product exists, and starts update checks either in
 * this process or by launching a separate updater program. For a silent check, CheckCanAppUpdate
 * stores the current version in a static field. It then fills the configured update URL template,
 * asks LiveUpdateMgr for the server response and receives it in OnGetUpdateEnd. The answer is
 * raised through the static CheckAppCanUpdateEvent as true or false. Every entry point shares one
 * static IniConfig for LiveUpdate.ini in the startup folder, which also holds the check period,
 * last check time and downloaded-update registration data.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BLL.TraceProfiles;
using DORLAVIO.Configuration;
using DORLAVIO.Forms;

namespace LiveUpdate
{
	public class LiveUpdate
	{
	    /// <summary>
	    /// Signature of CheckAppCanUpdateEvent handlers; canUpdate is true only when the server
	    /// reports a version strictly newer than the one passed to CheckCanAppUpdate.
	    /// </summary>
	    public delegate void CheckAppCanUpdateEventHandler(bool canUpdate);

	    /// <summary>
	    /// Static, so subscribers stay attached for the life of the process and every check reports
	    /// to all of them.
	    /// </summary>
	    public static event CheckAppCanUpdateEventHandler CheckAppCanUpdateEvent;

        /// <summary>
        /// Copies the event to a local first so a handler removed between the null test and the
        /// call cannot cause a null invocation; with no subscribers the result is dropped.
        /// </summary>
        protected static void OnCheckAppCanUpdate(bool canUpadte)
        {
            var handler = CheckAppCanUpdateEvent;
            if (handler != null)
                handler(canUpadte);
        }

        public delegate void AsycCheckAppCanUpdteHandler(string productId, string email, string version);

		/// <summary>
		/// Shared with PrjUtil, which reads the code key and encrypted URL values from this same
		/// file.
		/// </summary>
		internal static IniConfig iniConfig = new IniConfig(Path.Combine(Application.StartupPath, UpdateConsts.SLiveUpdateConfigFile));

		private static UpdateMainForm updateForm = null;
		internal static IAsyncResult ar = null;
		/// <summary>
		/// Written before each request and read by the response callback, so overlapping checks
		/// started with different versions all compare against the last value written.
		/// </summary>
		private static string curVersion;

		/// <summary>
		/// 检查更新，是否存在新版本
		/// </summary>
		/// <param name="productId"></param>
		/// <param name="email"></param>
		/// <param name="version"></param>
		public static void CheckCanAppUpdate(string productId, string email, string version)
		{
			// Email is not validated and may be empty; it is only substituted into the URL.
			if (string.IsNullOrEmpty(productId) || string.IsNullOrEmpty(version))
			{
				OnCheckAppCanUpdate(false);
				return;
			}
			curVersion = version;
			// The private method takes version before email, unlike this public signature.
			CheckCanUpdate(productId, version,email );
		}

		private static void CheckCanUpdate(string productId, string version, string email)
		{
			// Reports false at once when the config object has no file name, without contacting
			// the server.
			if (string.IsNullOrEmpty(iniConfig.FileName))
			{
				OnCheckAppCanUpdate(false);
				return;
			}

			var updateUrl = GetUpdateUrl();
			if (!string.IsNullOrEmpty(updateUrl))
			{
				// The template's placeholders take product id as {0}, version as {1} and email as
				// {2}.
				updateUrl = string.Format(updateUrl, productId, version, email);
				var liveUpdateMgr = new LiveUpdateMgr();
				liveUpdateMgr.CheckUpdate(updateUrl, OnGetUpdateEnd);
			}
			else
			{
				OnCheckAppCanUpdate(false);
			}
		}

		/// <summary>
		/// Any failure flagged by LiveUpdateMgr is reported as "cannot update" and the response is
		/// ignored.
		/// </summary>
		static void OnGetUpdateEnd(object sender, bool exception, UpdateResponse response)
		{
			if (exception)
			{
				OnCheckAppCanUpdate(false);
				return;
			}
			CheckDownResult(response);
		}

	    private static void CheckDownResult(UpdateResponse response)
        {
            if (CompareVersions(response.NewestVersion, curVersion) > 0 )
            {
                OnCheckAppCanUpdate(true);
                return;
            }
            OnCheckAppCanUpdate(false);
        }

		/// <summary>
		/// 手动调用live update，检查更新
		/// </summary>
		/// <param name="owner">给哪个窗口提示更新</param>
		/// <param name="method"></param>
		/// <param name="productId"></param>
		/// <param name="email"></param>
		public static void CheckAppUpdate(Form owner, CheckUpdateMethod method, string productId, string email )
		{
			// Every exception is only traced, so a caller gets no signal that the check failed.
			try
			{
				// Uses the running executable's file version, not a version supplied by the
				// caller.
				var version = GetProcductVer();
				CheckUpdate(owner, method, productId, version, email);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// Compares dotted versions part by part, as numbers where both parts are numbers, so 1.0.10.0
		/// is newer than 1.0.9.0; a missing part counts as 0.
		/// </summary>
		internal static int CompareVersions(string a, string b)
		{
			string[] pa = (a ?? string.Empty).Split('.');
			string[] pb = (b ?? string.Empty).Split('.');
			for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
			{
				string sa = i < pa.Length ? pa[i] : "0";
				string sb = i < pb.Length ? pb[i] : "0";
				int na, nb;
				// Numeric comparison only when both parts parse; "1.0.b" against "1.0.a" falls
				// back to ordinal text and is newer.
				int c = (int.TryParse(sa, out na) && int.TryParse(sb, out nb)) ? na.CompareTo(nb) : string.CompareOrdinal(sa, sb);
				if (c != 0) return c;
			}
			return 0;
		}

		/// <summary>
		/// 获取正在使用的产品的版本
		/// </summary>
		/// <returns></returns>
		public static string GetProcductVer()
		{
			var info = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
			var ver = string.Format("{0}.{1}.{2}.{3}", info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
			return ver;
		}
		private static void CheckUpdate(Form owner, CheckUpdateMethod method, string productId, string version, string email)
		{
			var tctxt = TraceTimer.Start("CheckUpdate");
			// In auto mode a check runs only if the period is positive and the whole days since
			// the last check reach it; the default period here is 7. Example: period 7, last check
			// 6 days 23 hours ago, interval.Days is 6, so nothing happens.
			int updatePeriod = 0;
			DateTime lastUpdate = new DateTime();
			var checkIt = false;
			if (method == CheckUpdateMethod.cumAuto)
			{
				updatePeriod = iniConfig.ReadInt(UpdateConsts.SSystemSec, UpdateConsts.SUpdatePeriod, 7);
				DateTime.TryParse("0", out lastUpdate);
				lastUpdate = iniConfig.ReadDateTime(UpdateConsts.SSystemSec, UpdateConsts.SLastUpdateTime, lastUpdate);
				var interval = DateTime.Now - lastUpdate;
				checkIt = (updatePeriod > 0 && (interval.Days >= updatePeriod));
			}
			else
			{
				checkIt = true;
			}

			TraceTimer.Snap("CheckUpdate_checkIt=" + checkIt.ToString(), tctxt);

			if (checkIt)
			{
				// One shared form instance serves both modes.
				updateForm = UpdateMainForm.GetInstance();
				TraceTimer.Snap("CheckUpdate_updateForm.getInstance", tctxt);
				if (method == CheckUpdateMethod.cumManual)
				{
					// Manual checks show and activate the form so progress is visible; the else
					// branch keeps it hidden for auto checks.
					updateForm.Show();
				    var handRef = new System.Runtime.InteropServices.HandleRef(null, updateForm.Handle);
				    Win32NativeMethods.SetActiveWindow(handRef);
					updateForm.Update();
				}
				else
				{
					updateForm.ForceCreateHandler();
					updateForm.Hide();
				}
				updateForm.CheckUpdate(method, productId, version, email);
				TraceTimer.Snap("CheckUpdate_updateForm.CheckUpdate:end", tctxt);
				try
				{
					// The time is stored once updateForm.CheckUpdate returns, whatever it found,
					// so the next auto check waits a full period; write errors are only traced.
					iniConfig.WriteDateTime(UpdateConsts.SSystemSec, UpdateConsts.SLastUpdateTime, DateTime.Now);
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Exception:Message(" + ex.Message + "),Source(" + ex.Source + "),StackTrace(" + ex.StackTrace + ")");
				}
			}

			TraceTimer.StopAndSnap("CheckUpdate:end", tctxt);
		}

		/// <summary>
		/// 创建进程调用LiveUpdate
		/// </summary>
		/// <param name="method"></param>
		/// <param name="productId"></param>
		/// <param name="email"></param>
		public static void OutprocCheckAppUpdate(CheckUpdateMethod method, string productId, string email)
		{
			// Unlike CheckUpdate, a missing period defaults to 0 and a missing last time to now,
			// so without configuration auto mode never launches the updater.
			int updatePeriod;
            var lastUpdate = new DateTime();
			var checkIt = false;
			if (method == CheckUpdateMethod.cumAuto)
			{
				updatePeriod = iniConfig.ReadInt(UpdateConsts.SSystemSec, UpdateConsts.SUpdatePeriod, 0);
				lastUpdate = iniConfig.ReadDateTime(UpdateConsts.SSystemSec, UpdateConsts.SLastUpdateTime, DateTime.Now);
				var interval = DateTime.Now - lastUpdate;
				checkIt = (updatePeriod > 0 && (interval.Days >= updatePeriod));
			}
			else
			{
				checkIt = true;
			}

			if (checkIt)
			{
				// Product id and email are saved in the System section, where GetProductId reads
				// the id back.
				iniConfig.WriteValue(UpdateConsts.SSystemSec, UpdateConsts.SProductId, productId);
				iniConfig.WriteValue(UpdateConsts.SSystemSec, UpdateConsts.SEmail, email);
				var param = string.Empty;
				if (method == CheckUpdateMethod.cumAuto)
				{
					param = "-auto";
				}

				// Formatting a string with "s" just yields it: "-auto" for automatic checks,
				// otherwise an empty argument list.
				var args = string.Format("{0:s}", param);
				const string file = "LiveUpdate.exe";
				var handRef = default(System.Runtime.InteropServices.HandleRef);
			    // Launched through the shell with no owner window, the startup folder as working
			    // directory and show command 1 (normal window); the launch result is ignored.
			    Win32NativeMethods.ShellExecute(handRef, "open", Path.Combine(Application.StartupPath, file), args, Application.StartupPath, 1);

			}
		}

		/// <summary>
		/// 获取升级需要的信息
		/// </summary>
		/// <param name="version"></param>
		/// <param name="email"></param>
		/// <param name="keyCode"></param>
		/// <param name="regConfirmUrl"></param>
		/// <returns></returns>
		public static bool GetDownloadedVersionRegInfo(ref string version, ref string email, ref string keyCode, ref string regConfirmUrl)
		{
			// Missing keys read as empty; true only when both key code and version are present,
			// while email and confirm URL may be empty.
			version = iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SVersion, string.Empty);
			email = iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SEmail, string.Empty);
			keyCode = iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SRegkeyCode, string.Empty);
			regConfirmUrl = iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SRegConfirmUrl, string.Empty);
			return (!string.IsNullOrEmpty(keyCode) && !string.IsNullOrEmpty(version));
		}


		/// <summary>
		/// 手动注册时，老版本已注册过，直接读取注册码
		/// </summary>
		/// <param name="productId"></param>
		/// <param name="email"></param>
		/// <param name="version"></param>
		/// <param name="keyCode"></param>
		/// <returns></returns>
		public static bool GetDownloadedVersionRegInfo(string productId, string email, string version, ref string keyCode)
		{
			// Builds the same URL as CheckCanUpdate and reads RegKeyCode from the manager's
			// UpdateResponse once CheckUpdate returns; true only for a non-empty code.
			var update = new LiveUpdateMgr();
			var updateUrl = GetUpdateUrl();
            update.CheckUpdate(string.Format(updateUrl, productId, version, email), OnGetUpdate);
			keyCode = update.UpdateResponse.RegKeyCode;
			return (!string.IsNullOrEmpty(keyCode));
		}

		static void OnGetUpdate(object sender, bool exception, UpdateResponse response)
		{
			
		}

        /// <summary>
        /// 获取升级地址
        /// </summary>
        /// <returns></returns>
		public static string GetUpdateUrl()
		{
			// Returns null without a config file name. The encrypted UpdateUrl is tried in the
			// HTTP section first and then in System, and the result can still be empty.
			if (String.IsNullOrEmpty(iniConfig.FileName))
				return null;
			var updateUrl = PrjUtil.ReadSystemEncryptStr(UpdateConsts.SHttpSec, UpdateConsts.SUpdateUrl);
			if (String.IsNullOrEmpty(updateUrl))
				updateUrl = PrjUtil.ReadSystemEncryptStr(UpdateConsts.SSystemSec, UpdateConsts.SUpdateUrl);
			return updateUrl;
		}

		/// <summary>
		/// 清除下载升级信息
		/// </summary>
		public static void ClearDownloadedVersionRegInfo()
		{
			// Removes the whole section, after which the ref overload of
			// GetDownloadedVersionRegInfo returns false.
			iniConfig.DeleteSection(UpdateConsts.SDownloadedUpdateSec);
		}

		/// <summary>
		/// 获取产品id
		/// </summary>
		/// <returns></returns>
		public static int GetProductId()
		{
			// 0 when the key is missing or unreadable as a number.
			var productId = iniConfig.ReadInt(UpdateConsts.SSystemSec, UpdateConsts.SProductId, 0);
			return productId;
		}

		/// <summary>
		/// 获取产品exe
		/// </summary>
		/// <returns></returns>
		public static string GetAppExeName()
		{
			return iniConfig.ReadValue(UpdateConsts.SSystemSec, UpdateConsts.SAppExeName, String.Empty);
		}

        /// <summary>
        /// 获取升级周期
        /// </summary>
        /// <returns></returns>
		public static int GetUpdatePeriod()
		{
			// The default here is 0, while the in-process CheckUpdate assumes 7 for the same key.
			return iniConfig.ReadInt(UpdateConsts.SSystemSec, UpdateConsts.SUpdatePeriod, 0);
		}

        /// <summary>
        /// 设置升级周期
        /// </summary>
        /// <param name="value"></param>
		public static void SetUpdatePeriod(int value)
		{
			iniConfig.WriteInt(UpdateConsts.SSystemSec, UpdateConsts.SUpdatePeriod, value);
		}
	}
}
