/*
 * Maps OCR engine recognition languages to native-language display names, and picks a default OCR
 * language from the current UI culture. A static constructor fills one shared dictionary with the
 * supported languages before any member is used. AllowOcrLanguages wraps each dictionary key in an
 * instance on first access and caches that list. Each instance's Text and ToString look up its
 * name in the same dictionary. DefaultLanguage is recomputed on every read: it matches the
 * culture's three-letter Windows language name, then tries its first two letters, and otherwise
 * falls back to English.
 */
using System.Globalization;
using System.Collections.Generic;
namespace PdfEditor.Base {
    public class OcrLanguage {
        /// <summary>
        /// Shared table of every supported language and the name shown for it, written in that
        /// language. It decides both which entries AllowOcrLanguages returns and which values Text
        /// can resolve.
        /// </summary>
        static Dictionary<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages, string> languageDic;

        /// <summary>
        /// Engine language this instance wraps; it is set only by the constructor and never
        /// changed.
        /// </summary>
        nsPDFEditor_CLR.OcrEngine.RecognizeLanguages language;
        /// <summary>
        /// Cached result of AllowOcrLanguages; it stays null until that property is first read.
        /// </summary>
        static List<OcrLanguage> allowOcrLanguages;

        /// <summary>
        /// Runs once, before any static member or instance is used, so languageDic is always filled
        /// before AllowOcrLanguages or Text read it. A language added to the engine enum shows up
        /// in the list only after an entry is added here.
        /// </summary>
        static OcrLanguage() {
            languageDic = new Dictionary<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages, string>();

            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.English] = "English";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Japanese] = "日本語";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Portuguese] = "Português";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.German] = "Deutsch";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Spanish] = "Español";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.French] = "Français";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Italian] = "Italiano"; 
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.ChineseTraditional] = "繁體中文";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.ChineseSimplified] = "中文简体";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Bulgarian] = "Български";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Catalan] = "Català";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Croatian] = "Hrvatski";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Czech] = "Čeština";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Greek] = "Eλληνικά";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Korean] = "한국어";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Polish] = "Polski";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Romanian] = "Română";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Russian] = "Pусский";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Slovak] = "Slovenčina";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Thai] = "ภาษไทย";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Turkish] = "Türkçe";
            languageDic[nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Ukrainian] = "Українськa";
        }

        /// <summary>
        /// Not cached: each read queries CultureInfo.CurrentUICulture again, so a change to the
        /// thread's UI culture shows up on the next read.
        /// </summary>
        public static nsPDFEditor_CLR.OcrEngine.RecognizeLanguages DefaultLanguage {
            get { return GetAppCurrentLanguage(); }
        }

        /// <summary>
        /// Gets the current UI culture's three-letter Windows language name and passes it to
        /// GetLocalLan, whose matching steps decide the result.
        /// </summary>
        private static nsPDFEditor_CLR.OcrEngine.RecognizeLanguages GetAppCurrentLanguage() {
            nsPDFEditor_CLR.OcrEngine.RecognizeLanguages result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.English;
            string languageName = CultureInfo.CurrentUICulture.ThreeLetterWindowsLanguageName;
            result = GetLocalLan(languageName);
        
            return result;
        }

        /// <summary>
        /// First tries the full three-letter code, then falls back to GetLocalLanByTwo on its first
        /// two letters. For example, "ENU" matches no case here, its prefix "EN" then maps to
        /// English, and a name like "IVL" matches neither table and also ends up as English.
        /// </summary>
        private static nsPDFEditor_CLR.OcrEngine.RecognizeLanguages GetLocalLan(string threeLan) {
            // Zero marks "no case matched"; the check after the switch relies on it to trigger the
            // two-letter fallback.
            nsPDFEditor_CLR.OcrEngine.RecognizeLanguages result = 0;
            switch (threeLan) {
                case "UKR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Ukrainian;
                    break;
                case "TRK":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Turkish;
                    break;
                case "THA":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Thai;
                    break;
                case "SKY":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Slovak;
                    break;
                case "ROM":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Romanian;
                    break;
                case "ELL":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Greek;
                    break;
                case "CSY":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Czech;
                    break;
                case "HRV":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Croatian;
                    break;
                case "CAT":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Catalan;
                    break;
                case "BGR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Bulgarian;
                    break;
                case "ENG":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.English;
                    break;
                case "CHS":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.ChineseSimplified;
                    break;
                // Both codes lead to the same member, so two Windows names for Traditional Chinese
                // share one result.
                case "CHT":
                case "ZHH":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.ChineseTraditional;
                    break;
                case "FRA":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.French;
                    break;
                // Both Spanish variants map to the single Spanish member the engine offers.
                case "ESP":
                case "ESM":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Spanish;
                    break;
                case "DEU":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.German;
                    break;
                case "JPN":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Japanese;
                    break;
                case "PTG":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Portuguese;
                    break;
                case "RUS":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Russian;
                    break;
                case "ITA":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Italian;
                    break;
                case "PLK":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Polish;
                    break;
                case "KOR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Korean;
                    break;
            }
            // Substring(0, 2) requires at least two characters; a shorter name would make it throw
            // instead of falling back.
            if (result == 0) {
                // English is passed in as the starting value, so if the two-letter prefix also
                // matches nothing, English is returned unchanged.
                result = GetLocalLanByTwo(nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.English, threeLan.Substring(0, 2));
            }
            return result;
        }

        /// <summary>
        /// Returns the incoming result untouched when twoLan matches no case, so the caller decides
        /// the default. Only the first two letters are compared, so any unmatched code that starts
        /// with a known prefix gets that language.
        /// </summary>
        private static nsPDFEditor_CLR.OcrEngine.RecognizeLanguages GetLocalLanByTwo(nsPDFEditor_CLR.OcrEngine.RecognizeLanguages result, string twoLan) {
            switch (twoLan) {
                case "UK":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Ukrainian;
                    break;
                case "TR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Turkish;
                    break;
                case "TH":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Thai;
                    break;
                case "SK":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Slovak;
                    break;
                case "RO":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Romanian;
                    break;
                case "EL":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Greek;
                    break;
                case "CS":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Czech;
                    break;
                case "HR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Croatian;
                    break;
                case "CA":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Catalan;
                    break;
                case "BG":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Bulgarian;
                    break;
                case "EN":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.English;
                    break;
                // Both Chinese prefixes resolve to Traditional here, so a code that starts with
                // "CH" or "ZH" and missed the exact three-letter cases (including Simplified
                // variants other than "CHS") gets Traditional.
                case "CH":
                case "ZH":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.ChineseTraditional;
                    break;
                case "FR":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.French;
                    break;
                case "ES":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Spanish;
                    break;
                case "DE":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.German;
                    break;
                case "JP":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Japanese;
                    break;
                case "PT":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Portuguese;
                    break;
                case "RU":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Russian;
                    break;
                case "IT":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Italian;
                    break;
                case "PL":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Polish;
                    break;
                case "KO":
                    result = nsPDFEditor_CLR.OcrEngine.RecognizeLanguages.Korean;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Builds the list on first read, with one instance per dictionary key, and then returns
        /// the same list object every time. A caller that adds or removes items changes what every
        /// later caller sees.
        /// </summary>
        public static List<OcrLanguage> AllowOcrLanguages {
            get {
                if (allowOcrLanguages == null) {
                    allowOcrLanguages = new List<OcrLanguage>();
                    foreach (KeyValuePair<nsPDFEditor_CLR.OcrEngine.RecognizeLanguages, string> elem in languageDic) {
                        allowOcrLanguages.Add(new OcrLanguage(elem.Key));
                    }
                }
                
                return allowOcrLanguages;
            }
        }

        /// <summary>
        /// Any enum value is accepted here. One that has no entry in languageDic will make Text
        /// throw KeyNotFoundException when it is read.
        /// </summary>
        public OcrLanguage(nsPDFEditor_CLR.OcrEngine.RecognizeLanguages language) {
            this.language = language;
        }

        public nsPDFEditor_CLR.OcrEngine.RecognizeLanguages Language {
            get { return this.language; }
        }

        /// <summary>
        /// Reads the shared dictionary on each call, so the name comes from languageDic and is
        /// never stored on the instance.
        /// </summary>
        public string Text {
            get { return languageDic[language]; }
        }

        /// <summary>
        /// Returning the display name lets list controls that call ToString show the native
        /// language name directly.
        /// </summary>
        public override string ToString() {
            return Text;
        }
    }
}
