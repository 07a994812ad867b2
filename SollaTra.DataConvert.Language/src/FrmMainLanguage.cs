/*
 * Holds the display texts of the main data-convert window in one shared object. The texts start as
 * built-in English strings and are overwritten from a language store when a new language ID is
 * set. Instance returns the single object, built lazily under a lock. Its constructor fills every
 * text field with an English default and creates a LanguageManager rooted at a Language folder
 * beside the executable. Setting LanguageID to a different value runs GetInfoForLanguage, which
 * sets the manager's language ID and class name and then asks for the key of each text field in
 * turn. GetValueForLanguage copies a result into its field only when one comes back, so a key
 * without a translation keeps whatever text the field already held.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SollaTra.Language;

namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// Only one object of this class is created, because the constructor is private and Instance is
    /// the only code that calls it. Every caller therefore shares the same texts, and a language
    /// change made through one reference is seen through all others.
    /// </summary>
    public class FrmMainLanguage
    {
        #region 构造函数
        /// <summary>
        /// Runs once, from Instance. Every text field gets its English text before the manager
        /// exists, so the properties return usable strings even if LanguageID is never set or no
        /// translation is found. languageID starts at 0 and this constructor performs no lookup, so
        /// assigning 0 as the first change triggers nothing and these defaults stay in place.
        /// </summary>
        private FrmMainLanguage()
        {
            // Builds the folder handed to the LanguageManager from the executable's startup
            // folder. The backslash is added by hand, so a startup folder D:\Tools gives
            // D:\Tools\Language.
            string appPath = System.Windows.Forms.Application.StartupPath.ToString();
            appPath = appPath + "\\Language";

            // English defaults. Each of these fields also has a key constant and a lookup line in
            // GetInfoForLanguage, which is how it is replaced when the language changes.
            this.caption = "Data Convert";
            // The &F in parentheses is the Windows Forms access-key marker: the letter after the
            // ampersand is underlined and can be chosen with Alt. Translations of menu texts need
            // their own marker if the shortcut should still work.
            this.menuFile_Text = "File(&F)";
            this.menuQuitSystem_Text = "Exit System";
            this.menuSet_Text = "Settings(&S)";
            this.menuSetMapInfo_Text = "Set Map Info";
            this.menuSetUnitInfo_Text = "Set Unit Info";
            this.menuSetPrefillCan_Text = "Set Can And Prefilled Can Info";
            this.menuLanguage_Text = "Languages(&L)";
            this.menuHelp_Text = "Help(&H)";
            this.menuFormat_Text = "Formula Format";
            this.menuSoft_Text = "Operation process";
            this.menuAbout_Text = "About DataConvert";
            this.group1_Text = "Info Hint";
            this.group2_Text = "Conversion Procedure";
            this.tabInfo = "Guide Mode";
            // Button captions for the conversion steps. They are plain strings, so a translation
            // can change their length freely; only the text is stored here, not any size or
            // layout.
            this.btnOpenExcelFile_Text = "Open Excel File";
            this.btnSetMapInformation_Text = "Set Map info";
            this.btnCheckError_Text = "Formula Error Checking";
            this.btnSetPrefillInformation_Text = "Set Prefilled Can Info";
            this.btnSetImportMode_Text = "Set Import Mode";
            this.btnImportDB_Text = "Import Formula into Data Base";
            this.btnConverFlv_Text = "Create standard formula files";
            this.lblVersion_Text = "Copy Right : SOLLATRA";
            // Message texts are numbered 1 to 69 with no entry for 8: there is no field, key
            // constant, property or lookup for that number. A new message needs all of these
            // pieces, and its lookup line, or it will never be translated.
            this.messInfo1_Text = "Please Choose Excel File";
            this.messInfo2_Text = "Please supply colorant form and formula list";
            this.messInfo3_Text = "Please supply colorant info, list name: Colorant";
            this.messInfo4_Text = "Please check colorant form, which must be seven lines";
            this.messInfo5_Text = "Errors in colorant form sequence, please consult standard form";
            this.messInfo6_Text = "Please check Prefill Info form, which must be twelve lines";
            this.messInfo7_Text = "Base Pair code isn't same in the formula and prefillcans list";
            this.messInfo9_Text = "Please check if colorant setting is correct in formula line";
            this.messInfo10_Text = "Colorants with same codes in colorant list is not allowed";
            this.messInfo11_Text = "Colorant volume doesn’t exist in color list";
            this.messInfo12_Text = "Colorant volume is not number ";
            this.messInfo13_Text = "There are two same colorants in formula";
            this.messInfo14_Text = "Colorant is excluded in formula";
            this.messInfo15_Text = "Formula Repeated";
            this.messInfo16_Text = "One colorant code has over 1 colorant name";
            this.messInfo17_Text = "Product code isn't same in the formula and prefillcans list";
            this.messInfo18_Text = "Please check prefilled can info, and enter prefilled info with standard format";
            this.messInfo19_Text = "Prefilled can info is set";
            this.messInfo20_Text = "Frefilled canister information existed";
            this.messInfo21_Text = "No Map info in newly added formula";
            this.messInfo22_Text = "No check in newly added formula";
            this.messInfo23_Text = "Set import mode can’t be reset";
            this.messInfo24_Text = "No prefilled info in the form, please set prefilled info";
            this.messInfo25_Text = "Excel file is not read";
            this.messInfo26_Text = "Map information is not set";
            this.messInfo27_Text = "Formula is not checked";
            this.messInfo28_Text = "Import mode info is not set";
            this.messInfo29_Text = "Formula file is entered";
            this.messInfo30_Text = "Column";
            this.messInfo31_Text = "Microsoft.Jet.OLEDB.4.0 Component not exist! Please Install Component or Excel 2003";
            this.messInfo32_Text = "Errors in co prefilled can list sequence, please consult standard form";
            this.messInfo33_Text = "There’re non-number items in colorant density and price";
            this.messInfo34_Text = "There’re non-number items in bas paint density, can volume, actual can volume, price and extra fees of prefilled can info";
            this.messInfo35_Text = "One system code has many system names";
            this.messInfo36_Text = "system name has many system codes ";
            this.messInfo37_Text = "One product code has many product names";
            this.messInfo38_Text = "One product name has many product codes";
            this.messInfo39_Text = "One base paint code has many base paint names";
            this.messInfo40_Text = "One base paint name has many base paint codes";
            this.messInfo41_Text = "Errors in the date format";
            this.messInfo42_Text = "Microsoft.Access.OLEDB.10.0 component not exist!Please Install Componet or Excel 2007";
            this.messInfo43_Text = "System Code column set error";
            this.messInfo44_Text = "System Name column set error";
            this.messInfo45_Text = "Product Code column set error";
            this.messInfo46_Text = "Product Name column set error";
            this.messInfo47_Text = "Base Pair Code column set error";
            this.messInfo48_Text = "Base Pair Name column set error";
            this.messInfo49_Text = "Formula Code column set error";
            this.messInfo50_Text = "Formula Name column set error";
            this.messInfo51_Text = "Formula Date column set error";
            this.messInfo52_Text = "Can Volume column set error";
            this.messInfo53_Text = "Can Actual Volume column set error";
            this.messInfo54_Text = "First Format :Colorant column set error";
            this.messInfo55_Text = "Second Format :Colorant column set error";
            this.messInfo56_Text = "Third Format: Colorant column set error";
            this.messInfo57_Text = "RGB column set error";
            this.messInfo58_Text = "Format set error";
            this.messInfo59_Text = "Check Formula Format Error";
            this.messInfo60_Text = "Set Import Mode Error";
            this.messInfo61_Text = "PrefillCans1 List Format Error";
            this.messInfo62_Text = "Unit Info not exist.Please Add Unit Info";
            this.messInfo63_Text = "In the PrefillCans info List,has can unit for empty item";

            this.messInfo64_Text = "Error when loading language ID";
            this.messInfo65_Text = "Formula format has been configured";
            this.messInfo66_Text = "Formula test is finished";
            this.messInfo67_Text = "Formula import mode has been configured";
            this.messInfo68_Text = "Error when writting standard formula file";
            this.messInfo69_Text = "Error";
            // hintInfo_Text starts with the same English wording as group1_Text, but the two have
            // separate keys. A translation file can therefore give them different wording, and
            // changing one here does not change the other.
            this.hintInfo_Text = "Info Hint";
            this.hintInfo1_Text = "Error Hint";
            this.menuExportFormula_Text = "Output standard formula(&O)";

            // Created last, after all defaults are in place. Nothing is looked up here; lookups
            // only happen when LanguageID changes. If this constructor throws, the exception
            // leaves Instance, langFrmMain stays null, and the next call to Instance tries to
            // build the object again.
            lan = new LanguageManager(appPath, "Periphery", "Forms");
        }
        #endregion

        /// <summary>
        /// Marked volatile so the unlocked null test in Instance does not hand another thread a
        /// reference whose constructor writes it cannot yet see.
        /// </summary>
        private static volatile FrmMainLanguage langFrmMain = null;
        /// <summary>
        /// Used only by Instance, so only construction is serialised. Reading texts and changing
        /// LanguageID take no lock.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Double-checked creation. The outer test lets every call after the first return without
        /// locking. The inner test stops a thread that was waiting on the lock from building a
        /// second object. For example, threads A and B both see null; A takes the lock and
        /// constructs; B then enters, sees A's object and returns it.
        /// </summary>
        public static FrmMainLanguage Instance()
        {
            if (langFrmMain == null)
            {
                lock (syncRoot)
                {
                    if (langFrmMain == null)
                    {
                        langFrmMain = new FrmMainLanguage();
                    }
                }
            }

            return langFrmMain;
        }

        //获得子类名称
        private const string CAPTION = "caption";
        /// <summary>
        /// Passed to the manager as its ClassName rather than looked up as a key. Every other
        /// constant here is a key handed to TranslateClassName, one per text field.
        /// </summary>
        private const string FROMNAME = "FrmMain";
        /// <summary>
        /// The string value, not the constant's name, is what reaches TranslateClassName. Renaming
        /// a constant has no effect at run time, while editing its text changes which translation
        /// entry is found.
        /// </summary>
        private const string MENUFILE_TEXT = "menuFile_Text";
        private const string MENUQUITSYSTEM_TEXT = "menuQuitSystem_Text";
        private const string MENUSET_TEXT = "menuSet_Text";
        private const string MENUSETMAPINFO_TEXT = "menuSetMapInfo_Text";
        private const string MENUSETUNITINFO_TEXT = "menuSetUnitInfo_Text";
        private const string MENUSETPREFILLCAN_TEXT = "menuSetPrefillCan_Text";
        private const string MENULANGUAGE_TEXT = "menuLanguage_Text";
        private const string MENUHELP_TEXT = "menuHelp_Text";
        private const string MENUFORMAT_TEXT = "menuFormat_Text";
        private const string MENUSOFT_TEXT = "menuSoft_Text";
        private const string MENUABOUT_TEXT = "menuAbout_Text";
        private const string GROUP1_TEXT = "group1_Text";
        private const string GROUP2_TEXT = "group2_Text";
        private const string TABINFO = "tabInfo ";
        private const string BTNOPENEXCELFILE_TEXT = "btnOpenExcelFile_Text";
        private const string BTNSETMAPINFORMATION_TEXT = "btnSetMapInformation_Text";
        private const string BTNCHECKERROR_TEXT = "btnCheckError_Text ";
        private const string BTNSETPREFILLINFORMATION_TEXT = "btnSetPrefillInformation_Text ";
        private const string BTNSETIMPORTMODE_TEXT = "btnSetImportMode_Text";
        private const string BTNIMPORTDB_TEXT = "btnImportDB_Text";
        private const string BTNCONVERFLV_TEXT = "btnConverFlv_Text";
        private const string LBLVERSION_TEXT = "lblVersion_Text";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        private const string MESSINFO6_TEXT = "messInfo6_Text";
        private const string MESSINFO7_TEXT = "messInfo7_Text";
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
        private const string MESSINFO38_TEXT = "messInfo38_Text";
        private const string MESSINFO39_TEXT = "messInfo39_Text";
        private const string MESSINFO40_TEXT = "messInfo40_Text";
        private const string MESSINFO41_TEXT = "messInfo41_Text";
        private const string MESSINFO42_TEXT = "messInfo42_Text";
        private const string MESSINFO43_TEXT = "messInfo43_Text";
        private const string MESSINFO44_TEXT = "messInfo44_Text";
        private const string MESSINFO45_TEXT = "messInfo45_Text";
        private const string MESSINFO46_TEXT = "messInfo46_Text";
        private const string MESSINFO47_TEXT = "messInfo47_Text";
        private const string MESSINFO48_TEXT = "messInfo48_Text";
        private const string MESSINFO49_TEXT = "messInfo49_Text";
        private const string MESSINFO50_TEXT = "messInfo50_Text";
        private const string MESSINFO51_TEXT = "messInfo51_Text";
        private const string MESSINFO52_TEXT = "messInfo52_Text";
        private const string MESSINFO53_TEXT = "messInfo53_Text";
        private const string MESSINFO54_TEXT = "messInfo54_Text";
        private const string MESSINFO55_TEXT = "messInfo55_Text";
        private const string MESSINFO56_TEXT = "messInfo56_Text";
        private const string MESSINFO57_TEXT = "messInfo57_Text";
        private const string MESSINFO58_TEXT = "messInfo58_Text";
        private const string MESSINFO59_TEXT = "messInfo59_Text";
        private const string MESSINFO60_TEXT = "messInfo60_Text";
        private const string MESSINFO61_TEXT = "messInfo61_Text";
        private const string MESSINFO62_TEXT = "messInfo62_Text";
        private const string MESSINFO63_TEXT = "messInfo63_Text";
        private const string MESSINFO64_TEXT = "messInfo64_Text";
        private const string MESSINFO65_TEXT = "messInfo65_Text";
        private const string MESSINFO66_TEXT = "messInfo66_Text";
        private const string MESSINFO67_TEXT = "messInfo67_Text";
        private const string MESSINFO68_TEXT = "messInfo68_Text";
        private const string MESSINFO69_TEXT = "messInfo69_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";
        private const string HINTINFO1_TEXT = "hintInfo1_Text";
        private const string MENUEXPORTFORMULA_TEXT = "menuExportFormula_Text";

        //类变量声明区

        public string Caption
        {
            // Read-only for callers: the texts change only through the constructor and
            // GetValueForLanguage. After construction this property never returns null, because
            // the constructor sets a literal and later writes are skipped when the lookup returns
            // null.
            get { return this.caption; }
        }
        /// <summary>
        /// The null initializer runs before the constructor body, which then replaces it with the
        /// English default. The same holds for every text field below.
        /// </summary>
        private string caption = null;

        public string MenuFile_Text
        {
            get { return this.menuFile_Text; }
        }
        private string menuFile_Text = null;

        public string MenuQuitSystem_Text
        {
            get { return this.menuQuitSystem_Text; }
        }
        private string menuQuitSystem_Text = null;

        public string MenuSet_Text
        {
            get { return this.menuSet_Text; }
        }
        private string menuSet_Text = null;

        public string MenuSetMapInfo_Text
        {
            get { return this.menuSetMapInfo_Text; }
        }
        private string menuSetMapInfo_Text = null;

        public string MenuSetUnitInfo_Text
        {
            get { return this.menuSetUnitInfo_Text; }
        }
        private string menuSetUnitInfo_Text = null;

        public string MenuSetPrefillCan_Text
        {
            get { return this.menuSetPrefillCan_Text; }
        }
        private string menuSetPrefillCan_Text = null;

        public string MenuLanguage_Text
        {
            get { return this.menuLanguage_Text; }
        }
        private string menuLanguage_Text = null;

        public string MenuHelp_Text
        {
            get { return this.menuHelp_Text; }
        }
        private string menuHelp_Text = null;

        public string MenuFormat_Text
        {
            get { return this.menuFormat_Text; }
        }
        private string menuFormat_Text = null;

        public string MenuSoft_Text
        {
            get { return this.menuSoft_Text; }
        }
        private string menuSoft_Text = null;

        public string MenuAbout_Text
        {
            get { return this.menuAbout_Text; }
        }
        private string menuAbout_Text = null;

        public string Group1_Text
        {
            get { return this.group1_Text; }
        }
        private string group1_Text = null;

        public string Group2_Text
        {
            get { return this.group2_Text; }
        }
        private string group2_Text = null;

        /// <summary>
        /// Like the other properties, this returns the current field each time it is read. A caller
        /// that keeps the string it got still holds the old language's text after a switch, so
        /// re-read the property once LanguageID has changed.
        /// </summary>
        public string TabInfo
        {
            get { return this.tabInfo; }
        }
        private string tabInfo = null;

        public string BtnOpenExcelFile_Text
        {
            get { return this.btnOpenExcelFile_Text; }
        }
        private string btnOpenExcelFile_Text = null;

        public string BtnSetMapInformation_Text
        {
            get { return this.btnSetMapInformation_Text; }
        }
        private string btnSetMapInformation_Text = null;

        public string BtnCheckError_Text
        {
            get { return this.btnCheckError_Text; }
        }
        private string btnCheckError_Text = null;

        public string BtnSetPrefillInformation_Text
        {
            get { return this.btnSetPrefillInformation_Text; }
        }
        private string btnSetPrefillInformation_Text = null;

        public string BtnSetImportMode_Text
        {
            get { return this.btnSetImportMode_Text; }
        }
        private string btnSetImportMode_Text = null;

        public string BtnImportDB_Text
        {
            get { return this.btnImportDB_Text; }
        }
        private string btnImportDB_Text = null;

        public string BtnConverFlv_Text
        {
            get { return this.btnConverFlv_Text; }
        }
        private string btnConverFlv_Text = null;

        public string LblVersion_Text
        {
            get { return this.lblVersion_Text; }
        }
        private string lblVersion_Text = null;

        /// <summary>
        /// Message properties are read at the moment a message is needed. Because of that, they
        /// reflect the language active at that moment rather than at window creation.
        /// </summary>
        public string MessInfo1_Text
        {
            get { return this.messInfo1_Text; }
        }
        private string messInfo1_Text = null;

        public string MessInfo2_Text
        {
            get { return this.messInfo2_Text; }
        }
        private string messInfo2_Text = null;

        public string MessInfo3_Text
        {
            get { return this.messInfo3_Text; }
        }
        private string messInfo3_Text = null;

        public string MessInfo4_Text
        {
            get { return this.messInfo4_Text; }
        }
        private string messInfo4_Text = null;

        public string MessInfo5_Text
        {
            get { return this.messInfo5_Text; }
        }
        private string messInfo5_Text = null;

        public string MessInfo6_Text
        {
            get { return this.messInfo6_Text; }
        }
        private string messInfo6_Text = null;

        public string MessInfo7_Text
        {
            get { return this.messInfo7_Text; }
        }
        private string messInfo7_Text = null;

        public string MessInfo9_Text
        {
            get { return this.messInfo9_Text; }
        }
        private string messInfo9_Text = null;

        public string MessInfo10_Text
        {
            get { return this.messInfo10_Text; }
        }
        private string messInfo10_Text = null;

        public string MessInfo11_Text
        {
            get { return this.messInfo11_Text; }
        }
        private string messInfo11_Text = null;

        public string MessInfo12_Text
        {
            get { return this.messInfo12_Text; }
        }
        private string messInfo12_Text = null;

        public string MessInfo13_Text
        {
            get { return this.messInfo13_Text; }
        }
        private string messInfo13_Text = null;

        public string MessInfo14_Text
        {
            get { return this.messInfo14_Text; }
        }
        private string messInfo14_Text = null;

        public string MessInfo15_Text
        {
            get { return this.messInfo15_Text; }
        }
        private string messInfo15_Text = null;

        public string MessInfo16_Text
        {
            get { return this.messInfo16_Text; }
        }
        private string messInfo16_Text = null;

        public string MessInfo17_Text
        {
            get { return this.messInfo17_Text; }
        }
        private string messInfo17_Text = null;

        public string MessInfo18_Text
        {
            get { return this.messInfo18_Text; }
        }
        private string messInfo18_Text = null;

        public string MessInfo19_Text
        {
            get { return this.messInfo19_Text; }
        }
        private string messInfo19_Text = null;

        public string MessInfo20_Text
        {
            get { return this.messInfo20_Text; }
        }
        private string messInfo20_Text = null;

        public string MessInfo21_Text
        {
            get { return this.messInfo21_Text; }
        }
        private string messInfo21_Text = null;

        public string MessInfo22_Text
        {
            get { return this.messInfo22_Text; }
        }
        private string messInfo22_Text = null;

        public string MessInfo23_Text
        {
            get { return this.messInfo23_Text; }
        }
        private string messInfo23_Text = null;

        public string MessInfo24_Text
        {
            get { return this.messInfo24_Text; }
        }
        private string messInfo24_Text = null;

        public string MessInfo25_Text
        {
            get { return this.messInfo25_Text; }
        }
        private string messInfo25_Text = null;

        public string MessInfo26_Text
        {
            get { return this.messInfo26_Text; }
        }
        private string messInfo26_Text = null;

        public string MessInfo27_Text
        {
            get { return this.messInfo27_Text; }
        }
        private string messInfo27_Text = null;

        public string MessInfo28_Text
        {
            get { return this.messInfo28_Text; }
        }
        private string messInfo28_Text = null;

        public string MessInfo29_Text
        {
            get { return this.messInfo29_Text; }
        }
        private string messInfo29_Text = null;

        public string MessInfo30_Text
        {
            get { return this.messInfo30_Text; }
        }
        private string messInfo30_Text = null;

        public string MessInfo31_Text
        {
            get { return this.messInfo31_Text; }
        }
        private string messInfo31_Text = null;

        public string MessInfo32_Text
        {
            get { return this.messInfo32_Text; }
        }
        private string messInfo32_Text = null;

        public string MessInfo33_Text
        {
            get { return this.messInfo33_Text; }
        }
        private string messInfo33_Text = null;
        public string MessInfo34_Text
        {
            get { return this.messInfo34_Text; }
        }
        private string messInfo34_Text = null;
        public string MessInfo35_Text
        {
            get { return this.messInfo35_Text; }
        }
        private string messInfo35_Text = null;
        public string MessInfo36_Text
        {
            get { return this.messInfo36_Text; }
        }
        private string messInfo36_Text = null;
        public string MessInfo37_Text
        {
            get { return this.messInfo37_Text; }
        }
        private string messInfo37_Text = null;
        public string MessInfo38_Text
        {
            get { return this.messInfo38_Text; }
        }
        private string messInfo38_Text = null;
        public string MessInfo39_Text
        {
            get { return this.messInfo39_Text; }
        }
        private string messInfo39_Text = null;
        public string MessInfo40_Text
        {
            get { return this.messInfo40_Text; }
        }
        private string messInfo40_Text = null;
        public string MessInfo41_Text
        {
            get { return this.messInfo41_Text; }
        }
        private string messInfo41_Text = null;
        public string MessInfo42_Text
        {
            get { return this.messInfo42_Text; }
        }
        private string messInfo42_Text = null;
        public string MessInfo43_Text
        {
            get { return this.messInfo43_Text; }
        }
        private string messInfo43_Text = null;
        public string MessInfo44_Text
        {
            get { return this.messInfo44_Text; }
        }
        private string messInfo44_Text = null;
        public string MessInfo45_Text
        {
            get { return this.messInfo45_Text; }
        }
        private string messInfo45_Text = null;
        public string MessInfo46_Text
        {
            get { return this.messInfo46_Text; }
        }
        private string messInfo46_Text = null;
        public string MessInfo47_Text
        {
            get { return this.messInfo47_Text; }
        }
        private string messInfo47_Text = null;
        public string MessInfo48_Text
        {
            get { return this.messInfo48_Text; }
        }
        private string messInfo48_Text = null;
        public string MessInfo49_Text
        {
            get { return this.messInfo49_Text; }
        }
        private string messInfo49_Text = null;
        public string MessInfo50_Text
        {
            get { return this.messInfo50_Text; }
        }
        private string messInfo50_Text = null;
        public string MessInfo51_Text
        {
            get { return this.messInfo51_Text; }
        }
        private string messInfo51_Text = null;
        public string MessInfo52_Text
        {
            get { return this.messInfo52_Text; }
        }
        private string messInfo52_Text = null;
        public string MessInfo53_Text
        {
            get { return this.messInfo53_Text; }
        }
        private string messInfo53_Text = null;
        public string MessInfo54_Text
        {
            get { return this.messInfo54_Text; }
        }
        private string messInfo54_Text = null;
        public string MessInfo55_Text
        {
            get { return this.messInfo55_Text; }
        }
        private string messInfo55_Text = null;
        public string MessInfo56_Text
        {
            get { return this.messInfo56_Text; }
        }
        private string messInfo56_Text = null;
        public string MessInfo57_Text
        {
            get { return this.messInfo57_Text; }
        }
        private string messInfo57_Text = null;
        public string MessInfo58_Text
        {
            get { return this.messInfo58_Text; }
        }
        private string messInfo58_Text = null;
        public string MessInfo59_Text
        {
            get { return this.messInfo59_Text; }
        }
        private string messInfo59_Text = null;
        public string MessInfo60_Text
        {
            get { return this.messInfo60_Text; }
        }
        private string messInfo60_Text = null;
        public string MessInfo61_Text
        {
            get { return this.messInfo61_Text; }
        }
        private string messInfo61_Text = null;
        public string MessInfo62_Text
        {
            get { return this.messInfo62_Text; }
        }
        private string messInfo62_Text = null;
        public string MessInfo63_Text
        {
            get { return this.messInfo63_Text; }
        }
        private string messInfo63_Text = null;
        public string MessInfo64_Text
        {
            get { return this.messInfo64_Text; }
        }
        private string messInfo64_Text = null;
        public string MessInfo65_Text
        {
            get { return this.messInfo65_Text; }
        }
        private string messInfo65_Text = null;
        public string MessInfo66_Text
        {
            get { return this.messInfo66_Text; }
        }
        private string messInfo66_Text = null;
        public string MessInfo67_Text
        {
            get { return this.messInfo67_Text; }
        }
        private string messInfo67_Text = null;
        public string MessInfo68_Text
        {
            get { return this.messInfo68_Text; }
        }
        private string messInfo68_Text = null;
        public string MessInfo69_Text
        {
            get { return this.messInfo69_Text; }
        }
        private string messInfo69_Text = null;

        /// <summary>
        /// Paired with HintInfo1_Text; both are filled in the same pass as the other texts, near
        /// the end of GetInfoForLanguage.
        /// </summary>
        public string HintInfo_Text
        {
            get { return this.hintInfo_Text; }
        }
        private string hintInfo_Text = null;

        public string HintInfo1_Text
        {
            get { return this.hintInfo1_Text; }
        }
        private string hintInfo1_Text = null;

        /// <summary>
        /// Last of the text properties. Its field is also the last one looked up, so it is the
        /// first to keep old text if a lookup earlier in the pass throws.
        /// </summary>
        public string MenuExportFormula_Text
        {
            get { return this.menuExportFormula_Text; }
        }
        private string menuExportFormula_Text = null;

        //字段声明区
        private LanguageManager lan = null;
        /// <summary>
        /// Starts at 0 with the English defaults loaded. After switching to some other ID, setting
        /// 0 again does run a lookup with ID 0; it does not restore the built-in defaults, because
        /// those are only set in the constructor.
        /// </summary>
        private int languageID = 0;

        /// <summary>
        /// Assigning a new ID is what reloads the texts. The stored ID is updated before the reload
        /// starts, so it keeps the new value even when the reload ends early.
        /// </summary>
        public int LanguageID
        {
            get { return this.languageID; }
            set
            {
                // An equal value is ignored, so assigning the same ID twice does no lookups and
                // does not refresh the texts.
                if (this.languageID != value)
                {
                    this.languageID =value;
                    // Exceptions from the reload stop at this catch and do not reach the caller.
                    // Fields already filled before the failing lookup keep their new text, and the
                    // rest keep what they had.
                    try
                    {
                         GetInfoForLanguage();
                    }
                    catch
                    {
                    }
                }

            }
        }
        //函数声明区
        private void GetInfoForLanguage()
        {
            // Both settings are made on the shared manager before the first lookup, so every
            // TranslateClassName call below is made with this ID and class name in place. These
            // two assignments must stay ahead of the lookups.
            this.lan.LanguageLocaleID = languageID;
            this.lan.ClassName = FROMNAME;

            // caption
            GetValueForLanguage(this.lan, CAPTION, ref this.caption);

            //菜单部分
            GetValueForLanguage(this.lan, MENUFILE_TEXT, ref this.menuFile_Text);
            // Each call writes through ref straight into the field behind the matching property,
            // so there is nothing to apply afterwards. The order of calls matters only for which
            // fields are already updated if one throws.
            GetValueForLanguage(this.lan, MENUQUITSYSTEM_TEXT, ref this.menuQuitSystem_Text);
            GetValueForLanguage(this.lan, MENUSET_TEXT, ref this.menuSet_Text);
            GetValueForLanguage(this.lan, MENUSETMAPINFO_TEXT, ref this.menuSetMapInfo_Text);
            GetValueForLanguage(this.lan, MENUSETUNITINFO_TEXT, ref this.menuSetUnitInfo_Text);
            GetValueForLanguage(this.lan, MENUSETPREFILLCAN_TEXT, ref this.menuSetPrefillCan_Text);
            GetValueForLanguage(this.lan, MENULANGUAGE_TEXT, ref this.menuLanguage_Text);
            GetValueForLanguage(this.lan, MENUHELP_TEXT, ref this.menuHelp_Text);
            GetValueForLanguage(this.lan, MENUFORMAT_TEXT, ref this.menuFormat_Text);
            GetValueForLanguage(this.lan, MENUSOFT_TEXT, ref this.menuSoft_Text);
            GetValueForLanguage(this.lan, MENUABOUT_TEXT, ref this.menuAbout_Text);
            // group1
            GetValueForLanguage(this.lan, GROUP1_TEXT, ref this.group1_Text);
            // group2
            GetValueForLanguage(this.lan, GROUP2_TEXT, ref this.group2_Text);
            // tabInfo
            GetValueForLanguage(this.lan, TABINFO, ref this.tabInfo);
            // 按钮
            GetValueForLanguage(this.lan, BTNOPENEXCELFILE_TEXT, ref this.btnOpenExcelFile_Text);
            // Button captions are refreshed in the same pass as the menus, so both come from the
            // same language ID.
            GetValueForLanguage(this.lan, BTNSETMAPINFORMATION_TEXT, ref this.btnSetMapInformation_Text);
            GetValueForLanguage(this.lan, BTNCHECKERROR_TEXT, ref this.btnCheckError_Text);
            GetValueForLanguage(this.lan, BTNSETPREFILLINFORMATION_TEXT, ref this.btnSetPrefillInformation_Text);
            GetValueForLanguage(this.lan, BTNSETIMPORTMODE_TEXT, ref this.btnSetImportMode_Text);
            GetValueForLanguage(this.lan, BTNIMPORTDB_TEXT, ref this.btnImportDB_Text);
            GetValueForLanguage(this.lan, BTNCONVERFLV_TEXT, ref this.btnConverFlv_Text);
            GetValueForLanguage(this.lan, LBLVERSION_TEXT, ref this.lblVersion_Text);
            // Label and message texts are looked up in the same call as the control texts, so one
            // LanguageID assignment refreshes all of them together.
            GetValueForLanguage(this.lan, MESSINFO1_TEXT, ref this.messInfo1_Text);
            GetValueForLanguage(this.lan, MESSINFO2_TEXT, ref this.messInfo2_Text);
            GetValueForLanguage(this.lan, MESSINFO3_TEXT, ref this.messInfo3_Text);
            GetValueForLanguage(this.lan, MESSINFO4_TEXT, ref this.messInfo4_Text);
            GetValueForLanguage(this.lan, MESSINFO5_TEXT, ref this.messInfo5_Text);
            GetValueForLanguage(this.lan, MESSINFO6_TEXT, ref this.messInfo6_Text);
            GetValueForLanguage(this.lan, MESSINFO7_TEXT, ref this.messInfo7_Text);
            GetValueForLanguage(this.lan, MESSINFO9_TEXT, ref this.messInfo9_Text);
            GetValueForLanguage(this.lan, MESSINFO10_TEXT, ref this.messInfo10_Text);
            GetValueForLanguage(this.lan, MESSINFO11_TEXT, ref this.messInfo11_Text);
            GetValueForLanguage(this.lan, MESSINFO12_TEXT, ref this.messInfo12_Text);
            GetValueForLanguage(this.lan, MESSINFO13_TEXT, ref this.messInfo13_Text);
            GetValueForLanguage(this.lan, MESSINFO14_TEXT, ref this.messInfo14_Text);
            GetValueForLanguage(this.lan, MESSINFO15_TEXT, ref this.messInfo15_Text);
            GetValueForLanguage(this.lan, MESSINFO16_TEXT, ref this.messInfo16_Text);
            GetValueForLanguage(this.lan, MESSINFO17_TEXT, ref this.messInfo17_Text);
            GetValueForLanguage(this.lan, MESSINFO18_TEXT, ref this.messInfo18_Text);
            GetValueForLanguage(this.lan, MESSINFO19_TEXT, ref this.messInfo19_Text);
            GetValueForLanguage(this.lan, MESSINFO20_TEXT, ref this.messInfo20_Text);
            GetValueForLanguage(this.lan, MESSINFO21_TEXT, ref this.messInfo21_Text);
            GetValueForLanguage(this.lan, MESSINFO22_TEXT, ref this.messInfo22_Text);
            GetValueForLanguage(this.lan, MESSINFO23_TEXT, ref this.messInfo23_Text);
            GetValueForLanguage(this.lan, MESSINFO24_TEXT, ref this.messInfo24_Text);
            GetValueForLanguage(this.lan, MESSINFO25_TEXT, ref this.messInfo25_Text);
            GetValueForLanguage(this.lan, MESSINFO26_TEXT, ref this.messInfo26_Text);
            GetValueForLanguage(this.lan, MESSINFO27_TEXT, ref this.messInfo27_Text);
            GetValueForLanguage(this.lan, MESSINFO28_TEXT, ref this.messInfo28_Text);
            GetValueForLanguage(this.lan, MESSINFO29_TEXT, ref this.messInfo29_Text);
            GetValueForLanguage(this.lan, MESSINFO30_TEXT, ref this.messInfo30_Text);
            GetValueForLanguage(this.lan, MESSINFO31_TEXT, ref this.messInfo31_Text);
            GetValueForLanguage(this.lan, MESSINFO32_TEXT, ref this.messInfo32_Text);
            GetValueForLanguage(this.lan, MESSINFO33_TEXT, ref this.messInfo33_Text);
            GetValueForLanguage(this.lan, MESSINFO34_TEXT, ref this.messInfo34_Text);
            GetValueForLanguage(this.lan, MESSINFO35_TEXT, ref this.messInfo35_Text);
            GetValueForLanguage(this.lan, MESSINFO36_TEXT, ref this.messInfo36_Text);
            GetValueForLanguage(this.lan, MESSINFO37_TEXT, ref this.messInfo37_Text);
            GetValueForLanguage(this.lan, MESSINFO38_TEXT, ref this.messInfo38_Text);
            GetValueForLanguage(this.lan, MESSINFO39_TEXT, ref this.messInfo39_Text);
            GetValueForLanguage(this.lan, MESSINFO40_TEXT, ref this.messInfo40_Text);
            GetValueForLanguage(this.lan, MESSINFO41_TEXT, ref this.messInfo41_Text);
            GetValueForLanguage(this.lan, MESSINFO42_TEXT, ref this.messInfo42_Text);
            GetValueForLanguage(this.lan, MESSINFO43_TEXT, ref this.messInfo43_Text);
            GetValueForLanguage(this.lan, MESSINFO44_TEXT, ref this.messInfo44_Text);
            GetValueForLanguage(this.lan, MESSINFO45_TEXT, ref this.messInfo45_Text);
            GetValueForLanguage(this.lan, MESSINFO46_TEXT, ref this.messInfo46_Text);
            GetValueForLanguage(this.lan, MESSINFO47_TEXT, ref this.messInfo47_Text);
            GetValueForLanguage(this.lan, MESSINFO48_TEXT, ref this.messInfo48_Text);
            GetValueForLanguage(this.lan, MESSINFO49_TEXT, ref this.messInfo49_Text);
            GetValueForLanguage(this.lan, MESSINFO50_TEXT, ref this.messInfo50_Text);
            GetValueForLanguage(this.lan, MESSINFO51_TEXT, ref this.messInfo51_Text);
            GetValueForLanguage(this.lan, MESSINFO52_TEXT, ref this.messInfo52_Text);
            GetValueForLanguage(this.lan, MESSINFO53_TEXT, ref this.messInfo53_Text);
            GetValueForLanguage(this.lan, MESSINFO54_TEXT, ref this.messInfo54_Text);
            GetValueForLanguage(this.lan, MESSINFO55_TEXT, ref this.messInfo55_Text);
            GetValueForLanguage(this.lan, MESSINFO56_TEXT, ref this.messInfo56_Text);
            GetValueForLanguage(this.lan, MESSINFO57_TEXT, ref this.messInfo57_Text);
            GetValueForLanguage(this.lan, MESSINFO58_TEXT, ref this.messInfo58_Text);
            GetValueForLanguage(this.lan, MESSINFO59_TEXT, ref this.messInfo59_Text);
            GetValueForLanguage(this.lan, MESSINFO60_TEXT, ref this.messInfo60_Text);
            GetValueForLanguage(this.lan, MESSINFO61_TEXT, ref this.messInfo61_Text);
            GetValueForLanguage(this.lan, MESSINFO62_TEXT, ref this.messInfo62_Text);
            GetValueForLanguage(this.lan, MESSINFO63_TEXT, ref this.messInfo63_Text);
            GetValueForLanguage(this.lan, MESSINFO64_TEXT, ref this.messInfo64_Text);
            GetValueForLanguage(this.lan, MESSINFO65_TEXT, ref this.messInfo65_Text);
            GetValueForLanguage(this.lan, MESSINFO66_TEXT, ref this.messInfo66_Text);
            GetValueForLanguage(this.lan, MESSINFO67_TEXT, ref this.messInfo67_Text);
            GetValueForLanguage(this.lan, MESSINFO68_TEXT, ref this.messInfo68_Text);
            GetValueForLanguage(this.lan, MESSINFO69_TEXT, ref this.messInfo69_Text);

            // The two hint texts and the export menu text come last. A new text field needs its
            // lookup added in this method, or it keeps its English default under every language.
            GetValueForLanguage(this.lan, HINTINFO_TEXT, ref this.hintInfo_Text);
            GetValueForLanguage(this.lan, HINTINFO1_TEXT, ref this.hintInfo1_Text);
            GetValueForLanguage(this.lan, MENUEXPORTFORMULA_TEXT, ref this.menuExportFormula_Text);
        }

        /// <summary>
        /// Copies a translation into the caller's field only when the manager returns non-null; a
        /// null result leaves the field untouched. For example, switching to language A sets
        /// menuHelp_Text from A. Switching next to B, where that key has no entry, leaves A's text
        /// in place rather than the English default.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, String key, ref String value)
        {
            // The lan parameter has the same name as the field. Every call passes this.lan, so
            // both refer to the one manager configured in GetInfoForLanguage.
            String str = lan.TranslateClassName(key);
            if (str != null)
            {
                value = str;
            }
        }

    }
}
