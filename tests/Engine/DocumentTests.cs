using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using nsPDFEditor_CLR;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PdfEditor.Tests.Engine
{
    public class DocumentTests
    {
        private static readonly XSize A4 = new XSize(595, 842);
        private static readonly XSize Letter = new XSize(612, 792);

        [Fact]
        public void OpensAFileWithItsPageCountAndSizes()
        {
            string path = TestPdf.Create(A4, Letter);
            PdfDocument turned = PdfReader.Open(path, PdfDocumentOpenMode.Modify);
            turned.Pages[1].Rotate = 90;
            turned.Save(path);

            ClrDocument document = TestPdf.Open(path);
            Assert.Equal(2, document.GetPageCount());
            Assert.Equal(new Size(595, 842), TestPdf.PageSize(document, 1));
            Assert.Equal(new Size(792, 612), TestPdf.PageSize(document, 2));
            Assert.Equal(90, document.GetPage(2).GetRotate());
            uint width = 0, height = 0;
            document.GetPage(1).GetPageSize(144, 144, ref width, ref height);
            Assert.Equal(new Size(1190, 1684), new Size((int)width, (int)height));
            Assert.Equal(ClrDocument.ClrPermissionType.NotLimited, document.GetPermissionType());
            document.Dispose();

            string notPdf = TestPdf.TempFile();
            File.WriteAllText(notPdf, "not a pdf");
            Assert.Equal(1, ClrDocument.GetInstance().Open(notPdf, "", ""));
            Assert.False(ClrDocument.FileInfo(notPdf).Valid);
        }

        [Fact]
        public void PasswordsDecideTheRights()
        {
            PdfDocument doc = PdfReader.Open(TestPdf.Create(A4), PdfDocumentOpenMode.Modify);
            doc.SecuritySettings.UserPassword = "user";
            doc.SecuritySettings.OwnerPassword = "owner";
            doc.SecuritySettings.PermitPrint = false;
            string path = TestPdf.TempFile();
            doc.Save(path);

            ClrFileInformation info = ClrDocument.FileInfo(path);
            Assert.True(info.Valid && info.Encrypted && info.NeedPassword);
            Assert.Equal(4, ClrDocument.GetInstance().Open(path, "wrong", "wrong"));

            ClrDocument asUser = TestPdf.Open(path, "user");
            Assert.Equal(ClrDocument.ClrPermissionType.UserPermission, asUser.GetPermissionType());
            Assert.True(asUser.HasUserPassword() && asUser.HasOwnerPassword());
            Assert.False(asUser.GetAccessPermissions(ClrDocument.ClrPermissionType.UserPermission).PrintingAllowed);
            Assert.True(asUser.GetAccessPermissions(ClrDocument.ClrPermissionType.UserPermission).ContentCopyingAllowed);
            Assert.False(asUser.DeletePages(new List<int> { 1 }, null));
            Assert.False(asUser.AuthenticateOwner("user"));
            Assert.True(asUser.AuthenticateOwner("owner"));
            Assert.Equal(ClrDocument.ClrPermissionType.OwnerPermission, asUser.GetPermissionType());

            ClrDocument asOwner = TestPdf.Open(path, "owner");
            Assert.Equal(ClrDocument.ClrPermissionType.OwnerPermission, asOwner.GetPermissionType());
            Assert.True(asOwner.GetAccessPermissions().PrintingAllowed);

            // Saving keeps the security, the open password included.
            string saved = TestPdf.TempFile();
            Assert.Equal(0, asOwner.SaveAs(saved, null, false));
            Assert.Equal(4, ClrDocument.GetInstance().Open(saved, "", ""));
            Assert.Equal(ClrDocument.ClrPermissionType.UserPermission, TestPdf.Open(saved, "user").GetPermissionType());
        }

        [Fact]
        public void RendersThePageWithItsText()
        {
            ClrDocument document = TestPdf.Open(TestPdf.Create(A4));
            ClrPageRender render = document.GetRender();
            Bitmap picture = null;
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => picture = render.DetachOutput() };
            ClrPage page = document.GetPage(1);
            using (ClrRenderTask task = Factory.CreateClrRenderTask(page, new ClrRect(0, 0, -1, -1), 0, 72, false, true, notify))
            {
                Assert.True(render.AddtoNextTask(task));
            }
            lock (notify.Types)
            {
                Assert.True(notify.Types.Count > 0 || Monitor.Wait(notify.Types, 20000));
            }
            Assert.Equal(ClrNotification.Type.RenderPageSuccess, notify.Types[0]);
            Assert.Equal(1, notify.Data.Count);
            Assert.Equal(new Size(595, 842), picture.Size);
            Assert.True(DarkPixels(picture, new Rectangle(72, 72, 180, 40)) > 100);
            Assert.Equal(0, DarkPixels(picture, new Rectangle(72, 400, 300, 300)));
            render.Release(true);
            Assert.False(render.AddtoNextTask(Factory.CreateClrRenderTask(page, new ClrRect(0, 0, -1, -1), 0, 72, false, true, null)));
        }

        private static int DarkPixels(Bitmap bitmap, Rectangle area)
        {
            int dark = 0;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        dark++;
                    }
                }
            }
            return dark;
        }

        [Fact]
        public void PageChangesShowAfterSaveAndReopen()
        {
            ClrDocument document = TestPdf.Open(TestPdf.Create(new XSize(301, 800), new XSize(302, 800), new XSize(303, 800)));
            ClrDocument other = TestPdf.Open(TestPdf.Create(new XSize(401, 800), new XSize(402, 800)));
            ClrPage third = document.GetPage(3);

            Assert.True(document.InsertPages(2, new List<ClrPage> { other.GetPage(2) }, null));
            Assert.Equal(4, third.PageNumber);
            RecordingNotification notify = new RecordingNotification { OnNotify = (type, data) => ((ClrProgressData)data).Permill };
            Assert.True(document.DeletePages(new List<int> { 1 }, notify));
            Assert.Equal(ClrNotification.Type.RunDeletePagesCallBack, notify.Types[0]);
            Assert.Equal(1000, notify.Data[0]);
            Assert.False(document.DeletePages(new List<int> { 1, 2, 3 }, null));
            document.RotatePage(90, new List<int> { 2 }, null);
            Assert.True(document.MovePage(new List<ClrPage> { third }, document.GetPage(1), null));
            Assert.Equal(1, third.PageNumber);
            Assert.True(document.CreateNewPage(4, 500, 600, null));

            string path = TestPdf.TempFile();
            Assert.Equal(0, document.SaveAs(path, null, false));
            ClrDocument reopened = TestPdf.Open(path);
            Assert.Equal(new[] { 303, 402, 800, 500 }, Widths(reopened));
            Assert.Equal(90, reopened.GetPage(3).GetRotate());

            ClrDocument.ClrExtractParams extract = new ClrDocument.ClrExtractParams();
            extract.FileName = TestPdf.TempFile();
            extract.Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 2, End = 4 } };
            Assert.True(reopened.ExtractPages(extract, null));
            Assert.Equal(new[] { 402, 800 }, Widths(TestPdf.Open(extract.FileName)));
        }

        private static int[] Widths(ClrDocument document)
        {
            int[] widths = new int[document.GetPageCount()];
            for (int i = 0; i < widths.Length; i++)
            {
                widths[i] = TestPdf.PageSize(document, i + 1).Width;
            }
            return widths;
        }

        [Fact]
        public void MergesTheRangesOfTwoFiles()
        {
            ClrDocument.ClrMergeFileParams merge = new ClrDocument.ClrMergeFileParams();
            merge.OutputFileName = TestPdf.TempFile();
            merge.Files = new List<ClrDocument.ClrMergeFileInfo>
            {
                new ClrDocument.ClrMergeFileInfo { FileName = TestPdf.Create(new XSize(301, 800), new XSize(302, 800)), Password = "", Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 1, End = 3 } } },
                new ClrDocument.ClrMergeFileInfo { FileName = TestPdf.Create(new XSize(401, 800), new XSize(402, 800)), Password = "", Pages = new List<ClrDocument.ClrPageRange> { new ClrDocument.ClrPageRange { Start = 2, End = 3 } } }
            };
            RecordingNotification notify = new RecordingNotification();
            Assert.True(ClrDocument.GetInstance().MergeDocuments(merge, notify));
            Assert.Equal(new[] { 301, 302, 402 }, Widths(TestPdf.Open(merge.OutputFileName)));
            Assert.Equal(ClrNotification.Type.BE_PDF_PROGRESS, notify.Types[notify.Types.Count - 1]);

            string broken = TestPdf.TempFile();
            File.WriteAllText(broken, "broken");
            merge.Files.Add(new ClrDocument.ClrMergeFileInfo { FileName = broken, Password = "" });
            notify = new RecordingNotification();
            Assert.False(ClrDocument.GetInstance().MergeDocuments(merge, notify));
            ClrMergeDocumentError error = (ClrMergeDocumentError)notify.Data[notify.Data.Count - 1];
            Assert.Equal(3, error.Data);
        }

        [Fact]
        public void NewSecurityTakesEffectWhenReopened()
        {
            ClrDocument document = TestPdf.Open(TestPdf.Create(A4));
            ClrDocument.ClrEncryptInfo info = new ClrDocument.ClrEncryptInfo();
            info.Algorithm = ClrDocument.ClrEncryptionAlgorithm.AES;
            info.KeyLength = ClrDocument.ClrEncryptionKeyLength.Bit128;
            info.AccessPermissions = 1 << 2;
            Assert.True(document.ChangeEncryption(info, "open", "change", null));
            string path = TestPdf.TempFile();
            Assert.Equal(0, document.SaveAs(path, null, false));

            Assert.Equal(4, ClrDocument.GetInstance().Open(path, "", ""));
            ClrDocument reopened = TestPdf.Open(path, "open");
            ClrDocument.ClrAccessPermissions permissions = reopened.GetAccessPermissions(ClrDocument.ClrPermissionType.UserPermission);
            Assert.True(permissions.PrintingAllowed);
            Assert.False(permissions.ContentCopyingAllowed);
            Assert.Equal(ClrDocument.ClrEncryptionAlgorithm.AES, reopened.GetEncryptInfo().Algorithm);
            Assert.Equal(ClrDocument.ClrPermissionType.OwnerPermission, TestPdf.Open(path, "change").GetPermissionType());
        }

        [Fact]
        public void DocumentInformationIsReadAndChanged()
        {
            PdfDocument doc = PdfReader.Open(TestPdf.Create(A4), PdfDocumentOpenMode.Modify);
            doc.Info.Title = "First title";
            doc.Info.Author = "Author";
            string path = TestPdf.TempFile();
            doc.Save(path);

            ClrDocument document = TestPdf.Open(path);
            ClrDocument.ClrInformation info = document.GetDocumentInfo();
            Assert.Equal("First title", info.Title);
            Assert.Equal("Author", info.Author);
            info.Title = "Second title";
            info.Keywords = "one two";
            Assert.True(document.SetDocumentInfo(info, null));
            Assert.Equal(0, document.Save(null, true, false));

            ClrDocument.ClrInformation reread = TestPdf.Open(path).GetDocumentInfo();
            Assert.Equal("Second title", reread.Title);
            Assert.Equal("one two", reread.Keywords);
            Assert.Equal("Author", reread.Author);
        }
    }
}
