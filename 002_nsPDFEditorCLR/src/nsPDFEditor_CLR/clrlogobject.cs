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

		/// <summary>
		/// The log belongs to its owner, so disposal only drops the pointer.
		/// </summary>
		protected unsafe virtual void Dispose(bool disposing) { mIns = null; }

		private unsafe renviTra.LogObject* mIns;
	}
}
