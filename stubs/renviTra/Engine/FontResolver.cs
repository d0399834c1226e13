// Stand-in for the native PDF engine renviTra (not available): fonts for text that the engine draws with
// PDFsharp. Every family maps to the DejaVu faces the system has (sans, serif or mono, with their real bold
// and italic faces).
using System.IO;
using PdfSharp.Fonts;

namespace renviTra.Engine
{
    internal sealed class DejaVuFontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = familyName.ToLowerInvariant();
            string face = family.Contains("mono") || family.StartsWith("courier") ? "DejaVuSansMono"
                : (family.Contains("serif") && !family.Contains("sans")) || family.StartsWith("times") ? "DejaVuSerif" : "DejaVuSans";
            bool serif = face == "DejaVuSerif";
            string style = bold && italic ? (serif ? "-BoldItalic" : "-BoldOblique")
                : bold ? "-Bold" : italic ? (serif ? "-Italic" : "-Oblique") : string.Empty;
            if (File.Exists(Folder + face + style + ".ttf"))
            {
                return new FontResolverInfo(face + style);
            }
            return new FontResolverInfo(File.Exists(Folder + face + ".ttf") ? face : "DejaVuSans", bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Folder + faceName + ".ttf");
        }

        /// <summary>Installs the resolver once for the process.</summary>
        public static void Install()
        {
            lock (typeof(DejaVuFontResolver))
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
                }
            }
        }
    }
}
