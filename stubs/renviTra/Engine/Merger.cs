// Stand-in for the native PDF engine renviTra (not available): merging page ranges of several files into
// one, with PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace renviTra.Engine
{
    internal static class Merger
    {
        public static bool Merge(IList<MergeInput> inputs, string outputFile, Func<int, bool> reportBadInput, Func<int, bool> progress)
        {
            PdfDocument output = new PdfDocument();
            for (int i = 0; i < inputs.Count; i++)
            {
                MergeInput input = inputs[i];
                PdfDocument source;
                try
                {
                    source = string.IsNullOrEmpty(input.Password)
                        ? PdfReader.Open(input.FileName, PdfDocumentOpenMode.Import)
                        : PdfReader.Open(input.FileName, input.Password, PdfDocumentOpenMode.Import);
                }
                catch (Exception)
                {
                    if (reportBadInput == null || !reportBadInput(i))
                    {
                        return false;
                    }
                    continue;
                }
                List<KeyValuePair<int, int>> ranges = input.Ranges.Count > 0 ? input.Ranges : new List<KeyValuePair<int, int>> { new KeyValuePair<int, int>(1, source.PageCount) };
                AddPages(output, source, ranges);
                if (progress != null && !progress((i + 1) * 1000 / inputs.Count))
                {
                    return false;
                }
            }
            if (output.PageCount == 0)
            {
                return false;
            }
            try
            {
                output.Save(outputFile);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>Adds the pages of the 1-based ranges (inclusive, either order) of source to output.</summary>
        public static void AddPages(PdfDocument output, PdfDocument source, IEnumerable<KeyValuePair<int, int>> ranges)
        {
            foreach (KeyValuePair<int, int> range in ranges)
            {
                int step = range.Key <= range.Value ? 1 : -1;
                for (int number = range.Key; ; number += step)
                {
                    if (number >= 1 && number <= source.PageCount)
                    {
                        output.AddPage(source.Pages[number - 1]);
                    }
                    if (number == range.Value)
                    {
                        break;
                    }
                }
            }
        }
    }
}
