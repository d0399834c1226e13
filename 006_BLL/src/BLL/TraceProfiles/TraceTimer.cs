/*
 * Times named sections of work and appends the results to a log file. Start creates a
 * TraceTimerContext with a running stopwatch. Snap logs total and since-last-snap milliseconds and
 * then moves the snap mark. StopAndSnap logs once more and disposes the context. Lines are written
 * only when the "tracetimer" switch is on; each becomes its own TraceTimerTaskItem on a
 * QueueTaskDispatcher that is started on first use and appends the line to a per-run file under
 * the user's application data folder.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Common.Tasks;
using Common.Utils;

using System.Diagnostics;

namespace BLL.TraceProfiles
{
///  Timer类
public class TraceTimer
{
    public static TraceTimerContext Start(string name)
    {
        TraceTimerContext context = new TraceTimerContext(name);
        string msg = FormatLog("Start", "", context);
        Log("======================================" + name + ":start");
        Log(msg);
        return context;
    }

    public static void Snap(string info, TraceTimerContext context)
    {
        // A context already stopped by StopAndSnap has a null Timer, so later calls land here and
        // log only "failed:" plus the info.
        if (context == null || context.Timer == null)
        {
            Log("failed:" + info);
            return;
        }
        string msg = FormatLog("Snap", info, context);
        Log(msg);

        // LastSnap is updated after formatting, so the logged snap value is the interval since the
        // previous Snap, or since Start for the first one.
        context.LastSnap = context.Timer.Elapsed;
    }

    public static void StopAndSnap(string info, TraceTimerContext context)
    {
        if (context == null || context.Timer == null)
        {
            Log("failed:" + info);
            return;
        }

        string msg = FormatLog("StopAndSnap", info, context);
        Log(msg);
        Log("======================================" + context.Name + ":stop");
        context.Dispose();
    }

    #region Private

    private static string FormatLog(string action, string info, TraceTimerContext context)
    {
        string logMsg = "{0}[{1}]:{2}|{3}";

        TimeSpan elapsed = context.Timer.Elapsed - context.LastSnap;
        // Example: Name "Load", 1500 ms total and LastSnap of 1200 ms give
        // "Load[Snap]:1500(snap=300)|info".
        string msg = string.Format(logMsg, context.Name, action, context.Timer.ElapsedMilliseconds.ToString() + "(snap=" + elapsed.TotalMilliseconds + ")", info);
        return msg;
    }

    private static void Log(string str)
    {
        str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + str + Environment.NewLine;
        // The timestamped line is built before this check, but nothing is queued or written while
        // the switch is off.
        if (EnabledLog)
        {
            if (traceTimerLogTaskDispatcher == null)
            {
                traceTimerLogTaskDispatcher = new QueueTaskDispatcher();
                traceTimerLogTaskDispatcher.Start();
            }
            TraceTimerTaskItem task = new TraceTimerTaskItem(Path.Combine(DirName, FileName));
            task.Append(str);
            traceTimerLogTaskDispatcher.AddTaskItem(task, null, null);
        }
    }

    /// <summary>
    /// 启用log
    /// </summary>
    public static bool EnabledLog
    {
        get
        {
            if (enabledLog == null)
            {
                enabledLog = Common.Utils.CommonTools.FindSwitch("tracetimer");
            }
            return enabledLog.Value;
        }
    }
    static TraceTimer()
    {
        // The file name is fixed once per process at type initialization, so every timer in one
        // run writes to the same file.
        FileName = "tracetimer_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
        DirName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"dormeTia\PDF Editor\TraceTimerLog");

        if (EnabledLog)
        {
            if (!Directory.Exists(DirName))
            {
                Directory.CreateDirectory(DirName);
            }
        }
    }

    //内存中的字符串
    private static string FileName;
    private static string DirName;
    private static QueueTaskDispatcher traceTimerLogTaskDispatcher = null;

    private static bool? enabledLog = null;
    #endregion
}

//timer写入Log线程任务
public class TraceTimerTaskItem : ITaskItem
{
    public TraceTimerTaskItem(string file)
    {
        this.file = file;
        this.contents = new List<string>();
    }

    public void Append(string content)
    {
        this.contents.Add(content);
    }

    public void Execute(object arg)
    {
        // File.AppendAllText creates the file when it is absent. The directory itself is created
        // in the static constructor when logging is enabled.
        File.AppendAllText(file, string.Join("", contents.ToArray()));
    }

    private string file;
    private List<string> contents;
}

/// <summary>
/// Timer上下文
/// </summary>
public class TraceTimerContext : IDisposable
{
    public TraceTimerContext(string name)
    {
        Timer = Stopwatch.StartNew();
        LastSnap = TimeSpan.Zero;
        Name = name;
    }



    /// <summary>Timer</summary>
    public Stopwatch Timer { get; private set; }

    /// <summary>Timer名称</summary>
    public string Name { get; private set; }

    public TimeSpan LastSnap { get; set; }

    public void Dispose()
    {
        // Setting Timer to null makes a second Dispose do nothing and marks the context as stopped
        // for Snap and StopAndSnap.
        if (Timer != null)
        {
            Timer.Stop();
            Timer = null;
        }
    }
}
}
