using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace PdfEditor.BLL
{
    /// <summary>
    /// The printer driver's own settings (its DEVMODE): orientation and copies passed to its
    /// properties dialog, which the user confirms or cancels.
    /// </summary>
    public static class PrintSettingsUtils
    {
        private const int DM_OUT_BUFFER = 2;
        private const int DM_IN_PROMPT = 4;
        private const int DM_IN_BUFFER = 8;
        private const int DM_ORIENTATION = 0x1;
        private const int DM_PAPERSIZE = 0x2;
        private const int DM_COPIES = 0x100;
        private const int IDOK = 1;
        // Offsets in DEVMODEW: dmFields after the 32-character device name and four shorts.
        private const int FieldsOffset = 72;
        private const int OrientationOffset = 76;
        private const int PaperSizeOffset = 78;
        private const int CopiesOffset = 86;

        private static int orientation = 1;
        private static int copies = 1;

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string printerName, out IntPtr printer, IntPtr defaults);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr printer);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode)]
        private static extern int DocumentProperties(IntPtr hwnd, IntPtr printer, string deviceName, IntPtr devModeOutput, IntPtr devModeInput, int mode);

        /// <summary>
        /// A printer the settings can be used with.
        /// </summary>
        public static bool ValidPrinter(object printerName)
        {
            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = printerName as string;
            return settings.IsValid;
        }

        /// <summary>
        /// The orientation the properties dialog starts with.
        /// </summary>
        public static void EditPrintPropertiesLander(IntPtr owner, string printerName, bool landscape)
        {
            orientation = landscape ? 2 : 1;
        }

        /// <summary>
        /// The copy count the properties dialog starts with.
        /// </summary>
        public static void EditPrintCopyCount(IntPtr owner, string printerName, int copyCount)
        {
            copies = copyCount;
        }

        /// <summary>
        /// Shows the driver's properties dialog with the paper, orientation and copies set
        /// before; true when the user pressed OK.
        /// </summary>
        public static bool EditPrintProperties(IntPtr owner, string printerName, PaperSize paperSize)
        {
            IntPtr printer;
            if (!OpenPrinter(printerName, out printer, IntPtr.Zero))
            {
                return false;
            }
            try
            {
                int size = DocumentProperties(owner, printer, printerName, IntPtr.Zero, IntPtr.Zero, 0);
                if (size <= 0)
                {
                    return false;
                }
                IntPtr devMode = Marshal.AllocHGlobal(size);
                try
                {
                    DocumentProperties(owner, printer, printerName, devMode, IntPtr.Zero, DM_OUT_BUFFER);
                    Marshal.WriteInt32(devMode, FieldsOffset, Marshal.ReadInt32(devMode, FieldsOffset) | DM_ORIENTATION | DM_PAPERSIZE | DM_COPIES);
                    Marshal.WriteInt16(devMode, OrientationOffset, (short)orientation);
                    Marshal.WriteInt16(devMode, PaperSizeOffset, (short)paperSize.RawKind);
                    Marshal.WriteInt16(devMode, CopiesOffset, (short)copies);
                    return DocumentProperties(owner, printer, printerName, devMode, devMode, DM_IN_BUFFER | DM_IN_PROMPT | DM_OUT_BUFFER) == IDOK;
                }
                finally
                {
                    Marshal.FreeHGlobal(devMode);
                }
            }
            finally
            {
                ClosePrinter(printer);
            }
        }
    }
}
