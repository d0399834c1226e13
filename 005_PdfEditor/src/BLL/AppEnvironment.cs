/*
 * Holds a static read-only VersionType that keeps its type's default value.
 */
namespace PdfEditor.BLL
{
    public static class AppEnvironment
    {
        static public readonly VersionType VersionType;
    }
}
