// Stand-in for the DORLAVIO skinned UI library (not available): GControl, the common type of every G control.
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    /// <summary>
    /// Implemented by every G control; all members but ToolTip and Paint come from Control.
    /// </summary>
    public interface GControl : IGControl
    {
        bool Capture { get; set; }
        bool Enabled { get; set; }
        bool IsDisposed { get; }
        bool Visible { get; set; }
        Control Parent { get; set; }
        int Height { get; set; }
        int Width { get; set; }
        object Tag { get; set; }
        Point Location { get; set; }
        string Name { get; set; }
        string Text { get; set; }
        string ToolTip { get; set; }
        event System.EventHandler MouseEnter;
        event System.EventHandler MouseHover;
        event System.EventHandler MouseLeave;
        event System.EventHandler VisibleChanged;
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseMove;
        event MouseEventHandler MouseUp;
        event SkinPaintEventHandler Paint;
        Graphics CreateGraphics();
        Point PointToScreen(Point p);
        void BringToFront();
        void Hide();
        void Invalidate();
        void Show();
    }

    /// <summary>A control whose cursor can be set through its container.</summary>
    public interface IGControl
    {
        Cursor Cursor { get; set; }
    }

    /// <summary>A control that holds G controls.</summary>
    public interface IGControlContainer
    {
        Control Parent { get; }
    }
}
