using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

using renviTra;

namespace nsPDFEditor_CLR
{
    /// <summary>
    /// A page picture to render: which page, what part and how.
    /// </summary>
    public abstract class ClrRenderTask : IDisposable
    {
        public ClrPage Page { get; protected set; }

        /// <summary>
        /// Renders the picture now; null when the page is gone.
        /// </summary>
        internal abstract Bitmap Render();

        internal ClrNotification Notification { get; set; }

        /// <summary>
        /// The page's number when the task was queued.
        /// </summary>
        internal int PageNumber { get; set; }

        /// <summary>
        /// A copy of the task that stays valid after the task is disposed, for the queue.
        /// </summary>
        internal abstract ClrRenderTask Detach();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// Renders a part of a page at a resolution (scale is in dots per inch).
    /// </summary>
    public unsafe class ClrPdfRenderTask : ClrRenderTask
    {
        private renviTra.Page mPage;
        private renviTra.Rect mRect;
        private int mRotation;
        private float mScale;
        private bool mOriginalPage;
        private bool mShowAnnotations;

        public ClrPdfRenderTask()
        {
            mRect.mX2 = mRect.mY2 = -1;
            mScale = 72;
            mShowAnnotations = true;
        }

        /// <summary>
        /// rect is in pixels at the resolution; a right or bottom below 0 means the whole page.
        /// originalPage renders the whole page, crop box ignored.
        /// </summary>
        public ClrPdfRenderTask(ClrPage page, ClrRect rect, int rotation, float scale, bool originalPage, bool showAnnotations, ClrNotification notify)
        {
            Page = page;
            mPage = *(renviTra.Page*)page;
            mRect = rect;
            mRotation = rotation;
            mScale = scale;
            mOriginalPage = originalPage;
            mShowAnnotations = showAnnotations;
            Notification = notify;
            PageNumber = page.PageNumber;
        }

        internal override Bitmap Render()
        {
            renviTra.Page page = mPage;
            return NativeMethods.RenderPage(&page, mScale, mRect, mRotation, mOriginalPage, mShowAnnotations);
        }

        internal override ClrRenderTask Detach()
        {
            return (ClrRenderTask)MemberwiseClone();
        }
    }

    /// <summary>
    /// Renders the tasks given to it one after another on its own thread. After each, it tells
    /// the task's notification RenderPageSuccess (or RenderPageFailed) with the page number; the
    /// picture is then taken with DetachOutput.
    /// </summary>
    public class ClrPageRender
    {
        private readonly Queue<ClrRenderTask> tasks = new Queue<ClrRenderTask>();
        private readonly object sync = new object();
        private Thread worker;
        private Bitmap output;
        private bool released;

        public ClrPageRender(ClrDocument document)
        {
        }

        /// <summary>
        /// Queues the task; false once the renderer is released.
        /// </summary>
        public bool AddtoNextTask(ClrRenderTask task)
        {
            if (task == null || task.Page == null)
            {
                return false;
            }
            lock (sync)
            {
                if (released)
                {
                    return false;
                }
                tasks.Enqueue(task.Detach());
                if (worker == null)
                {
                    worker = new Thread(Run) { IsBackground = true, Name = "ClrPageRender" };
                    worker.Start();
                }
                Monitor.Pulse(sync);
            }
            return true;
        }

        /// <summary>
        /// The picture of the task being reported; the caller owns it, and a second call gets null.
        /// </summary>
        public Bitmap DetachOutput()
        {
            lock (sync)
            {
                Bitmap result = output;
                output = null;
                return result;
            }
        }

        /// <summary>
        /// Stops rendering and drops the queued tasks.
        /// </summary>
        public void Release(bool wait)
        {
            Thread running;
            lock (sync)
            {
                released = true;
                tasks.Clear();
                Monitor.PulseAll(sync);
                running = worker;
            }
            if (wait && running != null && running != Thread.CurrentThread)
            {
                running.Join(5000);
            }
        }

        private void Run()
        {
            while (true)
            {
                ClrRenderTask task;
                lock (sync)
                {
                    while (tasks.Count == 0 && !released)
                    {
                        Monitor.Wait(sync);
                    }
                    if (released)
                    {
                        return;
                    }
                    task = tasks.Dequeue();
                }
                Bitmap bitmap = null;
                try
                {
                    bitmap = task.Render();
                }
                catch (Exception e)
                {
                    NativeMethods.Report(ErrorMessageType.Warning, 0, "render page " + task.PageNumber + ": " + e.Message);
                }
                lock (sync)
                {
                    if (output != null)
                    {
                        output.Dispose();
                    }
                    output = bitmap;
                }
                if (task.Notification != null)
                {
                    task.Notification.Notify(bitmap != null ? ClrNotification.Type.RenderPageSuccess : ClrNotification.Type.RenderPageFailed, task.PageNumber);
                }
            }
        }
    }
}
