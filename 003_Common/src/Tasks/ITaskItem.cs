namespace Common.Tasks
{
    /// <summary>
    /// A unit of work run by a TaskDispatcher; arg is the argument given when the item was added.
    /// </summary>
    public interface ITaskItem
    {
        void Execute(object arg);
    }
}
