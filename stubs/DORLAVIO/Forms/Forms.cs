// Stand-in for the DORLAVIO skinned UI library (not available): enums, event types and helpers of
// DORLAVIO.Forms.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DORLAVIO.Forms
{
    public enum TextEffect
    {
        None,
        NoEffect,
        Shadow,
        Glow
    }

    public enum TextGlyphRelation
    {
        GlyphBeforeText,
        GlyphAfterText,
        GlyphAboveText,
        TextAboveGlyph
    }

    public enum SkinScrollBarKind
    {
        Vertical,
        Horizontal
    }

    public delegate void WindowStateChangedEventHandler(object sender, WindowStateChangedEventArgs e);

    public class WindowStateChangedEventArgs : EventArgs
    {
        public WindowStateChangedEventArgs(FormWindowState windowState)
        {
            WindowState = windowState;
        }

        public FormWindowState WindowState { get; private set; }
    }

    /// <summary>Measures and draws text with GDI+.</summary>
    public static class TextRenderer
    {
        public static Size MeasureText(string text, System.Drawing.Font font, TextRenderingHint hint)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.TextRenderingHint = hint;
                return Size.Ceiling(graphics.MeasureString(text, font));
            }
        }

        public static void DrawText(IDeviceContext dc, string text, System.Drawing.Font font, Rectangle bounds, Color color)
        {
            System.Windows.Forms.TextRenderer.DrawText(dc, text, font, bounds, color);
        }
    }

    /// <summary>
    /// The few window and shell calls the program makes, done with the framework so that they
    /// work on any system.
    /// </summary>
    public static class Win32NativeMethods
    {
        /// <summary>The state of a virtual key: the high bit while it is down, bit 0 when toggled.</summary>
        public static short GetKeyState(int virtualKey)
        {
            Keys key = (Keys)virtualKey;
            bool down;
            switch (key)
            {
                case Keys.ShiftKey:
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                    down = (Control.ModifierKeys & Keys.Shift) != 0;
                    break;
                case Keys.ControlKey:
                case Keys.LControlKey:
                case Keys.RControlKey:
                    down = (Control.ModifierKeys & Keys.Control) != 0;
                    break;
                case Keys.Menu:
                case Keys.LMenu:
                case Keys.RMenu:
                    down = (Control.ModifierKeys & Keys.Alt) != 0;
                    break;
                case Keys.LButton:
                    down = (Control.MouseButtons & MouseButtons.Left) != 0;
                    break;
                case Keys.RButton:
                    down = (Control.MouseButtons & MouseButtons.Right) != 0;
                    break;
                case Keys.MButton:
                    down = (Control.MouseButtons & MouseButtons.Middle) != 0;
                    break;
                default:
                    down = false;
                    break;
            }
            bool toggled = (key == Keys.CapsLock || key == Keys.NumLock || key == Keys.Scroll) && Control.IsKeyLocked(key);
            return (short)((down ? unchecked((short)0x8000) : 0) | (toggled ? 1 : 0));
        }

        public static IntPtr SetActiveWindow(HandleRef hWnd)
        {
            Control control = Control.FromHandle(hWnd.Handle);
            Form form = control == null ? null : control.FindForm();
            if (form != null)
            {
                form.Activate();
            }
            return IntPtr.Zero;
        }

        /// <summary>Starts a file or program; a result above 32 means success.</summary>
        public static IntPtr ShellExecute(HandleRef hWnd, string verb, string file, string parameters, string directory, int showCommand)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, parameters)
                {
                    WorkingDirectory = directory ?? string.Empty,
                    UseShellExecute = true
                });
                return (IntPtr)33;
            }
            catch (Exception)
            {
                return (IntPtr)2;
            }
        }

        /// <summary>
        /// Moves a file, or removes it when newFileName is null; a move asked for the next restart
        /// (MOVEFILE_DELAY_UNTIL_REBOOT, 4) is left to the system and changes nothing now.
        /// </summary>
        public static bool MoveFileEx(string existingFileName, string newFileName, uint flags)
        {
            try
            {
                if ((flags & 4u) != 0)
                {
                    return true;
                }
                if (newFileName == null)
                {
                    System.IO.File.Delete(existingFileName);
                }
                else
                {
                    System.IO.File.Move(existingFileName, newFileName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
