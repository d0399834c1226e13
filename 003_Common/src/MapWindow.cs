using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common
{
    public delegate void UserCopyDataEventHandler(Message m);

    /// <summary>
    /// The hidden window of the program: other launches send it their arguments with
    /// WM_COPYDATA, which it raises as UserCopyData.
    /// </summary>
    public class MapWindow : Form
    {
        public event UserCopyDataEventHandler UserCopyData;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == SingletonUtil.WM_COPYDATA && UserCopyData != null)
            {
                UserCopyData(m);
            }
            base.WndProc(ref m);
        }
    }
}
