using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PdfEditor")]
[assembly: AssemblyCopyright("Copyright © 2012 Syromex.All Rights Reserved.")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.6.0")]
[assembly: AssemblyFileVersion("1.0.6.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PdfEditor.Tests")]
