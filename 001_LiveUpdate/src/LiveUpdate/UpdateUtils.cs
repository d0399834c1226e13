namespace LiveUpdate
{
    /// <summary>
    /// The pages of the update form.
    /// </summary>
    public static class UpdateUtils
    {
        public enum UpdateStep
        {
            usCheckUpdate,
            usWhatsNew,
            usInformation
        }
    }
}
