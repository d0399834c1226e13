/*
 * Wraps a native operation stack and its nested operation and data-object types as managed
 * disposables around raw pointers. None of these wrappers frees native memory: disposing only sets
 * the pointer to null, so afterwards op_Implicit returns null and Clear would pass null to
 * NativeMethods.ClearOperations.
 */
namespace nsPDFEditor_CLR
{
	public partial class ClrOperationStack : System.IDisposable
	{
		public partial class ClrOperation : System.IDisposable
		{
			/// <summary>
			/// Holds the pointer without taking ownership.
			/// </summary>
			public unsafe ClrOperation(renviTra.OperationStack.Operation* ins) { this.mIns = ins; }
			public unsafe renviTra.OperationStack.Operation* op_Implicit() { return mIns; }
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			protected virtual unsafe void Dispose(bool disposing) { mIns = null; }

			private unsafe renviTra.OperationStack.Operation* mIns;
		}
		public partial class ClrDataObject : System.IDisposable
		{
			public unsafe ClrDataObject(renviTra.OperationStack.DataObject* ins) { this.mIns = ins; }
			public unsafe renviTra.OperationStack.DataObject* op_Implicit() { return mIns; }
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			protected virtual unsafe void Dispose(bool disposing) { mIns = null; }

			private unsafe renviTra.OperationStack.DataObject* mIns;
		}

		/// <summary>
		/// A null pointer is accepted and stored unchanged.
		/// </summary>
		public unsafe ClrOperationStack(renviTra.OperationStack* ins) { this.mIns = ins; }
		private unsafe void ReleaseOnFinalize() { this.mIns = null; }
		private unsafe void ReleaseOnDispose() { this.mIns = null; }

		public unsafe renviTra.OperationStack* op_Implicit() { return mIns; }

		/// <summary>
		/// Forgets every change that could be undone or redone.
		/// </summary>
		public unsafe void Clear() { renviTra.NativeMethods.ClearOperations(mIns); }

		/// <summary>
		/// Both branches only drop the pointer, so disposing and finalizing behave the same.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing)
				ReleaseOnDispose();
			else
				ReleaseOnFinalize();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private unsafe renviTra.OperationStack* mIns;
	}

}
