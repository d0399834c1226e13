using System.Collections.Generic;

using nsPDFEditor_CLR;
using renviTra;

/// <summary>
/// The wrapper's helpers for the engine's structs: defaults, strings, dash patterns and freeing.
/// </summary>
internal static unsafe class Module1
{
	/// <summary>
	/// The engine's default line cap style (butt) and line join style (miter).
	/// </summary>
	public static readonly int* vq = NewInt((int)GenericAttributes.LineCapStyle.BUTT_CAP);
	public static readonly int* vn = NewInt((int)GenericAttributes.LineJoinStyle.MITER_JOIN);

	private static int* NewInt(int value)
	{
		int* p = Native.Alloc<int>();
		*p = value;
		return p;
	}

	/// <summary>
	/// Frees an engine struct.
	/// </summary>
	public static void delete(void* p)
	{
		Native.Free(p);
	}

	/// <summary>
	/// Frees the dash array of a dash pattern.
	/// </summary>
	public static void abr(GenericAttributes.DashPattern* pattern)
	{
		Native.Free(pattern->mDashArray.mFirst);
		pattern->mDashArray.mFirst = pattern->mDashArray.mLast = null;
	}

	/// <summary>
	/// A copy of a dash pattern: its phase and its dashes.
	/// </summary>
	public static ClrGenericAttributes.ClrLineDashPattern amz(GenericAttributes.DashPattern* pattern)
	{
		ClrGenericAttributes.ClrLineDashPattern result = new ClrGenericAttributes.ClrLineDashPattern();
		result.DashOffset = pattern->mDashPhase;
		List<float> dashes = new List<float>();
		for (float* dash = pattern->mDashArray.mFirst; dash != null && dash < pattern->mDashArray.mLast; dash++)
		{
			dashes.Add(*dash);
		}
		result.DashArray = dashes.ToArray();
		return result;
	}

	/// <summary>
	/// Frees the text of a string buffer.
	/// </summary>
	public static void awp(NativeStd.NativeCharBuffer* buffer)
	{
		NativeMethods.FreeString(buffer);
	}

	/// <summary>
	/// The text of a string buffer, null-terminated.
	/// </summary>
	public static char* awr(NativeStd.NativeCharBuffer* buffer)
	{
		return NativeMethods.CStr(buffer);
	}
}
