using System;
using System.Collections.Generic;
using System.Threading;
using Common.Tasks;
using Xunit;

namespace PdfEditor.Tests.Common
{
    public class QueueTaskDispatcherTests
    {
        [Fact]
        public void RunsItemsInOrderAndReportsStatusChanges()
        {
            var dispatcher = new QueueTaskDispatcher();
            var statuses = new List<string>();
            // Handlers return true; each transition is recorded as old>new.
            dispatcher.EventStatusChanged.Add(e => { statuses.Add(e.OldStatus + ">" + e.NewStatus); return true; });
            var ran = new List<object>();
            // Waiting for the countdown before Stop makes sure all three items have run.
            var done = new CountdownEvent(3);
            dispatcher.Start();
            foreach (var arg in new object[] { 1, 2, 3 })
            {
                // Items run off the test thread, hence the lock on ran.
                dispatcher.AddTaskItem(new SimpleActionTaskItem(a => { lock (ran) ran.Add(a); done.Signal(); }), arg, null);
            }
            Assert.True(done.Wait(5000));
            dispatcher.Stop();

            Assert.Equal(new object[] { 1, 2, 3 }, ran);
            // Three items make a single active period: one change into StartActive and one back to
            // Idle.
            Assert.Equal(new[] { "Idle>StartActive", "StartActive>Idle" }, statuses);
            Assert.False(dispatcher.IsActive);
        }

        [Fact]
        public void ThrowingItemIsReportedAndTheNextStillRuns()
        {
            var dispatcher = new QueueTaskDispatcher();
            var failing = new SimpleActionTaskItem(_ => { throw new InvalidOperationException("broken"); });
            var next = new SimpleActionTaskItem(_ => { });
            var completed = new List<TaskItemWithExceptionEventArg>();
            var done = new CountdownEvent(2);
            // The completion event also fires for an item that threw, carrying its exception, so
            // the countdown counts both items.
            dispatcher.EventItemExecuteCompleted.Add(e => { lock (completed) completed.Add(e); done.Signal(); return true; });
            dispatcher.Start();
            dispatcher.AddTaskItem(failing, null, null);
            dispatcher.AddTaskItem(next, null, null);
            Assert.True(done.Wait(5000));
            dispatcher.Stop();

            // Completion follows queue order, and the exception does not stop the queue.
            Assert.Same(failing, completed[0].Item);
            Assert.IsType<InvalidOperationException>(completed[0].Exception);
            Assert.Same(next, completed[1].Item);
            Assert.Null(completed[1].Exception);
        }
    }
}
