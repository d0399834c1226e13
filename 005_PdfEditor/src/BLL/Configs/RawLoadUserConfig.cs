/*
 * Reads the user settings XML into a Config object through XmlRawLoad, converting each element's
 * text with bool.Parse, int.Parse or Enum.Parse. Loading is all-or-nothing: any missing or
 * malformed value throws inside the single try block. The catch then traces the stack and returns
 * a fresh default Config, discarding values already read. The convert section is optional and
 * keeps its defaults when absent; every other element read here is required.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;

namespace PdfEditor.BLL.Configs
{
    /// <summary>
    /// 配置的载入操作
    /// </summary>
    public class RawLoadUserConfig
    {
        private XmlRawLoad rawLoad;

        /// <summary>
        /// The XML file is loaded here, so a missing or unparsable file throws from the constructor
        /// and never reaches Load's fallback.
        /// </summary>
        public RawLoadUserConfig(string file)
        {
            rawLoad = new XmlRawLoad(file);
        }

        public Config Load()
        {
            Config config = new Config();
            // Each read goes through GetInnerText, which returns "" for a missing node, and
            // bool.Parse and int.Parse reject empty text. A missing element is therefore caught
            // like a malformed one. Example: a file without MatchCase makes bool.Parse("") throw,
            // and the result becomes new Config().
            try
            {
                //General
                config.general.ShowStartPage = bool.Parse(rawLoad.GetInnerText("/Config/general/ShowStartPage"));
                config.general.MatchCase = bool.Parse(rawLoad.GetInnerText("/Config/general/MatchCase"));
                config.general.RecentListCount = int.Parse(rawLoad.GetInnerText("/Config/general/RecentListCount"));
                config.general.DefaultPageLayout = int.Parse(rawLoad.GetInnerText("/Config/general/DefaultPageLayout"));
                config.general.DefaultZoom = int.Parse(rawLoad.GetInnerText("/Config/general/DefaultZoom"));

                //Font
                config.font.TxtboxFont = rawLoad.GetInnerText("/Config/font/TxtboxFont");
                config.font.TxtboxFontSize = int.Parse(rawLoad.GetInnerText("/Config/font/TxtboxFontSize"));
                config.font.TxtboxStyle = int.Parse(rawLoad.GetInnerText("/Config/font/TxtboxStyle"));
                config.font.TxtboxColorR = int.Parse(rawLoad.GetInnerText("/Config/font/TxtboxColorR"));
                config.font.TxtboxColorG = int.Parse(rawLoad.GetInnerText("/Config/font/TxtboxColorG"));
                config.font.TxtboxColorB = int.Parse(rawLoad.GetInnerText("/Config/font/TxtboxColorB"));
                config.font.TxtFont = rawLoad.GetInnerText("/Config/font/TxtFont");
                config.font.TxtFontSize = int.Parse(rawLoad.GetInnerText("/Config/font/TxtFontSize"));
                config.font.TxtStyle = int.Parse(rawLoad.GetInnerText("/Config/font/TxtStyle"));
                config.font.TxtColorR = int.Parse(rawLoad.GetInnerText("/Config/font/TxtColorR"));
                config.font.TxtColorG = int.Parse(rawLoad.GetInnerText("/Config/font/TxtColorG"));
                config.font.TxtColorB = int.Parse(rawLoad.GetInnerText("/Config/font/TxtColorB"));
                config.font.AutoMatchFont = bool.Parse(rawLoad.GetInnerText("/Config/font/AutoMatchFont"));

                //Update
                config.update.UpdatePeriod = int.Parse(rawLoad.GetInnerText("/Config/update/UpdatePeriod"));


                //convert
                var convertNode = rawLoad.Root.SelectSingleNode("/Config/convert");
                // When the convert element is absent, config.convert keeps what new Config() gave
                // it. When it exists, every child read below is required, and Enum.Parse needs a
                // member name or number as text.
                if (convertNode != null)
                {
                    //excel
                    config.convert.ExcelConvertMethod = (ConvertExcelMode)Enum.Parse(typeof(ConvertExcelMode), rawLoad.GetInnerText("/Config/convert/ExcelConvertMethod"));
                    config.convert.ExcelValueFormat = (RetainExcelValueFormatMode)Enum.Parse(typeof(RetainExcelValueFormatMode), rawLoad.GetInnerText("/Config/convert/ExcelValueFormat"));
                    config.convert.ExcelOnlyRetainTableContent = bool.Parse(rawLoad.GetInnerText("/Config/convert/ExcelOnlyRetainTableContent"));

                    //epub
                    config.convert.EPUBTextImage = (EPUBTextImageMode)Enum.Parse(typeof(EPUBTextImageMode), rawLoad.GetInnerText("/Config/convert/EPUBTextImage"));
                    config.convert.EPUBIgnoreImages = bool.Parse(rawLoad.GetInnerText("/Config/convert/EPUBIgnoreImages"));
                    config.convert.EPUBIgnoreHyperlinks = bool.Parse(rawLoad.GetInnerText("/Config/convert/EPUBIgnoreHyperlinks"));

                    //html
                    config.convert.HTMLIgnoreHyperlinks = bool.Parse(rawLoad.GetInnerText("/Config/convert/HTMLIgnoreHyperlinks"));
                    config.convert.HTMLIgnoreImages = bool.Parse(rawLoad.GetInnerText("/Config/convert/HTMLIgnoreImages"));

                    // image
                    config.convert.ImageExtract = (ExtractImagesMode)Enum.Parse(typeof(ExtractImagesMode), rawLoad.GetInnerText("/Config/convert/ImageExtract"));
                }

                //Ocr config
                config.OcrConfig.OcrNotReminder = bool.Parse(rawLoad.GetInnerText("/Config/OcrConfig/OcrNotReminder"));
                // Every int child under LanguagesInt is parsed into a new list. With no such
                // children the list is empty, not null, and still replaces the default value.
                List<int> intlist = new List<int>();
                foreach (XmlNode xmn in rawLoad.Root.SelectNodes("/Config/OcrConfig/LanguagesInt/int"))
                {
                    intlist.Add(int.Parse(xmn.InnerText));
                }
                config.OcrConfig.LanguagesInt = intlist;
            }
            catch (Exception ex)
            {
                string traceString = "RawLoadUserConfig_error:" + ex.StackTrace;
                Trace.WriteLine(traceString);
                // The default object replaces every field, including those parsed before the
                // failure, so callers never receive a partly filled Config.
                config = new Config();
            }

            return config;
        }
    }
}
