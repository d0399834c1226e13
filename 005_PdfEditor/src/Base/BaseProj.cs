/*
 * Base project state holding the current file name, the open and owner passwords, and whether the
 * file is new. LoadFile, SaveFile, SaveAsFile and NewFile are virtual hooks that here only record
 * the name and return 0.
 */
namespace PdfEditor.Base
{
    public class BaseProj
    {
        public string FileName { get; set; }
        public string OpenPassword { get; set; }
        public string OwnerPassword { get; set; }

        public virtual int LoadFile(string fileName, string password, bool isOwnerPwd)
        {
            FileName = fileName;

            // One password argument fills either the owner slot or the open slot, leaving the
            // other one unchanged.
            if (isOwnerPwd)
            {
                OwnerPassword = password;
            }
            else
            {
                OpenPassword = password;
            }

            AfterLoadFile();

            return 0;
        }

        public bool IsNewFile { get; set; }
        
        public virtual int SaveFile()
        {
            // Saving writes back to the current FileName through SaveAsFile with reOpen false.
            SaveAsFile(FileName, false);

            AfterSaveFile();

            return 0;
        }

        public virtual int SaveAsFile(string fileName, bool reOpen)
        {
            FileName = fileName;

            return 0;
        }

        public virtual void NewFile()
        {
            // A new project gets the default name Untitle.pdf and is flagged as new.
            FileName = "Untitle.pdf";
            IsNewFile = true;
        }

        private void AfterLoadFile()
        {

        }

        private void AfterSaveFile()
        {
        }
    }
}
