/*
 * Keeps the OCR reminder flag and the chosen recognition languages in a form that XML
 * serialization can store. Languages are serialized as integers through LanguagesInt, while the
 * enum list SelectedLanguages is excluded. The two properties share their backing lists. The first
 * read of SelectedLanguages converts the stored integers, and from then on every read of
 * LanguagesInt rebuilds the integers from the enum list.
 */
using System.Collections.Generic;
using PdfEditor.Forms;

namespace PdfEditor.BLL
{
    public class OcrConfig
    {
        //不提醒
        public bool OcrNotReminder { get; set; }

        //OCR识别语言
        private List<int> languagesInt;

        /// <summary>
        /// Rebuilt from selectedLanguages on read once that has been built; before then the stored
        /// values are returned, and they seed SelectedLanguages on its first read.
        /// </summary>
        public List<int> LanguagesInt
        {
            get
            {
                //这里属性控制存储int类型,目的是为了反序列化时,存入真正的值,而不是序号
                if (selectedLanguages == null)
                {
                    if (languagesInt == null)
                    {
                        languagesInt = new List<int>();
                    }
                    return languagesInt;
                }
                // Each read returns a new list, so items added to a list obtained earlier are
                // lost. A value assigned through the setter is also replaced on the next read.
                languagesInt = new List<int>();
                foreach (nsPDFEditor_CLR.OcrEngine.RecognizeLanguages language in selectedLanguages)
                {
                    languagesInt.Add((int)language);
                }
                return languagesInt;
            }
            set
            {
                languagesInt = value;
            }
        }

        private List<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages> selectedLanguages;
        /* 此处用xmlIgnore属性是不想在反序列化时报错, 因为selectedLanguage是不能序列化的类型
         * SelectedLanguages 属性是根据languagesInt 的int型转换成nsPDFEditor_CLR.OcrEngine.RecognizeLanguages 类型,
         * SelectedLanguages 是可以进行序列化的.
         * 这样的目的语言存储为int能够更符合读取,反序列化时select不会丢失
         */
        [System.Xml.Serialization.XmlIgnore]
        public List<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages> SelectedLanguages
        {
            get 
            {
                // Built once; later changes to languagesInt are not picked up unless this list is
                // set back to null.
                if (selectedLanguages == null)
                {
                    selectedLanguages = new List<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages>();
                    if (languagesInt != null)
                    {
                        foreach (int language in languagesInt)
                        {
                            selectedLanguages.Add((nsPDFEditor_CLR.OcrEngine.RecognizeLanguages)language);
                        }
                    }
                }
                // An empty list, whether stored, converted from no integers or assigned through
                // the setter, becomes a single default language. So this getter never returns an
                // empty list, and LanguagesInt then yields that one value.
                if (selectedLanguages.Count == 0)
                {
                    selectedLanguages = new List<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages>() { Base.OcrLanguage.DefaultLanguage };
                }
                return selectedLanguages;
            }
            set { selectedLanguages = value; }
        }
    }
}
