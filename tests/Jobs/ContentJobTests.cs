using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using nsPDFEditor_CLR;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PdfEditor.Tests.Jobs
{
    public class ContentJobTests
    {
        /// <summary>
        /// Returns null when the page has no /Annots entry.
        /// </summary>
        private static PdfArray Annots(string path, int page = 0)
        {
            return PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages[page].Elements.GetArray("/Annots");
        }

        /// <summary>
        /// Counts the first page's /Font resources, to see whether replaced drawings leave fonts
        /// behind.
        /// </summary>
        private static int FontCount(string path)
        {
            return PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages[0].Resources.Elements.GetDictionary("/Font").Elements.Count;
        }

        [Fact]
        public void AnAnnotationIsAddedChangedAndDeleted()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha"));
            LibPdfPage page = proj.Document.Pages[0];
            Annotation square = proj.Document.AnnotationMgr.AnnotationFactory(AnnotationType.Square);
            square.ClrConvertTools = proj.Document.ClrConvertTools;
            square.Rect = new RectangleF(100, 100, 150, 80);
            square.Content = "first";
            Assert.True(page.AddAnnotation(square));
            square.Content = "changed";
            Assert.True(page.ModifyAnnotation(square));
            // The annotation is stored by reference and is followed to its dictionary; the saved
            // file must carry the modified text.
            PdfDictionary saved = (PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)Annots(JobPdf.SaveAs(proj)).Elements[0]).Value;
            Assert.Equal("/Square", saved.Elements.GetName("/Subtype"));
            Assert.Equal("changed", saved.Elements.GetString("/Contents"));

            Assert.True(page.DeleteAnnotation(square));
            // The saved page may drop /Annots or keep it empty; both count as deleted.
            PdfArray none = Annots(JobPdf.SaveAs(proj));
            Assert.True(none == null || none.Elements.Count == 0);
        }

        [Fact]
        public void BookmarksAreAddedRenamedMovedAndDeleted()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo", "Charlie"));
            LibBookmarkMgr bookmarks = proj.Document.BookmarkMgr;
            // Add takes the attributes, a parent (null for top level) and the sibling to follow;
            // page targets count from 1.
            ClrIBookmark first = bookmarks.Add(new ClrBookmarkAttributes { Title = "One", Target = new ClrTarget(1, new ClrPoint(0, 0)) }, null, null);
            ClrIBookmark second = bookmarks.Add(new ClrBookmarkAttributes { Title = "Two", Target = new ClrTarget(2, new ClrPoint(0, 0)) }, null, first);
            ClrIBookmark third = bookmarks.Add(new ClrBookmarkAttributes { Title = "Three", Target = new ClrTarget(3, new ClrPoint(0, 0)) }, null, second);
            // Modify retargets as well as renames: Uno now points at page 3.
            Assert.True(bookmarks.Modify(new ClrBookmarkAttributes { Title = "Uno", Target = new ClrTarget(3, new ClrPoint(0, 0)) }, first));
            Assert.True(bookmarks.Move(first, null, third));
            Assert.True(bookmarks.Delete(second));

            PdfSharp.Pdf.PdfDocument saved = PdfReader.Open(JobPdf.SaveAs(proj), PdfDocumentOpenMode.Import);
            // After the move Uno follows Three, and Two is gone.
            Assert.Equal(new[] { "Three", "Uno" }, saved.Outlines.Select(outline => outline.Title));
            // Target page 3 is index 2 in the saved file.
            Assert.Same(saved.Pages[2], saved.Outlines[1].DestinationPage);
        }

        [Fact]
        public void AWatermarkIsAddedUpdatedAndDeleted()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo"));
            LibWatermarkMgr watermarks = proj.Document.WatermarkMgr;
            Assert.True(watermarks.WatermarksInit());
            // BeginPage and EndPage are 1-based and inclusive: 1 to 2 covers both pages, as
            // Assert.All checks.
            WatermarkInfo info = new WatermarkInfo { ElementType = ClrWaterElementType.Text, Text = "DRAFT", FontFamilyName = "Arial", FontSize = 40, TextColor = Color.Red, Opacity = 100, BeginPage = 1, EndPage = 2 };
            Assert.True(watermarks.Add(LibWatermarkMgr.InfoToClr(watermarks, info)));
            Assert.All(JobPdf.Text(JobPdf.SaveAs(proj)), text => Assert.Contains("DRAFT", text));

            info.Text = "FINAL";
            // Replace swaps the listed watermarks for the new one, so no page keeps the old text.
            Assert.True(watermarks.Replace(new List<ClrWatermark> { watermarks.Watermarks[0] }, LibWatermarkMgr.InfoToClr(watermarks, info)));
            string[] updated = JobPdf.Text(JobPdf.SaveAs(proj));
            Assert.All(updated, text => Assert.Contains("FINAL", text));
            Assert.DoesNotContain(updated, text => text.Contains("DRAFT"));

            Assert.True(watermarks.Delete(watermarks.Watermarks[0]));
            string deleted = JobPdf.SaveAs(proj);
            Assert.DoesNotContain(JobPdf.Text(deleted), text => text.Contains("FINAL"));
            // The page's own font is all that stays: the watermarks' drawings took theirs with them.
            Assert.Equal(1, FontCount(deleted));
        }

        [Fact]
        public void SearchFindsTheWordOnItsPage()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha one", "Bravo two", "Charlie two"));
            ClrSearchResult search = proj.Document.GetSearchList("two", ClrSearchCharType.CaseInsensitive, 1);
            List<uint> pages = new List<uint>();
            for (int page = 0; page < 3; page++)
            {
                search.NextResult(new LibPDFNotify());
                pages.AddRange(search.GetData().Select(hit => hit.PageNum));
            }
            // Hits carry 1-based page numbers: "two" is on the second and third pages.
            Assert.Equal(new uint[] { 2, 3 }, pages);
            // The document's finalizer would close it while the search still reads it.
            GC.KeepAlive(proj);
        }

        [Fact]
        public void ATextRunIsMovedAndAnImageAdded()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha page"));
            LibPdfPage page = proj.Document.Pages[0];
            // The page holds exactly one text element, so Single fails if the content is split.
            Element run = page.GetContent().Single(element => element is TextElement);
            // 200 pixels times 72/96 gives the 150 points the saved file shows.
            Assert.True(page.MoveElement(run, 0, 200));
            using (Bitmap image = new Bitmap(40, 30))
            {
                Assert.NotNull(page.AddImageElement(new PointF(300, 400), image, null));
            }
            string saved = JobPdf.SaveAs(proj);
            using (UglyToad.PdfPig.PdfDocument read = UglyToad.PdfPig.PdfDocument.Open(saved))
            {
                UglyToad.PdfPig.Content.Page first = read.GetPage(1);
                // The moved run is drawn 150 points (200 pixels) lower, over the covered old one.
                Assert.Contains(first.GetWords(), word => word.Text == "Alpha" && word.BoundingBox.Top < 600);
                Assert.Single(first.GetImages());
            }
        }

        [Fact]
        public void ATextRunChangedAgainLeavesNoFontOfTheEarlierDrawingBehind()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha page"));
            LibPdfPage page = proj.Document.Pages[0];
            Assert.True(page.MoveElement(page.GetContent().Single(element => element is TextElement), 0, 10));
            int once = FontCount(JobPdf.SaveAs(proj));
            // Each move redraws the run; three more moves must leave the same font count as one.
            for (int i = 0; i < 3; i++)
            {
                Assert.True(page.MoveElement(page.GetContent().Single(element => element is TextElement), 0, 10));
            }
            Assert.Equal(once, FontCount(JobPdf.SaveAs(proj)));
        }

        [Fact]
        public void MergeAndSplitWriteThePagesAskedFor()
        {
            string first = JobPdf.Create("Alpha", "Bravo");
            string second = JobPdf.Create("Charlie", "Delta");
            string merged = JobPdf.TempFile();
            // An empty page list takes the whole file; ranges are 1-based with End excluded, so
            // Start 2 End 3 takes page 2 alone, Delta.
            ClrDocument.ClrMergeFileParams merge = new ClrDocument.ClrMergeFileParams { OutputFileName = merged, Files = new List<ClrDocument.ClrMergeFileInfo>
            {
                new ClrDocument.ClrMergeFileInfo { FileName = first, Password = "", Pages = new List<ClrDocument.ClrPageRange>() },
                new ClrDocument.ClrMergeFileInfo { FileName = second, Password = "", Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 2, End = 3 } } }
            } };
            Assert.True(global::PdfEditor.Base.PdfDocument.MergerFiles(merge, new LibPDFNotify()));
            Assert.Equal(new[] { "Alpha", "Bravo", "Delta" }, JobPdf.Text(merged).Select(text => text.Trim()));

            EditorProj proj = JobPdf.Open(merged);
            string part = JobPdf.TempFile();
            // Start 2, End 4 on the three merged pages takes pages 2 and 3.
            Assert.True(proj.Document.SpliterDocument(new ClrDocument.ClrExtractParams { FileName = part, Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 2, End = 4 } } }));
            Assert.Equal(new[] { "Bravo", "Delta" }, JobPdf.Text(part).Select(text => text.Trim()));
        }
    }
}
