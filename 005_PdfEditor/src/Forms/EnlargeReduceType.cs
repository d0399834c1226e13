/*
 * Enlarge or Reduce, with None (0) as the default value.
 */
namespace PdfEditor.Forms
{
    public enum EnlargeReduceType
    {
        None,
        Enlarge,
        Reduce
    }
}
