namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Holds no state.
	/// </summary>
	public class ClrFontMgr
	{
		public ClrFontMgr() {
		}
	}
}
