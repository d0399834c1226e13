using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using nsPDFEditor_CLR;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class AnnotationTests
    {
        [Fact]
        public void HighlightAndNoteKeepTheirColourAndTextAfterSave()
        {
            string path = TestPdf.CreateWithText("Hello World and world");
            ClrDocument document = TestPdf.Open(path);
            ClrPage page = document.GetPage(1);
            ClrAnnotations annotations = document.GetAnnotations();

            ClrTextMarkupAnnot highlight = (ClrTextMarkupAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Highlight);
            highlight.Rect = new ClrRect(72, 72, 190, 96);
            highlight.QuardPoints = new List<ClrRegn> { new ClrRegn(72, 72, 190, 72, 190, 96, 72, 96) };
            highlight.Color = Colour(1, 1, 0);
            highlight.Author = "Reviewer";
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => ((ClrAnnotNotifyData)data).PageNumber };
            Assert.Equal(0u, annotations.AddAnnot(page, highlight, notify));
            Assert.Equal(ClrNotification.Type.AnnotationAdded, notify.Types[0]);
            Assert.Equal(1, notify.Data[0]);

            ClrTextAnnot note = (ClrTextAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Text);
            note.Rect = new ClrRect(400, 300, 420, 320);
            note.Contents = "Remember this";
            note.Color = Colour(0, 0, 1);
            note.TextName = ClrTextNameEnum.Comment;
            Assert.Equal(0u, annotations.AddAnnot(page, note, null));
            Assert.Equal(2, annotations.SizeOfPage(1));

            ClrAnnotation found = page.FetchAnnotationAtPoint(new ClrPoint(410, 310), false);
            Assert.True(found == note);
            found.Contents = "Changed";
            Assert.Equal(0u, page.ModifyAnnot(found, found, null));
            Assert.Equal(0, document.Save(null, true, false));

            ClrDocument reopened = TestPdf.Open(path);
            List<ClrAnnotation> list = reopened.GetPage(1).GetAnnotationList();
            ClrTextMarkupAnnot readHighlight = (ClrTextMarkupAnnot)list.Find(a => a.Type == ClrAnnotTypesEnum.Highlight);
            Assert.Equal(new float[] { 1, 1, 0 }, readHighlight.Color.Color);
            Assert.Equal("Reviewer", readHighlight.Author);
            Assert.Equal(72, readHighlight.QuardPoints[0].RegnPoints[0].X, 1);
            Assert.Equal(96, readHighlight.QuardPoints[0].RegnPoints[2].Y, 1);
            ClrTextAnnot readNote = (ClrTextAnnot)list.Find(a => a.Type == ClrAnnotTypesEnum.Text);
            Assert.Equal("Changed", readNote.Contents);
            Assert.Equal(ClrTextNameEnum.Comment, readNote.TextName);
            Assert.Equal(new float[] { 0, 0, 1 }, readNote.Color.Color);

            Bitmap picture = Render(reopened, 1);
            Color marked = picture.GetPixel(75, 94);
            Assert.True(marked.R > 200 && marked.G > 200 && marked.B < 100);

            Assert.Equal(0u, reopened.GetPage(1).DeleteAnnots(new List<ClrAnnotation> { readNote }, null));
            Assert.Single(reopened.GetPage(1).GetAnnotationList().FindAll(a => a.Type != ClrAnnotTypesEnum.Popup));
        }

        [Fact]
        public void LineIsReadBackWithItsEndsAndEndings()
        {
            ClrDocument document = TestPdf.Open(TestPdf.CreateWithText("Hello"));
            ClrPage page = document.GetPage(1);
            ClrLineAnnot line = (ClrLineAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Line);
            line.Rect = new ClrRect(100, 200, 300, 260);
            line.BeginEndPoints = new[] { new ClrPoint(100, 200), new ClrPoint(300, 260) };
            line.EndingStyle = new[] { ClrLineEndingStylesEnum.None, ClrLineEndingStylesEnum.OpenArrow };
            line.Color = Colour(1, 0, 0);
            Assert.Equal(0u, document.GetAnnotations().AddAnnot(page, line, null));

            ClrLineAnnot read = (ClrLineAnnot)page.GetAnnotationList().Find(a => a.Type == ClrAnnotTypesEnum.Line);
            Assert.Equal(300, read.BeginEndPoints[1].X, 1);
            Assert.Equal(260, read.BeginEndPoints[1].Y, 1);
            Assert.Equal(ClrLineEndingStylesEnum.OpenArrow, read.EndingStyle[1]);
        }

        private static ClrAnnotColor Colour(float r, float g, float b)
        {
            ClrAnnotColor colour = new ClrAnnotColor(ClrColorSpecification.RGB, true);
            colour.Color = new[] { r, g, b };
            return colour;
        }

        internal static Bitmap Render(ClrDocument document, int pageNumber)
        {
            ClrPageRender render = document.GetRender();
            Bitmap picture = null;
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => picture = render.DetachOutput() };
            render.AddtoNextTask(Factory.CreateClrRenderTask(document.GetPage(pageNumber), new ClrRect(0, 0, -1, -1), 0, 72, false, true, notify));
            lock (notify.Types)
            {
                Assert.True(notify.Types.Count > 0 || Monitor.Wait(notify.Types, 20000));
            }
            render.Release(true);
            return picture;
        }
    }
}
