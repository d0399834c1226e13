/*
 * Bundles a task item with the argument passed to its Execute and the config the dispatcher checks
 * before running it.
 */
using System.Windows.Forms;
using DORLAVIO;
namespace Common.Tasks
{
    public class TaskItemWrapper
    {
        public ITaskItem TaskItem { get; private set; }
        public object Arg { get; private set; }
        public object Config { get; private set; }
        public TaskItemWrapper(ITaskItem taskItem, object arg, object config)
        {
            this.TaskItem = taskItem;
            this.Arg = arg;
            this.Config = config;
        }
    }
}
