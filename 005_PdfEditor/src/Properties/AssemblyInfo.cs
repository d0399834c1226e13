using System.Reflection;

// The version FileVersionInfo and Application.ProductVersion read.
[assembly: AssemblyVersion("1.0.6.0")]
[assembly: AssemblyFileVersion("1.0.6.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PdfEditor.Tests")]
