namespace renviTra.nsPdfEditor.Interop
{
	/// <summary>
	/// A version of four numbers, as ClrModuleVersion holds it.
	/// </summary>
	public interface ModuleVersion
	{
		uint MajorNumber { get; set; }
		uint MinorNumber { get; set; }
		uint BuildNumber { get; set; }
		uint RevisionNumber { get; set; }
	}

	/// <summary>
	/// Receives an engine message: its code and its text.
	/// </summary>
	public delegate void ErrorHandler(int errorCode, string message);
}
