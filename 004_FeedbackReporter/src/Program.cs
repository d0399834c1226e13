using System;
using System.Windows.Forms;
using BLL;

namespace FeedbackReporter
{
    static class Program
    {
        /// <summary>
        /// The editor starts the reporter after a crash (PdfEditor Program.CreateDump) with one
        /// argument, "email|productId"; either part may be empty.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string[] parts = (args.Length > 0 ? args[0] : string.Empty).Split('|');
            string email = parts[0];
            string productId = parts.Length > 1 ? parts[1] : string.Empty;
            Application.Run(new FeedbackForm(email, productId, FeedbackToGARNOVO.FeedbackState.CrashFeedBack));
        }
    }
}
