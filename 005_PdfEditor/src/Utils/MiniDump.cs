/*
 * Writes a minidump of the running process through dbghelp so a crash can be analyzed later.
 * TryDump creates the file and fills a DumpParameters with the process, the file handle, the dump
 * type and the current exception pointers. It then runs Write on a second thread while the caller
 * waits. Write picks the native overload by whether exception pointers exist. Afterwards the trace
 * logs are flushed, and the log and the dump are copied to fixed LastCrash names beside the dump.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace PdfEditor.Utils
{
    /// <summary>
    /// MiniDump 组件, 使用这种方法基本可以分析崩溃的位置
    /// </summary>
    public static class MiniDump
    {
        #region P/Invoke

        /// <summary>
        /// This overload passes the exception info by reference, so the marshaler hands the
        /// struct's address to the native call.
        /// </summary>
        [DllImport("dbghelp.dll",
            EntryPoint = "MiniDumpWriteDump",
            ExactSpelling = true,
            CharSet = CharSet.Unicode, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool MiniDumpWriteDump(
            IntPtr hProcess, uint processId,
            SafeHandle hFile, uint dumpType,

            ref ExceptionInformation expParam,
            IntPtr userStreamParam, IntPtr callbackParam);

        /// <summary>
        /// Same entry point declared with an IntPtr, so IntPtr.Zero can stand for "no exception
        /// information".
        /// </summary>
        [DllImport("dbghelp.dll",
            EntryPoint = "MiniDumpWriteDump",
            ExactSpelling = true,
            CharSet = CharSet.Unicode, SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool MiniDumpWriteDump(
            IntPtr hProcess, uint processId,
            SafeHandle hFile, uint dumpType,

            IntPtr expParam,
            IntPtr userStreamParam, IntPtr callbackParam);

        #endregion
        
        /// <summary>
        /// Native id of the calling OS thread; the managed thread id is a different number.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern uint GetCurrentThreadId();

        #region public function
        /// <summary>
        /// 执行dump, 可能导致进程直接被终止
        /// </summary>
        public static bool Write(
            DumpParameters dumpParams)
        {
            bool res = false;
            // With status None or zero pointers, the native call gets a null exception parameter.
            // SetLastError is set, so after a false return Marshal.GetLastWin32Error holds the
            // cause.
            if ( dumpParams.exceptInfoStatus == ExceptionInfoStatus.None
                || dumpParams.exceptInfo.ExceptionPointers == IntPtr.Zero)
            {
                res = MiniDumpWriteDump(
                    dumpParams.processHandle, dumpParams.processId,
                    dumpParams.fileHandle, (uint)dumpParams.dumpType,
                    IntPtr.Zero,
                    IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                res = MiniDumpWriteDump(
                    dumpParams.processHandle, dumpParams.processId,
                    dumpParams.fileHandle, (uint)dumpParams.dumpType,
                    ref dumpParams.exceptInfo,
                    IntPtr.Zero, IntPtr.Zero);
            }
            return res;
        }

        /// <summary>
        /// Dump 产生dump内容后能够正确返回
        /// </summary>
        public static bool TryDump(string dmpPath, Type dmpType)
        {
            // 创建dump文件
            using(FileStream fs = new FileStream(dmpPath, FileMode.Create))
            {
                // MiniDump
                ThreadStart ts = null;
                DumpParameters dumpParams = new DumpParameters();
                Process thisProcess = Process.GetCurrentProcess();
                dumpParams.processHandle = thisProcess.Handle;
                dumpParams.processId = (uint)thisProcess.Id;
                // The SafeFileHandle belongs to fs, so the dump must finish before fs is closed
                // further down.
                dumpParams.fileHandle = fs.SafeFileHandle;
                dumpParams.dumpType = dmpType;
                // Records the calling thread. The dump is written from another thread, so this id
                // points at the caller while it waits in Join.
                dumpParams.exceptInfo.ThreadId = GetCurrentThreadId();
                try
                {
                    // A zero result here still makes Write skip exception info, even though the
                    // status is set to Present below.
                    dumpParams.exceptInfo.ExceptionPointers = Marshal.GetExceptionPointers();
                }
                catch (NotImplementedException)
                {
                    // Mono keeps no exception pointers; the dump is then written without them.
                }
                // false means the pointers are addresses in this process.
                dumpParams.exceptInfo.ClientPointers = false;
                dumpParams.exceptInfoStatus = ExceptionInfoStatus.Present;
                dumpParams.userInfo = IntPtr.Zero;
                dumpParams.extInfo = IntPtr.Zero;
                bool result = false;
                try
                {
                    if (ts == null)
                    {
                        // The anonymous method captures dumpParams and result as variables, so the
                        // worker sees the filled struct and the caller sees its result.
                        ts = (ThreadStart)delegate
                        {
                            result = Write(dumpParams);
                        };
                    }
                    Thread t = new Thread(ts);
                    t.Start();
                    // Join blocks until Write returns, so result is read only afterwards. If
                    // creating or starting the thread fails, the error is swallowed and result
                    // stays false.
                    t.Join();
                }
                catch {}

                fs.Flush();
                // Closing inside the using block releases the dump file so File.Copy below can
                // read it.
                fs.Close();
                
                // 刷新日志
                foreach (TraceListener trace in Trace.Listeners)
                {
                    // Pushes buffered trace text to disk before the log is copied. A writer that
                    // throws, or a null writer, is skipped.
                    if (trace is TextWriterTraceListener)
                    {
                        try
                        {
                            (trace as TextWriterTraceListener).Writer.Flush();
                        }
                        catch { }
                    }
                }

                // 产生dump后,拷贝日志文件和dmp文件
                try
                {
                    // The log is looked for beside the dump. If that copy throws, the dump copy is
                    // skipped too, because both share one try.
                    string dir = Path.GetDirectoryName(dmpPath);
                    string sourceLog = Path.Combine(dir, Program.LogFileName);
                    string destLog = Path.Combine(dir, "LastCrash.log");
                    File.Copy(sourceLog, destLog, true);
                    destLog = Path.Combine(dir, "LastCrash.dmp");
                    File.Copy(dmpPath, destLog, true);
                }
                catch { }

                return result;
            }
        }
        #endregion

        #region Constant Value
        /// <summary>
        /// Bits of the native MINIDUMP_TYPE, combined with |; for example, WithDataSegs |
        /// WithHandleData = 5. ValidTypeFlags sets all nineteen bits from 0x1 to 0x40000, giving
        /// 0x7ffff.
        /// </summary>
        [Flags]
        public enum Type : uint
        {
            Normal = 0,
            WithDataSegs = 1,
            WithFullMemory = 2,
            WithHandleData = 4,
            FilterMemory = 8,
            ScanMemory = 0x10,
            WithUnloadedModules = 0x20,
            WithIndirectlyReferencedMemory = 0x40,
            FilterModulePaths = 0x80,
            WithProcessThreadData = 0x100,
            WithPrivateReadWriteMemory = 0x200,
            WithoutOptionalData = 0x400,
            WithFullMemoryInfo = 0x800,
            WithThreadInfo = 0x1000,
            WithCodeSegs = 0x2000,
            WithoutAuxiliaryState = 0x4000,
            WithFullAuxiliaryState = 0x8000,
            WithPrivateWriteCopyMemory = 0x10000,
            IgnoreInaccessibleMemory = 0x20000,
            WithTokenInformation = 0x40000,
            ValidTypeFlags = 0x7ffff,
        }

        public enum ExceptionInfoStatus
        {
            None, Present
        }

        

        #endregion

        #region Private Structure
        /// <summary>
        /// The MINIDUMP_EXCEPTION_INFORMATION structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct ExceptionInformation
        {
            /// <summary>
            /// Pack = 4 puts ExceptionPointers at offset 4 on both 32-bit and 64-bit, giving 12 or
            /// 16 bytes as the native layout needs. ClientPointers is marshaled as a 4-byte BOOL.
            /// </summary>
            public uint ThreadId;
            public IntPtr ExceptionPointers;
            [MarshalAs(UnmanagedType.Bool)]
            public bool ClientPointers;
        }

        /// <summary>
        /// Holds all inputs to Write. exceptInfoStatus and exceptInfo.ExceptionPointers together
        /// decide which overload runs.
        /// </summary>
        public struct DumpParameters
        {
            public IntPtr processHandle;
            public uint processId;
            public SafeHandle fileHandle;
            public Type dumpType;
            public ExceptionInfoStatus exceptInfoStatus;
            public ExceptionInformation exceptInfo;
            public IntPtr userInfo;
            public IntPtr extInfo;
        }

        #endregion
    }
}
