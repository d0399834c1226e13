using System;
using System.Collections.Generic;

namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Recognizes the text of a scanned document's pages.
	/// </summary>
	public interface OcrEngine : IDisposable
	{
		enum RecognizeLanguages
		{
			English, Japanese, Portuguese, German, Spanish, French, Italian, ChineseTraditional, ChineseSimplified,
			Bulgarian, Catalan, Croatian, Czech, Greek, Korean, Polish, Romanian, Russian, Slovak, Thai, Turkish, Ukrainian
		}

		void SetLanguage(ICollection<RecognizeLanguages> languages);

		/// <summary>
		/// Runs OCR on the document; progress and the end are reported to notify as ClrOcrNotifyData.
		/// </summary>
		void PerformOCR(ClrDocument document, ClrNotification notify);

		void Cancel(bool cancel);
	}
}
