using System.Collections.Generic;
using System.Drawing;
using nsPDFEditor_CLR;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class ElementTests
    {
        [Fact]
        public void TextElementsCarryTheWordsSizeAndBoxOfTheText()
        {
            ClrDocument document = TestPdf.Open(TestPdf.CreateWithText("Hello World and world"));
            List<ClrElement> content = document.GetPage(1).GetContent();
            ClrTextElement text = Assert.IsType<ClrTextElement>(Assert.Single(content));
            Assert.Equal(ClrElementType.Text, text.GetType());
            Assert.Equal("Hello World and world", text.GetTextString());
            Assert.Equal(20, text.GetTextAttr().FontSize, 1);
            Assert.Equal(72, text.Rect.Left, 0);
            Assert.InRange(text.Rect.Bottom, 92, 98);
            Assert.True(text == document.GetPage(1).FetchTextBlockAtPoint(new ClrPoint(100, 85)));
            Assert.Null(document.GetPage(1).FetchContentAtPoint(new ClrPoint(400, 400)));
        }

        [Fact]
        public void MovedTextIsAtTheNewPlaceAfterSaveAndTypingReplacesTheSelection()
        {
            string path = TestPdf.CreateWithText("Hello World");
            ClrDocument document = TestPdf.Open(path);
            ClrPage page = document.GetPage(1);
            ClrTextElement text = page.FetchTextBlockAtPoint(new ClrPoint(80, 85));
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => ((ClrContentChangedNotifyData)data).PageNumber };
            Assert.True(page.MoveElement(text, 100, 200, notify));
            Assert.Equal(ClrNotification.Type.ElementsChanged, notify.Types[0]);
            Assert.Equal(1, notify.Data[0]);
            Assert.Equal(0, document.Save(null, true, false));

            ClrDocument reopened = TestPdf.Open(path);
            ClrPage moved = reopened.GetPage(1);
            ClrTextElement element = (ClrTextElement)Assert.Single(moved.GetContent());
            Assert.Equal(172, element.Rect.Left, 0);
            Assert.Null(moved.FetchContentAtPoint(new ClrPoint(80, 85)));
            ClrTextReader reader = moved.ReadTextModule();
            Assert.True(reader.Select(new ClrPoint(180, 285)));
            Assert.Equal("Hello", reader.GetSelectedString());

            ClrTextLayout layout = moved.ModifyTextModule(element, null);
            Assert.True(layout.Select(new ClrPoint(element.Rect.Right + 1, element.Rect.Top + 5)));
            Assert.True(layout.InsertChars("!"));
            Assert.True(layout.DeleteAChar(ClrDeleteCharType.BackSpace));
            Assert.True(layout.DeleteAChar(ClrDeleteCharType.BackSpace));
            Assert.True(layout.SelectAll());
            Assert.True(layout.InsertChars("Bye"));
            Assert.Equal("Bye", ((ClrTextElement)Assert.Single(moved.GetContent())).GetTextString());
            Assert.True(layout.SetFontSize(30));
            Assert.Equal(30, ((ClrTextElement)moved.GetContent()[0]).GetTextAttr().FontSize);
        }

        [Fact]
        public void AddedImageHasItsSizeOnThePageAfterSave()
        {
            string path = TestPdf.Create(new PdfSharp.Drawing.XSize(300, 300));
            ClrDocument document = TestPdf.Open(path);
            using (Bitmap picture = new Bitmap(40, 20))
            {
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.Red);
                }
                ClrImageElement added = document.GetPage(1).AddImageElement(new ClrPoint(100, 50), picture, "red.png", null);
                Assert.NotNull(added);
            }
            Assert.Equal(0, document.Save(null, true, false));

            ClrDocument reopened = TestPdf.Open(path);
            ClrImageElement image = Assert.IsType<ClrImageElement>(reopened.GetPage(1).GetContent().Find(e => e.GetType() == ClrElementType.Image));
            Assert.Equal(new RectangleF(100, 50, 40, 20), image.RectangleF);
            Assert.Equal(new Size(40, 20), image.ImageData.Size);
            Color middle = AnnotationTests.Render(reopened, 1).GetPixel(120, 60);
            Assert.True(middle.R > 200 && middle.G < 60);
        }
    }
}
