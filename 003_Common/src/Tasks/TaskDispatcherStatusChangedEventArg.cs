/*
 * Event argument for a status change, carrying the status before and after; the dispatcher raises
 * it before its own Status takes the new value.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskDispatcherStatusChangedEventArg : TaskDispatcherEventArg
    {
        public TaskDispatcherStatus OldStatus { get; private set; }
        public TaskDispatcherStatus NewStatus { get; private set; }
        public TaskDispatcherStatusChangedEventArg(TaskDispatcher sender, TaskDispatcherStatus oldStatus, TaskDispatcherStatus newStatus)
            : base(sender)
        {
            this.OldStatus = oldStatus;
            this.NewStatus = newStatus;
        }
    }
}
