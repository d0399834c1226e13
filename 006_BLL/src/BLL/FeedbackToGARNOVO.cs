/*
 * Sends a user's feedback as an email through native functions in a DLL, after fetching the SMTP
 * settings from a URL. SendMailToGARNOVO stores the request in fields and starts an asynchronous
 * download of a settings XML. The completion handler parses hostname, username, password and port
 * into fields. SendMail then decodes those values in Login, sets the addresses and attachments,
 * builds a '#'-separated subject and sends. Each shown outcome is reported through
 * SendEmailComplete as true or false, and the shared WebClient's busy flag keeps one request in
 * flight at a time.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using Syromex.GARNOVO;
using System.Xml;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace BLL
{
public class FeedbackToGARNOVO
{
    private const string dllPath = "VanMail.dll";
    /// <summary>
    /// Backing delegate for SendEmailComplete; it is invoked with false on a busy client, a failed
    /// download or unparsable settings, and otherwise with SendMail's result.
    /// </summary>
    private SendEmailHandler sendEmailComplete;
    /// <summary>
    /// One client serves every request, so its IsBusy state decides whether a new request is
    /// accepted.
    /// </summary>
    private WebClient webClient;

    /// <summary>
    /// Index-aligned with garnovoShowEffect; GeneratedMailHeaders picks the same index from both
    /// arrays for each FeedbackState.
    /// </summary>
    private static string[] databaseSourcefield = { "client:contact", "client:error", " client:tips" };
    private static string[] garnovoShowEffect = { "Contact request from product", "Error Report", "Tips from product" };

    public FeedbackToGARNOVO()
    {
        webClient = new WebClient();
    }

    //一封邮件的主题行格式为: T#UserMail#PID#Databasefield#GARNOVO-Show effect
    private const string formatSubject = "T#{0}#{1}#{2}#{3}";

    [DllImport(dllPath)]
    static extern int Login(IntPtr mailServer, IntPtr userName, IntPtr password, int nPort);
    [DllImport(dllPath)]
    static extern void SetAddress(IntPtr userMail, IntPtr garnovoMail);
    [DllImport(dllPath)]
    static extern void RemoveAllAffix();
    [DllImport(dllPath)]
    static extern bool AddAffixPath(IntPtr affixPath);
    [DllImport(dllPath)]
    static extern void SetMail(IntPtr subject, IntPtr content);
    [DllImport(dllPath)]
    static extern int Send();

    /// <summary>
    /// The connection fields hold the encoded text from the settings XML until Login runs AutoCode
    /// on them.
    /// </summary>
    private string hostName = string.Empty;
    private string userName = string.Empty;
    private string password = string.Empty;
    private string userMail = string.Empty;
    private string content = string.Empty;
    private string affixPath = string.Empty;
    private string garnovoMail = string.Empty;
    private string port = string.Empty;
    /// <summary>
    /// Read once per instance from the install settings, with the built-in URL as the default when
    /// the setting is absent.
    /// </summary>
    private string urlPath = Config.InstallInfo.ReadSetting("SmtpInfoUrl", "http://support.syromex.example/interface.php?m=smtpinfo");

    public enum FeedbackState
    {
        Feedback,
        ProductError,
        /// <summary>
        /// Shares ProductError's value, so a crash report gets the same subject fields as an error
        /// report.
        /// </summary>
        CrashFeedBack = ProductError,
        Tips
    }

    /// <summary>
    /// Request fields written by SendMailToGARNOVO and read later by SendMail on the download
    /// callback.
    /// </summary>
    private int pId = 0;
    private FeedbackState feedSate;

    /// <summary>
    /// XOR key that AutoCode applies position by position to the decoded settings.
    /// </summary>
    static string key = "XOR_KEY_PLACEHOLDER";

    public event SendEmailHandler SendEmailComplete
    {
        add { sendEmailComplete += value; }
        remove { sendEmailComplete -= value; }
    }

    public delegate void SendEmailHandler(bool success);

    /// <summary>
    /// 登录
    /// </summary>
    /// <returns></returns>
    private bool Login()
    {
        // Empty when the settings XML had no hostname element, so the send fails before any native
        // call.
        if (string.IsNullOrEmpty(hostName))
        {
            return false;
        }

        hostName = AutoCode(hostName, true);
        userName = AutoCode(userName, true);
        password = AutoCode(password, true);
        port = AutoCode(port, true);
        IntPtr ptrHost = Marshal.StringToBSTR(hostName);
        IntPtr ptrUser = Marshal.StringToBSTR(userName);
        IntPtr ptrPwd = Marshal.StringToBSTR(password);
        // A non-numeric or out-of-range port throws here, and the download handler's exception
        // filter turns that into a false result.
        int nPort = Convert.ToInt32(port);
        bool success = true;
        // The native Login reports failure as a negative return.
        if (Login(ptrHost, ptrUser, ptrPwd, nPort) < 0)
        {
            success = false;
        }
        // The BSTRs are freed only after the native call has returned, so the strings stay valid
        // while it runs.
        Marshal.FreeBSTR(ptrHost);
        Marshal.FreeBSTR(ptrUser);
        Marshal.FreeBSTR(ptrPwd);
        return success;
    }

    /// <summary>
    /// 将用户反馈的邮件发送到CBS
    /// </summary>
    public void SendMailToGARNOVO(string userMail, string garnovoMail, int PID, string content, FeedbackState freebackState)
    {
        // An empty attachment path makes SendMail skip all attachment handling.
        SendMailToGARNOVO(userMail, garnovoMail, PID, content, string.Empty, freebackState);
    }

    public void SendMailToGARNOVO(string userMail, string garnovoMail, int PID, string content, string affixPath, FeedbackState feebackState)
    {
        // While the settings for an earlier mail are still being fetched, that mail keeps its fields
        // and this one is reported as not sent.
        if (webClient.IsBusy)
        {
            if (sendEmailComplete != null)
            {
                sendEmailComplete(false);
            }
            return;
        }
        this.userMail = userMail;
        this.garnovoMail = garnovoMail;
        this.pId = PID;
        this.content = content;
        this.affixPath = affixPath;
        this.feedSate = feebackState;

        // The send itself continues in webClient_DownloadStringCompleted once the settings arrive.
        CheckUrl(urlPath);
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    private void SendMail()
    {
        bool success = true;
        if (!this.Login())
        {
            success = false;
        }

        if (success)
        {
            IntPtr ptrUser = Marshal.StringToBSTR(userName);
            IntPtr ptrMail = Marshal.StringToBSTR(garnovoMail);
            SetAddress(ptrUser, ptrMail);
            Marshal.FreeBSTR(ptrUser);
            Marshal.FreeBSTR(ptrMail);

            // Attachments are a '|'-separated list, so "a.txt|b.log" adds both; paths that do not
            // exist on disk are skipped.
            if (!string.IsNullOrEmpty(affixPath))
            {
                RemoveAllAffix();//移出原有文件
                string[] afixpathList = affixPath.Split(new char[] { '|' });
                foreach (string path in afixpathList)
                {
                    if (File.Exists(path))
                    {
                        this.AddAffixPath(path);
                    }
                }
            }

            string mailHeaders = GeneratedMailHeaders(userMail, pId, feedSate);
            Trace.WriteLine(mailHeaders);
            IntPtr ptrHeaders = Marshal.StringToBSTR(mailHeaders);
            IntPtr ptrConetnt = Marshal.StringToBSTR(content);
            SetMail(ptrHeaders, ptrConetnt);
            Marshal.FreeBSTR(ptrHeaders);
            Marshal.FreeBSTR(ptrConetnt);
            // As with Login, a negative return from the native Send marks the mail as failed.
            if (Send() < 0)
            {
                success = false;
            }
        }

        if (sendEmailComplete != null)
        {
            sendEmailComplete(success);
        }
    }

    private void AddAffixPath(string filePath)
    {
        IntPtr ptrPath = Marshal.StringToBSTR(filePath);
        AddAffixPath(ptrPath);
        Marshal.FreeBSTR(ptrPath);
    }

    /// <summary>
    /// 根据传进来的参数生成邮件首部，如："T#UserMail#PID#Databasefield#GARNOVO-Show effect"
    /// </summary>
    /// <param name="userMail">用户账户</param>
    /// <param name="PID">产品ID</param>
    /// <param name="freebackState">反馈类型</param>
    /// <returns></returns>
    private static string GeneratedMailHeaders(string userMail, int PID, FeedbackState freebackState)
    {
        string databasefield = string.Empty;
        string garnovoEffect = string.Empty;
        switch (freebackState)
        {
            case FeedbackState.Feedback:
                databasefield = databaseSourcefield[0];
                garnovoEffect = garnovoShowEffect[0];
                break;
            case FeedbackState.ProductError:
                databasefield = databaseSourcefield[1];
                garnovoEffect = garnovoShowEffect[1];
                break;
            case FeedbackState.Tips:
                databasefield = databaseSourcefield[2];
                garnovoEffect = garnovoShowEffect[2];
                break;
        }

        string mailHeaders = string.Format(formatSubject, userMail, PID, databasefield, garnovoEffect);

        return mailHeaders;
    }

    /// <summary>
    /// 自动的加密内容value
    /// </summary>
    /// <param name="value">等待任务的字符串</param>
    /// <param name="decode">是否在编码过程中先Base64解码</param>
    /// <returns></returns>
    private string AutoCode(string value, bool decode)
    {
        string outStr = string.Empty;

        if (decode == true)
        {
            // The settings text uses '*' where standard Base64 uses '+', and may omit the '='
            // padding.
            value = value.Replace("*", "+");

            // Pads to a multiple of four: a length of 10 leaves 2, so two '=' are appended before
            // decoding.
            int subCount = value.Length % 4;
            if (subCount != 0)
            {
                subCount = 4 - subCount;
                for (int count = 0; count < subCount; count++)
                {
                    value += "=";
                }
            }
            byte[] bytes = Convert.FromBase64String(value);
            // Decoded bytes are read with the system's default code page before the XOR step.
            value = System.Text.Encoding.Default.GetString(bytes);
        }

        int valueLen = value.Length;
        int keyLen = key.Length;
        int i = 0;

        ASCIIEncoding asciiEncoding = new ASCIIEncoding();
        // Walks the value in blocks of the key's length, XORing character i+j with key character
        // j; with a key of length n, a 7-character value and n = 3, the last block uses only key
        // character 0.
        while (i < valueLen)
        {
            for (int j = 0; j < keyLen; j++)
            {
                if ((i + j) >= valueLen)
                {
                    break;
                }
                // ASCIIEncoding turns any non-ASCII character into '?', so only ASCII text
                // round-trips through this XOR.
                int valueTemp = asciiEncoding.GetBytes(value.Substring(i + j, 1))[0];
                int keyTemp = asciiEncoding.GetBytes(key.Substring(j, 1))[0];
                outStr += (char)(valueTemp ^ keyTemp);
            }
            i = i + keyLen;
        }

        return outStr;
    }


    public void CheckUrl(string url)
    {
        Uri uri = new Uri(url);
        webClient.Encoding = System.Text.Encoding.GetEncoding("UTF-8");
        // Removing before adding keeps exactly one subscription however many times CheckUrl is
        // called.
        webClient.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(webClient_DownloadStringCompleted);
        webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(webClient_DownloadStringCompleted);
        webClient.DownloadStringAsync(uri);
    }

    private void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
    {
        // Failed downloads and any case where the client is busy again both report false instead
        // of parsing.
        if (e.Error == null && !webClient.IsBusy)
        {
            try
            {
                OnDone(e.Result);
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException || ex is OverflowException)
            {
                // Mail settings that do not parse (XML, Base64, port) fail the send as a failed download does.
                if (sendEmailComplete != null)
                {
                    sendEmailComplete(false);
                }
            }
        }
        else
        {
            if (sendEmailComplete != null)
            {
                sendEmailComplete(false);
            }
        }
    }

    private void OnDone(string result)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        result = Regex.Replace(result, @"^[^<]", "");
        using (StringReader tr = new StringReader(result))
        {
            xmlDoc.Load(tr);
            XmlNode xmlNode = xmlDoc.DocumentElement;
            this.ParseXml(xmlNode);
        }
        SendMail();
    }

    public void ParseXml(XmlNode xmlNode)
    {
        // Only direct children of the root are read; unknown names are ignored, missing ones keep
        // their earlier values, and a repeated name keeps its last value.
        foreach (XmlNode node in xmlNode.ChildNodes)
        {
            switch (node.Name)
            {
                case "hostname":
                    hostName = node.InnerText;
                    break;
                case "username":
                    userName = node.InnerText;
                    break;
                case "password":
                    password = node.InnerText;
                    break;
                case "port":
                    port = node.InnerText;
                    break;
                default:
                    break;
            }
        }
    }
}
}
