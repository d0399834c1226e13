/*
 * Provides the shared base for file savers: a status value whose changes are announced through an
 * EventSaveFile object, and progress events that report the saver as sender. The constructor sets
 * Status to Idle and Dispose sets it to Disposed, and each real change raises StatusChanged with
 * the old and new values. Registered reads the registration state through View, so View must be
 * set before it is used.
 */
using System;

using PdfEditor.Base;
using nsPDFEditor_CLR;

using PdfEditor.Utils;

namespace PdfEditor.BLL.SaveFiles
{
    public abstract class BaseFileSaver : IDisposable
    {
        public EventSaveFile Events { get; private set; }
        public string[] Filters { get; protected set; }
        private SaveFileStatus status;
        public SaveFileStatus Status
        {
            get { return status; }
            protected set
            {
                // Only an actual change fires StatusChanged; assigning the current status again
                // raises nothing.
                if (status != value)
                {
                    SaveFileStatus oldStatus = status;
                    status = value;
                    Events.FireStatusChanged(new SaveFileStatusChangedEventArgs(oldStatus, value));
                }
            }
        }
        public Exception Exception { get; private set; }

        public bool ModifyWaterMark { get; protected set; }

        public ISaveEditorFormUIView View { get; set; }

        public BaseFileSaver()
        {
            // Events is created first because the Status setter raises its event through it.
            Events = new EventSaveFile(this);
            Status = SaveFileStatus.Idle;
        }
        public virtual void Dispose()
        {
            Status = SaveFileStatus.Disposed;
        }

        protected bool Registered
        {
            get { return View.RegisterMgrInstance.Registered; }
        }
    }
    public class SaveFileProgressEventArgs : EventArgs
    {
        public int Progress { get; private set; }

        public SaveFileProgressEventArgs(int progress)
        {
            Progress = progress;
        }
    }
    public class SaveFileStatusChangedEventArgs : EventArgs
    {
        public SaveFileStatus OldStatus { get; private set; }
        public SaveFileStatus NewStatus { get; private set; }

        public SaveFileStatusChangedEventArgs(SaveFileStatus oldStatus, SaveFileStatus newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }
    }
    public class EventSaveFile
    {
        private object sender;

        public EventSaveFile(object sender)
        {
            this.sender = sender;
        }

        public event EventHandler<SaveFileProgressEventArgs> ProgressChanged;
        /// <summary>
        /// Handlers receive the object given to the constructor as sender, which is the saver
        /// rather than this event holder.
        /// </summary>
        internal virtual void FireProgressChanged(SaveFileProgressEventArgs e)
        {
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this.sender, e);
            }
        }

        public event EventHandler<SaveFileStatusChangedEventArgs> StatusChanged;
        internal virtual void FireStatusChanged(SaveFileStatusChangedEventArgs e)
        {
            if (this.StatusChanged != null)
            {
                this.StatusChanged(this.sender, e);
            }
        }
    }
}
