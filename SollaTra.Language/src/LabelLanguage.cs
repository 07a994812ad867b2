/*
 * Supplies display and help texts for label components through one lazily created shared instance.
 * The private constructor fills every field with a default, a mix of English and Chinese, and
 * builds a LanguageManager for the language path, the SCMConstract project and the Units unit, but
 * reads no translations. Translations load only when LanguageID is set to a value different from
 * the current one. The setter then runs GetInfoForLanguage, which sets the locale and class name
 * on the stored manager and overwrites each field whose key returns a non-null value. Because the
 * instance is shared, a language change made by one caller is seen by every caller.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// 标签语言字符串资源。支持无效的语言ID。如果输入了不存在
    /// 的语言ID，就显示默认的字符串。
    /// </summary>
    public class LabelLanguage
    {
        /// <summary>
        /// 标签组件对应的类名
        /// </summary>
        private const string CLASSNAME = "Label";
        /// <summary>
        /// The constant's string value, not its name, is the key sent to the manager, and the two
        /// do not always match, e.g. HELPLOCATION holds "helpLocation_Text". When renaming, keep
        /// the key-to-field pairing in GetInfoForLanguage intact.
        /// </summary>
        private const string ID_TEXT = "id_Text";
        private const string NAME_TEXT = "name_Text";
        private const string TEXT_TEXT = "text_Text";
        private const string HELPNAME_TEXT = "helpName_Text";
        private const string HELPTEXT_TEXT = "helpText_Text";
        private const string FONT_TEXT = "font_Text";
        private const string HELPFONT_TEXT = "helpFont_Text";
        private const string TEXTALIGN_TEXT = "textAlign_Text";
        private const string HELPTEXTALIGN_TEXT = "helpTextAlign_Text";
        private const string FORECOLOR_TEXT = "foreColor_Text";
        private const string HELPFORECOLOR_TEXT = "helpForeColor_Text";
        private const string LOCATION_TEXT = "location_Text";
        private const string HELPLOCATION = "helpLocation_Text";
        private const string UNIT_TEXT = "unit_Text";
        private const string HELPUNIT_TEXT = "helpUnit_Text";
        private const string SIZE_TEXT = "size_Text";
        private const string BACKCOLOR_TEXT = "backColor_Text";
        private const string COLOR_TEXT = "color_Text";
        private const string HELPBACKCOLOR_TEXT = "helpBackColor_Text";
        private const string WIDTH_TEXT = "width_Text";
        private const string HEIGHT_TEXT = "height_Text";
        private const string HELPWIDTH_TEXT = "helpWidth_Text";
        private const string HELPHEIGHT_TEXT = "helpHeight_Text";
        private const string LABELTYPE_TEXT = "labelType_Text";
        private const string HELPLABELTYPE_TEXT = "helpLabelType_Text";
        private const string TYPE_TEXT = "type_Text";
        private const string DATATYPE_TEXT = "dataType_Text";
        private const string HELPDATATYPE_TEXT = "helpDataType_Text";
        private const string DATETYPE_TEXT = "dateType_Text";
        private const string HELPDATETYPE = "helpDateType";
        private const string VALUE_TEXT = "value_Text";
        private const string HELPVALUE_TEXT = "helpValue_Text";
        private const string HELPTOTALVALUE_TEXT = "helpTotalValue_Text";
        private const string HELPBARCODE_TEXT = "helpBarcode_Text";
        private const string PRICE_TEXT = "price_Text";
        private const string COLORANT_TEXT = "colorant_Text";
        private const string TITLE_TEXT = "title_Text";
        private const string HELPTITLE_TEXT = "helpTitle_Text";
        private const string LINE_TEXT = "line_Text";
        private const string SIGN_TEXT = "sign_Text";
        private const string HELPSIGNSHOW_TEXT = "helpSignShow_Text";
        private const string HELPLINESHOW_TEXT = "helpLineShow_Text";
        private const string VISIBLE_TEXT = "visible_Text";
        private const string HELPVISIBLE_TEXT = "helpVisible_Text";
        private const string PRICESHOW_TEXT = "priceShow_Text";
        private const string HELPPRICESHOW_TEXT = "helpPriceShow_Text";
        private const string MARGIN_TEXT = "margin_Text";
        private const string LEFT_TEXT = "left_Text";
        private const string RIGHT_TEXT = "right_Text";
        private const string TOP_TEXT = "top_Text";
        private const string BOTTOM_TEXT = "bottom_Text";
        private const string HELPLEFT_TEXT = "helpLeft_Text";
        private const string HELPRIGHT_TEXT = "helpRight_Text";
        private const string HELPTOP_TEXT = "helpTop_Text";
        private const string HELPBOTTOM_TEXT = "helpBottom_Text";
        private const string DIRECTION_TEXT = "direction_Text";
        private const string HELPDIRECTION_TEXT = "helpDirection_Text";
        /// <summary>
        /// Keys for the landscape and portrait choice texts of the print-orientation setting.
        /// </summary>
        private const string RBLANDSCAPE_TEXT = "rbLandscape_Text";
        private const string RBPORTRAIT_TEXT = "rbPortrait_Text";
        #region 单态实例
        /// <summary>
        /// Shared instance, created on the first call to Instance and kept for the rest of the
        /// process.
        /// </summary>
        static LabelLanguage langLabel = null;
        /// <summary>
        /// Lock object guarding creation of the shared instance.
        /// </summary>
        static Object syncRoot = new Object();
        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test, inside the lock, stops two threads that both passed the outer test
        /// from each building an object.
        /// </summary>
        public static LabelLanguage Instance()
        {
            if (langLabel == null)
            {
                lock (syncRoot)
                {
                    if (langLabel == null)
                        langLabel = new LabelLanguage();
                }
            }
            // Returns the same object on every successful call, so any property read reflects the
            // last language loaded by any caller.
            return langLabel;
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Built once in the constructor and reused for every language change; only its locale ID
        /// and class name are reset on each load.
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, the int default; see the LanguageID setter for why setting 0 on a fresh
        /// instance loads nothing.
        /// </summary>
        private int languageID;
        /// <summary>
        /// Each text field holds its constructor default until a non-null translation replaces it,
        /// and afterwards holds the latest non-null translation.
        /// </summary>
        private string id_Text;
        private string name_Text;
        private string helpName_Text;
        private string text_Text;
        private string helpText_Text;
        private string font_Text;
        private string helpFont_Text;
        private string textAlign_Text;
        private string helpTextAlign_Text;
        private string foreColor_Text;
        private string helpForeColor_Text;
        private string location_Text;
        private string helpLocation_Text;
        private string unit_Text;
        private string helpUnit_Text;
        private string size_Text;
        private string backColor_Text;
        private string helpBackColor_Text;
        private string color_Text;
        private string width_Text;
        private string height_Text;
        private string helpWidth_Text;
        private string helpHeight_Text;
        private string labelType_Text;
        private string helpLabelType_Text;
        private string type_Text;
        private string dataType_Text;
        private string helpDataType_Text;
        private string dateType_Text;
        private string helpDateType;
        private string value_Text;
        private string helpValue_Text;
        private string helpTotalValue_Text;
        private string price_Text;
        private string colorant_Text;
        private string helpPrice_Text;
        private string helpColorant_Text;
        private string title_Text;
        private string line_Text;
        private string sign_Text;
        private string helpLineShow_Text;
        private string helpSignShow_Text;
        private string visible_Text;
        private string helpVisible_Text;
        private string direction_Text;
        private string helpDirection_Text;
        private string rbLandscape_Text;
        private string rbPortrait_Text;
        private string priceShow_Text;
        private string helpPriceShow_Text;
        #region 标签边距
        private string margin_Text;
        private string left_Text;
        private string right_Text;
        private string top_Text;
        private string bottom_Text;
        private string helpLeft_Text;
        private string helpRight_Text;
        private string helpTop_Text;
        private string helpBottom_Text;
        public string PriceShow_Text { get { return priceShow_Text; } }
        public string HelpPriceShow_Text { get { return helpPriceShow_Text; } }
        public string RbLandscape_Text { get { return rbLandscape_Text; } }
        public string RbPortrait_Text { get { return rbPortrait_Text; } }
        /// <summary>
        /// 标签打印方向
        /// </summary>
        public string Direction_Text { get { return direction_Text; } }
        public string HelpDirection_Text { get { return helpDirection_Text; } }
        /// <summary>
        /// 标签边距
        /// </summary>
        public string Margin_Text { get { return margin_Text; } }
        /// <summary>
        /// 左边距
        /// </summary>
        public string Left_Text { get { return left_Text; } }
        /// <summary>
        /// 右边距
        /// </summary>
        public string Right_Text { get { return right_Text; } }
        /// <summary>
        /// 顶部边距
        /// </summary>
        public string Top_Text { get { return top_Text; } }
        /// <summary>
        /// 底部边距
        /// </summary>
        public string Bottom_Text { get { return bottom_Text; } }
        /// <summary>
        /// 左边距帮助
        /// </summary>
        public string HelpLeft_Text { get { return helpLeft_Text; } }
        /// <summary>
        /// 右边距帮助
        /// </summary>
        public string HelpRight_Text { get { return helpRight_Text; } }
        /// <summary>
        /// 顶边距帮助
        /// </summary>
        public string HelpTop_Text { get { return helpTop_Text; } }
        /// <summary>
        /// 底部边距帮助
        /// </summary>
        public string HelpBottom_Text { get { return helpBottom_Text; } }
        #endregion
        /// <summary>
        /// ID字符串
        /// </summary>
        public string ID_Text { get { return id_Text; } }
        /// <summary>
        /// 名称的字符串
        /// </summary>
        public string Name_Text { get { return name_Text; } }
        /// <summary>
        /// 名称的帮助
        /// </summary>
        public string HelpName_Text { get { return helpName_Text; } }
        /// <summary>
        /// Text的字符串
        /// </summary>
        public string Text_Text { get { return text_Text; } }
        /// <summary>
        /// Text的帮助
        /// </summary>
        public string HelpText_Text { get { return helpText_Text; } }
        /// <summary>
        /// Font的字符串
        /// </summary>
        public string Font_Text { get { return font_Text; } }
        /// <summary>
        /// Font的帮助
        /// </summary>
        public string HelpFont_Text { get { return helpFont_Text; } }
        /// <summary>
        /// TextAlign的字符串
        /// </summary>
        public string TextAlign_Text { get { return textAlign_Text; } }
        /// <summary>
        /// TextAlign的帮助
        /// </summary>
        public string HelpTextAlign_Text { get { return helpTextAlign_Text; } }
        /// <summary>
        /// ForeColor的字符串
        /// </summary>
        public string ForeColor_Text { get { return foreColor_Text; } }
        /// <summary>
        /// ForeColor的帮助
        /// </summary>
        public string HelpForeColor_Text { get { return helpForeColor_Text; } }
        /// <summary>
        /// Location的字符串
        /// </summary>
        public string Location_Text { get { return location_Text; } }
        /// <summary>
        /// Location的帮助
        /// </summary>
        public string HelpLocation_Text { get { return helpLocation_Text; } }
        /// <summary>
        /// Unit的字符串
        /// </summary>
        public string Unit_Text { get { return unit_Text; } }
        /// <summary>
        /// Unit的帮助
        /// </summary>
        public string HelpUnit_Text { get { return helpUnit_Text; } }
        /// <summary>
        /// Size的字符串
        /// </summary>
        public string Size_Text { get { return size_Text; } }
        /// <summary>
        /// BackColor的字符串
        /// </summary>
        public string BackColor_Text { get { return backColor_Text; } }
        /// <summary>
        /// BackColor的帮助
        /// </summary>
        public string HelpBackColor_Text { get { return helpBackColor_Text; } }
        /// <summary>
        /// Color的字符串
        /// </summary>
        public string Color_Text { get { return color_Text; } }
        /// <summary>
        /// Width的字符串
        /// </summary>
        public string Width_Text { get { return width_Text; } }
        /// <summary>
        /// Height的字符串
        /// </summary>
        public string Height_Text { get { return height_Text; } }
        /// <summary>
        /// Width的帮助
        /// </summary>
        public string HelpWidth_Text { get { return helpWidth_Text; } }
        /// <summary>
        /// Height的帮助
        /// </summary>
        public string HelpHeight_Text { get { return helpHeight_Text; } }
        /// <summary>
        /// LabelType的字符串
        /// </summary>
        public string LabelType_Text { get { return labelType_Text; } }
        /// <summary>
        /// LabelType的帮助
        /// </summary>
        public string HelpLabelType_Text { get { return helpLabelType_Text; } }
        /// <summary>
        /// Type
        /// </summary>
        public string Type_Text { get { return type_Text; } }
        /// <summary>
        /// DataType
        /// </summary>
        public string DataType_Text { get { return dataType_Text; } }
        /// <summary>
        /// DataType
        /// </summary>
        public string HelpDataType_Text { get { return helpDataType_Text; } }
        /// <summary>
        /// DateType
        /// </summary>
        public string DateType_Text { get { return dateType_Text; } }
        /// <summary>
        /// DateType
        /// </summary>
        public string HelpDateType { get { return helpDateType; } }
        /// <summary>
        /// Value的字符串
        /// </summary>
        public string Value_Text { get { return value_Text; } }
        /// <summary>
        /// Value的帮助
        /// </summary>
        public string HelpValue_Text { get { return helpValue_Text; } }
        /// <summary>
        /// HelpTotalValue_Text组件数值的帮助
        /// </summary>
        public string HelpTotalValue_Text { get { return helpTotalValue_Text; } }
        /// <summary>
        /// Price的字符串
        /// </summary>
        public string Price_Text { get { return price_Text; } }
        /// <summary>
        /// Colorant的字符串
        /// </summary>
        public string Colorant_Text { get { return colorant_Text; } }
        /// <summary>
        /// Price的帮助
        /// </summary>
        public string HelpPrice_Text { get { return helpPrice_Text; } }
        /// <summary>
        /// Colorant的帮助
        /// </summary>
        public string HelpColorant_Text { get { return helpColorant_Text; } }
        /// <summary>
        /// Title的字符串
        /// </summary>
        public string Title_Text { get { return title_Text; } }
        /// <summary>
        /// Line的字符串
        /// </summary>
        public string Line_Text { get { return line_Text; } }
        /// <summary>
        /// Sign的字符串
        /// </summary>
        public string Sign_Text { get { return sign_Text; } }
        /// <summary>
        /// Sign的帮助
        /// </summary>
        public string HelpSignShow_Text { get { return helpSignShow_Text; } }
        /// <summary>
        /// Line的帮助
        /// </summary>
        public string HelpLineShow_Text { get { return helpLineShow_Text; } }
        /// <summary>
        /// Visible的字符串
        /// </summary>
        public string Visible_Text { get { return visible_Text; } }
        /// <summary>
        /// Visible的帮助
        /// </summary>
        public string HelpVisible_Text { get { return helpVisible_Text; } }
        /// <summary>
        /// 语言ID
        /// </summary>
        public int LanguageID
        {
            get { return this.languageID; }
            set
            {
                // Only a change triggers a reload. On a fresh instance the ID is 0, so setting
                // LanguageID to 0 does nothing and the constructor defaults stay; setting it to 5
                // afterwards runs the lookup.
                if (this.languageID != value)
                {
                    // The new ID is stored before loading, so it is recorded even if loading
                    // fails, and setting the same ID again will not retry the load.
                    this.languageID = value;
                    // Exceptions from the lookup are swallowed; fields read before the failure
                    // keep their new texts and the rest keep whatever they held before.
                    try
                    {
                        this.GetInfoForLanguage();
                    }
                    catch
                    { }
                }
            }
        }
        #endregion

        /// <summary>
        /// Private, so Instance is the only way to obtain an object. It fills defaults and builds
        /// the manager but performs no lookup, so texts stay at these defaults until LanguageID
        /// changes. Nothing here catches exceptions: a failure building the manager propagates out
        /// of Instance, the shared field stays null, and the next call tries again.
        /// </summary>
        private LabelLanguage()
        {
            this.id_Text = "ID";
            this.name_Text = "Name";
            this.helpName_Text = "用来标识该组件的名称";
            this.text_Text = "Text";
            this.helpText_Text = "与组件关联的文本";
            this.font_Text = "Font";
            this.helpFont_Text = "用于显示组件中文本的字体";
            this.textAlign_Text = "TextAlign";
            this.helpTextAlign_Text = "将在组件上显示的文本的对齐方式";
            this.foreColor_Text = "ForeColor";
            this.helpForeColor_Text = "此组件的前景色，用于显示文本";
            this.location_Text = "Location";
            this.helpLocation_Text = "组件左上角相对于其容器左上角的坐标(以像素pixel为单位)";
            this.unit_Text = "Unit";
            this.helpUnit_Text = "组件尺寸所用的单位";
            this.size_Text = "Size";
            this.backColor_Text = "BackColor";
            this.helpBackColor_Text = "组件的背景色";
            this.color_Text = "Color";
            this.width_Text = "Width";
            this.height_Text = "Height";
            this.helpWidth_Text = "组件的宽度";
            this.helpHeight_Text = "组件的高度";
            this.type_Text = "Type";
            this.labelType_Text = "LabelType";
            this.helpLabelType_Text = "组件的类型";
            this.dataType_Text = "数据类型";
            this.helpDataType_Text = "数据集型组件的数据类型";
            this.dateType_Text = "日期类型";
            this.helpDateType = "日期型组件的日期显示类型";
            this.value_Text = "Value";
            this.helpValue_Text = "组件的数值";
            // The braces and numbers are literal help text describing a formula; this class never
            // passes the string to a formatting call, so they are not format placeholders.
            this.helpTotalValue_Text = "组件的数值,格式如：{1}*{2} + {3},其中1,2,3为组件的ID(唯一编号)，运算符只支持(+-*/)";
            this.price_Text = "Price";
            this.helpPrice_Text = "价格标题";
            this.colorant_Text = "Color";
            this.helpColorant_Text = "色浆标题";
            this.title_Text = "Title";
            this.line_Text = "分隔线";
            this.sign_Text = "符号";
            this.helpSignShow_Text = "确定列表头是否显示+号";
            this.helpLineShow_Text = "确定列表行分隔线是可见的还是隐藏的";
            this.visible_Text = "Visible";
            this.helpVisible_Text = "确定此组件是可见的还是隐藏的";
            #region 标签边距
            this.margin_Text = "边距";
            this.left_Text = "左边距";
            this.right_Text = "右边距";
            this.top_Text = "顶边距";
            this.bottom_Text = "底边距";
            this.helpLeft_Text = "打印纸张左边距";
            this.helpRight_Text = "打印纸张右边距";
            this.helpTop_Text = "打印纸张顶边距";
            this.helpBottom_Text = "打印纸张底边距";
            #endregion
            this.direction_Text = "Orientation";
            this.helpDirection_Text = "Orientation (landscape/portrait)";
            this.rbLandscape_Text = "landscape";
            this.rbPortrait_Text = "portrait";
            this.priceShow_Text = "price column";
            this.helpPriceShow_Text = "whether to display the price column";
            // Unlike JobLanguage, which obtains its manager from LanguageInstance.Instance, this
            // class creates its own with new, using the configured path and the string forms of
            // LanguageProject.SCMConstract and LanguageUnit.Units as project and unit.
            string path = ConfigurationMain.LanguagePath;
            string project = ((LanguageProject)(LanguageProject.SCMConstract)).ToString();
            string unit = ((LanguageUnit)LanguageUnit.Units).ToString();
            // The manager is stored in a field rather than rebuilt, so every later language change
            // reuses this object.
            this.lan = new LanguageManager(path, project, unit);
        }
        /// <summary>
        /// 改变语言环境时获取相应的字符串
        /// </summary>        
        private void GetInfoForLanguage()
        {
            // Locale and the class name "Label" are set on this instance's own manager before any
            // key is read; the manager is created only here, so resetting it leaves JobLanguage's
            // manager alone.
            lan.LanguageLocaleID = this.languageID;
            lan.ClassName = LabelLanguage.CLASSNAME;
            // Each line pairs a key constant with its field. A new text needs a key constant, a
            // field with a default in the constructor, a property and a line here; without the
            // line, its property keeps returning the default.
            GetValueForLanguage(lan, ID_TEXT, ref this.id_Text);
            GetValueForLanguage(lan, NAME_TEXT, ref this.name_Text);
            GetValueForLanguage(lan, TEXT_TEXT, ref this.text_Text);
            GetValueForLanguage(lan, HELPNAME_TEXT, ref this.helpName_Text);
            GetValueForLanguage(lan, HELPTEXT_TEXT, ref this.helpText_Text);
            GetValueForLanguage(lan, FONT_TEXT, ref this.font_Text);
            GetValueForLanguage(lan, HELPFONT_TEXT, ref this.helpFont_Text);
            GetValueForLanguage(lan, TEXTALIGN_TEXT, ref this.textAlign_Text);
            GetValueForLanguage(lan, HELPTEXTALIGN_TEXT, ref this.helpTextAlign_Text);
            GetValueForLanguage(lan, FORECOLOR_TEXT, ref this.foreColor_Text);
            GetValueForLanguage(lan, HELPFORECOLOR_TEXT, ref this.helpForeColor_Text);
            GetValueForLanguage(lan, LOCATION_TEXT, ref this.location_Text);
            GetValueForLanguage(lan, HELPLOCATION, ref this.helpLocation_Text);
            GetValueForLanguage(lan, UNIT_TEXT, ref this.unit_Text);
            GetValueForLanguage(lan, HELPUNIT_TEXT, ref this.helpUnit_Text);
            GetValueForLanguage(lan, SIZE_TEXT, ref this.size_Text);
            GetValueForLanguage(lan, BACKCOLOR_TEXT, ref this.backColor_Text);
            GetValueForLanguage(lan, COLOR_TEXT, ref this.color_Text);
            GetValueForLanguage(lan, HELPBACKCOLOR_TEXT, ref this.helpBackColor_Text);
            GetValueForLanguage(lan, WIDTH_TEXT, ref this.width_Text);
            GetValueForLanguage(lan, HEIGHT_TEXT, ref this.height_Text);
            GetValueForLanguage(lan, HELPWIDTH_TEXT, ref this.helpWidth_Text);
            GetValueForLanguage(lan, HELPHEIGHT_TEXT, ref this.helpHeight_Text);
            GetValueForLanguage(lan, LABELTYPE_TEXT, ref this.labelType_Text);
            GetValueForLanguage(lan, HELPLABELTYPE_TEXT, ref this.helpLabelType_Text);
            GetValueForLanguage(lan, TYPE_TEXT, ref this.type_Text);
            GetValueForLanguage(lan, DATATYPE_TEXT, ref this.dataType_Text);
            GetValueForLanguage(lan, HELPDATATYPE_TEXT, ref this.helpDataType_Text);
            GetValueForLanguage(lan, DATETYPE_TEXT, ref this.dateType_Text);
            GetValueForLanguage(lan, HELPDATETYPE, ref this.helpDateType);
            GetValueForLanguage(lan, VALUE_TEXT, ref this.value_Text);
            GetValueForLanguage(lan, HELPVALUE_TEXT, ref this.helpValue_Text);
            GetValueForLanguage(lan, HELPTOTALVALUE_TEXT, ref this.helpTotalValue_Text);
            GetValueForLanguage(lan, PRICE_TEXT, ref this.price_Text);
            GetValueForLanguage(lan, COLORANT_TEXT, ref this.colorant_Text);
            GetValueForLanguage(lan, TITLE_TEXT, ref this.title_Text);
            GetValueForLanguage(lan, LINE_TEXT, ref this.line_Text);
            GetValueForLanguage(lan, SIGN_TEXT, ref this.sign_Text);
            GetValueForLanguage(lan, HELPSIGNSHOW_TEXT, ref this.helpSignShow_Text);
            GetValueForLanguage(lan, HELPLINESHOW_TEXT, ref this.helpLineShow_Text);
            GetValueForLanguage(lan, VISIBLE_TEXT, ref this.visible_Text);
            GetValueForLanguage(lan, HELPVISIBLE_TEXT, ref this.helpVisible_Text);
            #region 标签边距
            // Margin texts follow the same rule: each keeps its previous value when its key has no
            // translation.
            GetValueForLanguage(lan, MARGIN_TEXT, ref this.margin_Text);
            GetValueForLanguage(lan, LEFT_TEXT, ref this.left_Text);
            GetValueForLanguage(lan, RIGHT_TEXT, ref this.right_Text);
            GetValueForLanguage(lan, TOP_TEXT, ref this.top_Text);
            GetValueForLanguage(lan, BOTTOM_TEXT, ref this.bottom_Text);
            GetValueForLanguage(lan, HELPLEFT_TEXT, ref this.helpLeft_Text);
            GetValueForLanguage(lan, HELPRIGHT_TEXT, ref this.helpRight_Text);
            GetValueForLanguage(lan, HELPTOP_TEXT, ref this.helpTop_Text);
            GetValueForLanguage(lan, HELPBOTTOM_TEXT, ref this.helpBottom_Text);
            #endregion
            // These keys are read last, so if any earlier lookup throws, the orientation and
            // price-column texts keep their previous values.
            GetValueForLanguage(lan, DIRECTION_TEXT, ref this.direction_Text);
            GetValueForLanguage(lan, HELPDIRECTION_TEXT, ref this.helpDirection_Text);
            GetValueForLanguage(lan, RBLANDSCAPE_TEXT, ref this.rbLandscape_Text);
            GetValueForLanguage(lan, RBPORTRAIT_TEXT, ref this.rbPortrait_Text);
            GetValueForLanguage(lan, PRICESHOW_TEXT, ref this.priceShow_Text);
            GetValueForLanguage(lan, HELPPRICESHOW_TEXT, ref this.helpPriceShow_Text);
        }
        /// <summary>
        /// Overwrites value only on a non-null result. When switching languages, a key missing in
        /// the new language keeps the previous language's text, not the constructor default; e.g.
        /// load language A with left_Text translated, then switch to B without that key, and
        /// Left_Text still returns A's text.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string tempValue = lan.TranslateClassName(key);
            if (tempValue != null)
            { value = tempValue; }
        }
    }
}
