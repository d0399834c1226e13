namespace nsPDFEditor_CLR
{
	public partial class ClrLogObject : System.IDisposable
	{
		/// <summary>
		/// Stores the log pointer without taking ownership of it.
		/// </summary>
		public unsafe ClrLogObject(renviTra.LogObject* ins) { this.mIns = ins; }
		public unsafe renviTra.LogObject* op_Implicit() { return mIns; }
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private unsafe renviTra.LogObject* mIns;
	}
}
