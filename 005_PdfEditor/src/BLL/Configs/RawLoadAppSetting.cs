/*
 * Builds an AppSetting from an XML settings file by querying fixed XPath locations under
 * /AppSetting through an XmlRawLoad and converting each inner text to the target type. Strings are
 * kept as read, numbers go through int.Parse, Convert.ToInt32 or PdfEditorUtil.ParseFloat, enums
 * through Enum.Parse, and sizes come from Width/Height child pairs. Scalar settings are read
 * first, then a default property object for each annotation kind, filled from the file only when
 * that group's marker node exists. Everything runs inside one try block, so any single failed read
 * or conversion discards the partly filled object and Load returns a new AppSetting instead.
 */
using System;
using System.Windows.Forms;
using PdfEditor.Utils;
using PdfEditor.Controls;
using PdfEditor.Base;
using System.Drawing;

namespace PdfEditor.BLL.Configs
{
    /// <summary>
    /// Reads application settings from one XML file; the path is fixed at construction and every
    /// Load call queries the same XmlRawLoad instance.
    /// </summary>
    public class RawLoadAppSetting
    {
        /// <summary>
        /// Created once in the constructor; Load uses both its GetInnerText lookups and its Root
        /// node for the group presence checks.
        /// </summary>
        XmlRawLoad rawLoad;

        /// <summary>
        /// Only wraps the path in an XmlRawLoad; nothing is converted into an AppSetting until Load
        /// runs.
        /// </summary>
        public RawLoadAppSetting(String file)
        {
            this.rawLoad = new XmlRawLoad(file);

        }

        /// <summary>
        /// Returns either a populated AppSetting or, if any step throws, a fresh one from the
        /// default constructor; it never returns null and never returns a partly read object.
        /// </summary>
        public AppSetting Load()
        {
            // read configuration
            AppSetting setting = new AppSetting();
            // The order of the reads inside this block does not change the outcome of a failure,
            // because the catch replaces the whole object whichever read throws.
            try
            {
                // Plain string settings are assigned exactly as GetInnerText returns them, with no
                // trimming or path checks.
                setting.LastConverterFolder = this.rawLoad.GetInnerText("/AppSetting/LastConverterFolder");
                // Only this read passes a second argument, "Normal", to GetInnerText. Enum.Parse
                // matches member names case-sensitively or accepts a numeric string, so
                // "Maximized" yields FormWindowState.Maximized while "maximized" throws and sends
                // control to the catch.
                setting.LastWindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), this.rawLoad.GetInnerText("/AppSetting/LastWindowState", "Normal"));
                setting.DefaultSplitPdfFolder = this.rawLoad.GetInnerText("/AppSetting/DefaultSplitPdfFolder");
                // Convert.ToInt32 on a null string returns 0 rather than throwing, unlike the
                // int.Parse calls further down; non-numeric text such as "800px" still throws
                // FormatException.
                setting.LastWindowWidth = Convert.ToInt32(this.rawLoad.GetInnerText("/AppSetting/LastWindowWidth"));
                setting.LastWindowHeight = Convert.ToInt32(this.rawLoad.GetInnerText("/AppSetting/LastWindowHeight"));

                setting.DefaultImageFolder = this.rawLoad.GetInnerText("/AppSetting/DefaultImageFolder");
                setting.DefaultPdfFolder = this.rawLoad.GetInnerText("/AppSetting/DefaultPdfFolder");
                // Convert.ToBoolean accepts "True" or "false" in any letter case and returns false
                // for a null string; text such as "1" or "yes" throws FormatException and resets
                // every setting.
                setting.ShowVictimInfo = Convert.ToBoolean(this.rawLoad.GetInnerText("/AppSetting/ShowVictimInfo"));

                setting.CreatorOutPutPath = this.rawLoad.GetInnerText("/AppSetting/CreatorOutPutPath");

                // Enum.Parse throws ArgumentNullException for null and ArgumentException for an
                // unknown name, so ViewMode and PageSizeMode must be present and valid or the
                // whole load falls back to defaults.
                setting.ViewMode = (PageViewMode)Enum.Parse(typeof(PageViewMode), this.rawLoad.GetInnerText("/AppSetting/ViewMode"));
                setting.PageSizeMode = (PageSizeMode)Enum.Parse(typeof(PageSizeMode), this.rawLoad.GetInnerText("/AppSetting/PageSizeMode"));

                // Fractional distances and radii are converted by PdfEditorUtil.ParseFloat, while
                // the integer settings below use int.Parse; writing a fraction for an integer
                // setting, such as "2.5" for CloudRadius, makes int.Parse throw.
                setting.AutoCloseDistance = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/AutoCloseDistance"));
                setting.EditRectDotWidth = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/EditRectDotWidth"));
                setting.DistanceCanMove = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/DistanceCanMove"));
                setting.VertexRadius = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/VertexRadius"));
                // int.Parse rejects null, empty text, decimals and values outside the Int32 range;
                // e.g. "12" gives 12, but "12.0" throws FormatException.
                setting.CloudRadius = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CloudRadius"));
                setting.CloudAngle = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/CloudAngle"));
                setting.InsertCaretWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/InsertCaretWidth"));
                // Keys is a flags enumeration, so Enum.Parse also accepts a comma-separated list
                // such as "Shift, Control" and combines the members into one value.
                setting.DrawAdditionalKey = (Keys)Enum.Parse(typeof(Keys), this.rawLoad.GetInnerText("/AppSetting/DrawAdditionalKey"));
                setting.EraserRadius = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/EraserRadius"));

                // Each Size needs both a Width and a Height child element holding integers; e.g.
                // Width 200 and Height 50 give new Size(200, 50).
                setting.TextBoxDefSize = new Size(int.Parse(this.rawLoad.GetInnerText("/AppSetting/TextBoxDefSize/Width")), int.Parse(this.rawLoad.GetInnerText("/AppSetting/TextBoxDefSize/Height")));
                setting.DefAnnotPopSize = new Size(int.Parse(this.rawLoad.GetInnerText("/AppSetting/DefAnnotPopSize/Width")), int.Parse(this.rawLoad.GetInnerText("/AppSetting/DefAnnotPopSize/Height")));
                setting.ArrowHeadLength = int.Parse(this.rawLoad.GetInnerText("/AppSetting/ArrowHeadLength"));
                setting.ArrowCorner = int.Parse(this.rawLoad.GetInnerText("/AppSetting/ArrowCorner"));

                setting.AnnotationPopupDefSize = new Size(int.Parse(this.rawLoad.GetInnerText("/AppSetting/AnnotationPopupDefSize/Width")), int.Parse(this.rawLoad.GetInnerText("/AppSetting/AnnotationPopupDefSize/Height")));

                // Constructed before the check so the setting always receives an object:
                // constructor defaults when the group is absent, file values when present.
                GeneralAnnotProperty circleDefProperty = new GeneralAnnotProperty();

                // The presence of BorderStyleType alone decides whether the whole group is read;
                // once it exists, every sibling below is required and a missing or malformed one
                // throws.
                if(this.rawLoad.Root.SelectSingleNode("/AppSetting/CircleDefProperty/BorderStyleType") != null)
                {
                    circleDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/BorderStyleType"));
                    circleDefProperty.BorderEffect = (BorderEffect)Enum.Parse(typeof(BorderEffect), this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/BorderEffect"));
                    circleDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/BorderStyleWidth"));
                    circleDefProperty.BorderEffectIntensity = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/BorderEffectIntensity"));
                    circleDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/Alpha"));
                    // ColorRgb and InnerColorRgb are read as signed decimal integers: a negative
                    // value such as -16777216 parses, but hexadecimal text such as "FF0000"
                    // throws.
                    circleDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/ColorRgb"));
                    circleDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CircleDefProperty/InnerColorRgb"));
                }

                // Assigned outside the if, so the setting is replaced whether or not the group was
                // found.
                setting.CircleDefProperty = circleDefProperty;

                GeneralAnnotProperty squareDefProperty = new GeneralAnnotProperty();

                // The square, polygon, cloud and free-text groups follow the circle pattern
                // exactly: BorderStyleType gates the group, then all seven values are required.
                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/SquareDefProperty/BorderStyleType") != null)
                {
                    squareDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/BorderStyleType"));
                    squareDefProperty.BorderEffect = (BorderEffect)Enum.Parse(typeof(BorderEffect), this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/BorderEffect"));
                    squareDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/BorderStyleWidth"));
                    squareDefProperty.BorderEffectIntensity = int.Parse(this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/BorderEffectIntensity"));
                    squareDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/Alpha"));
                    squareDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/ColorRgb"));
                    squareDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/SquareDefProperty/InnerColorRgb"));
                }

                setting.SquareDefProperty = squareDefProperty;

                GeneralAnnotProperty polygonDefProperty = new GeneralAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/PolygonDefProperty/BorderStyleType") != null)
                {
                    polygonDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/BorderStyleType"));
                    polygonDefProperty.BorderEffect = (BorderEffect)Enum.Parse(typeof(BorderEffect), this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/BorderEffect"));
                    polygonDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/BorderStyleWidth"));
                    polygonDefProperty.BorderEffectIntensity = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/BorderEffectIntensity"));
                    polygonDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/Alpha"));
                    polygonDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/ColorRgb"));
                    polygonDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolygonDefProperty/InnerColorRgb"));
                }

                setting.PolygonDefProperty = polygonDefProperty;

                GeneralAnnotProperty cloudDefProperty = new GeneralAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/CloudDefProperty/BorderStyleType") != null)
                {
                    cloudDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/BorderStyleType"));
                    cloudDefProperty.BorderEffect = (BorderEffect)Enum.Parse(typeof(BorderEffect), this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/BorderEffect"));
                    cloudDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/BorderStyleWidth"));
                    cloudDefProperty.BorderEffectIntensity = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/BorderEffectIntensity"));
                    cloudDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/Alpha"));
                    cloudDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/ColorRgb"));
                    cloudDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/CloudDefProperty/InnerColorRgb"));
                }

                setting.CloudDefProperty = cloudDefProperty;

                GeneralAnnotProperty freeTextDefProperty = new GeneralAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/FreeTextDefProperty/BorderStyleType") != null)
                {
                    freeTextDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/BorderStyleType"));
                    freeTextDefProperty.BorderEffect = (BorderEffect)Enum.Parse(typeof(BorderEffect), this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/BorderEffect"));
                    freeTextDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/BorderStyleWidth"));
                    freeTextDefProperty.BorderEffectIntensity = int.Parse(this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/BorderEffectIntensity"));
                    freeTextDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/Alpha"));
                    freeTextDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/ColorRgb"));
                    freeTextDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/FreeTextDefProperty/InnerColorRgb"));
                }

                setting.FreeTextDefProperty = freeTextDefProperty;

                // Line, arrow and polyline groups use LineAnnotProperty, which reads start and end
                // LineEndingStyle values and no border effect fields.
                LineAnnotProperty lineDefProperty = new LineAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/LineDefProperty/BorderStyleType") != null)
                {
                    lineDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/BorderStyleType"));
                    lineDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/BorderStyleWidth"));
                    lineDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/Alpha"));
                    // Both ending styles go through Enum.Parse, so each must name a
                    // LineEndingStyle member or the load resets.
                    lineDefProperty.StartPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/StartPointEndingStyle"));
                    lineDefProperty.EndPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/EndPointEndingStyle"));
                    lineDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/ColorRgb"));
                    lineDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/LineDefProperty/InnerColorRgb"));
                }

                setting.LineDefProperty = lineDefProperty;

                LineAnnotProperty arrowDefProperty = new LineAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/ArrowDefProperty/BorderStyleType") != null)
                {
                    arrowDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/BorderStyleType"));
                    arrowDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/BorderStyleWidth"));
                    arrowDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/Alpha"));
                    arrowDefProperty.StartPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/StartPointEndingStyle"));
                    arrowDefProperty.EndPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/EndPointEndingStyle"));
                    arrowDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/ColorRgb"));
                    arrowDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/ArrowDefProperty/InnerColorRgb"));
                }

                setting.ArrowDefProperty = arrowDefProperty;

                LineAnnotProperty polylineDefProperty = new LineAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/PolylineDefProperty/BorderStyleType") != null)
                {
                    polylineDefProperty.BorderStyleType = (BorderStyleType)Enum.Parse(typeof(BorderStyleType), this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/BorderStyleType"));
                    polylineDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/BorderStyleWidth"));
                    polylineDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/Alpha"));
                    polylineDefProperty.StartPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/StartPointEndingStyle"));
                    polylineDefProperty.EndPointEndingStyle = (LineEndingStyle)Enum.Parse(typeof(LineEndingStyle), this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/EndPointEndingStyle"));
                    polylineDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/ColorRgb"));
                    polylineDefProperty.InnerColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/PolylineDefProperty/InnerColorRgb"));
                }

                setting.PolylineDefProperty = polylineDefProperty;

                // The ink group is gated on BorderStyleWidth instead of BorderStyleType and reads
                // only width, alpha and color.
                InkAnnotProperty inkDefProperty = new InkAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/InkDefProperty/BorderStyleWidth") != null)
                {
                    inkDefProperty.BorderStyleWidth = int.Parse(this.rawLoad.GetInnerText("/AppSetting/InkDefProperty/BorderStyleWidth"));
                    inkDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/InkDefProperty/Alpha"));
                    inkDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/InkDefProperty/ColorRgb"));
                }

                setting.InkDefProperty = inkDefProperty;

                // Text annotation, highlight, strike-out and underline groups are gated on their
                // Alpha node and carry only alpha and color.
                TextAnnotProperty textAnnotDefProperty = new TextAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/TextAnnotDefProperty/Alpha") != null)
                {
                    textAnnotDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/TextAnnotDefProperty/Alpha"));
                    textAnnotDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/TextAnnotDefProperty/ColorRgb"));
                }

                setting.TextAnnotDefProperty = textAnnotDefProperty;

                TextAnnotProperty highlightDefProperty = new TextAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/HighlightDefProperty/Alpha") != null)
                {
                    highlightDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/HighlightDefProperty/Alpha"));
                    highlightDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/HighlightDefProperty/ColorRgb"));
                }

                setting.HighlightDefProperty = highlightDefProperty;

                TextAnnotProperty strikeOutDefProperty = new TextAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/StrikeOutDefProperty/Alpha") != null)
                {
                    strikeOutDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/StrikeOutDefProperty/Alpha"));
                    strikeOutDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/StrikeOutDefProperty/ColorRgb"));
                }

                setting.StrikeOutDefProperty = strikeOutDefProperty;

                TextAnnotProperty underlineDefProperty = new TextAnnotProperty();

                if (this.rawLoad.Root.SelectSingleNode("/AppSetting/UnderlineDefProperty/Alpha") != null)
                {
                    underlineDefProperty.Alpha = PdfEditorUtil.ParseFloat(this.rawLoad.GetInnerText("/AppSetting/UnderlineDefProperty/Alpha"));
                    underlineDefProperty.ColorRgb = int.Parse(this.rawLoad.GetInnerText("/AppSetting/UnderlineDefProperty/ColorRgb"));
                }

                setting.UnderlineDefProperty = underlineDefProperty;
            }
            catch (Exception e)
            {
                // Only the stack trace is written to the trace listeners, not the exception
                // message; the caller gets no signal that loading failed.
                System.Diagnostics.Trace.WriteLine("RawLoadAppSetting_error:" + e.StackTrace);
                // Replaces the partly filled object, so values read before the failure are
                // discarded rather than mixed with defaults.
                setting = new AppSetting();
            }
            return setting;
        }
    }
}
