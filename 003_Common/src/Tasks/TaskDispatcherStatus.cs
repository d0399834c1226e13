namespace Common.Tasks
{
    /// <summary>
    /// State of a TaskDispatcher: Idle after construction and Stop, StartActive after Start,
    /// ResumeActive after Resume, Pause after Pause.
    /// </summary>
    public enum TaskDispatcherStatus
    {
        Idle,
        StartActive,
        ResumeActive,
        Pause
    }
}
