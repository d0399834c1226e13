/*
 * Uses a save-file dialog, so the remembered folder is the directory part of the chosen file name.
 */
using System.Windows.Forms;
using System.IO;

namespace PdfEditor.BLL.Selectors
{
    public class FileSelector : CommonSelector
    {
        protected override System.Windows.Forms.CommonDialog CreateDialogInstance()
        {
            return new SaveFileDialog();
        }

        protected override void SetInitFolderPath(System.Windows.Forms.CommonDialog dialog, string folderPath)
        {
            SaveFileDialog d = dialog as SaveFileDialog;
            if (d != null) {
                d.InitialDirectory = folderPath;
            }
        }

        /// <summary>
        /// Path.GetDirectoryName strips the file name; for example, C:\Out\a.pdf gives C:\Out.
        /// </summary>
        protected override string GetSelectFolder(System.Windows.Forms.CommonDialog dialog)
        {
            SaveFileDialog d = dialog as SaveFileDialog;
            if (d != null)
            {
                return Path.GetDirectoryName(d.FileName);
            }
            return "";
        }
    }
}
