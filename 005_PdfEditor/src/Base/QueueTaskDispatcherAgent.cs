/*
 * Holds one process-wide task dispatcher. Initial creates and starts a queue-based dispatcher once
 * and times its start, Instance hands it out, and Dispose stops it and clears it.
 */
using Common;
using Common.Tasks;
using BLL.TraceProfiles;

namespace PdfEditor.Base
{
    public class QueueTaskDispatcherAgent
    {
        private static TaskDispatcher taskDispatcher;

        public static void Initial()
        {
            if (taskDispatcher != null)
                return;

            taskDispatcher = new QueueTaskDispatcher();

            using (TraceTimerContext ttc = TraceTimer.Start("taskDispatcher"))
            {
                taskDispatcher.Start();
                TraceTimer.StopAndSnap("start_end", ttc);
            }
        }

        public static TaskDispatcher Instance
        {
            get { return taskDispatcher; }
        }

        public static void Dispose()
        {
            if (taskDispatcher == null)
                return;

            taskDispatcher.Stop();
            // Instance returns null before Initial and after Dispose, and a later Initial creates
            // a fresh dispatcher.
            taskDispatcher = null;
        }
    }
}
