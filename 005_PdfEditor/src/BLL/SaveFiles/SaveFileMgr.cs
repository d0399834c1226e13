/*
 * Coordinates saving of the editor's PDF through a list of savers. SavePDF queues a PdfFileSaver
 * when the document has no file name or is marked new. It then checks separately whether the
 * document reports that it can be saved, and if so calls JustSavePdf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using nsPDFEditor_CLR;

namespace PdfEditor.BLL.SaveFiles
{
    public class SaveFileMgr : IDisposable
    {
        public EventSaveFile Events { get; private set; }
        private ISaveEditorFormUIView view;

        /// <summary>
        /// Savers queued by SaveAs are appended here and are neither run nor removed in this class.
        /// </summary>
        private List<BaseFileSaver> saver;

        public SaveFileMgr(ISaveEditorFormUIView view)
        {
            Events = new EventSaveFile(this);

            this.view = view;
            saver = new List<BaseFileSaver>();
        }

        public void SavePDF()
        {
            // Both checks run, so a new document can be queued and still reach JustSavePdf.
            if (IsPdfNew) SaveAs(new PdfFileSaver(view));
            if (PdfCanSave) JustSavePdf();
        }

        public void SaveAs(params BaseFileSaver[] optionsSaver)
        {
            saver.AddRange(optionsSaver);
        }

        public void Dispose()
        {
        }

        private bool IsPdfNew
        {
            get
            {
                return string.IsNullOrEmpty(view.EditorProjInstance.FileName) ||
                    view.EditorProjInstance.IsNewFile;
            }
        }
        private bool PdfCanSave
        {
            get
            {
                return view.EditorProjInstance.Document.CanSave;
            }
        }

        private void JustSavePdf() { }
    }//End Class
}
