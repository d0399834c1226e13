/*
 * Adapts an Action<object> to ITaskItem and passes Execute's argument through; a null action makes
 * Execute do nothing.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class SimpleActionTaskItem : ITaskItem
    {
        private Action<object> action;
        public SimpleActionTaskItem(Action<object> action)
        {
            this.action = action;
        }
        public void Execute(object arg)
        {
            if (action != null)
            {
                action(arg);
            }
        }
    }
}
