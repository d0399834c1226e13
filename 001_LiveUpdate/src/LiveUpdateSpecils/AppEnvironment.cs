namespace LiveUpdateSpecils
{
    public static class AppEnvironment
    {
        /// <summary>
        /// Readonly and set by neither an initializer nor the static constructor, so it holds the
        /// enum's default value.
        /// </summary>
        public static readonly VersionType VersionType;

        static AppEnvironment()
        {
        }
    }
}
