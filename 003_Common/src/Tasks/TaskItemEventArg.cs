/*
 * Event argument that names the task item an event concerns, such as one just removed.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskItemEventArg : TaskDispatcherEventArg
    {
        public ITaskItem Item { get; private set; }
        public TaskItemEventArg(TaskDispatcher sender, ITaskItem item)
            : base(sender)
        {
            this.Item = item;
        }
    }
}
