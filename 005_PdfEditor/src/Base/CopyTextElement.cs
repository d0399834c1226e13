/*
 * Carries a piece of text together with its FontInfo; [Serializable] lets it pass through binary
 * serialization.
 */
using System;

namespace PdfEditor.Base
{
    [Serializable()]
    public class CopyTextElement
    {
        public CopyTextElement()
        {
        }

        public FontInfo FontInfo { get; set; }

        public string Text { get; set; }   
    }
}
