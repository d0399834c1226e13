using System;
using System.IO;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using BLL.TraceProfiles;

namespace LiveUpdate
{
    /// <summary>
    /// Fetches an update description as XML and can then download the installer into the TEMP
    /// folder. One WebClient serves both steps.
    /// </summary>
    public class LiveUpdateMgr
    {
        internal UpdateResponse updateResponse;
        private WebClient webClient;

        private LiveUpdateDoneHandler liveUpdateDone;
        private string fileName;
        private TraceTimerContext liveUpdateMgrTraceTimer;
        private bool isChecking;
        /// <summary>
        /// The completion handler is attached once here, so every string download on this client
        /// reports through it.
        /// </summary>
        public LiveUpdateMgr()
        {
            updateResponse = new UpdateResponse();
            webClient = new CustomWebClient();
            webClient.DownloadStringCompleted += webClient_DownloadStringCompleted;
        }
        public void Abort()
        {
            if (webClient != null)
                webClient.CancelAsync();
        }
        public UpdateResponse UpdateResponse
        {
            get
            {
                return updateResponse;
            }
        }
        public string FileName
        {
            get
            {
                return fileName;
            }
        }
        public void CheckUpdate(string url, LiveUpdateDoneHandler updateDone)
        {
            // A check requested while another is pending returns at once and its callback is never
            // stored or called.
            if (isChecking)
                return;

            liveUpdateDone = new LiveUpdateDoneHandler(updateDone);
            Uri uri = new Uri(url);
            webClient.Encoding = Encoding.GetEncoding("UTF-8");
            liveUpdateMgrTraceTimer = TraceTimer.Start("liveUpdateDownload");
            // The download is started from a thread-pool delegate, so the caller's thread returns
            // at once; isChecking becomes true only when that delegate runs.
            Action<Uri> action = (_uri) =>
            {
                isChecking = true;
                webClient.DownloadStringAsync(uri);
            };
            action.BeginInvoke(uri, null, null);
            TraceTimer.Snap("DownloadStringAsync:end", liveUpdateMgrTraceTimer);
        }
        
        private void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            isChecking = false;
            bool exception = false;
            string result = "";
            // An error, or a client still busy, counts as a failure and clears the response.
            if (e.Error != null || webClient.IsBusy)
            {
                exception = true;
            }
            if (exception)
            {
                updateResponse.Reset();
            }
            else
            {
                result = e.Result;
                // Malformed XML or a parse error is reported through the failure flag rather than
                // thrown to the caller.
                try
                {
                    OnDone(result);
                }
                catch (Exception)
                {
                    exception = true;
                    updateResponse.Reset();
                }
            }
            // The callback is cleared after one call, so each check notifies at most once. Its
            // second argument carries the failure flag.
            if (liveUpdateDone != null)
            {
                liveUpdateDone(null, exception, updateResponse);
                liveUpdateDone = null;
            }
            if (liveUpdateMgrTraceTimer != null)
            {
                // Trace errors are swallowed so they cannot break the update flow; the timer is
                // cleared either way.
                try
                {
                    TraceTimer.StopAndSnap("liveUpdateDownload_end|exception=" + exception.ToString() + "|resultLength=" + (result == null ? 0 : result.Length),
                        liveUpdateMgrTraceTimer);
                }
                catch
                {
                }
                finally
                {
                    liveUpdateMgrTraceTimer = null;
                }
            }
            else
            {
                Trace.WriteLine("liveUpdateDownload_traceTimer:fail");
            }
        }
        private void OnDone(string result)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external entities and DTDs named in the response are not fetched.
            xmlDocument.XmlResolver = null;
            using (StringReader sr = new StringReader(result))
            {
                xmlDocument.Load(sr);
                XmlNode xmlNode = xmlDocument.DocumentElement;
                updateResponse.Parse(xmlNode);       
            }
        }

        /// <summary>
        /// Does nothing when the response has no ExeUrl. The file takes the URL's last path segment
        /// as its name, e.g. ".../setup.exe" is saved as "%TEMP%\setup.exe".
        /// </summary>
        public void DownloadUpdateFile(DownloadProgressChangedEventHandler OnDownloadProgressChanged, AsyncCompletedEventHandler OnDownloadFileCompleted)
        {
            if (string.IsNullOrEmpty(updateResponse.ExeUrl))
                return;

            Uri uri = new Uri(updateResponse.ExeUrl);
            string temp = System.Environment.GetEnvironmentVariable("TEMP");
            fileName = Path.Combine(temp, Path.GetFileName(updateResponse.ExeUrl));
            webClient.DownloadProgressChanged += OnDownloadProgressChanged.Invoke;
            webClient.DownloadFileCompleted += OnDownloadFileCompleted.Invoke;
            webClient.DownloadFileAsync(uri, fileName);
        }

        /// <summary>
        /// "busy" receives the failure flag: true when the check failed.
        /// </summary>
        public delegate void LiveUpdateDoneHandler(object sender, bool busy, UpdateResponse response);
    }
}
