/*
 * Starts the editor as a single instance. The process that wins the mutex sets up a size-capped
 * trace log, loads languages and skin, and opens the editor with the file arguments. It then runs
 * a message loop on an MDI window and stores that window's handle in an ini file under the temp
 * path. Any later process reads the handle back and forwards its own arguments by WM_COPYDATA, and
 * mapWindow_UserCopyData turns them into open requests. A launch with the OCR argument only
 * handles registration and relaunches the executable. Unhandled exceptions are traced and dumped,
 * and then the process ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PdfEditor.BLL;
using PdfEditor.Utils;
using BLL;
using BLL.TraceProfiles;

namespace PdfEditor
{
    static class Program
    {
        /// <summary>
        /// Started first in Main; each TraceTimer.Snap call marks a startup phase against this
        /// context.
        /// </summary>
        public static TraceTimerContext StartupTimerTrace;

        public static string LogFileName { get; private set; }

        public static string LogDirectoryName { get; private set; }

        public static string LogPath { get; private set; }


        public static string LogFilePath { get; private set; }
        /// <summary>
        /// Only the names are fixed here. LogPath and LogFilePath are set only in the
        /// first-instance branch of Main, so they stay null in a forwarding or OCR launch.
        /// </summary>
        static Program()
        {
            LogFileName = "PdfEditor.log";
            LogDirectoryName = "Log";
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            StartupTimerTrace = TraceTimer.Start("startup");

            JetBrainProfileUti.Start();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With CatchException mode, UI-thread exceptions reach Application_ThreadException and
            // the rest reach CurrentDomain_UnhandledException; both handlers end the process.
            Application.ApplicationExit += Application_ApplicationExit;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Initialised before either branch runs, and disposed again in
            // Application_ApplicationExit.
            PdfEditor.Base.QueueTaskDispatcherAgent.Initial();
            // An OCR launch loads languages and skin only when a registration dialog must be
            // shown. It then starts a fresh copy of the executable with no arguments and returns,
            // so the editor opens through the normal path.
            if (IsOCRAction(args))
            {
                if (!RegisterMgr.OcrRegister.Registered)
                {
                    DORLAVIO.Localization.ML.DefaultLanguagesFolder = "Resources\\Languages";
                    DORLAVIO.Localization.ML.LoadDefaultLanguages("*.dat");
                    DORLAVIO.Localization.ML.LoadLangResById(global::BLL.Config.InstallInfo.ViewLanguage);
                    DORLAVIO.Engine.SkinEngine.ChangeSkin(global::BLL.Config.InstallInfo.SkinDir);
                    Forms.RegisterForm.RegisterFormShowDialog(null, RegisterProducts.OCR, true);
                }
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Application.ExecutablePath) { UseShellExecute = false });

                return;
            }

            // This ini file carries the main window handle from the first instance, which writes
            // it, to later instances, which read it.
            DORLAVIO.Configuration.IniConfig mutexfig = new DORLAVIO.Configuration.IniConfig(System.IO.Path.Combine(AppSetting.TempFilePath, "TempMutex"));

            if (Common.SingletonUtil.AllowCreateMutex("Syromex PDF Editor"))
            {                   
                TraceTimer.Snap("RegisterwsBusdocsDll_Start", StartupTimerTrace);
                TraceTimer.Snap("RegisterwsBusdocsDll_End", StartupTimerTrace);

                TraceTimer.Snap("MapWindow_Start", StartupTimerTrace);
                ApplicationContext ctx = new ApplicationContext();
                Common.MapWindow mapWindow = new Common.MapWindow();
                mapWindow.Icon = new Forms.BaseForm().Icon;

                mapWindow.UserCopyData += mapWindow_UserCopyData;
                mapWindow.IsMdiContainer = true;
                // The ApplicationContext has no main form, so the window is registered with
                // EditorFormMgr as the application form instead.
                EditorFormMgr.AppForm = mapWindow;
                TraceTimer.Snap("MapWindow_End", StartupTimerTrace);
                LogPath = System.IO.Path.Combine(AppSetting.AppDataFolerPath, LogDirectoryName);
                if (!System.IO.Directory.Exists(LogPath))
                {
                    System.IO.Directory.CreateDirectory(LogPath);
                }

                LogFilePath = System.IO.Path.Combine(LogPath, LogFileName);

                // AutoFlush pushes each trace write straight to the file, so entries survive the
                // Environment.Exit calls in the exception handlers.
                System.Diagnostics.Trace.AutoFlush = true;
                System.Diagnostics.TextWriterTraceListener logTracer
                    = new TimeTextWriterTraceListener(LogFilePath);

                // The listener below reads this flag and prefixes every WriteLine with the local
                // time.
                logTracer.TraceOutputOptions |= System.Diagnostics.TraceOptions.DateTime;
           
                System.Diagnostics.Trace.Listeners.Add(logTracer);

                TraceTimer.Snap("ML_Start", StartupTimerTrace);
                DORLAVIO.Localization.ML.DefaultLanguagesFolder = "Resources\\Languages";
                DORLAVIO.Localization.ML.LoadDefaultLanguages("*.dat");
                DORLAVIO.Localization.ML.LoadLangResById(global::BLL.Config.InstallInfo.ViewLanguage);
                DORLAVIO.Engine.SkinEngine.ChangeSkin(global::BLL.Config.InstallInfo.SkinDir);
                Base.PdfDocument.SetErrorMessageHandler();
                TraceTimer.Snap("ML_End", StartupTimerTrace);

                global::BLL.Configs.AgentMgr.Test();
                global::BLL.Config.InstallInfo.SetRegState(RegisterMgr.EditorRegister.Registered);
                System.Diagnostics.Trace.WriteLine("cmd:" + Environment.CommandLine);

                // Reserved switches are dropped, so only the remaining arguments, treated as
                // files, reach the editor.
                List<string> fs = new List<string>();
                foreach (string s in args)
                {
                    if (!Common.Utils.CommonTools.IsReserveCmdArg(s))
                        fs.Add(s);
                }

                // A beta build shows the splash only when 15 or fewer days remain; with LeftDay
                // 20, result stays OK and the editor opens directly. Any splash result other than
                // OK skips the editor and the message loop.
                if (AppEnvironment.VersionType == VersionType.Beta)
                {
                    DialogResult result = DialogResult.OK;

                    if (RegisterMgr.EditorRegister.LeftDay <= 15)
                    {
                        using (Forms.BetaSplashForm form = new Forms.BetaSplashForm())
                            result = form.ShowDialog();
                    }

                    if (result == DialogResult.OK)
                    {
                        EditorFormMgr.Instance.NewPDFEditor(fs.ToArray());
                        // The handle is recorded after the editor exists and before the loop
                        // starts, so a second instance can find this window while it runs.
                        mutexfig.WriteValue(LiveUpdate.UpdateConsts.SSystemSec, "SyromexPDFEditor", mapWindow.Handle.ToString());
                        Application.Run(ctx);
                    }
                }
                else
                {
                    EditorFormMgr.Instance.NewPDFEditor(fs.ToArray());
                    mutexfig.WriteValue(LiveUpdate.UpdateConsts.SSystemSec, "SyromexPDFEditor", mapWindow.Handle.ToString());
                    Application.Run(ctx);
                }
                // Once the loop ends, the whole temp folder is removed, including the handle ini
                // file. Any failure is ignored so that shutdown continues.
                try
                {
                    System.IO.Directory.Delete(AppSetting.TempFilePath, true);
                }
                catch
                {

                }
            }
            else
            {
                List<string> fs = new List<string>();
                foreach (string s in args)
                {
                    if (!Common.Utils.CommonTools.IsReserveCmdArg(s))
                        fs.Add(s);
                }
                // Arguments are joined, each with a '*' in front: files a.pdf and b.pdf give
                // "*a.pdf*b.pdf", and the print switch adds "*print". The receiver splits on '*'
                // and drops empty entries.
                string cmd = string.Empty;
                foreach (string s in fs)
                {
                    cmd += string.Format("*{0}", s);
                }
                if (Common.Utils.CommonTools.FindSwitch("print"))
                {
                    cmd += string.Format("*{0}", "print");
                }
                Common.CopyData COPYDATASTRUCT;
                COPYDATASTRUCT.dwData = IntPtr.Zero;
                COPYDATASTRUCT.lpData = cmd;
                // The byte count is the UTF-16 length plus 2 for the terminating null; for "*a"
                // that is 4 + 2 = 6.
                COPYDATASTRUCT.cbData = System.Text.Encoding.Unicode.GetBytes(cmd).Length + 2;

                // The structure is copied to unmanaged memory for the message. SendMessage waits
                // until the target window has handled it, so freeing the memory afterwards comes
                // after the receiver has read it.
                IntPtr ptrCopyData = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Common.CopyData)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(COPYDATASTRUCT, ptrCopyData, false);
                // Reads the handle the first instance stored; a missing entry yields 0.
                int value = mutexfig.ReadInt(LiveUpdate.UpdateConsts.SSystemSec, "SyromexPDFEditor", 0);
                IntPtr intPtr = new IntPtr(value);
                Common.SingletonUtil.SendMessage(intPtr, Common.SingletonUtil.WM_COPYDATA, new IntPtr(1124), ptrCopyData);

                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrCopyData);
            }
        }

        /// <summary>
        /// Matches the argument exactly and case-sensitively; the first match ends the search.
        /// </summary>
        private static bool IsOCRAction(string[] args)
        {
            bool result = false;
            foreach (string arg in args)
            {
                if (arg == "OCRAction_Start")
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs in the first instance when another process forwards its arguments. Entries that are
        /// reserved commands are lowercased and collected apart from file paths. If no files came,
        /// or EditorFormMgr.ModelForm is set, the last editor form is only activated; otherwise the
        /// files are opened, and printed if "print" was among the commands.
        /// </summary>
        static void mapWindow_UserCopyData(Message m)
        {
            Common.CopyData copyData
                            = (Common.CopyData)System.Runtime.InteropServices.Marshal.PtrToStructure(
                            m.LParam, typeof(Common.CopyData));

            string cmd = copyData.lpData;

            string[] fs = cmd.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> cloneArgs = new List<string>();
            List<string> reservedCommands = new List<string>();
            foreach (string s in fs)
            {
                if (!Common.Utils.CommonTools.IsReserverCmd(s))
                {
                    cloneArgs.Add(s);
                }
                else
                {
                    reservedCommands.Add(s.ToLower());
                }
            }

            if (cloneArgs.Count == 0 || EditorFormMgr.ModelForm != null)
            {
                EditorFormMgr.Instance.ActivedLastForm();
            }
            else
            {
                EditorFormMgr.Instance.OpenPDFFiles(cloneArgs.ToArray(), reservedCommands.Contains("print"));
            }
        }
        /// <summary>
        /// Shows the registration dialog only when the editor is unregistered. It returns false
        /// only if that dialog is cancelled.
        /// </summary>
        private static bool CheckRegisted()
        {
            if (!RegisterMgr.EditorRegister.Registered)
            {
                using (Forms.RegisterForm form = new Forms.RegisterForm())
                {
                    form.ShowInTaskbar = true;
                    DialogResult result = form.ShowDialog();

                    if (result == DialogResult.Cancel)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs when the message loop ends normally and releases the dispatcher set up at the start
        /// of Main.
        /// </summary>
        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            Forms.GARNOVO.UEDataCollect.EndGARNOVOProductClient();
            PdfEditor.Base.QueueTaskDispatcherAgent.Dispose();
        }

        /// <summary>
        /// Traces the exception and writes a dump, logging any failure in doing so. The finally
        /// block guarantees the process exits with the exception code even if dumping throws.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            try
            {
                System.Diagnostics.Trace.TraceError("{0}\r\n{1}", t.Exception.Message, t.Exception.StackTrace);

                CreateDump();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.StackTrace + e.Message);
            }
            finally
            {
                int errorcode = -1;
                try
                {
                    errorcode = System.Runtime.InteropServices.Marshal.GetExceptionCode();
                }
                catch (PlatformNotSupportedException)
                {
                    // Mono keeps no exception code; the process then ends with -1.
                }

                Environment.Exit(errorcode);
            }
        }

        /// <summary>
        /// Same steps as the thread handler, but the exit code is always -1.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;

                System.Diagnostics.Trace.TraceError("{0}\r\n{1}", ex.Message, ex.StackTrace);

                CreateDump();

            }

            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.StackTrace + ex.Message);
            }
            finally
            {
                Environment.Exit(-1);
            }

        }

        /// <summary>
        /// Writes a minidump to the configured dump file. It then starts FeedbackReporter.exe from
        /// the startup folder, if it exists, passing "email|productId".
        /// </summary>
        public static void CreateDump()
        {
            MiniDump.TryDump(AppSetting.DumpLogFile, MiniDump.Type.Normal);
            String reporter = System.IO.Path.Combine(Application.StartupPath, "FeedbackReporter.exe");
            if (System.IO.File.Exists(reporter))
            {
                System.Diagnostics.Process.Start(reporter, String.Format("{0}|{1}", RegisterMgr.EditorRegister.Email, AppSetting.ProductId));
            }
        }

        /// <summary>
        /// Opens the log with OpenOrCreate and UTF-8 with a byte-order mark. A file over 1048576
        /// bytes (1 MiB) is emptied first, so the log never grows past about that size between
        /// runs.
        /// </summary>
        internal class TimeTextWriterTraceListener : System.Diagnostics.TextWriterTraceListener
        {
            public TimeTextWriterTraceListener(String fileName) :
                base(new System.IO.StreamWriter(
                        new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite),
                        new System.Text.UTF8Encoding(true))
                )
            {
                System.IO.StreamWriter writer = Writer as System.IO.StreamWriter;
                if (writer != null)
                {
                    System.IO.FileStream fs = writer.BaseStream as System.IO.FileStream;
                    if (fs != null)
                    {
                        if (fs.Length > 1024 * 1024)
                        {
                            fs.SetLength(0);
                            fs.Flush();
                        }

                        // OpenOrCreate leaves the position at 0, so without this seek new entries
                        // would overwrite the start of the existing log.
                        fs.Seek(0, System.IO.SeekOrigin.End);
                    }
                }
            }

            public override void WriteLine(string message)
            {
                // Only WriteLine gets the timestamp prefix; plain Write calls pass through without
                // one.
                if ((TraceOutputOptions & System.Diagnostics.TraceOptions.DateTime) == System.Diagnostics.TraceOptions.DateTime)
                {
                    Write(DateTime.Now.ToString());
                    Write(" ");
                }
                base.WriteLine(message);
            }
        }
    }
}
