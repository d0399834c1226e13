using System.Windows.Forms;
using DORLAVIO.Ctrls;

namespace Common.Utils
{
    public static class DORLAVIOTools
    {
        /// <summary>
        /// True when the control with the focus in the form is a text edit, so keys such as
        /// Delete, Ctrl+Z and Ctrl+Y belong to it.
        /// </summary>
        public static bool IsFocusInEditControl(GHostForm form)
        {
            if (form == null)
            {
                return false;
            }
            Control active = form.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            return active is TextBoxBase;
        }
    }
}
