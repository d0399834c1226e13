using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Common
{
    /// <summary>
    /// Window calls and the target of a shortcut file.
    /// </summary>
    public static class WinApi
    {
        public const int GWL_STYLE = -16;
        public const int SW_SHOWNOACTIVATE = 4;

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The path a .lnk shortcut points to, read from the LinkInfo of the shell link file;
        /// empty when the file has none or can't be read.
        /// </summary>
        public static string GetShortCutDestPath(string shortcutFile)
        {
            const int HeaderSize = 0x4C;
            const int HasLinkTargetIDList = 0x1;
            const int HasLinkInfo = 0x2;
            const int VolumeIDAndLocalBasePath = 0x1;
            try
            {
                byte[] data = File.ReadAllBytes(shortcutFile);
                // LinkFlags sits at offset 0x14 of the 0x4C-byte header.
                int flags = BitConverter.ToInt32(data, 0x14);
                if ((flags & HasLinkInfo) == 0)
                {
                    return string.Empty;
                }
                int linkInfo = HeaderSize;
                if ((flags & HasLinkTargetIDList) != 0)
                {
                    // The ID list is prefixed by its 2-byte size. For example, a size of 0x120
                    // puts LinkInfo at 0x4C + 2 + 0x120 = 0x16E.
                    linkInfo += 2 + BitConverter.ToUInt16(data, HeaderSize);
                }
                // Every offset read from LinkInfo is relative to its start.
                int headerSize = BitConverter.ToInt32(data, linkInfo + 4);
                if ((BitConverter.ToInt32(data, linkInfo + 8) & VolumeIDAndLocalBasePath) == 0)
                {
                    return string.Empty;
                }
                int basePath = BitConverter.ToInt32(data, linkInfo + 16);
                int suffix = BitConverter.ToInt32(data, linkInfo + 24);
                // A LinkInfo header of 0x24 bytes or more carries the UTF-16 offsets; these are
                // preferred over the ANSI ones.
                if (headerSize >= 0x24)
                {
                    int unicodeBasePath = BitConverter.ToInt32(data, linkInfo + 28);
                    int unicodeSuffix = BitConverter.ToInt32(data, linkInfo + 32);
                    return ReadString(data, linkInfo + unicodeBasePath, Encoding.Unicode) + ReadString(data, linkInfo + unicodeSuffix, Encoding.Unicode);
                }
                return ReadString(data, linkInfo + basePath, Encoding.Default) + ReadString(data, linkInfo + suffix, Encoding.Default);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A null-terminated string at the offset; one byte a character in ANSI, two in UTF-16.
        /// </summary>
        private static string ReadString(byte[] data, int offset, Encoding encoding)
        {
            int width = encoding == Encoding.Unicode ? 2 : 1;
            int end = offset;
            // The scan stops at the terminator or at the end of the data, whichever comes first.
            while (end + width <= data.Length && (data[end] != 0 || (width == 2 && data[end + 1] != 0)))
            {
                end += width;
            }
            return encoding.GetString(data, offset, end - offset);
        }
    }
}
