/*
 * Opens an Explorer window on a folder with chosen files selected, through Shell COM and P/Invoke.
 * OpenFolderAndSelectFiles creates a COM object with CoCreateInstance and uses it as IShellLinkW.
 * Its SetPath and GetIDList turn each existing file path, then the folder, into item ID lists.
 * ILFindLastID reduces each file's list to its last item, and SHOpenFolderAndSelectItems receives
 * the folder list and those child items. Afterwards the ID lists are freed and the COM reference
 * is released; the struct and interface declarations describe that interface to the marshaller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Common.Utils
{
    /// <summary>
    /// 主要功能是用Explorer.exe打开特定文件所在的文件夹,并且选中.
    /// </summary>
    public class OpenFolderAndSelectedItems
    {
        /// <summary>
        /// Only the in-process server context is declared, the one passed to CoCreateInstance.
        /// </summary>
        public enum CLSCTX : uint
        {
            INPROC_SERVER = 0x1,
        }

        [System.Serializable()]
        public struct FILETIME
        {
            public uint dwLowDateTime;
            public uint dwHighDateTime;
        }

        /// <summary>
        /// Sequential Unicode layout with fixed inline strings of 260 and 14 characters, so the
        /// struct has the native size that IShellLinkW.GetPath expects.
        /// </summary>
        [System.Serializable()]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), BestFitMapping(false)]
        public struct WIN32_FIND_DATAW // wfd
        {
            public uint dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public uint dwReserved0;
            public uint dwReserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] //MAX_PATH = 260
            public string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternateFileName;
        }

        /// <summary>
        /// For an IUnknown-based COM import the methods must stay in the interface's native vtable
        /// order. Reordering or removing one would make calls land on the wrong native method.
        /// </summary>
        [ComImport]
        [Guid("000214F9-0000-0000-C000-000000000046")] //IID_IShellLinkW
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        //IShellLinkW： Exposes methods that either create a new Shell link object or open an existing Shell link file.
        public interface IShellLinkW
        {
            /// <summary>
            /// PreserveSig returns each HRESULT as an int instead of throwing;
            /// OpenFolderAndSelectFiles does not check these values.
            /// </summary>
            [PreserveSig]
            int GetPath(System.Text.StringBuilder pszFile, int cch,
                [In, Out] ref WIN32_FIND_DATAW pfd, uint fFlags);

            [PreserveSig]
            int GetIDList(out IntPtr ppidl);

            [PreserveSig]
            int SetIDList([In] ref IntPtr pidl);

            [PreserveSig]
            int GetDescription(System.Text.StringBuilder pszName, int cch);

            [PreserveSig]
            int SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);

            [PreserveSig]
            int GetWorkingDirectory(System.Text.StringBuilder pszDir, int cch);

            [PreserveSig]
            int SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);

            [PreserveSig]
            int GetArguments(System.Text.StringBuilder pszArgs, int cch);

            [PreserveSig]
            int SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);

            [PreserveSig]
            int GetHotkey(out UInt16 pwHotkey);

            [PreserveSig]
            int SetHotkey(UInt16 wHotkey);

            [PreserveSig]
            int GetShowCmd(out int piShowCmd);

            [PreserveSig]
            int SetShowCmd(int iShowCmd);

            [PreserveSig]
            int GetIconLocation(System.Text.StringBuilder pszIconPath,
                int cch, out int piIcon);

            [PreserveSig]
            int SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);

            [PreserveSig]
            int SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, uint dwReserved);

            [PreserveSig]
            int Resolve(IntPtr hwnd, uint fFlags);

            [PreserveSig]
            int SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
        }

        /// <summary>
        /// 调用Windows shell function来打开文件夹,并且选中达到用户的要求
        /// </summary>
        /// <param name="apidl">选中的项,注意,同时只能选中同一文件夹下的文件</param>
        /// <param name="dwFlags">用于程序打开后的特定细微操作,目前设置为0</param>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint="SHOpenFolderAndSelectItems",
             ExactSpelling = true)]
        static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, UInt32 cidl,
            [In, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, UInt32 dwFlags);

        /// <summary>
        /// 参数dwClsContext使用枚举类型CLSCTX.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ole32.dll", EntryPoint = "CoCreateInstance", ExactSpelling = true)]
        static extern int CoCreateInstance([In] ref Guid rclsid, IntPtr pUnkOuter, CLSCTX dwClsContext,
            [In] ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// Returns a pointer to the last item inside the given ID list rather than a new
        /// allocation, so the children array needs no freeing of its own.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ILFindLastID", ExactSpelling = true)]
        static extern IntPtr ILFindLastID(IntPtr pidl);

        /// <summary>
        /// 打开文件所在的文件夹并选中文件.
        /// </summary>
        /// <param name="files">需要打开的文件路径列表.</param>
        public static void OpenFolderAndSelectFiles(String[] files)
        {
            Guid clsid = new Guid("00021401-0000-0000-C000-000000000046");
            // riid equals the Guid on IShellLinkW, so ppv is requested as that interface.
            Guid riid = new Guid("000214F9-0000-0000-C000-000000000046");
            IntPtr ppv = IntPtr.Zero;
            CoCreateInstance(ref clsid, IntPtr.Zero, CLSCTX.INPROC_SERVER, ref riid, out ppv);

            IShellLinkW isl = Marshal.GetObjectForIUnknown(ppv) as IShellLinkW;

            List<IntPtr> pidls = new List<IntPtr>();
            String folder = null;
            foreach (String filepath in files)
            {
                if (File.Exists(filepath))
                {
                    // Each existing file's ID list is kept. If none exists, the folder ID list
                    // below is empty or null.
                    isl.SetPath(filepath);
                    IntPtr item = IntPtr.Zero;
                    isl.GetIDList(out item);
                    if (item != IntPtr.Zero)
                        pidls.Add(item);
                    // Overwritten for each existing file, so only the folder of the last existing
                    // file is opened, and the selection assumes all files share it.
                    folder = Path.GetDirectoryName(filepath);
                }
            }
            {
                IntPtr PIDL = IntPtr.Zero;
                if (folder != null)
                    isl.SetPath(folder);
                isl.GetIDList(out PIDL);
                // Each child is the final ID of a file's list, which SHOpenFolderAndSelectItems
                // reads relative to PIDL. With no existing files, null and a count of 0 are
                // passed.
                IntPtr[] children = new IntPtr[pidls.Count];
                for (int i = 0; i < pidls.Count; i++)
                    children[i] = ILFindLastID(pidls[i]);
                // The folder is opened and the given child items in it are selected.
                SHOpenFolderAndSelectItems(PIDL, (UInt32)children.Length, children.Length == 0 ? null : children, 0);
                // FreeCoTaskMem releases the ID lists returned by GetIDList. Release balances the
                // reference from CoCreateInstance, while the RCW from GetObjectForIUnknown holds
                // its own reference.
                foreach (IntPtr item in pidls)
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(item);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(PIDL);
                System.Runtime.InteropServices.Marshal.Release(ppv);
            }
            
        }
    }
}
