/*
 * Mutable value type pairing an InsertItemType with its string value; assignment copies both
 * fields.
 */
using System;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    public struct InsertItem
    {
        public InsertItem(InsertItemType charType, String val)
        {
            this.InsertItemType = charType;
            this.Value = val;
        }

        public InsertItemType InsertItemType;
        public String Value;
    }
}
