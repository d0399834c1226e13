/*
 * Edits the properties of one PDF annotation in a dialog. The General tab holds author, subject
 * and the modified date, and the Appearance tab holds border style, width, colors and opacity. A
 * Font tab is shown only when the form is built by the constructor that takes a text layout.
 * Assigning the annotation picks one of four appearance pages from its type; OnLoad then localizes
 * and trims the combo lists, copies the annotation's values into that page and activates it. OK
 * writes the controls back into the same annotation object (and the text layout), while Set As
 * Default turns the controls into a property object stored in AppSetting under a key chosen by
 * type and intent. Combo positions are tied to the DashArrays table and the three-entry ending
 * table, and opacity is a percent in mirrored track bars and text boxes converted to a 0 to 1
 * alpha.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using BLL;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Utils;

namespace PdfEditor.Forms
{
    public partial class AnnotPropertyForm : BaseDialogForm
    {
        /// <summary>
        /// Replaced by the Annotation setter during construction for every type the setter accepts,
        /// and later read by ReSetAppearancePage to pick the wizard page.
        /// </summary>
        private AppearanceType appearanceType = AppearanceType.Noraml; //注释属性页类型
        /// <summary>
        /// Backing field of Annotation. OK and Set As Default work on this same object, so the
        /// caller sees edits in its own annotation without copying anything back.
        /// </summary>
        private Annotation annotation;
        /// <summary>
        /// Set only by the FreeText constructor and null otherwise. btnOk_Click and
        /// cbFontSize_LostFocus check it before touching font attributes.
        /// </summary>
        private FreeTextLayout textLayout;                                      //FreeText自由文本注释标志
        /// <summary>
        /// Filled only by the FreeText constructor. LoadFontList and LoadStyleList treat null or an
        /// empty list as having no fonts, which leaves their combos empty.
        /// </summary>
        private List<nsPDFEditor_CLR.ClrFontData> fontDataList = null;      //字体扫描编码列表

        #region Constructors
        /// <summary>
        /// General constructor for every type the Annotation setter accepts. It adds no Font tab
        /// and sets no text layout or font list, so font handling is left out.
        /// </summary>
        public AnnotPropertyForm(Annotation annot)
        {
            InitializeComponent();
            // The setter throws ArgumentException for a type that has no appearance page, so
            // construction fails before the dialog can be shown.
            this.Annotation = annot;
        }

        /// <summary>
        /// FreeTextAnnotation自由文本注释构造方法。
        /// </summary>
        /// <param name="annot">注释</param>
        /// <param name="freeTextLayout">注释字体属性</param>
        public AnnotPropertyForm(FreeTextAnnotation annot, FreeTextLayout freeTextLayout)
        {
            // Same start as the general constructor. The steps below add what only free text
            // needs: the layout whose TextAttr is shown and replaced, the font list and size
            // validation.
            InitializeComponent();
            this.Annotation = annot;
            this.textLayout = freeTextLayout;
            // The font list is fetched once per dialog. Its order becomes the order of cbFontName
            // items, and LoadStyleList looks fonts up in it by name.
            fontDataList = PdfDocument.GetFontList();
            // Hooked in code rather than in the designer, so size validation on focus loss runs
            // only on forms built for free text.
            this.cbFontSize.LostFocus += new EventHandler(cbFontSize_LostFocus);
            // InitializeComponent creates tpFont but never places it in tabProperty. This call
            // adds it as the last tab, so only free-text dialogs show a Font tab.
            tabProperty.GControls.Add(tpFont);
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// 获取或设置注释类型
        /// </summary>        
        public Annotation Annotation
        {
            get { return annotation; }
            private set
            {
                annotation = value;
                // Groups annotation types by the page whose controls hold their values.
                // LoadAnnotProperty, btnOk_Click, the Set As Default code and the property getters
                // use the same grouping, so a type moved here must be moved in all of them.
                switch (annotation.AnnotType)
                {
                    case AnnotationType.FreeText:
                    case AnnotationType.Square:
                    case AnnotationType.Circle:
                    case AnnotationType.Polygon:
                        this.AppearanceType = AppearanceType.Noraml;
                        break;
                    case AnnotationType.Line:
                    case AnnotationType.PolyLine:
                        this.AppearanceType = AppearanceType.Line;
                        break;
                    case AnnotationType.Highlight:
                    case AnnotationType.Underline:
                    case AnnotationType.StrikeOut:
                    case AnnotationType.Text:
                        this.AppearanceType = AppearanceType.Text;
                        break;
                    case AnnotationType.Ink:
                        this.AppearanceType = AppearanceType.Ink;
                        break;
                    default:
                        // Any type not listed, for example one added to AnnotationType later,
                        // stops the dialog from being built at all.
                        throw new ArgumentException("AnnotType");
                }

            }
        }

        /// <summary>
        /// 将已有的注释属性设置为全局注释属性
        /// </summary>
        /// <param name="annot">要设置为全局注释属性的注释</param>
        public static void SetAnnotPropertyAsDefault(Annotation annot)
        {
            // Reads the values stored in annot itself, not any dialog controls, so it needs no
            // open form. The setting chosen for each type and intent matches the one
            // btnSetAsDefault_Click writes.
            switch (annot.AnnotType)
            {
                case AnnotationType.Circle:
                    AppSetting.Insance.CircleDefProperty = GetGeneralAnnotProperty((MarkupAnnotation)annot);
                    break;
                case AnnotationType.Square:
                    AppSetting.Insance.SquareDefProperty = GetGeneralAnnotProperty((MarkupAnnotation)annot);
                    break;
                case AnnotationType.Polygon:
                    // Polygons are split by intent into the polygon and cloud defaults. Any other
                    // intent throws, and no setting is written for that call.
                    switch (((PolygonAnnotation)annot).PolyIntent)
                    {
                        case PolyIntent.PolygonDimension:
                            AppSetting.Insance.PolygonDefProperty = GetGeneralAnnotProperty((MarkupAnnotation)annot);
                            break;
                        case PolyIntent.PolygonCloud:
                            AppSetting.Insance.CloudDefProperty = GetGeneralAnnotProperty((MarkupAnnotation)annot);
                            break;
                        default:
                            throw new ArgumentException("Annotation");
                    }
                    break;
                case AnnotationType.FreeText:
                    AppSetting.Insance.FreeTextDefProperty = GetGeneralAnnotProperty((MarkupAnnotation)annot);
                    break;
                case AnnotationType.Line:
                    LineAnnotation line = (LineAnnotation)annot;
                    // Dimension lines and arrow lines keep separate defaults. Any other line
                    // intent throws before a setting is changed.
                    switch (line.LineIntent)
                    {
                        case LineIntent.LineDimension:
                            AppSetting.Insance.LineDefProperty = GetLineAnnotProperty(line);
                            break;
                        case LineIntent.LineArrow:
                            AppSetting.Insance.ArrowDefProperty = GetLineAnnotProperty(line);
                            break;
                        default:
                            throw new ArgumentException("Annotation");
                    }
                    break;
                case AnnotationType.PolyLine:
                    // A polyline arrives as PolygonAnnotation but is saved as a LineAnnotProperty,
                    // because it carries start and end ending styles like a line.
                    AppSetting.Insance.PolylineDefProperty = GetPolyLineProperty((PolygonAnnotation)annot);
                    break;
                case AnnotationType.Highlight:
                    AppSetting.Insance.HighlightDefProperty = GetTextAnnotProperty((TextMarkupAnnotation)annot);
                    break;
                case AnnotationType.StrikeOut:
                    AppSetting.Insance.StrikeOutDefProperty = GetTextAnnotProperty((TextMarkupAnnotation)annot);
                    break;
                case AnnotationType.Underline:
                    AppSetting.Insance.UnderlineDefProperty = GetTextAnnotProperty((TextMarkupAnnotation)annot);
                    break;
                case AnnotationType.Text:
                    // The TextAnnotation is passed to the MarkupAnnotation overload, which keeps
                    // only Color and Alpha, the same two values the text page edits.
                    AppSetting.Insance.TextAnnotDefProperty = GetTextAnnotProperty((TextAnnotation)annot);
                    break;
                case AnnotationType.Ink:
                    AppSetting.Insance.InkDefProperty = GetInkAnnotProperty((InkAnnotation)annot);
                    break;
                default:
                    throw new ArgumentException("annot.AnnotType");
            }
        }

        /// <summary>
        /// 注释属性类型
        /// </summary>
        private AppearanceType AppearanceType
        {
            get { return appearanceType; }
            set { appearanceType = value; }
        }

        #endregion Properties

        #region Override Methods
        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first. Every step after it relies on the annotation that the
            // constructor has already set.
            base.OnLoad(e);
            // Must run before any SelectedIndex is set below. It rewrites item texts and removes
            // entries, and the index meanings used by the later steps assume the trimmed lists.
            LoadLanguage();
            //加载默认应用项
            this.cbStyle1.SelectedIndex = 0;
            // Index 0 is the fallback selection. SetStyleValue leaves the selection as it is when
            // no dash pattern matches, so this solid entry then stays.
            this.cbStyle2.SelectedIndex = 0;
            // After LoadLanguage, index 0 of both ending combos is the open arrow entry.
            // SetControlEndingStyle overwrites it for line and polyline annotations.
            this.cbStart2.SelectedIndex = 0;
            this.cbEnd2.SelectedIndex = 0;

            //注释属性
            this.LoadAnnotProperty();

            //加载字体大小
            this.LoadFontSize();

            //定位到属性面板应该显示的界面
            this.ReSetAppearancePage();

            // Set As Default only stores appearance values, so it is hidden on the other tabs.
            // tabProperty_SelectedIndexChanged repeats this check on every tab switch.
            btnSetAsDefault.Visible = (tabProperty.SelectedTab == tpAppearance);

            //若是自由文本控件加载字体列表
            if (Annotation.AnnotType == AnnotationType.FreeText)
            {
                // Font names must be in cbFontName before the stored font is selected and before
                // LoadStyleList looks that name up.
                LoadFontList();
                // A null TextAttr skips showing stored font values, and the font controls keep
                // their designer or empty state. The style list is still built afterwards.
                TextAttr textAttr = textLayout.TextAttr;
                if (textAttr != null)
                {
                    //显示字体属性
                    cbFontName.SelectedText = textAttr.FontName;
                    cpFontColor.Selected = textAttr.FontColor;
                    // The size is written as text rather than selected, so a size that is not in
                    // the loaded size list still shows as it is.
                    this.cbFontSize.Text = textAttr.FontSize.ToString();
                    // The style text is chosen from the stored FontStyle before LoadStyleList
                    // rebuilds the style choices for the selected font.
                    this.SetFontStyle(textAttr.FontStyle);
                }
                //加载字形选择列表
                LoadStyleList();
            }

            // Every editable control listed here follows the comment permission of the current
            // edit project. With false, the stored values are shown but cannot be changed.
            bool canComment = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
            this.txtAuthor.Enabled = canComment;
            this.txtSubject.Enabled = canComment;
            this.cbStyle1.Enabled = canComment;
            this.seThinkness1.Enabled = canComment;
            this.cpColor1.Enabled = canComment;
            this.cpFillColor1.Enabled = canComment;
            this.txtOpacity1.Enabled = canComment;
            this.tbOpacity1.Enabled = canComment;
            this.seThinkness4.Enabled = canComment;
            this.cpColor4.Enabled = canComment;
            this.txtOpacity4.Enabled = canComment;
            this.tbOpacity4.Enabled = canComment;
            this.cbStart2.Enabled = canComment;
            this.cbStyle2.Enabled = canComment;
            this.cpColor2.Enabled = canComment;
            this.txtOpacity2.Enabled = canComment;
            this.tbOpacity2.Enabled = canComment;
            this.cbEnd2.Enabled = canComment;
            this.seThinkness2.Enabled = canComment;
            this.cpFillColor2.Enabled = canComment;
            this.cpColor3.Enabled = canComment;
            this.txtOpacity3.Enabled = canComment;
            this.tbOpacity3.Enabled = canComment;
            this.cbFontStyle.Enabled = canComment;
            this.cbFontSize.Enabled = canComment;
            this.cbFontName.Enabled = canComment;
            this.cpFontColor.Enabled = canComment;
        }

        /// <summary>
        /// 窗体语言加载
        /// </summary>
        private void LoadLanguage()
        {
            #region 加载语言信息

            (this.cbStyle2).Items[0] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle20_Solid;
            (this.cbStyle2).Items[1] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle21_Dash1;
            (this.cbStyle2).Items[2] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle22_Dash2;
            (this.cbStyle2).Items[3] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle23_Dash3;
            (this.cbStyle2).Items[4] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle24_Dash4;
            (this.cbStyle2).Items[5] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle25_Dash5;
            (this.cbStyle2).Items[6] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle26_Dash6;
            (this.cbStyle1).Items[0] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle10_Solid;
            (this.cbStyle1).Items[1] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle11_Dash1;
            (this.cbStyle1).Items[2] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle12_Dash2;
            (this.cbStyle1).Items[3] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle13_Dash3;
            (this.cbStyle1).Items[4] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle14_Dash4;
            (this.cbStyle1).Items[5] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle15_Dash5;
            (this.cbStyle1).Items[6] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle16_Dash6;
            (this.cbStyle1).Items[7] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle17_Wave1;
            (this.cbStyle1).Items[8] = CommonLanguages.Cbx_AnnotPropertyForm_cbStyle18_Wave2;
           
            (this.cbStyle1).Items.RemoveAt(8);

            // cbStyle1 started with nine entries. The second wave entry at index 8 was just
            // removed, leaving eight. The first wave entry at index 7 stays only for cloud
            // polygons, so every other annotation gets seven entries: solid plus six dashes,
            // matching DashArrays 0 to 6. SetStyleValue uses this count when it maps a cloud
            // intensity to an index.
            if (Annotation.AnnotType != AnnotationType.Polygon || ((PolygonAnnotation)Annotation).PolyIntent != PolyIntent.PolygonCloud)
            {
                (this.cbStyle1).Items.RemoveAt(7);
            }

            (this.cbStart2).Items[0] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart20_Butt;
            (this.cbStart2).Items[1] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart21_Circle;
            (this.cbStart2).Items[2] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart22_CloseArrow;
            (this.cbStart2).Items[3] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart23_Diamond;
            (this.cbStart2).Items[4] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart24_OpenArrow;
            (this.cbStart2).Items[5] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart25_RClosedArrow;
            (this.cbStart2).Items[6] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart26_ROpenArrow;
            (this.cbStart2).Items[7] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart27_Slash;
            (this.cbStart2).Items[8] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart28_Square;
            (this.cbStart2).Items[9] = CommonLanguages.Cbx_AnnotPropertyForm_cbStart29_None;
            (this.cbStart2).Items.RemoveAt(0);
            (this.cbStart2).Items.RemoveAt(0);
            (this.cbStart2).Items.RemoveAt(0);
            (this.cbStart2).Items.RemoveAt(0);
            (this.cbStart2).Items.RemoveAt(1);
            (this.cbStart2).Items.RemoveAt(1);
            (this.cbStart2).Items.RemoveAt(1);
            (this.cbEnd2).Items[0] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd20_Butt;
            (this.cbEnd2).Items[1] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd21_Circle;
            (this.cbEnd2).Items[2] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd22_CloseArrow;
            (this.cbEnd2).Items[3] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd23_Diamond;
            (this.cbEnd2).Items[4] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd24_OpenArrow;
            (this.cbEnd2).Items[5] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd25_RClosedArrow;
            (this.cbEnd2).Items[6] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd26_ROpenArrow;
            (this.cbEnd2).Items[7] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd27_Slash;
            (this.cbEnd2).Items[8] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd28_Square;
            (this.cbEnd2).Items[9] = CommonLanguages.Cbx_AnnotPropertyForm_cbEnd29_None;
            (this.cbEnd2).Items.RemoveAt(0);
            (this.cbEnd2).Items.RemoveAt(0);
            (this.cbEnd2).Items.RemoveAt(0);
            (this.cbEnd2).Items.RemoveAt(0);
            (this.cbEnd2).Items.RemoveAt(1);
            (this.cbEnd2).Items.RemoveAt(1);
            (this.cbEnd2).Items.RemoveAt(1);
            #endregion 加载语言信息
        }

        /// <summary>
        /// 加载字体大小
        /// </summary>
        private void LoadFontSize()
        {
            // Sizes are appended in the order returned. cbFontSize_LostFocus treats the last item
            // as the largest allowed size, so the list is read as ascending.
            var lists = ShareDefine.GetFontSizeList();
            // An empty size list adds nothing, and the size combo keeps whatever items it had
            // before.
            if (lists.Length > 0)
            {
                foreach (var fontSize in lists)
                {
                    cbFontSize.Items.Add(fontSize.ToString());
                }
            }
        }

        /// <summary>
        /// 加载注释属性实现
        /// </summary>
        private void LoadAnnotProperty()
        {

            // Each branch fills the controls of the page that the Annotation setter chose for that
            // type, then author, subject and the modified date formatted as yyyy-MM-dd HH:mm:ss.
            switch (Annotation.AnnotType)
            {
                case AnnotationType.FreeText:
                case AnnotationType.Square:
                case AnnotationType.Circle:
                case AnnotationType.Polygon:
                    MarkupAnnotation m_Annot = (MarkupAnnotation)Annotation;
                    // SetStyleValue maps the stored border type, dash pattern and cloud effect
                    // back to a cbStyle1 index. With no match, the index 0 set in OnLoad stays.
                    SetStyleValue(this.cbStyle1, m_Annot.BorderStyleType, m_Annot.BorderStyleDash, m_Annot.BorderEffect, m_Annot.BorderEffectIntensity);
                    this.seThinkness1.Value = m_Annot.BorderStyleWidth;
                    this.cpColor1.Selected = m_Annot.Color;
                    this.cpFillColor1.Selected = m_Annot.InnerColor;
                    // The alpha is shown as a percent, for example 0.5 becomes 50. If the track
                    // bar raises ValueChanged for this assignment, Opacity_ValueChanged updates
                    // txtOpacity1 to "50%".
                    this.tbOpacity1.Value = Alpha2Opacity(m_Annot.Alpha);
                    txtAuthor.Text = m_Annot.Author;
                    txtSubject.Text = m_Annot.Subject;
                    this.lbModifyDate.Text = m_Annot.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.Line:
                    LineAnnotation line = (LineAnnotation)Annotation;
                    // Only open arrow and square have their own entries. Any other ending, such as
                    // a circle, shows as None, and pressing OK then stores None.
                    SetControlEndingStyle(this.cbStart2, line.StartEndingStyle);
                    SetControlEndingStyle(this.cbEnd2, line.EndEndingStyle);
                    // cbStyle2 has no wave entries, so a cloud effect stored on a line falls to
                    // the solid entry through SetStyleValue's count check.
                    SetStyleValue(this.cbStyle2, line.BorderStyleType, line.BorderStyleDash, line.BorderEffect, line.BorderEffectIntensity);
                    this.seThinkness2.Value = line.BorderStyleWidth;
                    this.cpColor2.Selected = line.Color;
                    this.cpFillColor2.Selected = line.InnerColor;
                    this.tbOpacity2.Value = Alpha2Opacity(line.Alpha);
                    txtAuthor.Text = line.Author;
                    txtSubject.Text = line.Subject;
                    this.lbModifyDate.Text = line.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.PolyLine:
                    PolygonAnnotation polyLine = (PolygonAnnotation)Annotation;
                    SetControlEndingStyle(this.cbStart2, polyLine.StartEndingStyle);
                    SetControlEndingStyle(this.cbEnd2, polyLine.EndEndingStyle);
                    SetStyleValue(this.cbStyle2, polyLine.BorderStyleType, polyLine.BorderStyleDash, polyLine.BorderEffect, polyLine.BorderEffectIntensity);
                    this.seThinkness2.Value = polyLine.BorderStyleWidth;
                    this.cpColor2.Selected = polyLine.Color;
                    this.cpFillColor2.Selected = polyLine.InnerColor;
                    this.tbOpacity2.Value = Alpha2Opacity(polyLine.Alpha);
                    txtAuthor.Text = polyLine.Author;
                    txtSubject.Text = polyLine.Subject;
                    this.lbModifyDate.Text = polyLine.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.Highlight:
                    // The highlight color is read from InnerColor. OK writes the single picker
                    // color to both Color and InnerColor, so the two match after a save.
                    TextMarkupAnnotation tmDarkening = (TextMarkupAnnotation)Annotation;
                    cpColor3.Selected = tmDarkening.InnerColor;
                    tbOpacity3.Value = Alpha2Opacity(tmDarkening.Alpha);
                    txtAuthor.Text = tmDarkening.Author;
                    txtSubject.Text = tmDarkening.Subject;
                    this.lbModifyDate.Text = tmDarkening.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.Underline:
                case AnnotationType.StrikeOut:
                    TextMarkupAnnotation tmLine = (TextMarkupAnnotation)Annotation;
                    // Underline and strike-out show Color instead of InnerColor, and OK writes
                    // back only Color.
                    cpColor3.Selected = tmLine.Color;
                    tbOpacity3.Value = Alpha2Opacity(tmLine.Alpha);
                    txtAuthor.Text = tmLine.Author;
                    txtSubject.Text = tmLine.Subject;
                    this.lbModifyDate.Text = tmLine.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.Text:
                    // Text annotations share the text page, so only color, opacity and the general
                    // fields can be edited for them.
                    TextAnnotation text = (TextAnnotation)Annotation;
                    cpColor3.Selected = text.Color;
                    tbOpacity3.Value = Alpha2Opacity(text.Alpha);
                    txtAuthor.Text = text.Author;
                    txtSubject.Text = text.Subject;
                    this.lbModifyDate.Text = text.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case AnnotationType.Ink:
                    InkAnnotation ink = (InkAnnotation)Annotation;
                    // The ink page has no style or fill controls. Only width, color and opacity
                    // are shown.
                    this.seThinkness4.Value = ink.BorderStyleWidth;
                    this.cpColor4.Selected = ink.Color;
                    this.tbOpacity4.Value = Alpha2Opacity(ink.Alpha);
                    txtAuthor.Text = ink.Author;
                    txtSubject.Text = ink.Subject;
                    this.lbModifyDate.Text = ink.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                default:
                    throw new ArgumentException("AnnotType");
            }

           
        }

        private void tabProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps Set As Default visible only while the Appearance tab is selected. It is hidden
            // on the General and Font tabs.
            btnSetAsDefault.Visible = (tabProperty.SelectedTab == tpAppearance);
        }

        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            // Builds the property object from the current control values, not from the annotation.
            // Unsaved edits can therefore become the default while the annotation stays unchanged.
            // The key chosen per type and intent matches SetAnnotPropertyAsDefault.
            switch (this.annotation.AnnotType)
            {
                case AnnotationType.Circle:
                    {
                        GeneralAnnotProperty annotProperty = GetGeneralAnnotProperty();
                        AppSetting.Insance.CircleDefProperty = annotProperty;
                    }
                    break;
                case AnnotationType.Square:
                    {
                        GeneralAnnotProperty annotProperty = GetGeneralAnnotProperty();
                        AppSetting.Insance.SquareDefProperty = annotProperty;
                    }
                    break;
                case AnnotationType.Polygon:
                    {
                        // The property is built before the intent check, so an unknown polygon
                        // intent throws without writing any setting.
                        GeneralAnnotProperty annotProperty = GetGeneralAnnotProperty();
                        switch (((PolygonAnnotation)Annotation).PolyIntent)
                        {
                            case PolyIntent.PolygonDimension:
                                AppSetting.Insance.PolygonDefProperty = annotProperty;
                                break;
                            case PolyIntent.PolygonCloud:
                                AppSetting.Insance.CloudDefProperty = annotProperty;
                                break;
                            default:
                                throw new ArgumentException("Annotation");
                        }
                    }
                    break;
                case AnnotationType.FreeText:
                    {
                        //保存属性
                        GeneralAnnotProperty annotProperty = GetGeneralAnnotProperty();
                        AppSetting.Insance.FreeTextDefProperty = annotProperty;
                    }
                    break;
                case AnnotationType.Line:
                    {
                        // Line defaults are split by intent like polygons. Dimension and arrow
                        // lines get separate settings, and any other intent throws.
                        LineAnnotProperty annotProperty = GetLineAnnotProperty();
                        switch (((LineAnnotation)Annotation).LineIntent)
                        {
                            case LineIntent.LineDimension:
                                AppSetting.Insance.LineDefProperty = annotProperty;
                                break;
                            case LineIntent.LineArrow:
                                AppSetting.Insance.ArrowDefProperty = annotProperty;
                                break;
                            default:
                                throw new ArgumentException("Annotation");
                        }
                    }
                    break;
                case AnnotationType.PolyLine:
                    {
                        // A polyline shares the line page and the line property type, but it has a
                        // single default with no intent split.
                        LineAnnotProperty annotProperty = GetLineAnnotProperty();
                        AppSetting.Insance.PolylineDefProperty = annotProperty;
                    }
                    break;
                case AnnotationType.Highlight:
                    {
                        // The four text-page types each get their own default built from the same
                        // two controls, color and opacity.
                        TextAnnotProperty annotProperty = GetTextAnnotProperty();
                        AppSetting.Insance.HighlightDefProperty = annotProperty;
                        break;
                    }
                case AnnotationType.StrikeOut:
                    {
                        TextAnnotProperty annotProperty = GetTextAnnotProperty();
                        AppSetting.Insance.StrikeOutDefProperty = annotProperty;
                        break;
                    }
                case AnnotationType.Underline:
                    {
                        TextAnnotProperty annotProperty = GetTextAnnotProperty();
                        AppSetting.Insance.UnderlineDefProperty = annotProperty;
                        break;
                    }
                case AnnotationType.Text:
                    {
                        TextAnnotProperty annotProperty = GetTextAnnotProperty();
                        AppSetting.Insance.TextAnnotDefProperty = annotProperty;
                        break;
                    }
                case AnnotationType.Ink:
                    {
                        // Ink defaults take width, color and opacity from the ink page.
                        InkAnnotProperty annotProperty = GetInkAnnotProperty();
                        AppSetting.Insance.InkDefProperty = annotProperty;
                        break;
                    }
                default:
                    throw new ArgumentException("AnnotType");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Writes the controls back into the annotation object itself. Every branch also sets
            // Author, Subject and ModifiedDate, the last to the current local time.
            AnnotationType annotType = this.Annotation.AnnotType;

            switch (annotType)
            {
                case AnnotationType.Square:
                case AnnotationType.Circle:
                case AnnotationType.Polygon:
                    {
                        MarkupAnnotation annot = (MarkupAnnotation)this.Annotation;
                        // Index meanings follow DashArrays: 0 is solid, 1 to 6 are dashed with
                        // that pattern, and 7 or 8 are cloudy. With no selection (-1) no branch
                        // runs, and the border type and dash stay as they were.
                        int index = this.cbStyle1.SelectedIndex;
                        if (index == 0)
                        {
                            //实线
                            annot.BorderEffect = BorderEffect.NoEffect;
                            // Solid clears the cloud effect, its intensity and the dash pattern,
                            // so a later load finds NoEffect and Solid and selects index 0.
                            annot.BorderEffectIntensity = 0;
                            annot.BorderStyleType = BorderStyleType.Solid;
                            annot.BorderStyleDash = null;
                        }
                        else if (index > 0 && index < 7)
                        {
                            //虚线
                            annot.BorderEffect = BorderEffect.NoEffect;
                            annot.BorderEffectIntensity = 0;
                            annot.BorderStyleType = BorderStyleType.Dashed;
                            annot.BorderStyleDash = DashArrays[index];
                        }
                        else if (index == 7 || index == 8)
                        {
                            //波浪线
                            annot.BorderEffect = BorderEffect.Cloudy;
                            annot.BorderEffectIntensity = index - 6;// index=7/8，intensity=1/2
                            // A cloudy border is stored with type Dashed and no dash array.
                            // SetStyleValue checks the effect before the type, so a later load
                            // still returns to the wave entry.
                            annot.BorderStyleType = BorderStyleType.Dashed;
                            annot.BorderStyleDash = null;
                        }

                        annot.BorderStyleWidth = this.seThinkness1.Value;
                        annot.Color = this.cpColor1.Selected;
                        annot.InnerColor = this.cpFillColor1.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity1.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    } break;
                case AnnotationType.FreeText:
                    {
                        MarkupAnnotation annot = (MarkupAnnotation)this.Annotation;
                        // Uses the same index rules as the shape branch, but only the effect, type
                        // and dash are assigned here. For solid and cloudy choices the intensity
                        // and dash array keep their previous values.
                        int index = this.cbStyle1.SelectedIndex;
                        if (index == 0)
                        {
                            //实线
                            annot.BorderEffect = BorderEffect.NoEffect;
                            annot.BorderStyleType = BorderStyleType.Solid;
                        }
                        else if (index > 0 && index < 7)
                        {
                            //虚线
                            annot.BorderEffect = BorderEffect.NoEffect;
                            annot.BorderStyleType = BorderStyleType.Dashed;
                            annot.BorderStyleDash = DashArrays[index];
                        }
                        else if (index == 7 || index == 8)
                        {
                            //波浪线
                            annot.BorderEffect = BorderEffect.Cloudy;
                        }

                        annot.BorderStyleWidth = this.seThinkness1.Value;
                        annot.Color = this.cpColor1.Selected;
                        annot.InnerColor = this.cpFillColor1.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity1.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;

                        // Font attributes are saved only when a text layout was passed in, which
                        // only the FreeText constructor does.
                        if(this.textLayout!=null)
                        {
                            float fontSize = 10;
                            if(!float.TryParse(this.cbFontSize.Text ,out fontSize))//如果转换失败则回到之前的字号
                            {
                                // Falls back to the layout's current size and shows it again in
                                // the combo, so the saved size matches what the user sees.
                                fontSize = this.textLayout.TextAttr.FontSize;
                                this.cbFontSize.Text = fontSize.ToString();
                            }

                            // A new TextAttr replaces the layout's one. It combines the font name
                            // text, the style from GetFontStyle (Regular when nothing matches),
                            // the parsed size and the font color.
                            TextAttr textAttr = new TextAttr(this.cbFontName.Text, GetFontStyle(), fontSize, this.cpFontColor.Selected);
                            this.textLayout.TextAttr = textAttr;
                        }
                    }
                    break;
                case AnnotationType.Line:
                    {
                        LineAnnotation annot = (LineAnnotation)this.Annotation;
                        // Endings are read from the trimmed combos through GetControlEndingStyle,
                        // for example index 1 gives Square.
                        LineEndingStyle startEndingStyle = GetControlEndingStyle(this.cbStart2);
                        LineEndingStyle endEndingStyle = GetControlEndingStyle(this.cbEnd2);
                        // The array order is start ending first, then end ending.
                        annot.LineEndingStyles = new LineEndingStyle[] { startEndingStyle, endEndingStyle };

                        // cbStyle2 holds only solid and six dashes, so indexes 0 to 6 cover every
                        // entry. A missing selection leaves the border type unchanged.
                        int index = this.cbStyle2.SelectedIndex;
                        if (index == 0)
                        {
                            //实线
                            annot.BorderStyleType = BorderStyleType.Solid;
                        }
                        else if (index > 0 && index < 7)
                        {
                            //虚线
                            annot.BorderStyleType = BorderStyleType.Dashed;
                            annot.BorderStyleDash = DashArrays[index];
                        }

                        annot.BorderStyleWidth = this.seThinkness2.Value;
                        annot.Color = this.cpColor2.Selected;
                        annot.InnerColor = this.cpFillColor2.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity2.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    }
                    break;
                case AnnotationType.PolyLine:
                    {
                        PolygonAnnotation annot = (PolygonAnnotation)this.Annotation;
                        // A polyline uses the same start-then-end ending array and the same line
                        // page controls as a line.
                        annot.LineEndingStyles = new LineEndingStyle[] { GetControlEndingStyle(this.cbStart2), GetControlEndingStyle(this.cbEnd2) };

                        int index = this.cbStyle2.SelectedIndex;
                        if (index == 0)
                        {
                            //实线
                            annot.BorderStyleType = BorderStyleType.Solid;
                        }
                        else if (index > 0 && index < 7)
                        {
                            //虚线
                            annot.BorderStyleType = BorderStyleType.Dashed;
                            annot.BorderStyleDash = DashArrays[index];
                        }

                        annot.BorderStyleWidth = this.seThinkness2.Value;
                        annot.Color = this.cpColor2.Selected;
                        annot.InnerColor = this.cpFillColor2.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity2.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;

                    }
                    break;
                case AnnotationType.Highlight:
                    {
                        TextMarkupAnnotation annot = (TextMarkupAnnotation)this.Annotation;
                        // The single picker color goes to both Color and InnerColor.
                        // LoadAnnotProperty reads the highlight back from InnerColor.
                        annot.InnerColor = annot.Color = cpColor3.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity3.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    }
                    break;
                case AnnotationType.Underline:
                case AnnotationType.StrikeOut:
                    {
                        TextMarkupAnnotation annot = (TextMarkupAnnotation)this.Annotation;
                        // Underline and strike-out write only Color, which is also where
                        // LoadAnnotProperty reads them from.
                        annot.Color = cpColor3.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity3.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    }
                    break;
                case AnnotationType.Text:
                    {
                        TextAnnotation annot = (TextAnnotation)this.Annotation;
                        annot.Color = cpColor3.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity3.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    }
                    break;
                case AnnotationType.Ink:
                    {
                        InkAnnotation annot = (InkAnnotation)this.Annotation;
                        // Ink writes width, color and opacity from the ink page, plus the general
                        // fields.
                        annot.BorderStyleWidth = this.seThinkness4.Value;
                        annot.Color = this.cpColor4.Selected;
                        annot.Alpha = Opacity2Alpha(this.tbOpacity4.Value);
                        annot.Author = this.txtAuthor.Text;
                        annot.Subject = this.txtSubject.Text;
                        annot.ModifiedDate = DateTime.Now;
                    }
                    break;
                default:
                    throw new ArgumentException("AnnotType");
            }

            // Reached only after a branch finishes. An ArgumentException thrown above leaves
            // DialogResult unset.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each of the four pages has its own pair of text box and track bar. These four handlers
        /// only pass their page's pair to Opacity_lostFocus.
        /// </summary>
        private void txtOpacity1_LostFocus(object sender, EventArgs e)
        {
            this.Opacity_lostFocus(this.tbOpacity1, this.txtOpacity1);
        }

        private void txtOpacity2_LostFocus(object sender, EventArgs e)
        {
            this.Opacity_lostFocus(this.tbOpacity2, this.txtOpacity2);
        }

        private void txtOpacity3_LostFocus(object sender, EventArgs e)
        {
            this.Opacity_lostFocus(this.tbOpacity3, this.txtOpacity3);
        }

        private void txtOpacity4_LostFocus(object sender, EventArgs e)
        {
            this.Opacity_lostFocus(this.tbOpacity4, this.txtOpacity4);
        }

        /// <summary>
        /// Parses the text box. "40%" and "0.4" both give 40; in range, the track bar moves to 40
        /// and the text becomes "40%". A bare "40" gives 4000 and fails the 0 to 100 check.
        /// Unparsable text gives -1 and fails too. On failure the warning shows and the text is
        /// restored from the unchanged track bar.
        /// </summary>
        private void Opacity_lostFocus(GTrackBar trackBar, GEdit edtOpacity)
        {
            int opacity = String2Opacity(edtOpacity.Text);
            if (opacity >= 0 && opacity <= 100)
            {
                trackBar.Value = opacity;
                edtOpacity.Text = Opacity2String(opacity);
            }
            else
            {
                MsgForm.ShowWarning(this, StrInvalidNumber);
                edtOpacity.Text = Opacity2String(trackBar.Value);
            }
        }

        /// <summary>
        /// Track bar handlers, one per page, that pass their pair to Opacity_ValueChanged.
        /// </summary>
        private void tbOpacity1_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity_ValueChanged(this.tbOpacity1, this.txtOpacity1);
        }

        private void tbOpacity2_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity_ValueChanged(this.tbOpacity2, this.txtOpacity2);
        }

        private void tbOpacity3_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity_ValueChanged(this.tbOpacity3, this.txtOpacity3);
        }

        private void tbOpacity4_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity_ValueChanged(this.tbOpacity4, this.txtOpacity4);
        }

        private void Opacity_ValueChanged(GTrackBar track, GEdit edt)
        {
            // Rewrites the text only when it disagrees with the track bar. A typed "0.5" stays as
            // typed while the track bar is at 50, and unparsable text gives -1, which differs from
            // any track value.
            if (track.Value != String2Opacity(edt.Text))
            {
                edt.Text = Opacity2String(track.Value);
            }
        }

        /// <summary>
        /// 字体名称选择触发事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventArgs</param>
        private void cbFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the style choices for the newly chosen font, so styles that font lacks
            // disappear from cbFontStyle.
            LoadStyleList();
        }

        /// <summary>
        /// 加载字体列表
        /// </summary>
        private void LoadFontList()
        {
            // Cleared first, so a repeated call does not add each name twice.
            this.cbFontName.Clear();
            if (fontDataList != null && fontDataList.Count > 0)
            {
                for (int i = 0; i < fontDataList.Count; i++)
                {
                    nsPDFEditor_CLR.ClrFontData fontData = fontDataList[i];
                    this.cbFontName.Items.Add(fontData.FontName);
                }
            }
        }

        /// <summary>
        /// 加载选择列表
        /// </summary>
        private void LoadStyleList()
        {
            // The lookup uses the combo text, so it also works for a name typed in or set through
            // SelectedText.
            string fontName = this.cbFontName.Text;
            // Stays 0 when no name matches, so an unknown or empty name lists the first font's
            // styles.
            int index = 0;
            // Cleared even when the font list is null or empty. No styles are then offered, and
            // GetFontStyle returns Regular.
            this.cbFontStyle.Items.Clear();
            if (fontDataList != null && fontDataList.Count > 0)
            {
                //查找的数据结果集的下标
                for (int i = 0; i < fontDataList.Count; i++)
                {
                    nsPDFEditor_CLR.ClrFontData fontData = fontDataList[i];
                    if (fontData.FontName == fontName)
                    {
                        index = i;
                        break;
                    }
                }

                //添加字体style列表
                nsPDFEditor_CLR.ClrFontData data = fontDataList[index];
                // Regular is always offered first. Bold, Italic and Bold Italic follow in that
                // order, each only if the font's flag allows it.
                this.cbFontStyle.Items.Add(StrRegular);
                if (data.CanBold) this.cbFontStyle.Items.Add(StrBold);
                if (data.CanItalic) this.cbFontStyle.Items.Add(StrItalic);
                if (data.CanItalicBold) this.cbFontStyle.Items.Add(StrBoldItalic);
            }
        }

        /// <summary>
        /// 获取当前字体的字形
        /// </summary>
        /// <returns>字体字形</returns>
        private FontStyle GetFontStyle()
        {
            // Matches the combo text against the localized style names. Text that matches none,
            // including empty text, yields Regular.
            FontStyle fontStyle = FontStyle.Regular;
            if (this.cbFontStyle.Text == StrRegular) return FontStyle.Regular;
            if (this.cbFontStyle.Text == StrBold) return FontStyle.Bold;
            if (this.cbFontStyle.Text == StrItalic) return FontStyle.Italic;
            if (this.cbFontStyle.Text == StrBoldItalic) return FontStyle.Bold | FontStyle.Italic;

            return fontStyle;
        }

        /// <summary>
        /// 设置字形
        /// </summary>
        /// <param name="fontStyle">字体字形</param>
        private void SetFontStyle(FontStyle fontStyle)
        {
            // Only exact Bold, Italic and Bold|Italic values map to their own entries. Any other
            // combination, for example one that includes Underline, shows as Regular.
            if (fontStyle == FontStyle.Bold) this.cbFontStyle.Text = StrBold;
            else if (fontStyle == FontStyle.Italic) this.cbFontStyle.Text = StrItalic;
            else if (fontStyle == (FontStyle.Bold | FontStyle.Italic)) this.cbFontStyle.Text = StrBoldItalic;
            else this.cbFontStyle.Text = StrRegular;
        }

        /// <summary>
        /// 定位到属性界面应该显示的Tab
        /// </summary>
        private void ReSetAppearancePage()
        {
            // Shows one wizard page for the type. The designer starts on wpText, so without this
            // call every annotation would open on the text page.
            switch (appearanceType)
            {
                case AppearanceType.Noraml:
                    //定位到Normal Tab
                    this.wzAppearance.ActivePage = this.wpNormal;
                    break;
                case AppearanceType.Line:
                    //定位到Line Tab
                    this.wzAppearance.ActivePage = this.wpLine;
                    break;
                case AppearanceType.Text:
                    //这是Text Tab
                    this.wzAppearance.ActivePage = this.wpText;
                    break;
                case AppearanceType.Ink:
                    //这是Ink Tab
                    this.wzAppearance.ActivePage = this.wpInk;
                    break;
                default:
                    // Only the four values the Annotation setter assigns are handled. Any other
                    // value throws.
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Chooses the combo entry for a stored border. With any effect other than NoEffect,
        /// intensity 0 selects solid, and intensity 1 or 2 selects index 7 or 8 only if the combo
        /// has that many entries. With NoEffect, the style type decides: Solid selects 0, and Dashed selects the
        /// DashArrays entry equal to dashArray. When nothing matches, the selection set before the
        /// call is kept.
        /// </summary>
        private void SetStyleValue(GComboBox styleControl, BorderStyleType borderStyleType, int[] dashArray, BorderEffect borderEffect, int borderEffectIntensity)
        {
            if (borderEffect != BorderEffect.NoEffect)
            {
                // An effect with intensity 0 is shown as a plain solid border.
                if (borderEffectIntensity == 0)
                {
                    styleControl.SelectedIndex = 0;
                }
                else if (borderEffectIntensity > 0 && borderEffectIntensity <= 2 && borderEffectIntensity + 6 < styleControl.Items.Count)
                {
                    // Example: a cloud polygon with intensity 1 gives 7, the only wave entry
                    // LoadLanguage leaves. Intensity 2 would need index 8, which is not below the
                    // count of 8, so the else below selects 0.
                    styleControl.SelectedIndex = borderEffectIntensity + 6;
                }
                else
                {
                    styleControl.SelectedIndex = 0;
                }
            }
            else
            {
                if (borderStyleType == BorderStyleType.Solid)
                {
                    styleControl.SelectedIndex = 0;
                }
                else if (borderStyleType == BorderStyleType.Dashed)
                {
                    // Starts at 1 because entry 0 is the empty solid pattern. A dash of {3, 3}
                    // matches index 2. A null dashArray matches nothing, since no table entry is
                    // null.
                    for (int dashIndex = 1; dashIndex < DashArrays.Length; dashIndex++)
                    {
                        if (ArrayEqual(dashArray, DashArrays[dashIndex]))
                        {
                            styleControl.SelectedIndex = dashIndex;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads cbStyle1 with the same index ranges as btnOk_Click. Here a cloud entry is stored
        /// with type Solid and intensity index - 6, so index 7 gives 1.
        /// </summary>
        private GeneralAnnotProperty GetGeneralAnnotProperty()
        {
            GeneralAnnotProperty annotProperty = new GeneralAnnotProperty();
            int index = this.cbStyle1.SelectedIndex;
            if (index == 0)
            {
                annotProperty.BorderStyleType = BorderStyleType.Solid;
                annotProperty.BorderEffect = BorderEffect.NoEffect;
            }
            else if (index > 0 && index < 7)
            {
                annotProperty.BorderStyleType = BorderStyleType.Dashed;
                annotProperty.BorderEffect = BorderEffect.NoEffect;
                annotProperty.BorderStyleDashArray = DashArrays[index];
            }
            else if (index == 7 || index == 8)
            {
                annotProperty.BorderStyleType = BorderStyleType.Solid;
                annotProperty.BorderEffect = BorderEffect.Cloudy;
                annotProperty.BorderEffectIntensity = index - 6;
            }
            else
            {
                annotProperty.BorderStyleType = this.Annotation.BorderStyleType;
                annotProperty.BorderEffect = ((MarkupAnnotation)this.Annotation).BorderEffect;
                annotProperty.BorderStyleDashArray = DashArrays[index];
            }
            // Width, colors and alpha always come from the normal page, whichever style branch
            // ran.
            annotProperty.BorderStyleWidth = this.seThinkness1.Value;
            annotProperty.Color = this.cpColor1.Selected;
            annotProperty.InnerColor = this.cpFillColor1.Selected;
            annotProperty.Alpha = Opacity2Alpha(this.tbOpacity1.Value);
            return annotProperty;
        }

        /// <summary>
        /// Start and end endings come from the trimmed combos through GetControlEndingStyle, in the
        /// same way btnOk_Click reads them.
        /// </summary>
        private LineAnnotProperty GetLineAnnotProperty()
        {
            LineAnnotProperty annotProperty = new LineAnnotProperty();
            annotProperty.StartPointEndingStyle = GetControlEndingStyle(this.cbStart2);
            annotProperty.EndPointEndingStyle = GetControlEndingStyle(this.cbEnd2);
            int index = this.cbStyle2.SelectedIndex;
            if (index == 0)
            {
                annotProperty.BorderStyleType = BorderStyleType.Solid;
            }
            else if (index > 0 && index < 7)
            {
                annotProperty.BorderStyleType = BorderStyleType.Dashed;
                annotProperty.BorderStyleDashArray = DashArrays[index];
            }
            else
            {
                // With no style selected, the annotation's current border type and dash array are
                // kept in the default.
                annotProperty.BorderStyleType = this.Annotation.BorderStyleType;
                annotProperty.BorderStyleDashArray = this.Annotation.BorderStyleDash;
            }
            // Width, colors and alpha come from the line page whatever the style index was.
            annotProperty.BorderStyleWidth = this.seThinkness2.Value;
            annotProperty.Color = this.cpColor2.Selected;
            annotProperty.InnerColor = this.cpFillColor2.Selected;
            annotProperty.Alpha = Opacity2Alpha(this.tbOpacity2.Value);
            return annotProperty;
        }

        /// <summary>
        /// Builds the default only from the text page's color and opacity controls.
        /// </summary>
        private TextAnnotProperty GetTextAnnotProperty()
        {
            return new TextAnnotProperty
            {
                Color = cpColor3.Selected,
                Alpha = Opacity2Alpha(tbOpacity3.Value)
            };
        }

        /// <summary>
        /// Builds the ink default from the ink page's width, color and opacity controls.
        /// </summary>
        private InkAnnotProperty GetInkAnnotProperty()
        {
            return new InkAnnotProperty
            {
                BorderStyleWidth = seThinkness4.Value,
                Color = cpColor4.Selected,
                Alpha = Opacity2Alpha(tbOpacity4.Value)
            };
        }

        #endregion Override Methods

        #region Static Methods
        /// <summary>
        /// Copies the stored attributes as they are, including intensity and dash array. The
        /// control-based overload instead derives them from the combo index.
        /// </summary>
        private static GeneralAnnotProperty GetGeneralAnnotProperty(MarkupAnnotation annot)
        {
            return new GeneralAnnotProperty
            {
                BorderStyleType = annot.BorderStyleType,
                BorderEffect = annot.BorderEffect,
                BorderEffectIntensity = annot.BorderEffectIntensity,
                BorderStyleDashArray = annot.BorderStyleDash,
                BorderStyleWidth = annot.BorderStyleWidth,
                Color = annot.Color,
                InnerColor = annot.InnerColor,
                Alpha = annot.Alpha
            };
        }

        /// <summary>
        /// Takes the endings from the line's start and end styles along with its border, colors and
        /// alpha.
        /// </summary>
        private static LineAnnotProperty GetLineAnnotProperty(LineAnnotation annot)
        {
            return new LineAnnotProperty
            {
                StartPointEndingStyle = annot.StartEndingStyle,
                EndPointEndingStyle = annot.EndEndingStyle,
                BorderStyleType = annot.BorderStyleType,
                BorderStyleDashArray = annot.BorderStyleDash,
                BorderStyleWidth = annot.BorderStyleWidth,
                Color = annot.Color,
                InnerColor = annot.InnerColor,
                Alpha = annot.Alpha
            };
        }

        /// <summary>
        /// Same fields as the line version, read from a PolygonAnnotation that holds a polyline.
        /// </summary>
        private static LineAnnotProperty GetPolyLineProperty(PolygonAnnotation annot)
        {
            return new LineAnnotProperty
            {
                StartPointEndingStyle = annot.StartEndingStyle,
                EndPointEndingStyle = annot.EndEndingStyle,
                BorderStyleType = annot.BorderStyleType,
                BorderStyleDashArray = annot.BorderStyleDash,
                BorderStyleWidth = annot.BorderStyleWidth,
                Color = annot.Color,
                InnerColor = annot.InnerColor,
                Alpha = annot.Alpha
            };
        }

        /// <summary>
        /// Only width, color and alpha are kept, matching what the ink page edits.
        /// </summary>
        private static InkAnnotProperty GetInkAnnotProperty(InkAnnotation annot)
        {
            return new InkAnnotProperty
            {
                BorderStyleWidth = annot.BorderStyleWidth,
                Color = annot.Color,
                Alpha = annot.Alpha
            };
        }

        /// <summary>
        /// Only Color and Alpha are kept. For a highlight this reads Color, while the dialog shows
        /// the highlight from InnerColor.
        /// </summary>
        private static TextAnnotProperty GetTextAnnotProperty(MarkupAnnotation annot)
        {
            return new TextAnnotProperty
            {
                Color = annot.Color,
                Alpha = annot.Alpha
            };
        }

        private static LineEndingStyle GetControlEndingStyle(GComboBox styleControl)
        {
            // The order must equal the items LoadLanguage leaves in cbStart2 and cbEnd2. Four
            // RemoveAt(0) calls drop the first four of ten entries, leaving open arrow, two
            // reversed arrows, slash, square and none. Three RemoveAt(1) calls then drop the
            // reversed arrows and slash, leaving open arrow, square and none.
            LineEndingStyle[] endingStyles = new LineEndingStyle[]{
                LineEndingStyle.OpenArrow,
                LineEndingStyle.Square,
                LineEndingStyle.None
            };

            // The combo index selects directly from the table, so index 0 gives OpenArrow and
            // index 2 gives None.
            return endingStyles[styleControl.SelectedIndex];
        }

        private static void SetControlEndingStyle(GComboBox styleControl, LineEndingStyle endingStyle)
        {
            // The reverse of GetControlEndingStyle. Open arrow goes to 0, square goes to 1, and
            // every other ending goes to 2, the None entry.
            switch (endingStyle)
            {
                case LineEndingStyle.OpenArrow:
                    styleControl.SelectedIndex = 0;
                    break;
                case LineEndingStyle.Square:
                    styleControl.SelectedIndex = 1;
                    break;
                default:
                    styleControl.SelectedIndex = 2;
                    break;
            }
        }
        #endregion Static Methods

        #region UtilMethods

        /// <summary>
        /// Compares element by element with Equals on the boxed values, so two separate {2, 2}
        /// arrays are equal. Two nulls count as equal, and one null as unequal.
        /// </summary>
        private static bool ArrayEqual(Array array1, Array array2)
        {
            if (array1 == null && array2 == null)
            {
                return true;
            }
            if (array1 == null || array2 == null)
            {
                return false;
            }
            // Arrays of different length differ even when one is a prefix of the other, for
            // example {4, 3} against {4, 3, 2, 4}.
            if (array1.Length != array2.Length)
            {
                return false;
            }
            for (int i = 0; i < array1.Length; i++)
            {
                if (!array1.GetValue(i).Equals(array2.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 选择或输入字体字号
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventArgs</param>
        private void cbFontSize_LostFocus(object sender, EventArgs e)
        {
            // Validates the typed size when the combo loses focus. It keeps it within the range of
            // the loaded size list or restores a known size.
            string str= cbFontSize.Text;
            float size = 0;
            try
            {
                // Trimmed text is parsed. Parse failures, like any other exception in this block,
                // are handled by the catch below.
                size = PdfEditorUtil.ParseFloat(str.Trim());
                // A negative size picks the first entry of the size list.
                if (size < 0)
                {
                    cbFontSize.SelectedIndex = 0;
                }
                else if (size > PdfEditorUtil.ParseFloat(cbFontSize.Items[cbFontSize.Items.Count - 1].ToString().Trim()))
                {
                    // A size above the last entry's value is clamped to that last entry.
                    cbFontSize.SelectedIndex = cbFontSize.Items.Count - 1;
                }
                else
                {
                    // An in-range value is rewritten in float's default format, so " 12.0 "
                    // becomes "12".
                    cbFontSize.Text = size.ToString();
                }
            }
            catch (Exception ex)
            {
                // The failure is only traced. The text then goes back to the layout's current
                // size, or to the first entry when the layout has no TextAttr.
                System.Diagnostics.Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                // Without a text layout the text is left as typed, and btnOk_Click skips the font
                // branch anyway.
                if (textLayout != null)
                {
                    TextAttr fi = textLayout.TextAttr;
                    if (fi != null)
                    {
                        cbFontSize.Text = fi.FontSize.ToString();
                    }
                    else
                    {
                        if (cbFontSize.Items.Count > 0) cbFontSize.SelectedIndex = 0;
                    }
                }
            }
        }

        private static int String2Opacity(string opacityStr)
        {
            float opacityFloat = 0;
            string str = string.Empty;
            // A trailing percent sign means the number is already a percent. Without it the number
            // is read as a fraction of 1.
            bool  hasFen= opacityStr.EndsWith("%");
            if(hasFen)
             str = opacityStr.Substring(0, opacityStr.Length - 1);
            else
            str = opacityStr;
            if (float.TryParse(str, out opacityFloat))
            {
                // Examples: "12.5%" gives 12 because Math.Round rounds halves to even, and "0.75"
                // gives 75. "75" without the sign gives 7500, which callers reject as out of
                // range.
                return (Int32)Math.Round(hasFen ? opacityFloat : opacityFloat * 100);
            }
            else
            {
                // -1 marks text that does not parse, including an empty string and a lone "%".
                // Both callers treat it as outside 0 to 100.
                return -1;
            }
        }

        private static string Opacity2String(int opacityValue)
        {
            // 75 becomes "75%", a form that String2Opacity reads back as 75.
            return Convert.ToString(opacityValue) + "%";
        }

        private static float Opacity2Alpha(int opacity)
        {
            // Converts the percent to the alpha stored on annotations, so 75 becomes 0.75.
            return opacity / 100f;
        }

        private static int Alpha2Opacity(float alpha)
        {
            // 0.75 becomes 75. 0.125 gives 12.5, which Math.Round takes to the even 12.
            return (int)Math.Round(100 * alpha);
        }
        #endregion UtilMethods

        #region Private Variable
        /// <summary>
        /// Indexed by combo position. Entry 0 is empty and used for solid, and entries 1 to 6 are
        /// the dash patterns behind entries 1 to 6 of both style combos.
        /// </summary>
        private static int[][] DashArrays = new int[][]{
            new int[0], new int[] { 2, 2 }, new int[] { 3, 3 }, new int[] { 4, 4 }, new int[] { 4, 3, 2, 4 }, new int[] { 4, 3, 1, 6, 3 }, new int[] { 8, 4, 4, 4 }//0实线，1-6虚线
        };
        #endregion Private Variable

        #region LanguageString
        //-------------------------语言信息---------------------

        private static readonly string StrRegular = CommonLanguages.FontStyle_Regular;
      
        /// <summary>
        /// These localized names are read once, when the class is first used. GetFontStyle,
        /// SetFontStyle and LoadStyleList all compare against or insert these same strings.
        /// </summary>
        private static readonly string StrBold = CommonLanguages.FontStyle_Bold;
        
        private static readonly string StrItalic = CommonLanguages.FontStyle_Italic;
        
        private static readonly string StrBoldItalic = CommonLanguages.FontStyle_BoldItalic;
        
        /// <summary>
        /// Warning shown by Opacity_lostFocus when the opacity text is not a number or falls
        /// outside 0 to 100.
        /// </summary>
        private static readonly string StrInvalidNumber = CommonLanguages.InvalidNumber;

        //-------------------结束刷新语言信息---------------------
        #endregion LanguageString
    }
}
