using System.Collections.Generic;
using System.IO;
using System.Linq;
using nsPDFEditor_CLR;
using PdfEditor.BLL;
using Xunit;

namespace PdfEditor.Tests.Jobs
{
    public class RuleTests
    {
        [Fact]
        public void WhatCannotBeOpenedOrDoneIsRefused()
        {
            string notPdf = JobPdf.TempFile();
            File.WriteAllText(notPdf, "not a pdf");
            EditorProj none = new EditorProj();
            // A nonzero result means failure; FileInfo also reports the text file invalid.
            Assert.NotEqual(0, none.LoadFile(notPdf, "", false));
            Assert.False(none.Loaded);
            Assert.False(global::PdfEditor.Base.PdfDocument.FileInfo(notPdf).Valid);

            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo"));
            string outside = JobPdf.TempFile();
            // Pages 3 and 4 do not exist in a two-page file: the extract is refused and no file is
            // written.
            Assert.False(proj.Document.ExtractPages(new ClrDocument.ClrExtractParams { FileName = outside, Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 3, End = 5 } } }));
            Assert.False(File.Exists(outside));
            // Deleting every page is refused and the document keeps both.
            Assert.False(proj.Document.DeletePages(new List<int> { 1, 2 }));
            Assert.Equal(2, proj.Document.PageCount);
        }

        [Fact]
        public void AnnotationShapesKeepTheirGeometry()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha"));
            ClrPage page = proj.Document.Pages[0].ClrPage;
            ClrAnnotations annotations = proj.Document.ClrDocument.GetAnnotations();

            ClrLineAnnot line = (ClrLineAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Line);
            line.Rect = new ClrRect(100, 200, 300, 260);
            line.BeginEndPoints = new[] { new ClrPoint(100, 200), new ClrPoint(300, 260) };
            // One ending style per end: none at the start, an open arrow at the finish.
            line.EndingStyle = new[] { ClrLineEndingStylesEnum.None, ClrLineEndingStylesEnum.OpenArrow };
            // AddAnnot returns 0 on success.
            Assert.Equal(0u, annotations.AddAnnot(page, line, null));

            ClrPolyAnnot polygon = (ClrPolyAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Polygon);
            // A polygon is given only vertices; its bounds must cover x 50 to 150 and y 380 to
            // 480.
            polygon.Vertices = new[] { new ClrPoint(50, 400), new ClrPoint(150, 380), new ClrPoint(120, 480) };
            Assert.Equal(0u, annotations.AddAnnot(page, polygon, null));

            List<ClrAnnotation> read = page.GetAnnotationList();
            ClrLineAnnot readLine = (ClrLineAnnot)read.Find(a => a.Type == ClrAnnotTypesEnum.Line);
            // The end point survives the round trip to one decimal place.
            Assert.Equal(300, readLine.BeginEndPoints[1].X, 1);
            Assert.Equal(ClrLineEndingStylesEnum.OpenArrow, readLine.EndingStyle[1]);
            ClrRect bounds = read.Find(a => a.Type == ClrAnnotTypesEnum.Polygon).Rect;
            // RectangleF.Contains excludes the right and bottom edges, so the bounds must reach
            // past 150 and 480.
            Assert.True(bounds.RectangleF.Contains(50, 380) && bounds.RectangleF.Contains(150, 480));
            // The document's finalizer would close it while its page is still read.
            System.GC.KeepAlive(proj);
        }
    }
}
