/*
 * Carries the settings for one conversion run: source file, passwords, page list, output format,
 * OCR flag and output path. ConvertPDFFile fills it in and passes it to the PDFConverter.
 */
using System;
using System.Collections.Generic;
using PdfEditor.Forms;
using Common.Utils;

namespace PdfEditor.BLL
{
    public class ConverterFileInfo
    {
        public FileFormat OutFormat;
        private string outFile = "";
        public ConverterFileInfo()
        {

            // PageList is created here and has a private setter, so callers add pages to this one
            // list and it is never null.
            PageList = new List<int>();
        }

        public string SrcFile { get; set; }
        public string OwnerPassWord { get; set; }
        public string UserPassWord { get; set; }

        public List<int> PageList { get; private set; }

        public bool OCRMode { get; set; }

        public string OutFile
        {
            //输出的文件可以是文件夹，也可以是一个具体文件
            get { return outFile; }
            set
            {
                outFile = value;
                // When the path is classified as a folder or root, a trailing backslash is added:
                // C:\out becomes C:\out\. A file path is stored unchanged.
                CommonTools.FileType fileType = CommonTools.GetFileType(outFile);
                if (fileType == CommonTools.FileType.Directory ||
                    fileType == CommonTools.FileType.Root)
                {
                    if (!outFile.EndsWith("\\"))
                    {
                        outFile += "\\";
                    }
                }
            }
        }
    }
}
