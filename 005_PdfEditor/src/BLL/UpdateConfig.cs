/*
 * Holds the update check period as a single integer setting.
 */
namespace PdfEditor.BLL
{
    public class UpdateConfig
    {
        public int UpdatePeriod { get; set; }
    }
}
