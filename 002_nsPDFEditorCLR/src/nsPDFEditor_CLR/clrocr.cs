/*
 * Connects a native OCR engine to managed callers and provides static creation helpers.
 * ClrOcrEngine owns the engine it wraps (its base is given needRelease true), turns requested
 * languages into integer codes, and runs recognition on a document with a native block of notify
 * data that lives only for that call. Factory builds module versions, render tasks and OCR
 * engines; CreateOcrEngine makes a native engine and hands it to its owning wrapper.
 */
namespace nsPDFEditor_CLR
{
	internal class ClrOcrEngine : renviTra.nsPdfEditor.Interop.detail.OwnedNativeOcrEngineHandle, OcrEngine
	{
		public unsafe ClrOcrEngine(renviTra.OcrEngine* pEngine) : base(pEngine, true) { }

		private unsafe renviTra.OcrEngine * mEngine { get { return GetReference(); } }

		/// <summary>
		/// Copied into the notify data only when PerformOCR starts, so changing it during a run
		/// does not alter that run's copy.
		/// </summary>
		private bool mCancel;

		public unsafe void SetLanguage(System.Collections.Generic.ICollection<OcrEngine.RecognizeLanguages> languages) {
			System.Collections.Generic.List<int> codes = new System.Collections.Generic.List<int>();
			// Each code is the enum member's numeric value.
			foreach (OcrEngine.RecognizeLanguages language in languages) codes.Add((int)language);
			renviTra.NativeMethods.SetOcrLanguages(mEngine, codes);
		}

		/// <summary>
		/// Reports the run's progress and end to notify under ClrNotification.Type.OCR.
		/// </summary>
		public unsafe void PerformOCR(ClrDocument document, ClrNotification notify) {
			// Freed in finally, so it is released even if the OCR call or the notification throws.
			renviTra.OcrNotifyData* data = renviTra.Native.Alloc<renviTra.OcrNotifyData>();
			try {
				data->cancel = mCancel;
				renviTra.NativeMethods.PerformOcr(mEngine, (renviTra.Document*)document, data);
				if (notify != null) {
					// The wrapper reads the same memory as ProgressData and is disposed before the
					// finally frees it.
					using (ClrOcrNotifyData notifyData = new ClrOcrNotifyData((renviTra.ProgressData*)data)) {
						notify.Notify(ClrNotification.Type.OCR, notifyData);
					}
				}
			} finally {
				renviTra.Native.Free(data);
			}
		}

		public void Cancel(bool cancel) { mCancel = cancel; }
	}
	public static class Factory {
		/// <summary>
		/// The struct is returned boxed as ModuleVersion, so setters on the result change that box.
		/// </summary>
		public static renviTra.nsPdfEditor.Interop.ModuleVersion CreateModuleVersion(uint major, uint minor, uint build, uint revision) {
			renviTra.nsPdfEditor.Interop.ClrModuleVersion obj = new renviTra.nsPdfEditor.Interop.ClrModuleVersion();
			obj.MajorNumber = major; obj.MinorNumber = minor; obj.BuildNumber = build; obj.RevisionNumber = revision;
			return obj;
		}
		public static renviTra.nsPdfEditor.Interop.ModuleVersion CreateModuleVersion() {
			renviTra.nsPdfEditor.Interop.ClrModuleVersion obj = new renviTra.nsPdfEditor.Interop.ClrModuleVersion();
			return obj;
		}
		public static ClrRenderTask CreateClrRenderTask(ClrPage page, ClrRect rect, int rotation, float scale, bool originalPage, bool showAnnotations, ClrNotification notify) {
			return new ClrPdfRenderTask(page, rect, rotation, scale, originalPage, showAnnotations, notify);
		}
		public static ClrRenderTask CreateClrRenderTask() {
			return new ClrPdfRenderTask();
		}
		public static unsafe OcrEngine CreateOcrEngine() {
			return new ClrOcrEngine(renviTra.NativeMethods.CreateOcrEngine());
		}
	}

}
