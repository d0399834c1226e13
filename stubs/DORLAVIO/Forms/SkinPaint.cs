// Stand-in for the DORLAVIO skinned UI library (not available): paint arguments of G controls.
using System.Drawing;
using System.Windows.Forms;

namespace DORLAVIO.Forms
{
    public delegate void SkinPaintEventHandler(object sender, SkinPaintEventArgs e);

    /// <summary>PaintEventArgs handed to the skin paint hooks; DC is the Graphics itself.</summary>
    public class SkinPaintEventArgs : PaintEventArgs
    {
        public SkinPaintEventArgs(Graphics graphics, Rectangle clipRect) : base(graphics, clipRect)
        {
        }

        public IDeviceContext DC
        {
            get { return Graphics; }
        }
    }
}
