namespace LiveUpdateSpecils
{
    /// <summary>
    /// The kind of build. AppEnvironment.VersionType is never assigned, so the first member, the
    /// normal build, is the one in force.
    /// </summary>
    public enum VersionType
    {
        Normal,
        Beta,
        Human
    }
}
