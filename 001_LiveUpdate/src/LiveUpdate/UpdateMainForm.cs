/*
 * Runs the update dialog for an installed application. A manager object checks an update URL and
 * calls back with a response. The response picks one of three pages: "what's new" with a setup or
 * buy button, a plain information message, or the download progress page. A chosen installer is
 * either downloaded or reused from an earlier download recorded in the ini file. After a prompt,
 * the application exits and the installer starts with the saved email and key code. The
 * updateFinish flag tells the closing handler whether to ask the user to confirm cancelling a
 * check that is still running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Net;

using DORLAVIO.Ctrls;
using DORLAVIO.Localization;
using DORLAVIO.Forms;





using LiveUpdate.Properties;

using BLL.TraceProfiles;
using BLL.Config;
using LiveUpdateSpecils;


namespace LiveUpdate
{
    /// <summary>
    /// How an update check was started. In auto mode (non-beta builds) a stored skip flag is
    /// honoured, and nothing is shown when no newer installer or buy link is offered. Manual mode
    /// shows an "already latest" message instead.
    /// </summary>
    public enum CheckUpdateMethod
    {
        /// <summary>
        /// 自动检测
        /// </summary>
        cumAuto,
        /// <summary>
        /// 手动检测
        /// </summary>
        cumManual,
    }

    /// <summary>
    /// Update window created through GetInstance; it owns the update manager and switches between
    /// three panels as the update advances.
    /// </summary>
    public class UpdateMainForm : GHostForm
    {
        //是否下载文件..
        private bool downLoading = false;   
        /// <summary>
        /// Performs the server check and the file download, and keeps the last UpdateResponse that
        /// the button handlers and the completion handler read.
        /// </summary>
        internal LiveUpdateMgr liveUpdateMgr;
        /// <summary>
        /// Links each UpdateStep value to the panel shown for it; the UpdateStep setter searches it
        /// to show one panel and hide the others.
        /// </summary>
        private List<panelMap> pages;
        private CheckUpdateMethod checkUpdateMethod;
        private UpdateUtils.UpdateStep updateStep;
        /// <summary>
        /// Localized progress text and percent format, read once in DownloadUpdate so the progress
        /// handlers only fill in the two byte-size placeholders.
        /// </summary>
        private string saveDownLoadingText, saveDownLoadingPercent;
        /// <summary>
        /// Email passed to CheckUpdate; saved to the ini file once a download succeeds, so a later
        /// install can pass it to the installer.
        /// </summary>
        private string newEmail;
        /// <summary>
        /// Set by CheckUpdate when an earlier download is newer than the running version and its
        /// setup file still exists; DownloadUpdate then may skip the network.
        /// </summary>
        private bool checkFileEx = false;
        /// <summary>
        /// Single shared window; GetInstance rebuilds it once the previous one has been disposed.
        /// </summary>
        private static UpdateMainForm updateFormInstance = null;

        /// <summary>
        /// Private so callers go through GetInstance. The manager is created before
        /// InitializeComponent, and the page map must be filled before UpdateStep is assigned,
        /// because the setter searches it.
        /// </summary>
        private UpdateMainForm()
        {
            liveUpdateMgr = new LiveUpdateMgr();
            this.InitializeComponent();

            pages = new List<panelMap>();

            panelMap pmap = new panelMap((int)UpdateUtils.UpdateStep.usCheckUpdate, this.CheckPanel);

            pages.Add(pmap);

            pmap = new panelMap((int)UpdateUtils.UpdateStep.usWhatsNew, this.WhatNewPanel);

            pages.Add(pmap);

            pmap = new panelMap((int)UpdateUtils.UpdateStep.usInformation, this.InformationPanel);

            pages.Add(pmap);

            // The cancel button on the what's-new page shares the plain close handler, so closing
            // from there only prompts while still on the check step.
            WhatNewPanel.btnBuy.Click += btnBuy_Click;
            WhatNewPanel.btnSetUp.Click += btnSetUp_Click;
            InformationPanel.btnClose.Click += btnClose_Click;
            WhatNewPanel.btnCancel.Click += btnClose_Click;
            // This handler is swapped for btnClose_Click in OnGetUpdate when the server check
            // fails.
            CheckPanel.btnClose1.Click += btnClose1_Click;

            WhatNewPanel.btnVersion.Click += new EventHandler(btnVersion_Click);
            CheckPanel.progressBar.Style = ProgressBarStyle.Marquee;

            UpdateStep = UpdateUtils.UpdateStep.usCheckUpdate;
            CheckPanel.progressBar.SkinName = string.Empty;
            // The browser sits outside the skinned panels, so its visibility is toggled by hand
            // and only turned on for the what's-new page.
            WhatNewWEB.Visible = false;
        }

        /// <summary>
        /// Returns the existing window while it is alive; after it is closed and disposed, the next
        /// call builds a new one with a fresh manager.
        /// </summary>
        public static UpdateMainForm GetInstance()
        {
            if (updateFormInstance == null || updateFormInstance.IsDisposed)
            {
                updateFormInstance = new UpdateMainForm();
            }
            return updateFormInstance;
        }

        /// <summary>
        /// Aborts any running check or download before disposing, so manager callbacks do not
        /// arrive at a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            liveUpdateMgr.Abort();
            pages.Clear();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //是否在下载中...
        public bool DownLoading
        {
            get { return downLoading; }
        }

        //检测的方式，手动自动...
        public CheckUpdateMethod CheckUpdateMethod
        {
            get { return checkUpdateMethod; }
        }

        /// <summary>
        /// True once the check or download has reached an outcome; FormClosing reads it to decide
        /// whether closing needs a cancel confirmation.
        /// </summary>
        private bool updateFinish = false;

        /// <summary>
        /// Pairs a step value, stored as an int, with the panel that represents it.
        /// </summary>
        public struct panelMap
        {
            public panelMap(int index, GControl control)
            {
                this.control = control;
                this.index = index;
            }

            public int index;

            public GControl control;
        }

        /// <summary>
        /// Acts only when the value changes. It hides every other mapped panel, then shows and
        /// raises the mapped one. It also shows the browser on the what's-new page and resets the
        /// progress bar to marquee on the check page.
        /// </summary>
        public UpdateUtils.UpdateStep UpdateStep
        {
            get { return updateStep; }
            set
            {
                if(updateStep != value)
                {
                    updateStep = value;

                    this.HideOldPage(this.updateStep);

                    GControl control = this.GetMapControl(this.updateStep);
                    if(control != null)
                    {
                        if (control.Name == "WhatNewPanel")
                        {
                            WhatNewWEB.Visible = true;
                        }
                        else
                            WhatNewWEB.Visible = false;
                        if (control.Name == "CheckPanel")
                            this.CheckPanel.progressBar.Style = ProgressBarStyle.Marquee;
                        control.Show();
                        control.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of the page map; returns the first panel whose index matches, or null if
        /// the step has no panel.
        /// </summary>
        private GControl GetMapControl(UpdateUtils.UpdateStep updateStep)
        {
            foreach(panelMap pm in pages)
            {
                if (pm.index == (int)updateStep)
                    return pm.control;
            }
            return null;
        }

        /// <summary>
        /// Hides every mapped panel except the one for the given step, and leaves the target's own
        /// visibility to the caller.
        /// </summary>
        private void HideOldPage(UpdateUtils.UpdateStep updateStep)
        {
            foreach(panelMap pm in pages)
            {
                if(pm.index != (int)updateStep)
                {
                    pm.control.Hide();
                }
            }
        }

        //下载安装程序...
        public void DownloadUpdate()
        {
            // Does nothing when the response has no installer URL. Otherwise it either reuses the
            // recorded download or asks the manager to fetch the file, with progress and
            // completion handlers.
            if(!string.IsNullOrEmpty(liveUpdateMgr.UpdateResponse.ExeUrl))
            {
                saveDownLoadingText = ML.GetText("INF_UpdateDownloading", global::LiveUpdate.Properties.Resources.INF_UpdateDownloading);
                saveDownLoadingPercent = ML.GetText("INF_DownloadingPercent", global::LiveUpdate.Properties.Resources.INF_DownloadingPercent);
                this.CheckPanel.lblProgressMsg.Text = saveDownLoadingText;
                if (checkFileEx)
                {
                    // Reuse happens only when the server's newest version compares at or below the
                    // version recorded for the saved download. In that case the saved file is
                    // presented as if it had just been downloaded.
                    if (LiveUpdate.CompareVersions(this.liveUpdateMgr.UpdateResponse.NewestVersion, LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SVersion, string.Empty)) <= 0)
                    {
                        VritualDownLoad();
                    }
                    else
                        liveUpdateMgr.DownloadUpdateFile(new DownloadProgressChangedEventHandler(this.OnDownloadProgressChanged), new AsyncCompletedEventHandler(this.OnDownloadFileComplete));
                }
                else
                    liveUpdateMgr.DownloadUpdateFile(new DownloadProgressChangedEventHandler(this.OnDownloadProgressChanged), new AsyncCompletedEventHandler(this.OnDownloadFileComplete));
            }
        }

        /// <summary>
        /// Steps the progress bar from 0 to 100 over the size of the saved setup file, then goes
        /// straight to installing it. For a 2,000,000-byte file, i = 50 shows 1,000,000 of
        /// 2,000,000 bytes.
        /// </summary>
        private void VritualDownLoad()
        {
            string szFileName = LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SSetupFile, string.Empty);

            FileInfo fileInfo = new FileInfo(szFileName);

            for (int i = 0; i <= 100; i++)
            {
                this.CheckPanel.progressBar.Style = ProgressBarStyle.Blocks;
                this.CheckPanel.lblProgressMsg.Text = saveDownLoadingText + string.Format(saveDownLoadingPercent,
                    PrjUtil.GetFileSizeStr((ulong)(i * fileInfo.Length / 100)),
                    PrjUtil.GetFileSizeStr((ulong)fileInfo.Length));
                this.CheckPanel.progressBar.Value = i;
            }

            // Same install prompt as a real download, using the path recorded in the ini file.
            this.SetUpdate(szFileName);
        }

        // Download File .....
        private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // While the percentage is still 0 the bar stays in marquee style and the label is not
            // changed; byte counts appear from the first positive report.
            if (e.ProgressPercentage > 0)
            {
                this.CheckPanel.progressBar.Style = ProgressBarStyle.Blocks;
                this.CheckPanel.lblProgressMsg.Text = saveDownLoadingText + string.Format(saveDownLoadingPercent,
                    PrjUtil.GetFileSizeStr((ulong)e.BytesReceived),
                    PrjUtil.GetFileSizeStr((ulong)e.TotalBytesToReceive));
            }
            this.CheckPanel.progressBar.Value = e.ProgressPercentage;
        }

        //下载完成..
        private void OnDownloadFileComplete(object sender, AsyncCompletedEventArgs e)
        {
            // Set first, so any Close below does not trigger the cancel confirmation in
            // FormClosing.
            updateFinish = true;
            try
            {
                // A download that ends before the bar reaches 100, or with an error, is treated as
                // failed.
                if (this.CheckPanel.progressBar.Value != 100 || e.Error != null)
                {
                    // When the user cancelled, no message is shown. The partly written file is
                    // deleted after the window closes.
                    if (!e.Cancelled) MsgForm1.ShowMsg(this, this.Text, ML.GetText("INF_DownloadUpdateFileFail", "Failed to download file. Please check if the Internet connection is correct."));
                    this.Close();
                    if (File.Exists(liveUpdateMgr.FileName)) File.Delete(liveUpdateMgr.FileName);
                }
                else
                {
                    // Records the download in the ini file: email, key code, confirm URL, version
                    // and setup path. CheckUpdate and SetUpdate read these, which lets a later
                    // session reuse the file.
                    LiveUpdate.iniConfig.WriteValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SEmail, newEmail);
                    LiveUpdate.iniConfig.WriteValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SRegkeyCode, this.liveUpdateMgr.UpdateResponse.RegKeyCode);
                    LiveUpdate.iniConfig.WriteValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SRegConfirmUrl, this.liveUpdateMgr.UpdateResponse.Confirm);
                    LiveUpdate.iniConfig.WriteValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SVersion, this.liveUpdateMgr.UpdateResponse.NewestVersion);
                    LiveUpdate.iniConfig.WriteBool(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SAutoInstall, false);
                    LiveUpdate.iniConfig.WriteValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SSetupFile, liveUpdateMgr.FileName);
                    // Goes on to the install prompt with the freshly downloaded file.
                    this.SetUpdate(liveUpdateMgr.FileName);
                }
            }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine("Exception:Message(" + ex.Message + "),Source(" + ex.Source + "),StackTrace(" + ex.StackTrace + ")"); }
        }

        /// <summary>
        /// Starts a check. Without an ini file it returns silently. It notes whether a newer saved
        /// installer exists, builds the request URL and hands it to the manager with OnGetUpdate as
        /// the callback. If no URL is configured, it shows an error and closes.
        /// </summary>
        public void CheckUpdate(CheckUpdateMethod method, string productId, string version,string email)
        {
            TraceTimerContext ttc = TraceTimer.Start("UpdateForm_CheckUpdate");
            downLoading = false;
            checkUpdateMethod = method;
            if (string.IsNullOrEmpty(LiveUpdate.iniConfig.FileName)) return;
            //获取上次更新所保存的下载文件.如果版本还存在则...
            string szDownloadedVersion = LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SVersion, "0.0.0.0");
            if (LiveUpdate.CompareVersions(szDownloadedVersion, version) > 0)
            {
                // 看看文件是不是还在。
                string szSetupFile = LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SSetupFile, string.Empty);
                if (!string.IsNullOrEmpty(szSetupFile) && File.Exists(szSetupFile))
                {
                    checkFileEx = true;
                }
            }
            
            string szUrl = GetUpdateUrl();

            TraceTimer.Snap("init_ready:szUrl=" + szUrl, ttc);

            if (!string.IsNullOrEmpty(szUrl))
            {
                newEmail = email;
                InformationPanel.lblInformation.Text = ML.GetText("INF_UpdateConnectServer", "Checking new version.");
                // The configured URL is a format string: {0} takes the product id, {1} the version
                // and {2} the email.
                szUrl = string.Format(szUrl, productId, version,email);
                liveUpdateMgr.CheckUpdate(szUrl, OnGetUpdate);
                TraceTimer.StopAndSnap("liveUpdateMgr.CheckUpdate:end", ttc);
                return;
            }

            // Marked finished so the Close after the error box closes without the cancel prompt.
            updateFinish = true;
            TraceTimer.StopAndSnap("alert_to_close:end", ttc);
            MsgForm1.ShowError(this, this.Text, ML.GetText("INF_LiveUpdateConfigInvalid", global::LiveUpdate.Properties.Resources.SLiveUpdateConfigInvalid));
            this.Close();

        }

        /// <summary>
        /// Reads the encrypted update URL from the HTTP section first and falls back to the system
        /// section; returns null when there is no ini file.
        /// </summary>
        private string GetUpdateUrl()
        {
            if (string.IsNullOrEmpty(LiveUpdate.iniConfig.FileName))
            {
                return null;
            }

            string szResult = PrjUtil.ReadSystemEncryptStr(UpdateConsts.SHttpSec, UpdateConsts.SUpdateUrl);
            if (string.IsNullOrEmpty(szResult))
            {
                szResult = PrjUtil.ReadSystemEncryptStr(UpdateConsts.SSystemSec, UpdateConsts.SUpdateUrl);
            }

            return szResult;
        }

        /// <summary>
        /// Wraps a value in double quotes for the installer command line. Embedded quotes are
        /// removed and trailing backslashes trimmed, so a closing quote cannot be escaped. For
        /// example, a\"b\ becomes "ab". Null or empty values are returned unchanged.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return "\"" + value.Replace("\"", string.Empty).TrimEnd('\\') + "\"";
        }

        /// <summary>
        /// Asks the user to install now. On OK it closes the window, asks the application to exit
        /// and, unless that exit was cancelled, starts the installer. Either way the window is
        /// closed.
        /// </summary>
        private void SetUpdate(string fileName)
        {
            updateFinish = true;
            if (MsgForm1.ShowOKCancel(this, this.Text, string.Format(ML.GetText("INF_DownloadCompleted", global::LiveUpdate.Properties.Resources.INF_DownCompleted), ML.GetText("Info_AppName", "Syromex PDF Editor"))) == DialogResult.OK)
            {
                this.Close();

                bool error = false;
                bool cancel = false;
                try
                {
                    // Application.Exit with CancelEventArgs lets open forms veto the exit; the
                    // result decides whether the installer is launched.
                    CancelEventArgs exitArgs = new CancelEventArgs(cancel);
                    Application.Exit(exitArgs);
                    cancel = exitArgs.Cancel;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("Exception:Message(" + ex.Message + "),Source(" + ex.Source + "),StackTrace(" + ex.StackTrace + ")");
                    error = true;
                }

                finally
                {
                    if (!cancel)
                    {
                        // If the cancellable exit threw, a plain Application.Exit is forced before
                        // the launch continues.
                        if (error)
                        {
                            Application.Exit();
                        }

                        // The file is first scheduled for deletion at the next reboot (MoveFileEx
                        // with a null target), so the installer can run and be removed afterwards.
                        if (File.Exists(fileName))
                        {
                            string regEmail = LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SEmail, "");
                            string regKeyCode = LiveUpdate.iniConfig.ReadValue(UpdateConsts.SDownloadedUpdateSec, UpdateConsts.SRegkeyCode, "");
                            // MOVEFILE_DELAY_UNTIL_REBOOT
                            Win32NativeMethods.MoveFileEx(fileName, null, 4u);

                            // Silent install with the saved email and key code, the current
                            // startup folder as target directory and the installed language.
                            string arg = string.Format("/SILENT -RegCode {0} {1}  /LiveUpdate /DIR={2} /LANG={3}",
                                QuoteArgument(regEmail), QuoteArgument(regKeyCode), "\"" + Application.StartupPath + "\"", InstallInfo.Language);
                            try
                            {
                               
                                // UseShellExecute lets the shell start the file; launch failures
                                // are only traced.
                                Process.Start(new ProcessStartInfo(fileName, arg) { UseShellExecute = true });
                             
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.WriteLine(ex.Message + ex.StackTrace);
                            }
                        }
                    }
                }

            }
            // Also reached when the user declines the prompt; updateFinish is already true, so
            // closing does not prompt.
            this.Close();
        }

        //获得更新..
        public void OnGetUpdate(object sender, bool exception, UpdateResponse response)
        {
            // Callback from the manager. On failure the check panel turns into an error message,
            // and its button is rewired to a plain close labelled OK.
            if (exception)
            {
                CheckPanel.lblProgressMsg.Text = ML.GetText("INF_UpdateFaildToDownladXML", "Update failed. Please check if the Internet connection is correct.");
                CheckPanel.progressBar.Style = ProgressBarStyle.Blocks;
                CheckPanel.progressBar.Visible = false;
                // The old handler is removed before the new one is added, so a repeated failure
                // does not attach a second handler.
                CheckPanel.btnClose1.Click -= new EventHandler(this.btnClose1_Click);
                CheckPanel.btnClose1.Click += new EventHandler(this.btnClose_Click);
                CheckPanel.btnClose1.Text = "OK";
                updateFinish = true;
            }
            else
            {
                this.CheckResponse(response);
            }
        }

        /// <summary>
        /// Chooses the page for a server response. The page code runs through Invoke because the
        /// form's controls must be changed on their own thread.
        /// </summary>
        private void CheckResponse(UpdateResponse response)
        {
            // The setup button is enabled only when the response carries an installer URL.
            WhatNewPanel.btnSetUp.Enabled = !string.IsNullOrEmpty(response.ExeUrl);
            // Non-beta auto checks honour the stored skip flag: if it is set, nothing is shown.
            // Otherwise the button that sets the flag is made visible.
            if (AppEnvironment.VersionType != VersionType.Beta && this.CheckUpdateMethod == CheckUpdateMethod.cumAuto)
            {
                //查看是否略过此版本...
                if (LiveUpdate.iniConfig.ReadBool(UpdateConsts.SSystemSec, UpdateConsts.SSkipCheck, false))
                { 
                    //直接返回，此次更新取消...
                    return;
                }
                WhatNewPanel.btnVersion.Visible = true;
            }

            string newsNote = string.Empty;
            // More than one listed version selects the multi-version heading, otherwise the
            // single-version heading; an empty list also gets the single one.
            if (response.VersionList.Count > 1)
            {
                newsNote = ML.GetText("INF_MultiVersion", global::LiveUpdate.Properties.Resources.INF_MultiVersion);
            }
            else
            {
                newsNote = ML.GetText("INF_OneVersion", global::LiveUpdate.Properties.Resources.INF_OneVersion);
            }
            
            //有购买的升级密匙...
            if (!string.IsNullOrEmpty(response.BuyUrl) && string.IsNullOrEmpty(response.ExeUrl))
            {
                // A buy link without an installer shows the buy button instead of setup, with the
                // link text placed between the heading and the what's-new HTML.
                UIdelegate ud = () =>
                {
                    this.WhatNewPanel.btnSetUp.Visible = false;
                    this.WhatNewPanel.btnBuy.Visible = true;
                    this.WhatNewPanel.btnBuy.Enabled = true;
                    this.UpdateStep = UpdateUtils.UpdateStep.usWhatsNew;
                    this.Show();
                    string szHtmlText = string.Format("<h5><b>{0:s}</b></h5>", newsNote);
					WhatNewWEB.DocumentText = szHtmlText + response.BuyUrl + response.WhatsNewHtml;
                    this.Update();
                };
                // Invoke blocks until the UI thread has run the delegate; it needs a window
                // handle, which ForceCreateHandler can create before the form is shown.
                this.Invoke(new UIdelegate(ud.Invoke));
                return;
            }

            if(!string.IsNullOrEmpty(response.ExeUrl))
            {
                // An installer URL shows the setup button and the what's-new HTML under the
                // heading.
                UIdelegate ud = () =>
                {
                    this.WhatNewPanel.btnSetUp.Enabled = true;
                    this.WhatNewPanel.btnSetUp.Visible = true;
                    this.WhatNewPanel.btnBuy.Visible = false;
                    this.Show();
                    this.UpdateStep = UpdateUtils.UpdateStep.usWhatsNew;
                    string szHtmlText = string.Format("<h5><b>{0:s}</b></h5>", newsNote);
					WhatNewWEB.DocumentText = szHtmlText + response.WhatsNewHtml;
                    this.Update();
                };
                this.Invoke(new UIdelegate(ud.Invoke));
                return;
            }
            // With neither link, only a manual check reports that the latest version is installed;
            // an auto check stays hidden.
            if (this.CheckUpdateMethod == CheckUpdateMethod.cumManual)
            {
                try
                {
                    this.Invoke(new UIdelegate(this.UIProgressBar));
                }
                catch (Exception ex)
                {
                   System.Diagnostics.Trace.WriteLine("Exception:Message(" + ex.Message + "),Source(" + ex.Source + "),StackTrace(" + ex.StackTrace + ")");
                }
            }

        }
        /// <summary>
        /// Parameterless delegate used to marshal page changes onto the UI thread.
        /// </summary>
        public delegate void UIdelegate();

        /// <summary>
        /// Shows the information page with the "latest version" text.
        /// </summary>
        public void UIProgressBar()
        {
            this.Show();
            this.UpdateStep = UpdateUtils.UpdateStep.usInformation;
			this.InformationPanel.lblInformation.Text = ML.GetText("INF_UpdateLastVersion", global::LiveUpdate.Properties.Resources.INF_UpdateLastVersion);
            this.Update();
        }

        /// <summary>
        /// Beta builds only open a fixed web page. Other builds return to the check page with the
        /// skinned progress bar and start DownloadUpdate.
        /// </summary>
        private void btnSetUp_Click(object sender, EventArgs e)
        {
            if (AppEnvironment.VersionType == VersionType.Beta)
            {
                PrjUtil.OpenURL("http://go.example/go.php?pid=1042&m=c2");
            }
            else
            {
                this.UpdateStep = UpdateUtils.UpdateStep.usCheckUpdate;
                this.CheckPanel.progressBar.SkinName = "ProgressBar";
                this.DownloadUpdate();
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Opens the buy link from the last response when there is one.
            if (!string.IsNullOrEmpty(liveUpdateMgr.UpdateResponse.BuyUrl)) PrjUtil.OpenURL(liveUpdateMgr.UpdateResponse.BuyUrl);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation; on OK it aborts the manager's running work. Returns whether the
        /// user agreed.
        /// </summary>
        private bool CancelUpdate()
        {
            DialogResult result = MsgForm1.ShowOKCancel(this, this.Text, ML.GetText("INF_Areyousurecancel", "Are you sure to cancel?"));
            if (result == DialogResult.OK)
                this.liveUpdateMgr.Abort();
            return result == DialogResult.OK;
        }

        #region 组件..
        private System.ComponentModel.IContainer components;
        private ControlPanel.WhatNewControl WhatNewPanel;
        private ControlPanel.InformationControl InformationPanel;
        private ControlPanel.CheckUpdateControl CheckPanel;
        
        private System.Windows.Forms.WebBrowser WhatNewWEB;
        #endregion

        private void btnVersion_Click(object sender, EventArgs e)
        {
            // Sets the skip flag, so later non-beta auto checks return in CheckResponse before
            // showing anything.
            LiveUpdate.iniConfig.WriteBool(UpdateConsts.SSystemSec, UpdateConsts.SSkipCheck, true);
            this.Close();
        }

        private void UpdateMainForm_Load(object sender, EventArgs e)
        {
            //从资源文件加载图标...
            this.Icon = global::LiveUpdate.Properties.Resources.mainicon;
        }

        private void UpdateMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an unfinished check or download on the check page asks for confirmation;
            // declining cancels the close.
            if (UpdateStep == UpdateUtils.UpdateStep.usCheckUpdate && !updateFinish)
            {
                if (!this.CancelUpdate())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Creates the window handle without showing the form, so Invoke calls from the manager's
        /// callback can work before the first Show.
        /// </summary>
        public void ForceCreateHandler()
        {
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
        }

        /// <summary>
        /// Builds the browser and the three skinned panels, which all share the same area. The
        /// form's back colour is also its transparency key, so areas painted in that colour become
        /// see-through.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateMainForm));
            this.WhatNewWEB = new System.Windows.Forms.WebBrowser();
            this.CheckPanel = new ControlPanel.CheckUpdateControl();
            this.InformationPanel = new ControlPanel.InformationControl();
            this.WhatNewPanel = new ControlPanel.WhatNewControl();
            this.SuspendLayout();
            // 
            // WhatNewWEB
            // 
            this.WhatNewWEB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WhatNewWEB.Location = new System.Drawing.Point(3, 3);
            this.WhatNewWEB.MinimumSize = new System.Drawing.Size(20, 20);
            this.WhatNewWEB.Name = "WhatNewWEB";
            this.WhatNewWEB.Size = new System.Drawing.Size(554, 331);
            this.WhatNewWEB.TabIndex = 0;
            // 
            // CheckPanel
            // 
            this.CheckPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckPanel.BackColor = System.Drawing.Color.Transparent;
            this.CheckPanel.Location = new System.Drawing.Point(2, 26);
            this.CheckPanel.Margin = new System.Windows.Forms.Padding(4);
            this.CheckPanel.Name = "CheckPanel";
            this.CheckPanel.Size = new System.Drawing.Size(555, 356);
            this.CheckPanel.TabIndex = 2;
            this.CheckPanel.TabStop = true;
            // 
            // InformationPanel
            // 
            this.InformationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InformationPanel.BackColor = System.Drawing.Color.Transparent;
            this.InformationPanel.Location = new System.Drawing.Point(2, 26);
            this.InformationPanel.Margin = new System.Windows.Forms.Padding(4);
            this.InformationPanel.Name = "InformationPanel";
            this.InformationPanel.Size = new System.Drawing.Size(555, 356);
            this.InformationPanel.TabIndex = 1;
            this.InformationPanel.TabStop = true;
            // 
            // WhatNewPanel
            // 
            this.WhatNewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WhatNewPanel.BackColor = System.Drawing.Color.Transparent;
            this.WhatNewPanel.Location = new System.Drawing.Point(2, 26);
            this.WhatNewPanel.Name = "WhatNewPanel";
            this.WhatNewPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 54);
            this.WhatNewPanel.Size = new System.Drawing.Size(555, 356);
            this.WhatNewPanel.TabStop = true;
            // 
            // UpdateMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(171)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.WhatNewWEB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FullSkin = true;
            this.GControls.Add(this.CheckPanel);
            this.GControls.Add(this.InformationPanel);
            this.GControls.Add(this.WhatNewPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateMainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SkinName = "LiveUpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(171)))), ((int)(((byte)(190)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateMainForm_FormClosing);
            this.Load += new System.EventHandler(this.UpdateMainForm_Load);
            this.ResumeLayout(false);

        }
    }
}
