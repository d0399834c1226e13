/*
 * Shows a file or folder dialog that opens in a remembered folder, and reports the folder the user
 * picks through the Init and Save events. CreateDialog must come first: it asks Init for the start
 * folder, falling back to the Personal folder when no handler is set or the folder does not exist.
 * OpenDialog then shows the dialog again until the chosen folder is writable or the user cancels.
 * Save is raised only for a folder that differs from the start folder, ignoring case. Subclasses
 * supply the concrete dialog and how its folder is set and read.
 */
using System;
using System.IO;

using PdfEditor.Forms;

namespace PdfEditor.BLL.Selectors
{
    public abstract class CommonSelector
    {
        #region Delegates

        #endregion

        #region Define delegates declaration
        #endregion

        #region Define events

        #endregion

        #region Define Event Delegates
        #endregion

        #region Constructors
        protected CommonSelector()
        {
        }
        #endregion

        #region Internal classes
        #endregion

        #region Class constants
        #endregion

        #region Enumerations
        #endregion

        #region Class variables
        //初始文件夹
        private string initFolderPath = "";
        //选择文件夹
        private string selectFolderPath = "";

        private static string Default_InitFolderPath
            = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        #endregion

        #region Properties

        #endregion

        #region Public methods
        
        #endregion

        #region Instance methods
        public event InitSelectorFolderPathHandler Init;
        public event SaveLastSelectPathHandler Save;

        public System.Windows.Forms.CommonDialog CreateDialog()
        {
            System.Windows.Forms.CommonDialog diag = CreateDialogInstance();
            // OpenDialog throws while initFolderPath is still empty, which enforces calling
            // CreateDialog first.
            initFolderPath = this.OnInit(); 
            SetInitFolderPath(diag, initFolderPath);
            return diag;
        }

        public System.Windows.Forms.DialogResult OpenDialog(System.Windows.Forms.CommonDialog dialog, System.Windows.Forms.Form form, bool autoSave)
        {
            if (initFolderPath == "")
            {
                throw new System.NullReferenceException("需要先执行CreateDialog");
            }

            System.Windows.Forms.DialogResult ret = dialog.ShowDialog(form);
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                selectFolderPath = GetSelectFolder(dialog);
          
                // An unwritable folder shows a message, resets the dialog to the start folder and
                // recurses. The returned result is therefore that of the last dialog shown, and
                // cancelling the retry returns the cancel result and skips saving.
                if (!CheckFolderAvailable(selectFolderPath))
                {
                    MsgFolderUnavailable(form);
                    SetInitFolderPath(dialog, initFolderPath);
                    ret = OpenDialog(dialog, form, autoSave);
                }
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    if (autoSave) {
                        SaveLastFolder();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Save is raised only when both paths are set and they differ ignoring case. For example,
        /// starting in C:\Docs and picking c:\docs raises nothing.
        /// </summary>
        public void SaveLastFolder()
        {
            if (!string.IsNullOrEmpty(initFolderPath) && 
                    !string.IsNullOrEmpty(selectFolderPath) &&
                        string.Compare(selectFolderPath, initFolderPath, true) != 0)
            {
                if (Save != null)
                {
                    Save(selectFolderPath);
                }
            }
        }

        /// <summary>
        /// A path from the Init handler is discarded when it is not an existing directory, which
        /// includes null or empty.
        /// </summary>
        protected virtual string OnInit()
        {
            string lastPath = Default_InitFolderPath;
            if (Init != null)
            {
                lastPath = Init();
            }

            if (!Directory.Exists(lastPath))
            {
                lastPath = Default_InitFolderPath;
            }
            return lastPath;
        }
        /// <summary>
        /// Raises Save without the path comparison that SaveLastFolder makes.
        /// </summary>
        protected virtual void OnSave(string lastPath)
        {
            if (Save != null)
            {
                Save(lastPath);
            }
        }

        protected bool CheckFolderAvailable(string folder)
        {
            return Common.Utils.CommonTools.IsPathCanWrite(folder);
        }

        protected void MsgFolderUnavailable(System.Windows.Forms.Form form)
        {
            MsgForm.ShowMsg(form, global::BLL.CommonLanguages.Info_DirCanNotWrite);
        }

        protected abstract System.Windows.Forms.CommonDialog CreateDialogInstance();
        protected abstract void SetInitFolderPath(System.Windows.Forms.CommonDialog dialog, string folderPath);
        protected abstract string GetSelectFolder(System.Windows.Forms.CommonDialog dialog);
        #endregion

        #region Event Handlers

        #endregion

        #region Operators
        #endregion
    }
}
