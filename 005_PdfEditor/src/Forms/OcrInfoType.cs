/*
 * OcrManual (0) or OcrAuto (1); OcrManual is the default value.
 */
namespace PdfEditor.Forms
{
    public enum OcrInfoType
    {
        OcrManual,
        OcrAuto
    }
}
