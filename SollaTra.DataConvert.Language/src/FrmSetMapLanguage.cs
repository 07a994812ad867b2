/*
 * Supplies the display texts for a formula-format setup form: the window caption, group and label
 * titles, button texts, validation messages and hint captions. One shared instance is created on
 * first request, and its private constructor fills every text field with built-in English and
 * builds a LanguageManager rooted at the Language folder under the startup directory. Assigning a
 * different LanguageID sets the manager's locale and class name, then looks up each key constant
 * and overwrites the matching field whenever a translation comes back. Callers read the current
 * text through the read-only properties, so they must read again after a language change to see
 * the new text.
 */
using System;
using System.Windows.Forms;

namespace SollaTra.DataConvert.Language
{
    /// <summary> 
    /// 业务部件类: FrmSetMap
    /// 文件名: FrmSetMapLanguage.cs
    /// 描述：语言包操作类
    /// </summary>
    public class FrmSetMapLanguage
    {
        #region 全局变量
        /// <summary>
        /// Lookup keys passed to TranslateClassName, one per text field, each spelled like the
        /// field it fills. A key must match the entry name the language data uses for the class
        /// name in FROMNAME, or that text is never translated.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Assigned as the manager's ClassName before each lookup batch in GetInfoForLanguage, so
        /// that the keys are resolved under this name.
        /// </summary>
        private const string FROMNAME = "FrmSetMap";
        private const string GROUP1_TEXT = "group1_Text";
        private const string GROUP2_TEXT = "group2_Text";
        private const string GROUP3_TEXT = "group3_Text";
        private const string GROUP4_TEXT = "group4_Text";
        private const string LBLSYSTEMCODE_TEXT = "lblSystemCode_Text";
        private const string LBLSYSTEMNAME_TEXT = "lblSystemName_Text";
        private const string LBLPRODUCTCODE_TEXT = "lblProductCode_Text";
        private const string LBLPRODUCTNAME_TEXT = "lblProductName_Text";
        private const string LBLBASECODE_TEXT = "lblBaseCode_Text";
        private const string LBLBASENAME_TEXT = "lblBaseName_Text";
        private const string LBLFORMULACODE_TEXT = "lblFormulaCode_Text";
        private const string LBLFORMULANAME_TEXT = "lblFormulaName_Text";
        private const string LBLFORMULADATE_TEXT = "lblFormulaDate_Text";
        private const string LBLCANNUM_TEXT = "lblCanNum_Text";
        private const string LBLCANFILLNUM_TEXT = "lblCanFillNum_Text";
        private const string LBLCANNUIT_TEXT = "lblCanNuit_Text";
        private const string LBLCOLORNUM_TEXT = "lblColorNum_Text";
        private const string LBLCOLORANDNUM_TEXT = "lblColorAndNum_Text";
        private const string LBLCOLORLINK_TEXT = "lblColorLink_Text";
        private const string LBLRGB_TEXT = "lblRGB_Text";
        private const string LBLCOLORUNIT_TEXT = "lblColorUnit_Text";
        private const string LBLCOLUMN_TEXT = "lblColumn_Text";
        private const string BTNADD_TEXT = "btnAdd_Text";
        private const string BTNUPDATE_TEXT = "btnUpdate_Text";
        private const string BTNDEL_TEXT = "btnDel_Text";
        private const string BTNSURE_TEXT = "btnSure_Text";
        private const string BTNCANCEL_TEXT = "btnCancel_Text";
        /// <summary>
        /// Message keys are numbered so that key n fills messInfon_Text and is read back through
        /// MessInfon_Text. The number only links key, field and property.
        /// </summary>
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        private const string MESSINFO6_TEXT = "messInfo6_Text";
        private const string MESSINFO7_TEXT = "messInfo7_Text";
        private const string MESSINFO8_TEXT = "messInfo8_Text";
        private const string MESSINFO9_TEXT = "messInfo9_Text";
        private const string MESSINFO10_TEXT = "messInfo10_Text";
        private const string MESSINFO11_TEXT = "messInfo11_Text";
        private const string MESSINFO12_TEXT = "messInfo12_Text";
        private const string MESSINFO13_TEXT = "messInfo13_Text";
        private const string MESSINFO14_TEXT = "messInfo14_Text";
        private const string MESSINFO15_TEXT = "messInfo15_Text";
        private const string MESSINFO16_TEXT = "messInfo16_Text";
        private const string MESSINFO17_TEXT = "messInfo17_Text";
        private const string MESSINFO18_TEXT = "messInfo18_Text";
        private const string MESSINFO19_TEXT = "messInfo19_Text";
        private const string MESSINFO20_TEXT = "messInfo20_Text";
        private const string MESSINFO21_TEXT = "messInfo21_Text";
        private const string MESSINFO22_TEXT = "messInfo22_Text";
        private const string MESSINFO23_TEXT = "messInfo23_Text";
        private const string MESSINFO24_TEXT = "messInfo24_Text";
        private const string MESSINFO25_TEXT = "messInfo25_Text";
        private const string MESSINFO26_TEXT = "messInfo26_Text";
        private const string MESSINFO27_TEXT = "messInfo27_Text";
        private const string MESSINFO28_TEXT = "messInfo28_Text";
        private const string MESSINFO29_TEXT = "messInfo29_Text";
        private const string MESSINFO30_TEXT = "messInfo30_Text";
        private const string MESSINFO31_TEXT = "messInfo31_Text";
        private const string MESSINFO32_TEXT = "messInfo32_Text";
        private const string MESSINFO33_TEXT = "messInfo33_Text";
        private const string MESSINFO34_TEXT = "messInfo34_Text";
        private const string MESSINFO35_TEXT = "messInfo35_Text";
        private const string MESSINFO36_TEXT = "messInfo36_Text";
        private const string MESSINFO37_TEXT = "messInfo37_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";
        private const string HINTINFO1_TEXT = "hintInfo1_Text";

        /// <summary>
        /// Current text for each element. It is null only until the constructor assigns the English
        /// defaults. Afterwards a field cannot become null again, because GetValueForLanguage
        /// assigns only non-null results.
        /// </summary>
        private string caption = null;
        private string group1_Text = null;
        private string group2_Text = null;
        private string group3_Text = null;
        private string group4_Text = null;
        private string lblSystemCode_Text = null;
        private string lblSystemName_Text = null;
        private string lblProductCode_Text = null;
        private string lblProductName_Text = null;
        private string lblBaseCode_Text = null;
        private string lblBaseName_Text = null;
        private string lblFormulaCode_Text = null;
        private string lblFormulaName_Text = null;
        private string lblFormulaDate_Text = null;
        private string lblCanNum_Text = null;
        private string lblCanFillNum_Text = null;
        private string lblCanNuit_Text = null;
        private string lblColorNum_Text = null;
        private string lblColorAndNum_Text = null;
        private string lblColorLink_Text = null;
        private string lblRGB_Text = null;
        private string lblColorUnit_Text = null;
        private string lblColumn_Text = null;
        private string btnAdd_Text = null;
        private string btnUpdate_Text = null;
        private string btnDel_Text = null;
        private string btnSure_Text = null;
        private string btnCancel_Text = null;
        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string messInfo3_Text = null;
        private string messInfo4_Text = null;
        private string messInfo5_Text = null;
        private string messInfo6_Text = null;
        private string messInfo7_Text = null;
        private string messInfo8_Text = null;
        private string messInfo9_Text = null;
        private string messInfo10_Text = null;
        private string messInfo11_Text = null;
        private string messInfo12_Text = null;
        private string messInfo13_Text = null;
        private string messInfo14_Text = null;
        private string messInfo15_Text = null;
        private string messInfo16_Text = null;
        private string messInfo17_Text = null;
        private string messInfo18_Text = null;
        private string messInfo19_Text = null;
        private string messInfo20_Text = null;
        private string messInfo21_Text = null;
        private string messInfo22_Text = null;
        private string messInfo23_Text = null;
        private string messInfo24_Text = null;
        private string messInfo25_Text = null;
        private string messInfo26_Text = null;
        private string messInfo27_Text = null;
        private string messInfo28_Text = null;
        private string messInfo29_Text = null;
        private string messInfo30_Text = null;
        private string messInfo31_Text = null;
        private string messInfo32_Text = null;
        private string messInfo33_Text = null;
        private string messInfo34_Text = null;
        private string messInfo35_Text = null;
        private string messInfo36_Text = null;
        private string messInfo37_Text = null;
        private string hintInfo_Text = null;
        private string hintInfo1_Text = null;

        /// <summary>
        /// Read-only accessors with no setters, so texts change only through LanguageID. A caller
        /// gets the value at the moment of the call, and text already copied into a control stays
        /// as it was until the caller reads it again.
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        public string Group1_Text
        {
            get { return group1_Text; }
        }
        public string Group2_Text
        {
            get { return group2_Text; }
        }
        public string Group3_Text
        {
            get { return group3_Text; }
        }
        public string Group4_Text
        {
            get { return group4_Text; }
        }
        public string LblSystemCode_Text
        {
            get { return lblSystemCode_Text; }
        }
        public string LblSystemName_Text
        {
            get { return lblSystemName_Text; }
        }
        public string LblProductCode_Text
        {
            get { return lblProductCode_Text; }
        }
        public string LblProductName_Text
        {
            get { return lblProductName_Text; }
        }
        public string LblBaseCode_Text
        {
            get { return lblBaseCode_Text; }
        }
        public string LblBaseName_Text
        {
            get { return lblBaseName_Text; }
        }
        public string LblFormulaCode_Text
        {
            get { return lblFormulaCode_Text; }
        }
        public string LblFormulaName_Text
        {
            get { return lblFormulaName_Text; }
        }
        public string LblFormulaDate_Text
        {
            get { return lblFormulaDate_Text; }
        }
        public string LblCanNum_Text
        {
            get { return lblCanNum_Text; }
        }
        public string LblCanFillNum_Text
        {
            get { return lblCanFillNum_Text; }
        }
        public string LblCanNuit_Text
        {
            get { return lblCanNuit_Text; }
        }
        public string LblColorNum_Text
        {
            get { return lblColorNum_Text; }
        }
        public string LblColorAndNum_Text
        {
            get { return lblColorAndNum_Text; }
        }
        public string LblColorLink_Text
        {
            get { return lblColorLink_Text; }
        }
        public string LblRGB_Text
        {
            get { return lblRGB_Text; }
        }
        public string LblColorUnit_Text
        {
            get { return lblColorUnit_Text; }
        }
        public string LblColumn_Text
        {
            get { return lblColumn_Text; }
        }
        public string BtnAdd_Text
        {
            get { return btnAdd_Text; }
        }
        public string BtnUpdate_Text
        {
            get { return btnUpdate_Text; }
        }
        public string BtnDel_Text
        {
            get { return btnDel_Text; }
        }
        public string BtnSure_Text
        {
            get { return btnSure_Text; }
        }
        public string BtnCancel_Text
        {
            get { return btnCancel_Text; }
        }
        public string MessInfo1_Text
        {
            get { return messInfo1_Text; }
        }
        public string MessInfo2_Text
        {
            get { return messInfo2_Text; }
        }
        public string MessInfo3_Text
        {
            get { return messInfo3_Text; }
        }
        public string MessInfo4_Text
        {
            get { return messInfo4_Text; }
        }
        public string MessInfo5_Text
        {
            get { return messInfo5_Text; }
        }
        public string MessInfo6_Text
        {
            get { return messInfo6_Text; }
        }
        public string MessInfo7_Text
        {
            get { return messInfo7_Text; }
        }
        public string MessInfo8_Text
        {
            get { return messInfo8_Text; }
        }
        public string MessInfo9_Text
        {
            get { return messInfo9_Text; }
        }
        public string MessInfo10_Text
        {
            get { return messInfo10_Text; }
        }
        public string MessInfo11_Text
        {
            get { return messInfo11_Text; }
        }
        public string MessInfo12_Text
        {
            get { return messInfo12_Text; }
        }
        public string MessInfo13_Text
        {
            get { return messInfo13_Text; }
        }
        public string MessInfo14_Text
        {
            get { return messInfo14_Text; }
        }
        public string MessInfo15_Text
        {
            get { return messInfo15_Text; }
        }
        public string MessInfo16_Text
        {
            get { return messInfo16_Text; }
        }
        public string MessInfo17_Text
        {
            get { return messInfo17_Text; }
        }
        public string MessInfo18_Text
        {
            get { return messInfo18_Text; }
        }
        public string MessInfo19_Text
        {
            get { return messInfo19_Text; }
        }
        public string MessInfo20_Text
        {
            get { return messInfo20_Text; }
        }
        public string MessInfo21_Text
        {
            get { return messInfo21_Text; }
        }
        public string MessInfo22_Text
        {
            get { return messInfo22_Text; }
        }
        public string MessInfo23_Text
        {
            get { return messInfo23_Text; }
        }
        public string MessInfo24_Text
        {
            get { return messInfo24_Text; }
        }
        public string MessInfo25_Text
        {
            get { return messInfo25_Text; }
        }
        public string MessInfo26_Text
        {
            get { return messInfo26_Text; }
        }
        public string MessInfo27_Text
        {
            get { return messInfo27_Text; }
        }
        public string MessInfo28_Text
        {
            get { return messInfo28_Text; }
        }
        public string MessInfo29_Text
        {
            get { return messInfo29_Text; }
        }
        public string MessInfo30_Text
        {
            get { return messInfo30_Text; }
        }
        public string MessInfo31_Text
        {
            get { return messInfo31_Text; }
        }
        public string MessInfo32_Text
        {
            get { return messInfo32_Text; }
        }
        public string MessInfo33_Text
        {
            get { return messInfo33_Text; }
        }
        public string MessInfo34_Text
        {
            get { return messInfo34_Text; }
        }
        public string MessInfo35_Text
        {
            get { return messInfo35_Text; }
        }
        public string MessInfo36_Text
        {
            get { return messInfo36_Text; }
        }
        public string MessInfo37_Text
        {
            get { return messInfo37_Text; }
        }
        public string HintInfo_Text
        {
            get { return hintInfo_Text; }
        }
        public string HintInfo1_Text
        {
            get { return hintInfo1_Text; }
        }
        #endregion

        #region 构造方法

        /// <summary>
        /// The single shared instance. It is volatile so that the unlocked null test in Instance
        /// sees a reference published by another thread only after the object is fully constructed.
        /// </summary>
        private static volatile FrmSetMapLanguage langFrmSetMap = null;
        /// <summary>
        /// Created once in the constructor and reused for every language switch. Its locale and
        /// class name are rewritten at the start of each lookup batch.
        /// </summary>
        private LanguageManager lan = null;
        /// <summary>
        /// Lock object that serialises creation of the shared instance in Instance.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Starts at 0, and the setter reacts only to a change. On a fresh instance, assigning 0
        /// loads nothing and the English defaults stay. Assigning 5 runs one lookup batch with
        /// locale 5, and assigning 5 again does nothing.
        /// </summary>
        private int languageID = 0;

        /// <summary>
        /// Setting this property is the only thing that reloads the texts. Because the instance is
        /// shared, one caller's assignment changes the texts every other caller reads.
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Same-value guard. Reassigning the current ID skips the lookup batch entirely.
                if (languageID != value)
                {
                    // The ID is stored before the reload. If GetInfoForLanguage throws partway,
                    // the property already reports the new ID, and assigning the same ID again
                    // will not retry. Fields translated before the failure keep their new text,
                    // and the rest keep their old text.
                    languageID = value;
                    //语言更改，此处执行代码
                    try
                    {
                        // Any exception from the reload is discarded here, so the setter itself
                        // does not throw, and callers cannot tell from it whether translation
                        // succeeded.
                        GetInfoForLanguage();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 获得单件实例
        /// </summary>
        /// <returns></returns>
        public static FrmSetMapLanguage Instance()
        {
            // The first test runs without the lock, so once the instance exists callers return it
            // without locking.
            if (langFrmSetMap == null)
            {
                lock (syncRoot)
                {
                    // The second test runs inside the lock, so two threads that both passed the
                    // first test still create only one instance.
                    if (langFrmSetMap == null)
                    {
                        langFrmSetMap = new FrmSetMapLanguage();
                    }
                }
            }
            // Every caller receives this same object, and with it the same language and texts.
            return langFrmSetMap;
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain an object of this class.
        /// </summary>
        private FrmSetMapLanguage()
        {
            // The language data folder is the startup directory with a backslash and "Language"
            // appended, giving <startup folder>\Language.
            string dirPath = Application.StartupPath.ToString();
            dirPath += "\\Language";

            // English defaults. They are shown until a different LanguageID is set, and for any
            // key whose lookup returns null before any other text has replaced them.
            caption = "Set Formula Format";
            group1_Text = "Formula Basic Info Setting";
            group2_Text = "Can Info Setting";
            group3_Text = "Colorant Info Setting";
            group4_Text = "Formula Format";
            lblSystemCode_Text = "System Code";
            lblSystemName_Text = "System Name";
            lblProductCode_Text = "Product Code";
            lblProductName_Text = "Product Name";
            lblBaseCode_Text = "Base Paint Code";
            lblBaseName_Text = "Base Paint Name";
            lblFormulaCode_Text = "Formula Code";
            lblFormulaName_Text = "Formula Name";
            lblFormulaDate_Text = "Formula Date";
            lblCanNum_Text = "Can Volume";
            lblCanFillNum_Text = "Actual Volume";
            lblCanNuit_Text = "Can Unit";
            lblColorNum_Text = "Colorant Volume";
            lblColorAndNum_Text = "Colorant & Volume Connecting Sign";
            lblColorLink_Text = "Interval Sign of Different Colorant";
            lblRGB_Text = "RGB";
            lblColorUnit_Text = "Colorant Unit";
            lblColumn_Text = "Column";
            btnAdd_Text = "Add";
            btnUpdate_Text = "Update";
            btnDel_Text = "Delete";
            btnSure_Text = "Confirm";
            btnCancel_Text = "Cancel";
            // Message texts are fixed at construction like the labels. Only a LanguageID change
            // replaces them, one key at a time.
            messInfo1_Text = "There’re errors when reading unit Info";
            messInfo2_Text = "Format name already exists";
            messInfo3_Text = "Format name shall not be blank";
            messInfo4_Text = "Formula format is added";
            messInfo5_Text = "Please select formula format";
            messInfo6_Text = "Standard formula format can’t be updated";
            messInfo7_Text = "Formula format updated";
            messInfo8_Text = "Standard formula format can’t be deleted";
            messInfo9_Text = "Deleted";
            messInfo10_Text = "Please set at least one of system code and system name";
            messInfo11_Text = "Please set at least one of product code and product name";
            messInfo12_Text = "Please set at least one of base paint code and base paint name ";
            messInfo13_Text = "Please set at least one of formula code and formula name";
            messInfo14_Text = "Select can volume line or fill in can volume";
            messInfo15_Text = "Please choose the line of the canister’s actual volume, or fill in the actual volume.";
            messInfo16_Text = "Select the colorant line";
            messInfo17_Text = "System code line is set repeatedly";
            messInfo18_Text = "System name line is set repeatedly";
            messInfo19_Text = "Product code line is set repeatedly";
            messInfo20_Text = "Product name line is set repeatedly";
            messInfo21_Text = "Base paint code line is set repeatedly";
            messInfo22_Text = "Base paint name line is set repeatedly";
            messInfo23_Text = "Formula code line is set repeatedly";
            messInfo24_Text = "Formula name line is set repeatedly";
            messInfo25_Text = "Formula date line is set repeatedly";
            messInfo26_Text = "Can volume line is set repeatedly";
            messInfo27_Text = "Can actual volume line is set repeatedly ";
            messInfo28_Text = "Colorant volume line is set repeatedly";
            messInfo29_Text = "Can actual volume can’t be set repeatedly";
            messInfo30_Text = "Can volume is set repeatedly";
            messInfo31_Text = "Colorant volume line value is set repeatedly";
            messInfo32_Text = "Please set color amount row, for example:8 to 11";
            messInfo33_Text = "The difference between former line and later line of color amount must be even";
            messInfo34_Text = "Set up colorant interval sign and ensure colorant in one line";
            messInfo35_Text = "Errors in line number of colorant volume";
            messInfo36_Text = "RGB Line value is wrongly set";
            messInfo37_Text = "RGB line must be set into one line or three lines";
            hintInfo_Text = "Info Hint";
            hintInfo1_Text = "Error Hint";

            // Built after the defaults. The constructor sets no locale on it, so nothing is
            // translated until LanguageID changes.
            lan = new LanguageManager(dirPath, "Periphery", "Forms");
        }
        #endregion

        #region 方法

        /// <summary>
        /// Reloads all texts for the current languageID in one pass over the shared manager.
        /// Because TranslateClassName receives only the key, the locale and class name must be set
        /// on the manager before any lookup, and they stay set for later use of the same manager.
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Must come before the lookups; without it the keys would resolve under whatever
            // locale the manager last held.
            lan.LanguageLocaleID = languageID;
            // Also required before the lookups, since the same key strings could exist under other
            // class names.
            lan.ClassName = FROMNAME;
            // Each lookup is independent. If the new language lacks some keys, those fields keep
            // whatever they held before, either the English default or a previously loaded
            // language's text. For example, switching from locale A to locale B where B lacks
            // btnAdd_Text keeps A's button text.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GROUP1_TEXT, ref group1_Text);
            GetValueForLanguage(lan, GROUP2_TEXT, ref group2_Text);
            GetValueForLanguage(lan, GROUP3_TEXT, ref group3_Text);
            GetValueForLanguage(lan, GROUP4_TEXT, ref group4_Text);
            GetValueForLanguage(lan, LBLSYSTEMCODE_TEXT, ref lblSystemCode_Text);
            GetValueForLanguage(lan, LBLSYSTEMNAME_TEXT, ref lblSystemName_Text);
            GetValueForLanguage(lan, LBLPRODUCTCODE_TEXT, ref lblProductCode_Text);
            GetValueForLanguage(lan, LBLPRODUCTNAME_TEXT, ref lblProductName_Text);
            GetValueForLanguage(lan, LBLBASECODE_TEXT, ref lblBaseCode_Text);
            GetValueForLanguage(lan, LBLBASENAME_TEXT, ref lblBaseName_Text);
            GetValueForLanguage(lan, LBLFORMULACODE_TEXT, ref lblFormulaCode_Text);
            GetValueForLanguage(lan, LBLFORMULANAME_TEXT, ref lblFormulaName_Text);
            GetValueForLanguage(lan, LBLFORMULADATE_TEXT, ref lblFormulaDate_Text);
            GetValueForLanguage(lan, LBLCANNUM_TEXT, ref lblCanNum_Text);
            GetValueForLanguage(lan, LBLCANFILLNUM_TEXT, ref lblCanFillNum_Text);
            GetValueForLanguage(lan, LBLCANNUIT_TEXT, ref lblCanNuit_Text);
            GetValueForLanguage(lan, LBLCOLORNUM_TEXT, ref lblColorNum_Text);
            GetValueForLanguage(lan, LBLCOLORANDNUM_TEXT, ref lblColorAndNum_Text);
            GetValueForLanguage(lan, LBLCOLORLINK_TEXT, ref lblColorLink_Text);
            GetValueForLanguage(lan, LBLRGB_TEXT, ref lblRGB_Text);
            GetValueForLanguage(lan, LBLCOLORUNIT_TEXT, ref lblColorUnit_Text);
            GetValueForLanguage(lan, LBLCOLUMN_TEXT, ref lblColumn_Text);
            GetValueForLanguage(lan, BTNADD_TEXT, ref btnAdd_Text);
            GetValueForLanguage(lan, BTNUPDATE_TEXT, ref btnUpdate_Text);
            GetValueForLanguage(lan, BTNDEL_TEXT, ref btnDel_Text);
            GetValueForLanguage(lan, BTNSURE_TEXT, ref btnSure_Text);
            GetValueForLanguage(lan, BTNCANCEL_TEXT, ref btnCancel_Text);
            // The message keys follow the same per-key rule: a null lookup leaves the message
            // unchanged.
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);
            GetValueForLanguage(lan, MESSINFO4_TEXT, ref messInfo4_Text);
            GetValueForLanguage(lan, MESSINFO5_TEXT, ref messInfo5_Text);
            GetValueForLanguage(lan, MESSINFO6_TEXT, ref messInfo6_Text);
            GetValueForLanguage(lan, MESSINFO7_TEXT, ref messInfo7_Text);
            GetValueForLanguage(lan, MESSINFO8_TEXT, ref messInfo8_Text);
            GetValueForLanguage(lan, MESSINFO9_TEXT, ref messInfo9_Text);
            GetValueForLanguage(lan, MESSINFO10_TEXT, ref messInfo10_Text);
            GetValueForLanguage(lan, MESSINFO11_TEXT, ref messInfo11_Text);
            GetValueForLanguage(lan, MESSINFO12_TEXT, ref messInfo12_Text);
            GetValueForLanguage(lan, MESSINFO13_TEXT, ref messInfo13_Text);
            GetValueForLanguage(lan, MESSINFO14_TEXT, ref messInfo14_Text);
            GetValueForLanguage(lan, MESSINFO15_TEXT, ref messInfo15_Text);
            GetValueForLanguage(lan, MESSINFO16_TEXT, ref messInfo16_Text);
            GetValueForLanguage(lan, MESSINFO17_TEXT, ref messInfo17_Text);
            GetValueForLanguage(lan, MESSINFO18_TEXT, ref messInfo18_Text);
            GetValueForLanguage(lan, MESSINFO19_TEXT, ref messInfo19_Text);
            GetValueForLanguage(lan, MESSINFO20_TEXT, ref messInfo20_Text);
            GetValueForLanguage(lan, MESSINFO21_TEXT, ref messInfo21_Text);
            GetValueForLanguage(lan, MESSINFO22_TEXT, ref messInfo22_Text);
            GetValueForLanguage(lan, MESSINFO23_TEXT, ref messInfo23_Text);
            GetValueForLanguage(lan, MESSINFO24_TEXT, ref messInfo24_Text);
            GetValueForLanguage(lan, MESSINFO25_TEXT, ref messInfo25_Text);
            GetValueForLanguage(lan, MESSINFO26_TEXT, ref messInfo26_Text);
            GetValueForLanguage(lan, MESSINFO27_TEXT, ref messInfo27_Text);
            GetValueForLanguage(lan, MESSINFO28_TEXT, ref messInfo28_Text);
            GetValueForLanguage(lan, MESSINFO29_TEXT, ref messInfo29_Text);
            GetValueForLanguage(lan, MESSINFO30_TEXT, ref messInfo30_Text);
            GetValueForLanguage(lan, MESSINFO31_TEXT, ref messInfo31_Text);
            GetValueForLanguage(lan, MESSINFO32_TEXT, ref messInfo32_Text);
            GetValueForLanguage(lan, MESSINFO33_TEXT, ref messInfo33_Text);
            GetValueForLanguage(lan, MESSINFO34_TEXT, ref messInfo34_Text);
            GetValueForLanguage(lan, MESSINFO35_TEXT, ref messInfo35_Text);
            GetValueForLanguage(lan, MESSINFO36_TEXT, ref messInfo36_Text);
            GetValueForLanguage(lan, MESSINFO37_TEXT, ref messInfo37_Text);
            // The hint caption keys are looked up last. If an exception occurs earlier in the
            // batch, they are not reached and keep their previous text.
            GetValueForLanguage(lan, HINTINFO_TEXT, ref hintInfo_Text);
            GetValueForLanguage(lan, HINTINFO1_TEXT, ref hintInfo1_Text);
        }

        /// <summary>
        /// Helper that writes through ref, so one method serves every field. Its lan parameter
        /// shadows the field of the same name, and GetInfoForLanguage passes that field in.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // Lookup uses the locale and class name already set on lan by the caller.
            string str = lan.TranslateClassName(key);
            // Null means no translation, and the field stays untouched. An empty string is not
            // null and would replace the text with a blank.
            if (str != null)
            {
                value = str;
            }
        }

        #endregion
    }
}
