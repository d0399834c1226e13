/*
 * Saves the editor's open PDF either in place or under a new path, and passes the document's save
 * progress on as percentage events. The constructor hooks the document's progress notification and
 * Dispose unhooks it, so a saver keeps reporting until it is disposed. Save picks between an
 * in-place save, which first adjusts registration watermarks, and a save-as that refuses a target
 * already open in another form.
 */
using System.IO;

using nsPDFEditor_CLR;

using PdfEditor.Base;
using PdfEditor.Forms;

namespace PdfEditor.BLL.SaveFiles
{
    public class PdfFileSaver : BaseFileSaver
    {
        public PdfFileSaver(ISaveEditorFormUIView view)
        {
            View = view;
            Filters = new string[] { global::BLL.CommonLanguages.PdfFileFilter };
            View.EditorProjInstance.Document.OperationProgressEvented +=
                new PDFNotifyEventHandler(Document_OperationProgressEvented);
        }
        public override void Dispose()
        {
            // A new delegate over the same instance and method compares equal, so this removes the
            // handler added in the constructor.
            View.EditorProjInstance.Document.OperationProgressEvented -=
                new PDFNotifyEventHandler(Document_OperationProgressEvented);
            base.Dispose();
        }

        void Document_OperationProgressEvented(object sender, PdfEventArgs e)
        {
            switch (e.NotifyId)
            {
                case ClrNotification.Type.Reorganize:
                case ClrNotification.Type.UpdateReference:
                case ClrNotification.Type.WriteObject:
                case ClrNotification.Type.Finalize:
                    int value = 0;
                    // Progress arrives either as structured data or as a plain value. Permill is
                    // divided by 10 to give a percentage, so 755 becomes 75 through integer
                    // division.
                    ClrProgressData data = e.Data as ClrProgressData;
                    if (data == null)
                    {
                        int temp;
                        // When the payload does not parse, TryParse leaves temp at 0, so the
                        // reported progress is 0.
                        int.TryParse(e.Data.ToString(), out temp);
                        value = temp;
                    }
                    else
                    {
                        value = data.Permill / 10;
                    }

                    Events.FireProgressChanged(new SaveFileProgressEventArgs(value));
                    break;
                // File-write notifications raise no progress event.
                case ClrNotification.Type.WriteFile:
                    break;
            }
        }

        public void Save(string source, string target)
        {
            Status = SaveFileStatus.Saving;

            // A target equal to the editor's own file name is an in-place save, and any other
            // target is a save-as.
            if (target == View.EditorProjInstance.FileName)
            {
                OperateWatermark();
                View.EditorProjInstance.SaveFile();
            }
            else
            {
                if (View.EditorFormMgrInstance.CheckExistsPdfForm(target))
                {
                    // Returns without saving when the target is already open in another editor
                    // form.
                    MsgForm.ShowMsg(View.Self, global::BLL.CommonLanguages.SaveAsOpenName); return;
                }
                // Stores the target's folder as the default PDF folder before writing.
                AppSetting.Insance.DefaultPdfFolder = Path.GetDirectoryName(target);
                View.EditorProjInstance.SaveAsFile(target, true);
            }
        }
        private void OperateWatermark()
        {
            // A registered copy has its registration watermarks removed and an unregistered one
            // has them added. The watermark manager's result is kept in ModifyWaterMark.
            if (Registered)
            {
                ModifyWaterMark =
                    View.EditorProjInstance.Document.WatermarkMgr.RemoveRegisterWatermarks(
                        View.RegWatermarkNotifyInstance);
            }
            else
            {
                ModifyWaterMark =
                    View.EditorProjInstance.Document.WatermarkMgr.AddRegisterWatermarks(
                        View.RegWatermarkNotifyInstance);
            }
        }
    }//End Class
}
