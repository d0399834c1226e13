/*
 * Event argument carrying the whole queued wrapper, so listeners to additions also see the
 * argument and config.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskItemWrapperEventArg : TaskDispatcherEventArg
    {
        public TaskItemWrapper ItemWrapper { get; private set; }
        public TaskItemWrapperEventArg(TaskDispatcher sender, TaskItemWrapper wrapper)
            : base(sender)
        {
            this.ItemWrapper = wrapper;
        }
    }
}
