using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("nsPDFEditor_CLR")]
[assembly: AssemblyCopyright("Copyright © 2012 Syromex.All Rights Reserved.")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
