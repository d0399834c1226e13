/*
 * Event argument raised after a task item runs, with the exception it threw, or null if it
 * finished normally.
 */
using System;
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskItemWithExceptionEventArg : TaskItemEventArg
    {
        public Exception Exception { get; private set; }
        public TaskItemWithExceptionEventArg(TaskDispatcher sender, ITaskItem item, Exception exception)
            : base(sender, item)
        {
            this.Exception = exception;
        }
    }
}
