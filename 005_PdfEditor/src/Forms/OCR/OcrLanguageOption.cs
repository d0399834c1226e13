/*
 * Checkbox list of OCR languages that converts between checked items and RecognizeLanguages
 * values. InitLanguages fills the list from OcrLanguage.AllowOcrLanguages and must run before
 * SetSelectedOcrLanguage, because that method only walks the items already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using PdfEditor.Base;
using static nsPDFEditor_CLR.OcrEngine;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms.OCR
{
    [ToolboxItem(true)]
    public partial class OcrLanguageOption : GUserControl
    {
        public OcrLanguageOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化语言列表
        /// </summary>
        public void InitLanguages()
        {
            // Appends without clearing, so each call adds the whole set again.
            foreach (OcrLanguage c in OcrLanguage.AllowOcrLanguages)
            {
                this.lbxOcrLanguage.Items.Add(c);
            }
        }

        /// <summary>
        /// 获取当前选中的语种
        /// </summary>
        /// <returns></returns>
        public List<RecognizeLanguages> GetSelectedOcrLanguanges()
        {
            List<RecognizeLanguages> languages = new List<RecognizeLanguages>();
            // Results follow list order, and nothing checked gives an empty list.
            foreach (var item in this.lbxOcrLanguage.CheckedItems)
            {
                OcrLanguage lang = item as OcrLanguage;
                languages.Add(lang.Language);
            }
            return languages;
        }

        /// <summary>
        /// 设置选中的语种
        /// </summary>
        /// <param name="languages"></param>
        public void SetSelectedOcrLanguage(List<RecognizeLanguages> languages)
        {
            // A null list leaves the checks unchanged. Otherwise every item is set: checked when
            // its Language is in the list and unchecked when it is not, so an empty list clears
            // all of them.
            if (languages == null)
                return;
            for (int i = 0; i < this.lbxOcrLanguage.Items.Count; i++)
            {
                OcrLanguage lang = this.lbxOcrLanguage.Items[i] as OcrLanguage;
                if (languages.Contains(lang.Language))
                {
                    this.lbxOcrLanguage.SetItemChecked(i,true);
                }
                else
                {
                    this.lbxOcrLanguage.SetItemChecked(i, false);
                }
            }
        }


    }
}
