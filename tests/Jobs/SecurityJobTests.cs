using PdfEditor.BLL;
using Xunit;

namespace PdfEditor.Tests.Jobs
{
    public class SecurityJobTests
    {
        /// <summary>Saves the file with the passwords and the permissions chosen, as the Security dialog does.</summary>
        private static string Secure(PrintType print, PermissionType changes, bool copy)
        {
            EditorProj proj = JobPdf.Open(JobPdf.Create("Alpha"));
            PermissionMgr permissions = new PermissionMgr(proj.PermissionInstance, proj.Document);
            // Both passwords are set; the permissions chosen limit only whoever opens with the
            // open password.
            Assert.True(permissions.ChangePassword("user1", "owner1", print, changes, copy));
            return JobPdf.SaveAs(proj);
        }

        [Fact]
        public void TheOpenPasswordAloneGetsThePermissionsChosenAndThePermissionsPasswordAll()
        {
            // Inserting, deleting and rotating pages only, no printing, no copying.
            string path = Secure(PrintType.None, PermissionType.InsDelRotPage, false);

            EditorProj asUser = JobPdf.Open(path, "user1");
            PermissionInfo user = asUser.PermissionInstance;
            Assert.True(user.CanDelPage && user.CanInsPage && user.CanRotatePage);
            Assert.False(user.CanToEditTxtMode || user.CanInsText || user.CanInsWatermark || user.CanCropPage || user.CanComment || user.CanMarkups);
            Assert.False(user.IsPrinting);
            // The permission choice reads back from the saved file.
            Assert.Equal(PermissionType.InsDelRotPage, new PermissionMgr(user, asUser.Document).GetOwnerPermission());

            // Owner authentication lifts the limits on the same PermissionInfo object.
            Assert.True(asUser.Document.AuthenticateOwner("owner1"));
            Assert.True(user.CanToEditTxtMode && user.CanInsWatermark && user.CanCropPage && user.CanComment);
        }

        [Fact]
        public void EachChoiceOfChangesAndPrintingIsSavedAsChosen()
        {
            // Printing and copying stay fixed while each choice of changes is tried.
            foreach (PermissionType changes in new[] { PermissionType.None, PermissionType.InsDelRotPage, PermissionType.FieldSign, PermissionType.ComtFieldSign, PermissionType.ExceptExtractPage })
            {
                EditorProj proj = JobPdf.Open(Secure(PrintType.HighDPI, changes, true), "user1");
                PermissionMgr read = new PermissionMgr(proj.PermissionInstance, proj.Document);
                Assert.Equal(changes, read.GetOwnerPermission());
                Assert.Equal(PrintType.HighDPI, read.GetPrintingPermission());
                Assert.True(read.GetCopyPermission());
                // Of these choices only ComtFieldSign and ExceptExtractPage allow commenting.
                Assert.Equal(changes == PermissionType.ComtFieldSign || changes == PermissionType.ExceptExtractPage, proj.PermissionInstance.CanComment);
            }
        }
    }
}
