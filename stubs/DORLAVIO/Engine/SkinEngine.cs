// Stand-in for the DORLAVIO skinned UI library (not available): the skin engine. It keeps the name of the
// skin folder; nothing is painted from skins, and skin pictures are blank.
using System.Drawing;
using System.Windows.Forms;

namespace DORLAVIO.Engine
{
    public static class SkinEngine
    {
        public static string SkinDir { get; private set; }

        public static void ChangeSkin(string skinDir)
        {
            SkinDir = skinDir;
        }
    }

    /// <summary>A state of a skin part; blank, so drawing it leaves the area as it is.</summary>
    public class SkinItemState
    {
        public void Draw(Graphics graphics, Rectangle bounds)
        {
        }
    }
}

namespace DORLAVIO.Ctrls
{
    /// <summary>Loads the states of a named skin part.</summary>
    public class GControlSkinHelper
    {
        public string SkinName { get; set; }

        public Engine.SkinItemState LoadSkinState(int index)
        {
            return new Engine.SkinItemState();
        }
    }
}

namespace DORLAVIO.Design
{
    /// <summary>Design-time editor of skin part names; it adds nothing to the default editor.</summary>
    public class SkinNameAndPartTypeEditor : System.Drawing.Design.UITypeEditor
    {
    }
}

namespace DORLAVIO.COMMCTRL
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }
}
