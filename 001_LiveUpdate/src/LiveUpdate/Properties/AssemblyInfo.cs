using System.Reflection;

// The version FileVersionInfo and Application.ProductVersion read.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
