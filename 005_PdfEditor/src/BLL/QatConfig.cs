/*
 * Stores which quick access toolbar buttons are shown as encrypted values in the QAT section of an
 * ini file in the application's startup folder. Each boolean property reads its key, decrypts it
 * through a native library and compares the result with "1". Setters encrypt "1" or "0" and write
 * it back. Missing, undecryptable or empty values fall back to the built-in default for that
 * button.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DORLAVIO.Configuration;

namespace PdfEditor.BLL
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class QatConfig
    {
        #region Param define
        /// <summary>
        /// The path is fixed once when the class is first used and is based on the executable's
        /// folder.
        /// </summary>
        private static readonly IniConfig QatIniConfig = new IniConfig(Path.Combine(System.Windows.Forms.Application.StartupPath, "Qat.ini"));
        private const string QatSection = "QAT";
        private const string OverLayDllPath = "WSOverlay.dll";
        /// <summary>
        /// Built-in defaults: "1" shows a button and "0" hides it, used when the ini has no usable
        /// value.
        /// </summary>
        private const string QatOpen = "1";
        private const string QatSave = "1";
        private const string QatEmail = "0";
        private const string QatQPrint = "0";
        private const string QatUndo = "1";
        private const string QatRedo = "1";
        private const string QatPrint = "0";
        private const string QatPRecent = "0";
        #endregion
        #region DllImport
        [DllImport(OverLayDllPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool DecryptString([MarshalAs(UnmanagedType.LPArray)] Byte[] dstString, int size, Byte[] srcString);

        [DllImport(OverLayDllPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool EncryptString([MarshalAs(UnmanagedType.LPArray)] Byte[] dstString, int size, Byte[] srcString);
        #endregion

        /// <summary>
        /// Returns defaultResult when the native call reports failure or throws, e.g. when the
        /// library cannot be loaded.
        /// </summary>
        public static string DecryptString(string srcString, string defaultResult)
        {
            string result = defaultResult;
            Byte[] srcStr = System.Text.Encoding.Default.GetBytes(srcString);
            try
            {
                // A fixed 4132-byte output buffer is passed with its size. Bytes the call does not
                // fill stay zero and are trimmed below.
                Byte[] dtsStr = new Byte[4132];
                if (DecryptString(dtsStr, 4132, srcStr))
                {
                    // The bytes are converted with the system default ANSI code page, the same
                    // encoding used for the input.
                    result = System.Text.Encoding.Default.GetString(dtsStr).TrimEnd('\0');
                }
            }
            catch (Exception)
            {

            }
            return result;
        }
        public static string EncryptString(string srcString)
        {
            // Returns null on failure, unlike DecryptString, which falls back to a default.
            string result = null;
            Byte[] srcStr = System.Text.Encoding.Default.GetBytes(srcString);
            try
            {
                Byte[] dtsStr = new Byte[4132];
                if (EncryptString(dtsStr, 4132, srcStr))
                {
                    result = System.Text.Encoding.Default.GetString(dtsStr).TrimEnd('\0');
                }
            }
            catch (Exception)
            {
            }
            return result;
        }


        /// <summary>
        /// The key's default is passed as the decrypt fallback, and an empty result also falls
        /// back. So a missing "Open" key makes Open true, and a missing "AttachEmail" key makes
        /// AttachEmail false.
        /// </summary>
        private static string ReadIniInfo(string key, string defaultStr)
        {
            string resultCode = QatConfig.DecryptString(QatIniConfig.ReadValue(QatSection, key, string.Empty), defaultStr);
            if (!string.IsNullOrEmpty(resultCode))
            {
                return resultCode;
            }
            return defaultStr;
        }
        /// <summary>
        /// If encryption fails, resultCode is null and that null is passed to WriteValue.
        /// </summary>
        private static void WriteIniInfo(string key, string value)
        {
            string resultCode = QatConfig.EncryptString(value);
            QatIniConfig.WriteValue(QatSection, key, resultCode);
        }

        public static bool Open
        {
            get
            {
                // True unless the stored value decrypts to something other than "1".
                return ReadIniInfo("Open", QatOpen) == QatOpen;
            }
            set
            {
                WriteIniInfo("Open", value ? QatOpen : "0");
            }
        }
        public static bool Save
        {
            get
            {
                return ReadIniInfo("Save", QatSave) == QatSave;
            }
            set
            {
                WriteIniInfo("Save", value ? QatOpen : "0");
            }
        }

        public static bool AttachEmail
        {
            get
            {
                return ReadIniInfo("AttachEmail", QatEmail) == "1";
            }
            set
            {
                WriteIniInfo("AttachEmail", value ? "1" : "0");
            }
        }
        public static bool QuickPrint
        {
            get
            {
                return ReadIniInfo("QuickPrint", QatQPrint) == "1";
            }
            set
            {
                WriteIniInfo("QuickPrint", value ? "1" : "0");
            }
        }

        public static bool Undo
        {
            get
            {
                return ReadIniInfo("Undo", QatUndo) == QatUndo;
            }
            set
            {
                WriteIniInfo("Undo", value ? QatUndo : "0");
            }
        }

        public static bool Redo
        {
            get
            {
                return ReadIniInfo("Redo", QatRedo) == QatRedo;
            }
            set
            {
                WriteIniInfo("Redo", value ? QatRedo : "0");
            }
        }

        public static bool PrintPreview
        {
            get
            {
                // The ini key is "PrintView", not the property name.
                return ReadIniInfo("PrintView", QatPrint) == "1";
            }
            set
            {
                WriteIniInfo("PrintView", value ? "1" : "0");
            }
        }

        public static bool OpenRecent
        {
            get
            {
                return ReadIniInfo("OpenRecent", QatPRecent) == "1";
            }
            set
            {
                WriteIniInfo("OpenRecent", value ? "1" : "0");
            }
        }
    }
}
