/*
 * Exposes a native file watermark element: path, page number and file type are read and written
 * straight through the element pointer, with the path passed as a native string and the type cast
 * between the managed and native enums.
 */
using renviTra;

namespace nsPDFEditor_CLR
{
	public class ClrWaterFile : ClrWaterElement
	{
		public unsafe ClrWaterFile() : this(null) { }
		internal unsafe ClrWaterFile(void* element) : base(element, ClrWaterElementType.FILE) { }
		public unsafe string FilePath { get { return new string(NativeMethods.CStr(&FileWatermark->FilePath)); } set { NativeMethods.SetString(&FileWatermark->FilePath, value); } }
		public unsafe int PageNumber { get { return FileWatermark->PageNumber; } set { FileWatermark->PageNumber = value; } }
		public unsafe ClrWaterFileType FileType { get { return (ClrWaterFileType)FileWatermark->FileType; } set { FileWatermark->FileType = (renviTra.WaterFileType)value; } }
		public unsafe renviTra.WaterFile* op_Implicit() { return (renviTra.WaterFile*)GetPointer(); }

		private unsafe renviTra.WaterFile* FileWatermark { get { return (renviTra.WaterFile*)GetReference(); } }
	}
}
