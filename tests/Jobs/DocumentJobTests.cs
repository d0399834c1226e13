using System.Collections.Generic;
using System.Linq;
using nsPDFEditor_CLR;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PdfEditor.Tests.Jobs
{
    public class DocumentJobTests
    {
        [Fact]
        public void OpenTakesTheOpenPasswordAndRefusesAWrongOne()
        {
            // The file gets an open password and a separate permissions password.
            string path = JobPdf.CreateSecured("user1", "owner1", "Alpha", "Bravo");
            EditorProj proj = JobPdf.Open(path, "user1");
            Assert.True(proj.Loaded);
            Assert.Equal(2, proj.Document.PageCount);

            EditorProj wrong = new EditorProj();
            // LoadFile returns 0 only on success; a wrong password leaves the project unloaded.
            Assert.NotEqual(0, wrong.LoadFile(path, "nope", false));
            Assert.False(wrong.Loaded);
        }

        [Fact]
        public void SaveWhileUnregisteredStampsTheRegisterWatermarkOnEveryPage()
        {
            // The stamp belongs to the unregistered state, which this precondition checks.
            Assert.False(RegisterMgr.EditorRegister.Registered);
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo"));
            // As SaveAsFileAsync does while the program is unregistered.
            proj.Document.WatermarkMgr.AddRegisterWatermarks(new LibPDFNotify());
            string[] pages = JobPdf.Text(JobPdf.SaveAs(proj));
            Assert.Equal(2, pages.Length);
            Assert.All(pages, text => Assert.Contains("Unregistered", text));
        }

        [Fact]
        public void UndoBringsADeletedPageBackAndRedoDeletesItAgain()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo", "Charlie"));
            // Page numbers are 1-based: 2 removes Bravo.
            Assert.True(proj.Document.DeletePages(new List<int> { 2 }));
            Assert.True(proj.Document.Undo());
            Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, JobPdf.Text(JobPdf.SaveAs(proj)).Select(text => text.Trim()));
            Assert.True(proj.Document.Redo());
            Assert.Equal(new[] { "Alpha", "Charlie" }, JobPdf.Text(JobPdf.SaveAs(proj)).Select(text => text.Trim()));
        }

        [Fact]
        public void TheRegisterWatermarkStampLeavesUndoAndRedoAsTheyWere()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo", "Charlie"));
            Assert.True(proj.Document.DeletePages(new List<int> { 2 }));
            Assert.True(proj.Document.Undo());
            // As each unregistered save does.
            proj.Document.WatermarkMgr.AddRegisterWatermarks(new LibPDFNotify());
            Assert.True(proj.Document.Redo());
            proj.Document.WatermarkMgr.AddRegisterWatermarks(new LibPDFNotify());
            Assert.True(proj.Document.Undo());
            string[] pages = JobPdf.Text(JobPdf.SaveAs(proj));
            Assert.Equal(3, pages.Length);
            Assert.All(pages, text => Assert.Single(text.Split('\n'), line => line.Contains("Unregistered")));
        }

        [Fact]
        public void PageJobsShowInTheSavedFile()
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha", "Bravo", "Charlie"));
            PdfDocument document = proj.Document;
            // Inserts a blank 612 by 792 point page at position 1, so the deletion of page 3
            // removes Bravo.
            Assert.True(document.CreateNewPage(1, 612, 792));
            Assert.True(document.DeletePages(new List<int> { 3 }));
            document.RotatePage(90, new List<int> { 1 });
            // As the page view's crop frame does: margins in points, page 3, one page.
            Assert.True(document.CropPage(72, 72, 0, 0, 3, 1));
            string extracted = JobPdf.TempFile();
            // Start 3, End 4 extracts page 3 alone, Charlie.
            Assert.True(document.ExtractPages(new ClrDocument.ClrExtractParams { Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 3, End = 4 } }, FileName = extracted }));

            string saved = JobPdf.SaveAs(proj);
            // The notice text is removed before comparing, so the check holds whether or not the
            // save stamps it.
            Assert.Equal(new[] { "", "Alpha", "Charlie" }, JobPdf.Text(saved).Select(text => text.Replace("Unregistered", "").Trim()));
            PdfSharp.Pdf.PdfDocument read = PdfReader.Open(saved, PdfDocumentOpenMode.Import);
            Assert.Equal(90, read.Pages[0].Rotate);
            // The margins leave page 3's crop box narrower than 612 points.
            Assert.True(read.Pages[2].CropBox.Width < 612);
            Assert.Contains("Charlie", JobPdf.Text(extracted).Single());
        }
    }
}
