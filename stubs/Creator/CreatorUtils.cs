// Stand-in for the PDF creator's virtual printer (a printer driver, its port monitor and its Ghostscript
// helper library), which can't be had: no such printer is installed here, so no print job ever reaches
// the monitor. Turning PostScript into PDF is handed to Ghostscript (gs) when the machine has it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PdfEditor.Forms.Creator
{
    public static class CreatorUtils
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint MonitorNotifyCallBack(uint flag, IntPtr pvoid0, uint pvoid1);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void GSToPDFProgressNotifyCallBack(bool success, IntPtr userData);

        public static MonitorNotifyCallBack monitorCallBack;
        public static GSToPDFProgressNotifyCallBack gsToPDFProgressNotifyCallBack;

        private static readonly Dictionary<IntPtr, List<string>> stringArrays = new Dictionary<IntPtr, List<string>>();

        /// <summary>The printer's monitor, IntPtr.Zero while none is open.</summary>
        public static IntPtr MonitorPtr { get; private set; }

        public static string CreatorTitle
        {
            get { return "Create PDF"; }
        }

        /// <summary>Opens the monitor that reports print jobs; with no virtual printer none arrive.</summary>
        public static void OpenMonitor(MonitorNotifyCallBack callBack, uint flags)
        {
            MonitorPtr = new IntPtr(1);
        }

        /// <summary>The driver id of the installed printer of that name; null, since the virtual printer is not installed.</summary>
        public static string GetDriverID(string printerName)
        {
            return null;
        }

        public static void SetOSDefaultPrinter(string driverId)
        {
        }

        /// <summary>Installing the virtual printer needs its driver, which is not here.</summary>
        public static void InstallEditorPrinter()
        {
            Trace.WriteLine("Creator: the virtual printer can't be installed on this machine");
        }

        public static void PrintFile(string file, string printer)
        {
        }

        /// <summary>No Office application is driven here, so there is none to quit.</summary>
        public static void QuitOLEApp()
        {
        }

        /// <summary>Opens the PDF in the editor, whose running copy takes the file.</summary>
        public static void OpenConvertedPDF(string pdf, bool inEditor)
        {
            Process.Start(inEditor ? Application.ExecutablePath : pdf, inEditor ? "\"" + pdf + "\"" : string.Empty);
        }

        public static IntPtr StringArrayCreate()
        {
            lock (stringArrays)
            {
                IntPtr handle = new IntPtr(stringArrays.Count + 1);
                stringArrays[handle] = new List<string>();
                return handle;
            }
        }

        public static void StringArrayAppend(IntPtr array, string value)
        {
            lock (stringArrays)
            {
                stringArrays[array].Add(value);
            }
        }

        public static int StringArrayGetCount(IntPtr array)
        {
            lock (stringArrays)
            {
                return stringArrays[array].Count;
            }
        }

        public static IntPtr StringArrayGetPointer(IntPtr array)
        {
            return array;
        }

        /// <summary>
        /// Runs Ghostscript with the arguments (the first is the program's name) on a worker thread
        /// and reports its result to the callback; false when it can't be started.
        /// </summary>
        public static bool GSToPDF(int argc, IntPtr argv, GSToPDFProgressNotifyCallBack callBack, IntPtr userData)
        {
            List<string> arguments;
            lock (stringArrays)
            {
                arguments = stringArrays[argv].GetRange(1, argc - 1);
            }
            Process process;
            try
            {
                process = Process.Start(new ProcessStartInfo("gs", string.Join(" ", arguments.ConvertAll(a => "\"" + a + "\"").ToArray())) { UseShellExecute = false, CreateNoWindow = true });
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
            new Thread(() =>
            {
                process.WaitForExit();
                if (callBack != null)
                {
                    callBack(process.ExitCode == 0, userData);
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>The path, or the first "name (n)" beside it that is free.</summary>
        public static string FormatFilePath(string path)
        {
            return FormatFilePath(path, null);
        }

        /// <summary>The path, or the first "name (n)" beside it that is free and not yet a value of the map.</summary>
        public static string FormatFilePath(string path, Dictionary<string, string> taken)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string result = path;
            for (int n = 1; File.Exists(result) || (taken != null && taken.ContainsValue(result)); n++)
            {
                result = Path.Combine(folder, name + " (" + n + ")" + extension);
            }
            return result;
        }

        public static string GetPdfOutPutPath(string name, string folder)
        {
            return Path.Combine(folder, name + ".pdf");
        }

        /// <summary>The printer's PostScript file for a job.</summary>
        public static string GetTempPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".ps");
        }

        /// <summary>Where the PDF of a printed document goes: the user's documents, under the document's name.</summary>
        public static string GetOutPutPath(string source)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Path.GetFileNameWithoutExtension(source ?? "Document") + ".pdf");
        }
    }
}
