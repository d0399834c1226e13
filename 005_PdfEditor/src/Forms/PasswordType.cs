namespace PdfEditor.Forms
{
    /// <summary>
    /// Values are distinct bits (1, 2, 4), so they can be combined bitwise.
    /// </summary>
    public enum PasswordType
    {
        Unknow = 1,
        Open = 2,
        Owner = 4
    }
}
