/*
 * Uses a folder browser dialog captioned with the product name, so both the start folder and the
 * chosen folder are its SelectedPath.
 */
using System.Windows.Forms;

namespace PdfEditor.BLL.Selectors
{
    public class FolderSelector : CommonSelector
    {
        protected override System.Windows.Forms.CommonDialog CreateDialogInstance()
        {
            
            return new FolderBrowserDialog() { Description = AppSetting.ProductName };
        }

        protected override void SetInitFolderPath(System.Windows.Forms.CommonDialog dialog, string folderPath)
        {
            FolderBrowserDialog d = dialog as FolderBrowserDialog;
            if (d != null)
            {
                d.SelectedPath = folderPath;
            }
        }

        /// <summary>
        /// A dialog of any other type yields an empty folder name.
        /// </summary>
        protected override string GetSelectFolder(System.Windows.Forms.CommonDialog dialog)
        {
            FolderBrowserDialog d = dialog as FolderBrowserDialog;
            if (d != null)
            {
                return d.SelectedPath;
            }
            return "";
        }
    }
}
