/*
 * Wraps a native shading element as a ClrElement by casting its pointer.
 */
namespace nsPDFEditor_CLR
{
	public class ClrShadingElement : ClrElement
	{
		public unsafe ClrShadingElement(renviTra.ShadingElement* ins) : base((renviTra.Element*)ins) {
		}
	}
}
