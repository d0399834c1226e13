/*
 * Declares the view contract a save workflow needs from the editor window, and the status codes of
 * a save run. The window supplies the project, the list view, the form manager, the notifier, the
 * register manager and itself as a Form.
 */
namespace PdfEditor.BLL.SaveFiles
{
    using PdfEditor;
    using PdfEditor.Base;
    using PdfEditor.BLL;
    using System.Windows.Forms;

    public interface ISaveEditorFormUIView
    {
        EditorProj EditorProjInstance { get; }

        PdfEditor.Controls.PdfListView PdfListViewInstance { get; }

        EditorFormMgr EditorFormMgrInstance { get; }

        LibPDFNotify RegWatermarkNotifyInstance { get; }

        RegisterMgr RegisterMgrInstance { get; }

        /// <summary>
        /// Returns the implementing window typed as a Form, so callers get Form members without a
        /// cast.
        /// </summary>
        Form Self { get; }
    }

    /// <summary>
    /// Every status has an explicit value from 0 to 5, so the codes stay stable when they are
    /// stored or compared as integers.
    /// </summary>
    public enum SaveFileStatus
    {
        /// <summary>
        /// 空闲
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 保存中
        /// </summary>
        Saving = 1,
        /// <summary>
        /// 另存为，保存成功
        /// </summary>
        Succ = 2,
        /// <summary>
        /// 保存失败
        /// </summary>
        Error = 3,
        /// <summary>
        /// 保存完毕
        /// </summary>
        Completed = 4,
        /// <summary>
        /// 释放资源
        /// </summary>
        Disposed = 5
    }
}
