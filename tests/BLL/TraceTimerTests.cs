using System;
using System.IO;
using System.Threading;
using BLL.TraceProfiles;
using Xunit;

namespace PdfEditor.Tests.BLL
{
    public class TraceTimerTests
    {
        [Fact]
        public void SnapsAdvanceInOrderUntilTheTimerStops()
        {
            TraceTimerContext context = TraceTimer.Start("test");
            // The sleeps give each interval time to register, so the first snap is above zero and
            // the second strictly later.
            Thread.Sleep(5);
            TraceTimer.Snap("first", context);
            TimeSpan first = context.LastSnap;
            Thread.Sleep(5);
            TraceTimer.Snap("second", context);
            Assert.True(first > TimeSpan.Zero);
            Assert.True(context.LastSnap > first);

            // Stopping drops the timer, and after that Snap leaves LastSnap unchanged.
            TraceTimer.StopAndSnap("end", context);
            Assert.Null(context.Timer);
            TimeSpan last = context.LastSnap;
            TraceTimer.Snap("after", context);
            Assert.Equal(last, context.LastSnap);
        }

        [Fact]
        public void LogItemAppendsItsLinesInOrder()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Execute appends the collected lines to the file and keeps them, so two runs
                // write them twice.
                TraceTimerTaskItem item = new TraceTimerTaskItem(file);
                item.Append("one\n");
                item.Append("two\n");
                item.Execute(null);
                item.Execute(null);
                Assert.Equal("one\ntwo\none\ntwo\n", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
