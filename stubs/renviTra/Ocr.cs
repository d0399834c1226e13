// Stand-in for the OCR engine of renviTra (not available): it keeps the languages asked for and, having no
// recognizer, ends every run at once with a failure, so the document's text layer stays as it is.
using System.Collections.Generic;

namespace renviTra
{
    public static unsafe partial class NativeMethods
    {
        public const int OcrFail = 4;

        public static OcrEngine* CreateOcrEngine()
        {
            OcrEngine* engine = Native.Alloc<OcrEngine>();
            engine->mHandle = Native.Register(new List<int>());
            return engine;
        }

        public static void DeleteOcrEngine(OcrEngine* engine)
        {
            if (engine != null)
            {
                Native.Release(engine->mHandle);
                Native.Free(engine);
            }
        }

        public static void SetOcrLanguages(OcrEngine* engine, IEnumerable<int> languages)
        {
            List<int> kept = Native.Get<List<int>>(engine->mHandle);
            kept.Clear();
            kept.AddRange(languages);
        }

        /// <summary>Runs OCR over the document, reporting into data; this stand-in can only fail.</summary>
        public static void PerformOcr(OcrEngine* engine, Document* document, OcrNotifyData* data)
        {
            data->permill = 0;
            data->type = OcrFail;
        }
    }
}
