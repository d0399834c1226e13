using System.Drawing;
using nsPDFEditor_CLR;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class WatermarkTests
    {
        [Fact]
        public void TextWatermarkIsDrawnKeptAfterSaveAndRemoved()
        {
            string path = TestPdf.Create(new PdfSharp.Drawing.XSize(300, 300), new PdfSharp.Drawing.XSize(300, 300));
            ClrDocument document = TestPdf.Open(path);
            ClrWatermarks watermarks = document.GetWatermarks();
            Assert.True(watermarks.Init(null));
            Assert.Equal(0, watermarks.Count);

            ClrWatermark watermark = watermarks.CreateWatermark();
            ClrWaterText text = new ClrWaterText();
            text.Text = "DRAFT";
            ClrWaterFont font = new ClrWaterFont();
            font.Name = "Arial";
            font.Style = ClrFontStyle.Bold;
            font.Size = 0;
            text.Font = font;
            text.Color = new ClrWaterColor { Alpha = 1, R = 1, G = 0, B = 0 };
            watermark.InsertElement(text);
            watermark.Scale = 0.8f;
            watermark.Opacity = 1;
            watermark.Top = true;
            watermark.Location = new ClrWatermark.WatermarkLocation { VerticalBase = ClrPosKind.MIDDLE, HorizontalBase = ClrPosKind.MIDDLE };
            watermark.PageRange = new ClrWatermark.WatermarkPageRange { BeginPage = 2, EndPage = 2, AddKind = ClrAddKind.All };
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => ((ClrProgressData)data).Permill };
            Assert.True(watermarks.Add(watermark, notify));
            Assert.Equal(ClrNotification.Type.WatermarkAddCallBack, notify.Types[0]);
            Assert.Equal(1000, notify.Data[0]);
            watermark.Dispose();

            Assert.Equal(0, RedPixels(AnnotationTests.Render(document, 1)));
            Assert.True(RedPixels(AnnotationTests.Render(document, 2)) > 500);
            Assert.Equal(0, document.Save(null, true, false));

            ClrDocument reopened = TestPdf.Open(path);
            ClrWatermarks read = reopened.GetWatermarks();
            Assert.Equal(1, read.Count);
            ClrWaterText element = (ClrWaterText)read[0].GetElement();
            Assert.Equal(ClrWaterElementType.Text, element.Type);
            Assert.Equal("DRAFT", element.Text);
            Assert.Equal(1, element.Color.R);
            Assert.Equal(ClrPosKind.CENTER, read[0].Location.HorizontalBase);
            Assert.True(RedPixels(AnnotationTests.Render(reopened, 2)) > 500);

            Assert.True(read.Delete(read[0], null));
            Assert.Equal(0, read.Count);
            Assert.Equal(0, RedPixels(AnnotationTests.Render(reopened, 2)));
        }

        [Fact]
        public void RegisterWatermarkStampsEveryPageApartFromTheOwnWatermarks()
        {
            string path = TestPdf.Create(new PdfSharp.Drawing.XSize(300, 300), new PdfSharp.Drawing.XSize(300, 300));
            ClrDocument document = TestPdf.Open(path);
            ClrWatermarks watermarks = document.GetWatermarks();
            ClrWatermark register = watermarks.CreateWatermark();
            register.InsertElement(new ClrWaterFile { FileType = ClrWaterFileType.PDF, PageNumber = 1, FilePath = TestPdf.CreateWithText("UNREGISTERED") });
            register.Opacity = 0.6f;
            register.Scale = 0.8f;
            register.Location = new ClrWatermark.WatermarkLocation { VerticalBase = ClrPosKind.BOTTOM, VerticalDistance = 10, HorizontalBase = ClrPosKind.LEFT, HorizontalDistance = 10 };
            register.PageRange = new ClrWatermark.WatermarkPageRange { BeginPage = 1, EndPage = 1 };
            Assert.False(document.HasRegisterWatermarks());
            Assert.True(document.AddRegisterWatermarks(register, null));
            Assert.True(document.HasRegisterWatermarks());
            Assert.Equal(0, watermarks.Count);
            Assert.Contains("UNREGISTERED", PageText(document, 1));
            Assert.True(document.UpdateRegisterWateramrks(null));
            Assert.Contains("UNREGISTERED", PageText(document, 2));

            Assert.True(document.RemoveRegisterWatermarks(null));
            Assert.False(document.HasRegisterWatermarks());
            Assert.DoesNotContain("UNREGISTERED", PageText(document, 1));
        }

        private static string PageText(ClrDocument document, int pageNumber)
        {
            ClrTextReader reader = document.GetPage(pageNumber).ReadTextModule();
            reader.SelectAll();
            return reader.GetSelectedString();
        }

        private static int RedPixels(Bitmap picture)
        {
            int count = 0;
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    Color pixel = picture.GetPixel(x, y);
                    count += pixel.R > 200 && pixel.G < 80 && pixel.B < 80 ? 1 : 0;
                }
            }
            return count;
        }
    }
}
