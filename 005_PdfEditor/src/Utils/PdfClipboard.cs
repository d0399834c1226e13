/*
 * Moves editor objects to and from the system clipboard. Copying stores a List<object> under a
 * private format. A single string or image is also stored under a standard format. Reading prefers
 * the private list and otherwise builds one from plain text and an image. ClipObjType inspects
 * that list so paste code can tell which kind of object waits. All Clipboard calls need an STA
 * thread.
 */
using System;
using PdfEditor.Base;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Diagnostics;
using PdfEditor.BLL;

namespace PdfEditor.Utils
{
    /// <summary>
    /// 剪贴板维护
    /// </summary>
    public static class PdfClipboard
    {
        /// <summary>
        /// PDF编辑器剪贴板格式名称
        /// </summary>
        private const string PdfEditorClipbrdFmt = "PDF_EDITOR10_CLIPBOARD_FORMAT";

        /// <summary>
        /// PDF编辑器剪贴板对象
        /// </summary>
        public static List<object> ClipboardObjs
        {
            get
            {
                try
                {
                    List<object> objs = null;

                    // Errors here, including a call from a non-STA thread, are caught below and
                    // produce null.
                    IDataObject dataObj = Clipboard.GetDataObject();
                    string[] arrayFormats = dataObj.GetFormats();
                    foreach (string format in arrayFormats)
                    {
                        // The format name must match exactly, and the first match ends the scan.
                        if (format == PdfEditorClipbrdFmt)
                        {
                            // as yields null when the stored data isn't a List<object>, which
                            // sends control to the fallback.
                            objs = dataObj.GetData(PdfEditorClipbrdFmt) as List<object>;
                            break;
                        }
                    }

                    // Text is added before the image, so a clipboard holding both yields [text,
                    // image]. An empty clipboard yields an empty list, not null.
                    if (objs == null)
                    {
                        objs = new List<object>();

                        string strText = dataObj.GetData(typeof(string)) as string;
                        System.Drawing.Image clipImg = dataObj.GetData(typeof(System.Drawing.Image)) as System.Drawing.Image;
                        if (!string.IsNullOrEmpty(strText))
                        {
                            objs.Add(strText);
                        }
                        if (clipImg == null)
                        {
                            // Tries the Bitmap format when nothing came back under the Image type.
                            clipImg = dataObj.GetData(typeof(System.Drawing.Bitmap)) as System.Drawing.Image;
                        }
                        if (clipImg != null)
                        {
                            objs.Add(clipImg);
                        }
                    }

                    return objs;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                // Reached only after an exception, so callers must handle null as well as an empty
                // list.
                return null;
            }
            set
            {
                try
                {
                    // The clipboard is cleared first, so assigning null leaves it empty.
                    Clipboard.Clear();

                    if (value != null)
                    {
                        IDataObject dataObj = new DataObject();

                        if (value is List<object>)
                        {
                            dataObj.SetData(PdfEditorClipbrdFmt, value);

                            // With exactly one item, a string or image is also published in a
                            // standard format. Lists of two or more items, and single items of
                            // other types, go only under the private format.
                            if (value.Count == 1)
                            {
                                if (value[0] is string)
                                {
                                    dataObj.SetData(typeof(string), value[0]);
                                }
                                else if (value[0] is System.Drawing.Image)
                                {
                                    // Stores a new Bitmap copy, not the caller's Image instance.
                                    dataObj.SetData(typeof(System.Drawing.Bitmap),
                                        new System.Drawing.Bitmap(value[0] as System.Drawing.Image));
                                }
                            }
                        }
                        // true keeps the data available after this application exits.
                        Clipboard.SetDataObject(dataObj, true);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only traced, so the clipboard may be left cleared.
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        public static string Text
        {
            get
            {
                // Reads standard text directly and bypasses the private format; returns an empty
                // string when there is none.
                if (Clipboard.ContainsText())
                {
                    return Clipboard.GetText();
                }
                return string.Empty;
            }
        }

        public static System.Drawing.Image Image
        {
            get
            {
                if (Clipboard.ContainsImage())
                {
                    return Clipboard.GetImage();
                }
                return null;
            }            
        }

        /// <summary>
        /// 剪贴板中对象类型
        /// </summary>
        public static SelectObjType ClipObjType
        {
            get
            {
                // The clipboard is read once here; Text and Image below read it again.
                List<object> clipObjs = ClipboardObjs;
                if (clipObjs != null && clipObjs.Count > 0)
                {
                    // Items are checked in list order, and the first non-null item of a known type
                    // decides. For example, [42, "abc", image] gives Text, because 42 matches
                    // nothing and "abc" comes next.
                    foreach (var item in clipObjs)
                    {
                        if (item != null)
                        {
                            if (item is CopyAnnots)
                            {
                                return SelectObjType.Annotation;
                            }
                            else if (item is LinkAnnotation)
                            {
                                return SelectObjType.Link;
                            }
                            else if (item is string)
                            {
                                return SelectObjType.Text;
                            }
                            else if (item is CopyElements)
                            {
                                return SelectObjType.Element;
                            }
                            else if (item is System.Drawing.Image)
                            {
                                return SelectObjType.Image;
                            }
                        }
                    }
                }
                
                // Reached when the list is null, empty or holds no recognized item; text wins over
                // an image here too.
                if (!string.IsNullOrEmpty(Text))
                {
                    return SelectObjType.Text;
                }

                if (Image != null)
                {
                    return SelectObjType.Image;
                }


                return SelectObjType.None;
            }
        }

    }

    
}
