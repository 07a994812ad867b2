/*
 * Holds the display text for an import-formula message set, a version-setting form and an
 * import-mode form, each in its own lazily created singleton. Each private constructor fills every
 * string with an English default and creates a LanguageManager for the Language folder beside the
 * executable. Assigning a different LanguageID gives that manager the locale and a class name,
 * then pulls one translation per key through GetValueForLanguage, which keeps the current text
 * whenever the lookup returns null. Read the properties after setting LanguageID, and set it on
 * each class separately, because the three singletons keep independent IDs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// 取各种语言翻译
    /// </summary>
    public class ClassImportFormulaLanguage
    {
        #region instance
        /// <summary>
        /// Instance 单类实体
        /// </summary>
        /// <returns>ClassImportFormulaLanguage 实体</returns>
        public static ClassImportFormulaLanguage Instance()
        {
            // Fast path without the lock: once the singleton exists, every later call returns it
            // here and never waits on syncRoot.
            if (langImportFormula == null)
            {
                // Taken only while the instance is still null, so two threads arriving together
                // cannot both run the private constructor.
                lock (syncRoot)
                {
                    // Checked again under the lock because a thread that was blocked here may find
                    // that another thread has already created the instance.
                    if (langImportFormula == null)
                    {
                        // Runs the private constructor once, which loads the English defaults and
                        // creates the language manager; no translation is fetched yet.
                        langImportFormula = new ClassImportFormulaLanguage();
                    }
                }
            }
            // The field is volatile, so a thread on the unlocked path cannot see the reference
            // before the constructor's writes to the fields are visible.
            return langImportFormula;
        }
        #endregion
        #region private var
        ///类名
        private const string CLASSNAME = "ImportFormula";
        //"提示"
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        //"提示2"
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        //"提示3"
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        //"提示4"
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        //"提示5"
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        //"提示6"
        private const string MESSINFO6_TEXT = "messInfo6_Text";
        //"提示7"
        private const string MESSINFO7_TEXT = "messInfo7_Text";
        //"提示9"
        private const string MESSINFO9_TEXT = "messInfo9_Text";
        //"提示10"
        private const string MESSINFO10_TEXT = "messInfo10_Text";
        //"提示11"
        private const string MESSINFO11_TEXT = "messInfo11_Text";
        //"提示12"
        private const string MESSINFO12_TEXT = "messInfo12_Text";
        //"提示13"
        private const string MESSINFO13_TEXT = "messInfo13_Text";
        //"提示14"
        private const string MESSINFO14_TEXT = "messInfo14_Text";
        //"提示15"
        private const string MESSINFO15_TEXT = "messInfo15_Text";
        //"提示16"
        private const string MESSINFO16_TEXT = "messInfo16_Text";
        //"提示17"
        private const string MESSINFO17_TEXT = "messInfo17_Text";
        //"提示18"
        private const string MESSINFO18_TEXT = "messInfo18_Text";
        //"提示19"
        private const string MESSINFO19_TEXT = "messInfo19_Text";
        //"提示20"
        private const string MESSINFO20_TEXT = "messInfo20_Text";
        //"提示21"
        private const string MESSINFO21_TEXT = "messInfo21_Text";
        //"提示22"
        private const string MESSINFO22_TEXT = "messInfo22_Text";
        //"提示23"
        private const string MESSINFO23_TEXT = "messInfo23_Text";
        //"提示24"
        private const string MESSINFO24_TEXT = "messInfo24_Text";
        //"提示25"
        private const string MESSINFO25_TEXT = "messInfo25_Text";
        //"提示26"
        private const string MESSINFO26_TEXT = "messInfo26_Text";
        //"提示27"
        private const string MESSINFO27_TEXT = "messInfo27_Text";
        //"提示28"
        private const string MESSINFO28_TEXT = "messInfo28_Text";
        //"提示29"
        private const string MESSINFO29_TEXT = "messInfo29_Text";
        //"提示30"
        private const string MESSINFO30_TEXT = "messInfo30_Text";
        //"提示31"
        private const string MESSINFO31_TEXT = "messInfo31_Text";
        //"提示32"
        private const string MESSINFO32_TEXT = "messInfo32_Text";
        
        //singleton instance for this persistence
        private static volatile ClassImportFormulaLanguage langImportFormula = null;
        /// <summary>
        /// Lock object used only by Instance; each of the three classes owns a separate one, so
        /// creating one singleton never waits on another.
        /// </summary>
        private static object syncRoot = new object();
        
        
        #endregion
        #region public var
        
        // "提示"
        private string messInfo1_Text = null;
        /// <summary>
        ///  "提示"
        /// </summary>
        public string MessInfo1_Text
        {
            // Never returns null after Instance: the constructor assigns an English literal and
            // lookups only overwrite it with non-null text.
            get
            {
                return messInfo1_Text;
            }
        }
        
        // "提示2"
        private string messInfo2_Text = null;
        /// <summary>
        ///  "提示2"
        /// </summary>
        public string MessInfo2_Text
        {
            get
            {
                // Each property is read-only; its text changes only through the LanguageID setter
                // and is never assigned directly from outside.
                return messInfo2_Text;
            }
        }
        
        // "提示3"
        private string messInfo3_Text = null;
        /// <summary>
        ///  "提示3"
        /// </summary>
        public string MessInfo3_Text
        {
            get
            {
                return messInfo3_Text;
            }
        }
        
        // "提示4"
        private string messInfo4_Text = null;
        /// <summary>
        ///  "提示4"
        /// </summary>
        public string MessInfo4_Text
        {
            get
            {
                // The default text says the colorant form must have seven lines; this class only
                // stores the message and counts no lines itself.
                return messInfo4_Text;
            }
        }
        
        // "提示5"
        private string messInfo5_Text = null;
        /// <summary>
        ///  "提示5"
        /// </summary>
        public string MessInfo5_Text
        {
            get
            {
                return messInfo5_Text;
            }
        }
        
        // "提示6"
        private string messInfo6_Text = null;
        /// <summary>
        ///  "提示6"
        /// </summary>
        public string MessInfo6_Text
        {
            get
            {
                // The default says the prefill form must have twelve lines; only the message is
                // kept here, and nothing is counted.
                return messInfo6_Text;
            }
        }
        
        // "提示7"
        private string messInfo7_Text = null;
        /// <summary>
        ///  "提示7"
        /// </summary>
        public string MessInfo7_Text
        {
            get
            {
                return messInfo7_Text;
            }
        }
        
        // "提示9"
        private string messInfo9_Text = null;
        /// <summary>
        ///  "提示9"
        /// </summary>
        public string MessInfo9_Text
        {
            get
            {
                // Holds whatever the last successful lookup produced; if the newly selected
                // language lacks this key, the previous language's text stays rather than
                // reverting to English.
                return messInfo9_Text;
            }
        }
        
        // "提示10"
        private string messInfo10_Text = null;
        /// <summary>
        ///  "提示10"
        /// </summary>
        public string MessInfo10_Text
        {
            get
            {
                return messInfo10_Text;
            }
        }
        
        // "提示11"
        private string messInfo11_Text = null;
        /// <summary>
        ///  "提示11"
        /// </summary>
        public string MessInfo11_Text
        {
            get
            {
                return messInfo11_Text;
            }
        }
        
        // "提示12"
        private string messInfo12_Text = null;
        /// <summary>
        ///  "提示12"
        /// </summary>
        public string MessInfo12_Text
        {
            get
            {
                return messInfo12_Text;
            }
        }
        
        // "提示13"
        private string messInfo13_Text = null;
        /// <summary>
        ///  "提示13"
        /// </summary>
        public string MessInfo13_Text
        {
            get
            {
                // Until LanguageID changes from 0, this returns the English literal set in the
                // constructor.
                return messInfo13_Text;
            }
        }
        
        // "提示14"
        private string messInfo14_Text = null;
        /// <summary>
        ///  "提示14"
        /// </summary>
        public string MessInfo14_Text
        {
            get
            {
                return messInfo14_Text;
            }
        }
        
        // "提示15"
        private string messInfo15_Text = null;
        /// <summary>
        ///  "提示15"
        /// </summary>
        public string MessInfo15_Text
        {
            get
            {
                // Read without any lock; a call made while GetInfoForLanguage is running on
                // another thread may see the old or the new language's text.
                return messInfo15_Text;
            }
        }
        
        // "提示16"
        private string messInfo16_Text = null;
        /// <summary>
        ///  "提示16"
        /// </summary>
        public string MessInfo16_Text
        {
            get
            {
                return messInfo16_Text;
            }
        }
        
        // "提示17"
        private string messInfo17_Text = null;
        /// <summary>
        ///  "提示17"
        /// </summary>
        public string MessInfo17_Text
        {
            get
            {
                return messInfo17_Text;
            }
        }
        
        // "提示18"
        private string messInfo18_Text = null;
        /// <summary>
        ///  "提示18"
        /// </summary>
        public string MessInfo18_Text
        {
            get
            {
                // A translation may be an empty string, because only null is rejected; in that
                // case this getter returns empty text.
                return messInfo18_Text;
            }
        }
        
        // "提示19"
        private string messInfo19_Text = null;
        /// <summary>
        ///  "提示19"
        /// </summary>
        public string MessInfo19_Text
        {
            get
            {
                return messInfo19_Text;
            }
        }
        
        // "提示20"
        private string messInfo20_Text = null;
        /// <summary>
        ///  "提示20"
        /// </summary>
        public string MessInfo20_Text
        {
            get
            {
                return messInfo20_Text;
            }
        }
        
        // "提示21"
        private string messInfo21_Text = null;
        /// <summary>
        ///  "提示21"
        /// </summary>
        public string MessInfo21_Text
        {
            get
            {
                return messInfo21_Text;
            }
        }
        
        // "提示22"
        private string messInfo22_Text = null;
        /// <summary>
        ///  "提示22"
        /// </summary>
        public string MessInfo22_Text
        {
            get
            {
                return messInfo22_Text;
            }
        }
        
        // "提示23"
        private string messInfo23_Text = null;
        /// <summary>
        ///  "提示23"
        /// </summary>
        public string MessInfo23_Text
        {
            get
            {
                return messInfo23_Text;
            }
        }
        
        // "提示24"
        private string messInfo24_Text = null;
        /// <summary>
        ///  "提示24"
        /// </summary>
        public string MessInfo24_Text
        {
            get
            {
                // Every caller of Instance shares this object, so the text here follows whichever
                // LanguageID any of them assigned last.
                return messInfo24_Text;
            }
        }
        
        // "提示25"
        private string messInfo25_Text = null;
        /// <summary>
        ///  "提示25"
        /// </summary>
        public string MessInfo25_Text
        {
            get
            {
                return messInfo25_Text;
            }
        }
        
        // "提示26"
        private string messInfo26_Text = null;
        /// <summary>
        ///  "提示26"
        /// </summary>
        public string MessInfo26_Text
        {
            get
            {
                return messInfo26_Text;
            }
        }
        
        // "提示27"
        private string messInfo27_Text = null;
        /// <summary>
        ///  "提示27"
        /// </summary>
        public string MessInfo27_Text
        {
            get
            {
                return messInfo27_Text;
            }
        }
        
        // "提示28"
        private string messInfo28_Text = null;
        /// <summary>
        ///  "提示28"
        /// </summary>
        public string MessInfo28_Text
        {
            get
            {
                return messInfo28_Text;
            }
        }
        
        // "提示29"
        private string messInfo29_Text = null;
        /// <summary>
        ///  "提示29"
        /// </summary>
        public string MessInfo29_Text
        {
            get
            {
                return messInfo29_Text;
            }
        }
        
        // "提示30"
        private string messInfo30_Text = null;
        /// <summary>
        ///  "提示30"
        /// </summary>
        public string MessInfo30_Text
        {
            get
            {
                // Unlike its neighbours, the default is the single word Column rather than a
                // sentence; a translation replaces it the same way as the others.
                return messInfo30_Text;
            }
        }
        
        // "提示31"
        private string messInfo31_Text = null;
        /// <summary>
        ///  "提示31"
        /// </summary>
        public string MessInfo31_Text
        {
            get
            {
                // The default text asks for a database component to be installed; the class only
                // returns this text and tests for no component.
                return messInfo31_Text;
            }
        }
        
        // "提示32"
        private string messInfo32_Text = null;
        /// <summary>
        ///  "提示32"
        /// </summary>
        public string MessInfo32_Text
        {
            get
            {
                // Last property of the set, and GetInfoForLanguage also refreshes it last, so an
                // exception thrown earlier in that method leaves it on its previous text.
                return messInfo32_Text;
            }
        }
        
        #endregion 
        
        #region language
        //lanaguage manager
        LanguageManager lan = null;
        //languageID
        private int languageID = 0;
        ///设置和读取翻译ID
        public int LanguageID
        {
            // Starts at 0, matching the field initializer, so the English defaults stand for ID 0
            // until another ID is assigned.
            get
            {
                return languageID;
            }
            set
            {
                // Assigning the ID already held does nothing: setting 0 on a fresh instance
                // performs no lookup, and setting 3 twice looks up only once.
                if (languageID != value)
                {
                    // Stored before the lookup, so if the lookup throws, the getter still reports
                    // the new ID, and assigning that same ID again will not retry it.
                    languageID = value;
                    // Any exception from the manager is swallowed: keys read before the failure
                    // keep their new text, later keys keep their old text, and the caller gets no
                    // signal.
                    try
                    {
                        // Refreshes every message field for the new ID, walking the keys in
                        // declaration order.
                        GetInfoForLanguage();
                    }
                    catch 
                    {
                    }
                }
            }
        }
        #endregion
        #region  default constructor of ClassImportFormulaLanguage

        /// <summary>
        /// constructor of ClassImportFormulaLanguage
        /// </summary>
        private ClassImportFormulaLanguage()
        {
            //初始化 uninlanguage
            //获取数据文件地址
            string xmlPath = System.Windows.Forms.Application.StartupPath.ToString();
            // Appends a backslash and Language to the start-up folder, so the manager is given the
            // Language subfolder of the folder the executable started from.
            xmlPath += "\\Language";
            //缺省信息
            
            // "提示"
            messInfo1_Text = "Please Choose Excel File";
            
            // "提示2"
            messInfo2_Text = "Please supply colorant form and formula list";
            
            // "提示3"
            messInfo3_Text = "Please supply colorant info, list name: Colorant";
            
            // "提示4"
            messInfo4_Text = "Please check colorant form, which must be seven lines";
            
            // "提示5"
            messInfo5_Text = "Errors in colorant form sequence, please consult standard form";
            
            // "提示6"
            messInfo6_Text = "Please check Prefill Info form, which must be twelve lines";
            
            // "提示7"
            messInfo7_Text = "Base Pair code isn't same in the formula and prefillcans list";
            
            // "提示9"
            messInfo9_Text = "Please check if colorant setting is correct in formula line";
            
            // "提示10"
            messInfo10_Text = "Colorants with same codes in colorant list is not allowed";
            
            // "提示11"
            messInfo11_Text = "Colorant volume doesn’t exist in color list";
            
            // "提示12"
            messInfo12_Text = "Colorant volume is not number ";
            
            // "提示13"
            messInfo13_Text = "There are two same colorants in formula";
            
            // "提示14"
            messInfo14_Text = "Colorant is excluded in formula";
            
            // "提示15"
            messInfo15_Text = "Formula Repeated";
            
            // "提示16"
            messInfo16_Text = "One colorant code has over 1 colorant name";
            
            // "提示17"
            messInfo17_Text = "Product code isn't same in the formula and prefillcans list";
            
            // "提示18"
            messInfo18_Text = "Please check prefilled can info, and enter prefilled info with standard format";
            
            // "提示19"
            messInfo19_Text = "Prefilled can info is set";
            
            // "提示20"
            messInfo20_Text = "Frefilled canister information existed";
            
            // "提示21"
            messInfo21_Text = "No Map info in newly added formula";
            
            // "提示22"
            messInfo22_Text = "No check in newly added formula";
            
            // "提示23"
            messInfo23_Text = "Set import mode can’t be reset";
            
            // "提示24"
            messInfo24_Text = "No prefilled info in the form, please set prefilled info";
            
            // "提示25"
            messInfo25_Text = "Excel file is not read";
            
            // "提示26"
            messInfo26_Text = "Map information is not set";
            
            // "提示27"
            messInfo27_Text = "Formula is not checked";
            
            // "提示28"
            messInfo28_Text = "Import mode info is not set";
            
            // "提示29"
            messInfo29_Text = "Formula file is entered";
            
            // "提示30"
            messInfo30_Text = "Column";
            
            // "提示31"
            messInfo31_Text = "Microsoft.Jet.OLEDB.4.0 Component not exist! Please Install Component or Excel 2003";
            
            // "提示32"
            messInfo32_Text = "Errors in co prefilled can list sequence, please consult standard form";
            
            //初始化
            lan = new LanguageManager(xmlPath, "Periphery", "Units");
        }
        #endregion
        #region GetInfo

        /// <summary>
        /// GetInfoForLanguage
        /// </summary>
        private void GetInfoForLanguage()
        {
            // The locale is set first, before any key is read, so every lookup below runs with the
            // new ID already in place on the manager.
            lan.LanguageLocaleID = languageID;
            // Section name for the keys is ImportFormula here, so the shared key messInfo1_Text is
            // looked up under a different class name than in FrmSetVersionLanguage.
            lan.ClassName = CLASSNAME;
            
            // "提示"
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            
            // "提示2"
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            
            // "提示3"
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);
            
            // "提示4"
            GetValueForLanguage(lan, MESSINFO4_TEXT, ref messInfo4_Text);
            
            // "提示5"
            GetValueForLanguage(lan, MESSINFO5_TEXT, ref messInfo5_Text);
            
            // "提示6"
            GetValueForLanguage(lan, MESSINFO6_TEXT, ref messInfo6_Text);
            
            // "提示7"
            GetValueForLanguage(lan, MESSINFO7_TEXT, ref messInfo7_Text);
            
            // "提示9"
            GetValueForLanguage(lan, MESSINFO9_TEXT, ref messInfo9_Text);
            
            // "提示10"
            GetValueForLanguage(lan, MESSINFO10_TEXT, ref messInfo10_Text);
            
            // "提示11"
            GetValueForLanguage(lan, MESSINFO11_TEXT, ref messInfo11_Text);
            
            // "提示12"
            GetValueForLanguage(lan, MESSINFO12_TEXT, ref messInfo12_Text);
            
            // "提示13"
            GetValueForLanguage(lan, MESSINFO13_TEXT, ref messInfo13_Text);
            
            // "提示14"
            GetValueForLanguage(lan, MESSINFO14_TEXT, ref messInfo14_Text);
            
            // "提示15"
            GetValueForLanguage(lan, MESSINFO15_TEXT, ref messInfo15_Text);
            
            // "提示16"
            GetValueForLanguage(lan, MESSINFO16_TEXT, ref messInfo16_Text);
            
            // "提示17"
            GetValueForLanguage(lan, MESSINFO17_TEXT, ref messInfo17_Text);
            
            // "提示18"
            GetValueForLanguage(lan, MESSINFO18_TEXT, ref messInfo18_Text);
            
            // "提示19"
            GetValueForLanguage(lan, MESSINFO19_TEXT, ref messInfo19_Text);
            
            // "提示20"
            GetValueForLanguage(lan, MESSINFO20_TEXT, ref messInfo20_Text);
            
            // "提示21"
            GetValueForLanguage(lan, MESSINFO21_TEXT, ref messInfo21_Text);
            
            // "提示22"
            GetValueForLanguage(lan, MESSINFO22_TEXT, ref messInfo22_Text);
            
            // "提示23"
            GetValueForLanguage(lan, MESSINFO23_TEXT, ref messInfo23_Text);
            
            // "提示24"
            GetValueForLanguage(lan, MESSINFO24_TEXT, ref messInfo24_Text);
            
            // "提示25"
            GetValueForLanguage(lan, MESSINFO25_TEXT, ref messInfo25_Text);
            
            // "提示26"
            GetValueForLanguage(lan, MESSINFO26_TEXT, ref messInfo26_Text);
            
            // "提示27"
            GetValueForLanguage(lan, MESSINFO27_TEXT, ref messInfo27_Text);
            
            // "提示28"
            GetValueForLanguage(lan, MESSINFO28_TEXT, ref messInfo28_Text);
            
            // "提示29"
            GetValueForLanguage(lan, MESSINFO29_TEXT, ref messInfo29_Text);
            
            // "提示30"
            GetValueForLanguage(lan, MESSINFO30_TEXT, ref messInfo30_Text);
            
            // "提示31"
            GetValueForLanguage(lan, MESSINFO31_TEXT, ref messInfo31_Text);
            
            // "提示32"
            GetValueForLanguage(lan, MESSINFO32_TEXT, ref messInfo32_Text);
        }
        
        ///综合获取语言信息
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            //无分析实体
            string temp = lan.TranslateClassName(key);
            // A null result keeps the current value, whether that is the English default or an
            // earlier translation; an empty string is not null and replaces it.
            if (temp != null)
            {
                // Writes through the ref parameter directly into the caller's field, which is how
                // each property receives its translation.
                value = temp;
            }
        }
        #endregion
    }
    /// <summary>
    /// 取各种语言翻译
    /// </summary>
    public class FrmSetVersionLanguage
    {
        #region instance
        /// <summary>
        /// Instance 单类实体
        /// </summary>
        /// <returns>FrmSetVersionLanguage 实体</returns>
        public static FrmSetVersionLanguage Instance()
        {
            // Same double-checked lazy creation as ClassImportFormulaLanguage.Instance, using this
            // class's own field and lock.
            if (langFrmSetVersion == null)
            {
                // Entered only when no instance exists yet, so later calls never take the lock.
                lock (syncRoot)
                {
                    // Checked again because another thread may have finished creating the instance
                    // while this one waited for the lock.
                    if (langFrmSetVersion == null)
                    {
                        // The constructor loads the English defaults and creates the manager with
                        // Forms as its third argument.
                        langFrmSetVersion = new FrmSetVersionLanguage();
                    }
                }
            }
            // Returns the same object on every call, so a LanguageID set by one caller is seen by
            // all callers.
            return langFrmSetVersion;
        }
        #endregion
        #region private var
        //标题
        private const string CAPTION = "caption";
        //窗体名
        private const string FROMNAME = "FrmSetVersion";
        //"版本设置:"
        private const string LBLVERSION_TEXT = "lblVersion_Text";
        //"确认（&Y）"
        private const string BTNSURE_TEXT = "btnSure_Text";
        //"提示"
        private const string MESSINFO_TEXT = "messInfo_Text";
        //"提示1"
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        //"提示2"
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        //"错误提示"
        private const string HINTINFO_TEXT = "hintInfo_Text";
        
        //singleton instance for this persistence
        private static volatile FrmSetVersionLanguage langFrmSetVersion = null;
        /// <summary>
        /// A lock of its own, shared with neither of the other classes, so their first creations do
        /// not wait on each other.
        /// </summary>
        private static object syncRoot = new object();
        
        
        #endregion
        #region public var
        
        // 标题
        private string caption = null;
        /// <summary>
        ///  标题
        /// </summary>
        public string Caption
        {
            // Starts as the English title Set Version; after a language change it holds the
            // translated caption if the manager returned one, and otherwise the previous text.
            get
            {
                return caption;
            }
        }
        
        // "版本设置:"
        private string lblVersion_Text = null;
        /// <summary>
        ///  "版本设置:"
        /// </summary>
        public string Lblversion_Text
        {
            // The public name is Lblversion_Text with a lowercase v, while the field and key spell
            // lblVersion; callers must use the property's spelling.
            get
            {
                return lblVersion_Text;
            }
        }
        
        // "确认（&Y）"
        private string btnSure_Text = null;
        /// <summary>
        ///  "确认（&Y）"
        /// </summary>
        public string BtnSure_Text
        {
            // The default has a trailing space; a translation replaces the whole value as
            // returned, and nothing is trimmed here.
            get
            {
                return btnSure_Text;
            }
        }
        
        // "提示"
        private string messInfo_Text = null;
        /// <summary>
        ///  "提示"
        /// </summary>
        public string MessInfo_Text
        {
            get
            {
                // messInfo_Text is a separate key from messInfo1_Text; the numbered and unnumbered
                // keys each map to their own field.
                return messInfo_Text;
            }
        }
        
        // "提示1"
        private string messInfo1_Text = null;
        /// <summary>
        ///  "提示1"
        /// </summary>
        public string MessInfo1_Text
        {
            get
            {
                // The default names the range 1 to 225; this class only stores that text and
                // checks no number itself.
                return messInfo1_Text;
            }
        }
        
        // "提示2"
        private string messInfo2_Text = null;
        /// <summary>
        ///  "提示2"
        /// </summary>
        public string MessInfo2_Text
        {
            get
            {
                // Keys messInfo1_Text and messInfo2_Text also exist in ClassImportFormulaLanguage,
                // but each class keeps its own field and looks them up under its own class name,
                // so the two can hold different text.
                return messInfo2_Text;
            }
        }
        
        // "错误提示"
        private string hintInfo_Text = null;
        /// <summary>
        ///  "错误提示"
        /// </summary>
        public string HintInfo_Text
        {
            get
            {
                // Refreshed last in GetInfoForLanguage, so any exception earlier in that method
                // leaves this one on its previous text.
                return hintInfo_Text;
            }
        }
        
        #endregion 
        
        #region language
        //lanaguage manager
        LanguageManager lan = null;
        //languageID
        private int languageID = 0;
        ///设置和读取翻译ID
        public int LanguageID
        {
            get
            {
                // Reports the last assigned ID even when the refresh for it failed.
                return languageID;
            }
            set
            {
                // An equal ID skips the refresh entirely; a fresh instance set to 0 keeps its
                // English defaults.
                if (languageID != value)
                {
                    languageID = value;
                    // Any exception from the manager is discarded, which can leave a mix of
                    // refreshed and previous texts, and the caller is not told.
                    try
                    {
                        // Runs seven lookups, one for each text field, in the order listed in
                        // GetInfoForLanguage.
                        GetInfoForLanguage();
                    }
                    catch 
                    {
                    }
                }
            }
        }
        #endregion
        #region  default constructor of FrmSetVersionLanguage

        /// <summary>
        /// constructor of FrmSetVersionLanguage
        /// </summary>
        private FrmSetVersionLanguage()
        {
            //初始化 uninlanguage
            //获取数据文件地址
            string xmlPath = System.Windows.Forms.Application.StartupPath.ToString();
            // The same Language subfolder as the import-formula messages; the manager created
            // below passes Forms where that class passes Units.
            xmlPath += "\\Language";
            //缺省信息
            // 标题
            caption = "Set Version";
            
            // "版本设置:"
            lblVersion_Text = "Version";
            
            // "确认（&Y）"
            btnSure_Text = "Confirm ";
            
            // "提示"
            messInfo_Text = "Errors in version setting’s initialization";
            
            // "提示1"
            messInfo1_Text = "Please assign a number between 1 and 225 ";
            
            // "提示2"
            messInfo2_Text = "Errors in written version info";
            
            // "错误提示"
            hintInfo_Text = "Error Hint";
            
            //初始化
            lan = new LanguageManager(xmlPath, "Periphery", "Forms");
        }
        #endregion
        #region GetInfo

        /// <summary>
        /// GetInfoForLanguage
        /// </summary>
        private void GetInfoForLanguage()
        {
            // The locale must be set before the lookups below so that each one uses the new ID.
            lan.LanguageLocaleID = languageID;
            // FrmSetVersion selects this form's entries; CAPTION and the other keys are read under
            // that name.
            lan.ClassName = FROMNAME;
            // 标题
            GetValueForLanguage(lan, CAPTION, ref caption);
            
            // "版本设置:"
            GetValueForLanguage(lan, LBLVERSION_TEXT, ref lblVersion_Text);
            
            // "确认（&Y）"
            GetValueForLanguage(lan, BTNSURE_TEXT, ref btnSure_Text);
            
            // "提示"
            GetValueForLanguage(lan, MESSINFO_TEXT, ref messInfo_Text);
            
            // "提示1"
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            
            // "提示2"
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            
            // "错误提示"
            GetValueForLanguage(lan, HINTINFO_TEXT, ref hintInfo_Text);
        }
        
        ///综合获取语言信息
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            //无分析实体
            string temp = lan.TranslateClassName(key);
            // Only a non-null translation replaces the field; null keeps whatever text the field
            // already holds.
            if (temp != null)
            {
                // The assignment goes through ref into the field that GetInfoForLanguage passed
                // in.
                value = temp;
            }
        }
        #endregion
    }
    /// <summary>
    /// 取各种语言翻译
    /// </summary>
    public class FrmImportModeLanguage
    {
        #region instance
        /// <summary>
        /// Instance 单类实体
        /// </summary>
        /// <returns>FrmImportModeLanguage 实体</returns>
        public static FrmImportModeLanguage Instance()
        {
            // Unlocked first check; after creation, every call returns the shared instance
            // directly.
            if (langFrmImportMode == null)
            {
                // The lock is held only for the first creation.
                lock (syncRoot)
                {
                    // The second check stops a thread that waited on the lock from building
                    // another instance.
                    if (langFrmImportMode == null)
                    {
                        // The private constructor sets six English defaults and creates the
                        // manager; LanguageID is still 0 afterwards.
                        langFrmImportMode = new FrmImportModeLanguage();
                    }
                }
            }
            // One shared object: whichever caller sets LanguageID changes the text that every
            // other caller reads.
            return langFrmImportMode;
        }
        #endregion
        #region private var
        //标题
        private const string CAPTION = "caption";
        //窗体名
        private const string FROMNAME = "FrmImportMode";
        //"设置导入模式"
        private const string GROUP_TEXT = "group_Text";
        //"全部清空"
        private const string RADIOCLEARIMPORT_TEXT = "radioClearImport_Text";
        //"向数据库添加"
        private const string RADIOADDIMPORT_TEXT = "radioAddImport_Text";
        //"确认（&Y）"
        private const string BTNSURE_TEXT = "btnSure_Text";
        //"取消（&C）"
        private const string BTNCANCEL_TEXT = "btnCancel_Text";
        
        //singleton instance for this persistence
        private static volatile FrmImportModeLanguage langFrmImportMode = null;
        /// <summary>
        /// Its own lock object, separate from those of the other two classes.
        /// </summary>
        private static object syncRoot = new object();
        
        
        #endregion
        #region public var
        
        // 标题
        private string caption = null;
        /// <summary>
        ///  标题
        /// </summary>
        public string Caption
        {
            // Caption defaults to Set Import Mode and is replaced only by a non-null translation.
            get
            {
                return caption;
            }
        }
        
        // "设置导入模式"
        private string group_Text = null;
        /// <summary>
        ///  "设置导入模式"
        /// </summary>
        public string Group_Text
        {
            get
            {
                // The default group text asks the user to choose an import mode; the two radio
                // texts below hold the choices.
                return group_Text;
            }
        }
        
        // "全部清空"
        private string radioClearImport_Text = null;
        /// <summary>
        ///  "全部清空"
        /// </summary>
        public string RadioClearImport_Text
        {
            get
            {
                // Defaults to Clear Import; this holder only supplies the label and carries no
                // import logic.
                return radioClearImport_Text;
            }
        }
        
        // "向数据库添加"
        private string radioAddImport_Text = null;
        /// <summary>
        ///  "向数据库添加"
        /// </summary>
        public string RadioAddImport_Text
        {
            get
            {
                // Defaults to Additional Import, the label for the second choice.
                return radioAddImport_Text;
            }
        }
        
        // "确认（&Y）"
        private string btnSure_Text = null;
        /// <summary>
        ///  "确认（&Y）"
        /// </summary>
        public string BtnSure_Text
        {
            get
            {
                // Like the confirm text in FrmSetVersionLanguage, the default has a trailing
                // space, but the two are separate fields refreshed under different class names.
                return btnSure_Text;
            }
        }
        
        // "取消（&C）"
        private string btnCancel_Text = null;
        /// <summary>
        ///  "取消（&C）"
        /// </summary>
        public string BtnCancel_Text
        {
            get
            {
                // Last key refreshed, so an exception earlier in GetInfoForLanguage leaves it on
                // its previous text.
                return btnCancel_Text;
            }
        }
        
        #endregion 
        
        #region language
        //lanaguage manager
        LanguageManager lan = null;
        //languageID
        private int languageID = 0;
        ///设置和读取翻译ID
        public int LanguageID
        {
            get
            {
                // The value last assigned, even if its refresh threw part-way through.
                return languageID;
            }
            set
            {
                // No refresh happens when the ID is unchanged; for example, 0 on a fresh instance
                // keeps every English default.
                if (languageID != value)
                {
                    // Set before the refresh, so assigning the same ID again does not retry a
                    // failed refresh.
                    languageID = value;
                    // Exceptions are swallowed, so the caller cannot tell whether the six texts
                    // were translated.
                    try
                    {
                        // Six lookups follow, one per label, in the order written in
                        // GetInfoForLanguage.
                        GetInfoForLanguage();
                    }
                    catch 
                    {
                    }
                }
            }
        }
        #endregion
        #region  default constructor of FrmImportModeLanguage

        /// <summary>
        /// constructor of FrmImportModeLanguage
        /// </summary>
        private FrmImportModeLanguage()
        {
            //初始化 uninlanguage
            //获取数据文件地址
            string xmlPath = System.Windows.Forms.Application.StartupPath.ToString();
            // The Language subfolder of the start-up folder; the manager below pairs it with
            // Periphery and Forms.
            xmlPath += "\\Language";
            //缺省信息
            // 标题
            caption = "Set Import Mode";
            
            // "设置导入模式"
            group_Text = "Choose import mode";
            
            // "全部清空"
            radioClearImport_Text = "Clear Import";
            
            // "向数据库添加"
            radioAddImport_Text = "Additional Import";
            
            // "确认（&Y）"
            btnSure_Text = "Confirm ";
            
            // "取消（&C）"
            btnCancel_Text = "Cancel";
            
            //初始化
            lan = new LanguageManager(xmlPath, "Periphery", "Forms");
        }
        #endregion
        #region GetInfo

        /// <summary>
        /// GetInfoForLanguage
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Applied before any lookup so the six reads below all use the new locale.
            lan.LanguageLocaleID = languageID;
            // FrmImportMode is the name under which these six keys are read.
            lan.ClassName = FROMNAME;
            // 标题
            GetValueForLanguage(lan, CAPTION, ref caption);
            
            // "设置导入模式"
            GetValueForLanguage(lan, GROUP_TEXT, ref group_Text);
            
            // "全部清空"
            GetValueForLanguage(lan, RADIOCLEARIMPORT_TEXT, ref radioClearImport_Text);
            
            // "向数据库添加"
            GetValueForLanguage(lan, RADIOADDIMPORT_TEXT, ref radioAddImport_Text);
            
            // "确认（&Y）"
            GetValueForLanguage(lan, BTNSURE_TEXT, ref btnSure_Text);
            
            // "取消（&C）"
            GetValueForLanguage(lan, BTNCANCEL_TEXT, ref btnCancel_Text);
        }
        
        ///综合获取语言信息
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            //无分析实体
            string temp = lan.TranslateClassName(key);
            // Null keeps the current text; any non-null value, including an empty string, replaces
            // it.
            if (temp != null)
            {
                // Stores into the field that GetInfoForLanguage passed by ref.
                value = temp;
            }
        }
        #endregion
    }
}
