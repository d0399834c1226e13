// Stand-in for the DORLAVIO skinned UI library (not available): the skin Paint event of controls whose
// WinForms Paint event has another type. A handler added here runs from the control's WinForms Paint.
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    internal static class SkinPaintHooks
    {
        private class Hook
        {
            public SkinPaintEventHandler Handlers;
        }

        private static readonly ConditionalWeakTable<Control, Hook> hooks = new ConditionalWeakTable<Control, Hook>();

        public static void Add(Control control, SkinPaintEventHandler handler)
        {
            Hook hook;
            if (!hooks.TryGetValue(control, out hook))
            {
                hook = new Hook();
                hooks.Add(control, hook);
                control.Paint += (sender, e) =>
                {
                    SkinPaintEventHandler handlers = hook.Handlers;
                    if (handlers != null)
                    {
                        handlers(sender, new SkinPaintEventArgs(e.Graphics, e.ClipRectangle));
                    }
                };
            }
            hook.Handlers += handler;
        }

        public static void Remove(Control control, SkinPaintEventHandler handler)
        {
            Hook hook;
            if (hooks.TryGetValue(control, out hook))
            {
                hook.Handlers -= handler;
            }
        }
    }
}
