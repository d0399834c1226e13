namespace PdfEditor.Forms
{
    /// <summary>
    /// Values are distinct bits (1, 2, 4), so they can be combined bitwise. None (and NoEdit, a
    /// document without edit rights) asks for the owner password again.
    /// </summary>
    public enum PasswordType
    {
        None = 0,
        NoEdit = None,
        Unknow = 1,
        Open = 2,
        Owner = 4,
        UserAndOwner = Open | Owner
    }
}
