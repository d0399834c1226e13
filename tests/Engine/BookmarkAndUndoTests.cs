using System.Collections.Generic;
using nsPDFEditor_CLR;
using PdfSharp.Drawing;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class BookmarkAndUndoTests
    {
        [Fact]
        public void BookmarkTreeIsEditedAndReadBackAfterSave()
        {
            string path = TestPdf.Create(new XSize(595, 842), new XSize(595, 842), new XSize(595, 842));
            ClrDocument document = TestPdf.Open(path);
            ClrBookmarks bookmarks = document.GetBookmarks();
            RecordingNotification notify = new RecordingNotification();
            ClrIBookmark first = bookmarks.Add(Attributes("One", 1), null, null, notify);
            ClrIBookmark second = bookmarks.Add(Attributes("Two", 2), null, first, notify);
            ClrIBookmark child = bookmarks.Add(Attributes("Child", 3), first, null, notify);
            Assert.Equal(ClrNotification.Type.Insert_Bookmark, notify.Types[0]);
            Assert.True(((ClrIBookmark)notify.Data[1]).Equals(second));

            Assert.True(bookmarks.Modify(Attributes("Renamed", 2), second, notify));
            Assert.True(bookmarks.Move(second, null, null, notify));
            Assert.False(bookmarks.Move(first, child, null, notify));
            Assert.Equal(0, document.Save(null, true, false));

            ClrBookmarks reread = TestPdf.Open(path).GetBookmarks();
            Assert.Equal(2u, reread.GetAllChildrenCount());
            Assert.Equal("Renamed", reread.GetChild(0).Title);
            ClrIBookmark one = reread.GetChild(1);
            Assert.Equal("One", one.Title);
            Assert.Equal("Child", one.FirstChild.Title);
            Assert.Null(one.FirstChild.Next);
            Assert.Equal(3, one.FirstChild.GetTarget(reread).PageNumber);
            Assert.Equal(1, one.GetTarget(reread).PageNumber);
        }

        private static ClrBookmarkAttributes Attributes(string title, int page)
        {
            ClrBookmarkAttributes attributes = new ClrBookmarkAttributes();
            attributes.Title = title;
            attributes.Target = new ClrTarget(page, new ClrPoint(10, 20));
            return attributes;
        }

        [Fact]
        public void UndoBringsADeletedPageBackAndRedoDeletesItAgain()
        {
            ClrDocument document = TestPdf.Open(TestPdf.Create(new XSize(301, 800), new XSize(302, 800)));
            RecordingNotification pages = new RecordingNotification();
            Assert.False(document.CanUndo());
            Assert.True(document.DeletePages(new List<int> { 1 }, pages));
            Assert.Equal(1, document.GetPageCount());
            Assert.True(document.CanUndo());

            Assert.True(document.Undo());
            Assert.Equal(2, document.GetPageCount());
            // The editor reloads its pages when the page operations' listener hears of the undo.
            Assert.Equal(ClrNotification.Type.Insert_Page, pages.Types[pages.Types.Count - 1]);
            Assert.Equal(301, TestPdf.PageSize(document, 1).Width);
            Assert.True(document.CanRedo());

            Assert.True(document.Redo());
            Assert.Equal(1, document.GetPageCount());
            Assert.Equal(302, TestPdf.PageSize(document, 1).Width);

            document.StartOperation();
            document.RotatePage(90, new List<int> { 1 }, null);
            document.RotatePage(90, new List<int> { 1 }, null);
            document.EndOperation();
            Assert.Equal(180, document.GetPage(1).GetRotate());
            Assert.True(document.Undo());
            Assert.Equal(0, document.GetPage(1).GetRotate());
            document.GetOperationStack().Clear();
            Assert.False(document.CanUndo());
        }
    }
}
