using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Common.Utils
{
    /// <summary>
    /// Opens the system's mail client with a new message through Simple MAPI.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// These flags show a logon prompt if needed and then the compose window instead of sending
        /// directly.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;

        private readonly List<string> attachments = new List<string>();

        /// <summary>
        /// The MapiMessage is a class, so it is marshalled by reference as the pointer that
        /// MAPISendMail expects.
        /// </summary>
        [DllImport("MAPI32.DLL")]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        public void AddAttachment(string strAttachmentFileName)
        {
            attachments.Add(strAttachmentFileName);
        }

        /// <summary>
        /// Shows the mail client's compose window; an empty recipient or subject is left out.
        /// Returns the MAPI result, 0 on success.
        /// </summary>
        public int SendMailPopup(IntPtr hwnd, string strRecipient, string strSubject)
        {
            MapiMessage message = new MapiMessage();
            message.subject = strSubject;
            message.noteText = string.Empty;
            List<IntPtr> blocks = new List<IntPtr>();
            try
            {
                if (!string.IsNullOrEmpty(strRecipient))
                {
                    MapiRecipDesc recipient = new MapiRecipDesc();
                    recipient.recipClass = MAPI_TO;
                    recipient.name = strRecipient;
                    // MAPI takes recipients as a contiguous array of MapiRecipDesc, even when
                    // there is only one.
                    message.recips = ToBlock(new object[] { recipient }, typeof(MapiRecipDesc), blocks);
                    message.recipCount = 1;
                }
                if (attachments.Count > 0)
                {
                    object[] files = new object[attachments.Count];
                    for (int i = 0; i < attachments.Count; i++)
                    {
                        MapiFileDesc file = new MapiFileDesc();
                        // A position of -1 attaches the file without placing it in the note text.
                        file.position = -1;
                        file.path = attachments[i];
                        file.name = Path.GetFileName(attachments[i]);
                        files[i] = file;
                    }
                    message.files = ToBlock(files, typeof(MapiFileDesc), blocks);
                    message.fileCount = attachments.Count;
                }
                // The session is zero, so MAPI logs on itself for this single call.
                return MAPISendMail(IntPtr.Zero, hwnd, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                foreach (IntPtr block in blocks)
                {
                    Marshal.FreeHGlobal(block);
                }
            }
        }

        /// <summary>
        /// Lays the structures side by side in one unmanaged block, as MAPI reads its arrays.
        /// </summary>
        private static IntPtr ToBlock(object[] items, Type type, List<IntPtr> blocks)
        {
            int size = Marshal.SizeOf(type);
            IntPtr block = Marshal.AllocHGlobal(size * items.Length);
            // The block is recorded before it is filled, so the caller's finally frees it even if
            // StructureToPtr throws partway through.
            blocks.Add(block);
            for (int i = 0; i < items.Length; i++)
            {
                // Item i goes at block + i * size. With a 24-byte struct, the third item starts at
                // byte 48.
                Marshal.StructureToPtr(items[i], new IntPtr(block.ToInt64() + i * size), false);
            }
            return block;
        }

        /// <summary>
        /// The fields must stay in this order and these types, because they are laid out field for
        /// field into the native structures.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }
}
