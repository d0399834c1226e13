namespace LiveUpdate
{
    /// <summary>
    /// The pages of the update form, and how it shows download sizes.
    /// </summary>
    public static class UpdateUtils
    {
        public enum UpdateStep
        {
            usCheckUpdate,
            usWhatsNew,
            usInformation
        }

        /// <summary>
        /// A byte count as bytes, KB or MB with one decimal, for example 1258291 gives "1.2 MB".
        /// </summary>
        public static string GetFileSizeStr(long bytes)
        {
            if (bytes < 1024)
            {
                return bytes + " B";
            }
            if (bytes < 1024 * 1024)
            {
                return (bytes / 1024.0).ToString("0.0") + " KB";
            }
            return (bytes / (1024.0 * 1024.0)).ToString("0.0") + " MB";
        }
    }
}
