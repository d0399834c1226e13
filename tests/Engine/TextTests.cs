using System.Collections.Generic;
using nsPDFEditor_CLR;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class TextTests
    {
        [Fact]
        public void SearchFindsEachHitWithItsPageAndBox()
        {
            ClrDocument document = TestPdf.Open(TestPdf.CreateWithText("Hello World and world", "nothing here", "WORLD end"));
            ClrSearchResult search = document.SearchText("world", ClrSearchCharType.CaseInsensitive, 1);
            RecordingNotification notify = new RecordingNotification();
            List<ClrSearchData> hits = new List<ClrSearchData>();
            for (int page = 0; page < 3; page++)
            {
                search.NextResult(notify);
                hits.AddRange(search.GetData());
            }
            Assert.Equal(new object[] { false, false, true }, notify.Data.ToArray());
            Assert.Equal(ClrNotification.Type.Searching, notify.Types[0]);
            Assert.Equal(new uint[] { 1, 1, 3 }, hits.ConvertAll(hit => hit.PageNum).ToArray());
            Assert.Equal("Hello World and world", hits[0].SearchString);
            Assert.Equal(new uint[] { 6, 10 }, new[] { hits[0].BeginPos, hits[0].EndPos });
            ClrRegn box = hits[0].Rect[0];
            Assert.InRange(box.RegnPoints[0].Y, 60, 80);
            Assert.InRange(box.RegnPoints[0].X, 120, 160);
            Assert.True(box.RegnPoints[2].X > box.RegnPoints[0].X + 40);

            ClrSearchResult exact = document.SearchText("World", ClrSearchCharType.MatchCase, 1);
            exact.NextPage(notify);
            Assert.Single(exact.GetData());
            exact.NextPage(notify);
            Assert.Equal(ClrNotification.Type.CLR_NOTIFY_SEARCH_NODATA, notify.Types[notify.Types.Count - 1]);
            exact.NextPage(notify);
            Assert.Empty(exact.GetData());
        }

        [Fact]
        public void SelectionGivesTheTextBetweenTwoPoints()
        {
            ClrDocument document = TestPdf.Open(TestPdf.CreateWithText("Hello World and world"));
            ClrTextReader reader = document.GetPage(1).ReadTextModule();
            Assert.True(reader.Select(new ClrPoint(74, 80), new ClrPoint(185, 80)));
            Assert.Equal("Hello World", reader.GetSelectedString());
            List<ClrRegn> regions = null;
            Assert.True(reader.GetRefRegn(ref regions));
            Assert.Single(regions);
            Assert.True(reader.Select(new ClrPoint(200, 80)));
            Assert.Equal("and", reader.GetSelectedString());
            List<ClrTextAttr> attributes = null;
            reader.GetTextAttr(ref attributes);
            Assert.Equal(20, attributes[0].FontSize, 0);
            Assert.Contains("DejaVu", attributes[0].FontName);
        }
    }
}
