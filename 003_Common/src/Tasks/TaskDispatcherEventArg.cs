/*
 * Base event argument that carries the dispatcher that raised the event.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskDispatcherEventArg
    {
        public TaskDispatcher Sender { get; private set; }
        public TaskDispatcherEventArg(TaskDispatcher sender)
        {
            this.Sender = sender;
        }
    }
}
