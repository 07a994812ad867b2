/*
 * Supplies the captions, labels, buttons, list entries and message-box texts for the
 * FrmFormatManage form from one shared object. Each text field starts with an English default.
 * Setting LanguageID to a different value makes the private GetInfoForLanguage select that locale
 * and the FrmFormatManage section on the language manager. It then runs every key through
 * GetValueForLanguage, which replaces a field only when a translation comes back. The setter
 * swallows any failure during that load, and because loading is private it is the only way to
 * refresh the texts.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// FrmFormatManage language class
    /// </summary>
    /// <remarks>
    /// Query language file and Instance language variable
    /// </remarks>
    public class FrmFormatManageLanguage
    {
        #region Multi-Language for FrmFormatManage

        #region  Deafult language value

        /// <summary>
        /// The manager used for every lookup; obtained once in the constructor and reused by each
        /// reload.
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, so assigning 0 to LanguageID counts as no change and leaves the English
        /// defaults in place.
        /// </summary>
        private int languageID;

        /// <summary>
        /// Yes and No are loaded with literal keys rather than constants, as the last two lookups
        /// in GetInfoForLanguage show.
        /// </summary>
        private string yes_Text = "Yes";
        private string no_Text = "No";
        /// <summary>
        /// Each default here is what the form shows for any key the language file lacks for the
        /// chosen locale; a translation replaces the whole string, trailing spaces included.
        /// </summary>
        private string caption = "Format management ";

        /// <summary>
        /// Label texts. lblLevel defaults to Decimal and lblSuffix to Symbol, but their keys keep
        /// the field names, so a translator finds them as lblLevel_Text and lblSuffix_Text.
        /// </summary>
        private string gpMain_Text = "Format Management";
        private string lblFormatList_Text = "Formats List";
        private string lblInfo_Text = "Infomation";
        private string txtNote_Text = "the format name and file name are the same";
        private string lblName_Text = "Format Name";
        private string lblOunce_Text = "Ounce";
        private string lblLevel_Text = "Decimal";
        private string lblSuffix_Text = "Symbol";
        private string lblLevelValue_Text = "Value";
        private string lblFormat_Text = "Format";
        private string lblTail_Text = "Tail";
        private string lblValue_Text = "Example";
        private string lblDisplay_Text = "Display Type";
        private string lblEnter_Text = "Press Enter";
        private string lblLittle_Text = "Little";
        private string lblSingle_Text = "Single";

        /// <summary>
        /// Texts for the vBtn buttons and the Check link; each key is the field name.
        /// </summary>
        private string vBtnSetDefault_Text = "Set Default";
        private string vBtnNew_Text = "New";
        private string vBtnDel_Text = "Delete";
        private string vBtnSaveAs_Text = "Save As";
        private string vBtnSave_Text = "Save";
        private string vBtnCancel_Text = "Cancel";
        private string linkCheck_Text = "Check";
        private string vBtnOK_Text = "OK";

        /// <summary>
        /// Texts returned by the List properties; they are loaded near the end of
        /// GetInfoForLanguage, after the message texts.
        /// </summary>
        private string listSplit_Text = "Split";
        private string listCombination_Text = "Combination";
        private string listDot_Text = "Dot";
        private string listFraction_Text = "Fraction";

        #region Message Box
        private string helpFailtoAddFormat;
        /// <summary>
        /// Message-box texts, loaded with keys equal to their field names; a translation replaces
        /// the whole sentence or question.
        /// </summary>
        private string helpFailtoFormat = "Format Convert Failed, Please Check Format Parameter";
        private string helpDeleteFormat = "Current format is default,can not be deleted,Pls change the default format then delete.";
        private string helpSaveSucceed = "the format save successfully";
        private string helpSetDefaultFormat = "Would you like to save this format to default?";
        private string helpExistFormat = "the Format has been exist, whether contitue and replace it?";
        private string helpErrorFormatName = "the Format name is blank or the Format name contains illegal characters  ";
        private string helpErrorLevel = "Graduation can not be blank. Graduation must be from small to big, Pls check.";
        private string helpErrorOunce = "Ounce value can not be blank or zero";
        private string helpErrorSuffix = "Symbol can not be blank.";

        #endregion



        #endregion



        #endregion


        #region language value
        public int LanguageID
        {
            get
            {
                return this.languageID;
            }
            set
            {
                // Reload only on a real change: going from 0 to 2 loads locale 2, while setting 2
                // again skips the load.
                if (languageID != value)
                {
                    // Stored before loading because GetInfoForLanguage reads the field, not the
                    // incoming value, to choose the locale.
                    this.languageID = value;
                    // Exceptions are discarded, so the setter never throws. Texts looked up before
                    // the failure are already replaced, later ones keep their previous values, and
                    // LanguageID still reports the new ID.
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

        /// <summary>
        /// Lable Little  Lanuage 
        /// </summary>
        public string LblLittle_Text { get { return lblLittle_Text; } }
        /// <summary>
        /// Lable Single  Lanuage 
        /// </summary>
        public string LblSingle_Text { get { return lblSingle_Text; } }
        /// <summary>
        /// ListBox Split Lanuage 
        /// </summary>
        public string ListSplit_Text { get { return listSplit_Text; } }
        /// <summary>
        /// ListBox Combination Lanuage 
        /// </summary>
        public string ListCombination_Text { get { return listCombination_Text; } }
        /// <summary>
        /// ListBox Dot Lanuage 
        /// </summary>
        public string ListDot_Text { get { return listDot_Text; } }
        /// <summary>
        /// ListBox Fraction Lanuage 
        /// </summary>
        public string ListFraction_Text { get { return listFraction_Text; } }
        /// <summary>
        /// Yes
        /// </summary>
        public string Yes_Text { get { return yes_Text; } }
        /// <summary>
        /// No
        /// </summary>
        public string No_Text { get { return no_Text; } }
        /// <summary>
        /// Caption of Form
        /// </summary>
        public string Caption { get { return caption; } }
        /// <summary>
        /// VButton Cancel  Lanuage
        /// </summary>
        public string VBtnCancel_Text { get { return vBtnCancel_Text; } }
        /// <summary>
        /// VButton Save Lanuage
        /// </summary>
        public string VBtnSave_Text { get { return vBtnSave_Text; } }
        /// <summary>
        /// VButton SaveAs Lanuage
        /// </summary>
        public string VBtnSaveAs_Text { get { return vBtnSaveAs_Text; } }
        /// <summary>
        /// VButton Del Lanuage 
        /// </summary>
        public string VBtnDel_Text { get { return vBtnDel_Text; } }
        /// <summary>
        /// VButton New Lanuage
        /// </summary>
        public string VBtnNew_Text { get { return vBtnNew_Text; } }
        /// <summary>
        /// VButton SetDefault Lanuage
        /// </summary>
        public string VBtnSetDefault_Text { get { return vBtnSetDefault_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblEnter_Text { get { return lblEnter_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblDisplay_Text { get { return lblDisplay_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblValue_Text { get { return lblValue_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblTail_Text { get { return lblTail_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblFormat_Text { get { return lblFormat_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string GpMain_Text { get { return gpMain_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblFormatList_Text { get { return lblFormatList_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblInfo_Text { get { return lblInfo_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string TxtNote_Text { get { return txtNote_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblName_Text { get { return lblName_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblOunce_Text { get { return lblOunce_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblLevel_Text { get { return lblLevel_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblSuffix_Text { get { return lblSuffix_Text; } }
        /// <summary>
        /// Label Lanuage
        /// </summary>
        public string LblLevelValue_Text { get { return lblLevelValue_Text; } }

        /// <summary>
        /// Lanuage Message Box HelpErrorSuffix
        /// </summary>
        public string HelpErrorSuffix { get { return helpErrorSuffix; } }
        /// <summary>
        /// Lanuage Message Box HelpErrorOunce
        /// </summary>
        public string HelpErrorOunce { get { return helpErrorOunce; } }
        /// <summary>
        /// Lanuage Message Box HelpErrorLevel
        /// </summary>
        public string HelpErrorLevel { get { return helpErrorLevel; } }
        /// <summary>
        /// Lanuage Message Box HelpErrorFormatName
        /// </summary>
        public string HelpErrorFormatName { get { return helpErrorFormatName; } }
        /// <summary>
        /// Lanuage Message Box HelpExistFormat
        /// </summary>
        public string HelpExistFormat { get { return helpExistFormat; } }
        /// <summary>
        /// Lanuage Message Box helpSetDefaultFormat
        /// </summary>
        public string HelpSetDefaultFormat
        {
            // Like every getter here, this returns the text left by the last load, or the English
            // default if no load has replaced it.
            get { return helpSetDefaultFormat; }
        }

        /// <summary>
        /// Lanuage Message Box HelpSaveSucceed
        /// </summary>
        public string HelpSaveSucceed { get { return helpSaveSucceed; } }
        /// <summary>
        /// Lanuage Message Box HelpDeleteFormat
        /// </summary>
        public string HelpDeleteFormat { get { return helpDeleteFormat; } }
        /// <summary>
        /// Lanuage Message Box HelpFailtoFormat
        /// </summary>
        public string HelpFailtoFormat { get { return helpFailtoFormat; } }
        /// <summary>
        /// Lanuage Button OK
        /// </summary>
        public string VBtnOK_Text { get { return vBtnOK_Text; } }
        /// <summary>
        /// Lanuage Check
        /// </summary>
        public string LinkCheck_Text { get { return linkCheck_Text; } }
        #endregion

        /// <summary>
        /// Creat instance
        /// </summary>
        /// <returns></returns>
        public static FrmFormatManageLanguage Instance()
        {
            // Double-checked creation: the unlocked test skips the lock once the object exists.
            // The second test inside the lock keeps two threads that both saw null from each
            // creating one.
            if (langFrmFormatManage == null)
            {
                lock (syncRoot)
                {
                    if (langFrmFormatManage == null)
                    {
                        langFrmFormatManage = new FrmFormatManageLanguage();
                    }
                }
            }
            return langFrmFormatManage;
        }
        #region FrmFormatManageLanguage Validity check

        /// <summary>
        /// Private, so Instance is the only creator. No texts are loaded here, so the defaults hold
        /// until LanguageID changes to a value other than 0.
        /// </summary>
        private FrmFormatManageLanguage()
        {
            // The manager comes from LanguageInstance.Instance with the dispense project and
            // form-unit settings from ConfigurationMain, and is held through the LanguageManager
            // field type.
            lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath,
                ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }

        /// <summary>
        /// Get information of Setting Form for current Language
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and section go onto the manager before the lookups, which pass only the key;
            // the section comes from FORMNAME.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            // Each field is passed by reference so the helper can replace it in place. Keys
            // missing for the locale keep the text of the previous load, not the English default,
            // since nothing is reset first.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_TEXT, ref gpMain_Text);
            GetValueForLanguage(lan, LBLFORMATLIST_TEXT, ref lblFormatList_Text);
            GetValueForLanguage(lan, LBLINFO, ref lblInfo_Text);
            GetValueForLanguage(lan, TXTNOTE_TEXT, ref txtNote_Text);
            GetValueForLanguage(lan, TXTLBLNAME_TEXT, ref lblName_Text);
            GetValueForLanguage(lan, LBLOUNCE_TEXT, ref lblOunce_Text);
            GetValueForLanguage(lan, LBLLEVEL_TEXT, ref lblLevel_Text);
            GetValueForLanguage(lan, LBLSUFFIX_TEXT, ref lblSuffix_Text);
            GetValueForLanguage(lan, LBLLEVELVALUE_TEXT, ref lblLevelValue_Text);
            GetValueForLanguage(lan, LBLFORMAT_TEXT, ref lblFormat_Text);
            GetValueForLanguage(lan, LBLTAIL_TEXT, ref lblTail_Text);
            GetValueForLanguage(lan, LBLVALUE_TEXT, ref lblValue_Text);
            GetValueForLanguage(lan, LBLDISPLAY_TEXT, ref lblDisplay_Text);
            GetValueForLanguage(lan, LBLENTER_TEXT, ref lblEnter_Text);
            GetValueForLanguage(lan, LBLLITTLE_TEXT, ref lblLittle_Text);
            GetValueForLanguage(lan, LBLSINGLE_TEXT, ref lblSingle_Text);
            GetValueForLanguage(lan, VBTNSETDEFAULT_TEXT, ref vBtnSetDefault_Text);
            GetValueForLanguage(lan, VBTNNEW_TEXT, ref vBtnNew_Text);
            GetValueForLanguage(lan, VBTNDEL_TEXT, ref vBtnDel_Text);
            GetValueForLanguage(lan, VBTNSAVEAS_TEXT, ref vBtnSaveAs_Text);
            GetValueForLanguage(lan, VBTNSAVE_TEXT, ref vBtnSave_Text);
            GetValueForLanguage(lan, VBTNCANCEL_TEXT, ref vBtnCancel_Text);
            GetValueForLanguage(lan, LINKCHECK_TEXT, ref linkCheck_Text);
            GetValueForLanguage(lan, VBTNOK_TEXT, ref vBtnOK_Text);
            // Message texts follow the labels and buttons; their keys are the field names, with
            // the help prefix.
            GetValueForLanguage(lan, HELPFAILTOFOAMRT, ref helpFailtoFormat);
            GetValueForLanguage(lan, HELPDELETEFORMAT, ref helpDeleteFormat);
            GetValueForLanguage(lan, HELPSAVESUCCEED, ref helpSaveSucceed);
            GetValueForLanguage(lan, HELPSETDEFAULTFORMAT, ref helpSetDefaultFormat);
            GetValueForLanguage(lan, HELPEXISTFORMAT, ref helpExistFormat);
            GetValueForLanguage(lan, HELPERRORFORMATNAME, ref helpErrorFormatName);
            GetValueForLanguage(lan, HELPERRORLEVEL, ref helpErrorLevel);
            GetValueForLanguage(lan, HELPERROROUNCE, ref helpErrorOunce);
            GetValueForLanguage(lan, HELPERRORSUFFIX, ref helpErrorSuffix);

            // List entries and Yes/No come last, so if an earlier lookup throws, these keep their
            // previous values after the setter swallows the exception.
            GetValueForLanguage(lan, LISTSPLIT_TEXT, ref listSplit_Text);
            GetValueForLanguage(lan, LISTCOMBINATION_TEXT, ref listCombination_Text);
            GetValueForLanguage(lan, LISTDOT_TEXT, ref listDot_Text);
            GetValueForLanguage(lan, LISTFRACTION_TEXT, ref listFraction_Text);
            GetValueForLanguage(lan, "Yes_Text", ref yes_Text);
            GetValueForLanguage(lan, "No_Text", ref no_Text);


        }
        #endregion

        #region FormLanguage  attribute
        /// <summary>
        /// Shared object returned by Instance; volatile, so the unlocked null test reads the
        /// reference another thread has just written.
        /// </summary>
        private static volatile FrmFormatManageLanguage langFrmFormatManage = null;
        /// <summary>
        /// Lookup keys, which the language file must match. Most equal the field they fill;
        /// TXTLBLNAME_TEXT fills lblName_Text and LBLINFO fills lblInfo_Text.
        /// </summary>
        private const string CAPTION = "Caption";
        private const string FORMNAME = "FrmFormatManage";
        private const string GPMAIN_TEXT = "gpMain_Text";
        private const string LBLFORMATLIST_TEXT = "lblFormatList_Text";
        private const string LBLINFO = "lblInfo_Text";
        private const string TXTNOTE_TEXT = "txtNote_Text";
        private const string TXTLBLNAME_TEXT = "lblName_Text";
        private const string LBLOUNCE_TEXT = "lblOunce_Text";
        private const string LBLLEVEL_TEXT = "lblLevel_Text";
        private const string LBLSUFFIX_TEXT = "lblSuffix_Text";
        private const string LBLLEVELVALUE_TEXT = "lblLevelValue_Text";
        private const string LBLFORMAT_TEXT = "lblFormat_Text";
        private const string LBLTAIL_TEXT = "LblTail_Text";
        private const string LBLVALUE_TEXT = "lblValue_Text";
        private const string LBLDISPLAY_TEXT = "lblDisplay_Text";
        private const string LBLENTER_TEXT = "lblEnter_Text";
        private const string LBLLITTLE_TEXT = "lblLittle_Text";
        private const string LBLSINGLE_TEXT = "lblSingle_Text";
        private const string VBTNSETDEFAULT_TEXT = "vBtnSetDefault_Text";
        private const string VBTNNEW_TEXT = "vBtnNew_Text";
        private const string VBTNDEL_TEXT = "vBtnDel_Text";
        private const string VBTNSAVEAS_TEXT = "vBtnSaveAs_Text";
        private const string VBTNSAVE_TEXT = "vBtnSave_Text";
        private const string VBTNCANCEL_TEXT = "vBtnCancel_Text";
        private const string LINKCHECK_TEXT = "linkCheck_Text";
        private const string VBTNOK_TEXT = "vBtnOK_Text";

        private const string LISTSPLIT_TEXT = "listSplit_Text";
        private const string LISTCOMBINATION_TEXT = "listCombination_Text";
        private const string LISTDOT_TEXT = "listDot_Text";
        private const string LISTFRACTION_TEXT = "listFraction_Text";

        private const string HELPFAILTOADDFORMAT = "helpFailtoAddFormat";
        private const string HELPFAILTOFOAMRT = "helpFailtoFormat";
        private const string HELPDELETEFORMAT = "helpDeleteFormat";
        private const string HELPSAVESUCCEED = "helpSaveSucceed";
        private const string HELPSETDEFAULTFORMAT = "helpSetDefaultFormat";
        private const string HELPEXISTFORMAT = "helpExistFormat";
        private const string HELPERRORFORMATNAME = "helpErrorFormatName";
        private const string HELPERRORLEVEL = "helpErrorLevel";
        private const string HELPERROROUNCE = "helpErrorOunce";
        private const string HELPERRORSUFFIX = "helpErrorSuffix";
        /// <summary>
        /// Lock object used only while Instance creates the shared object.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Set Value for Text of Dispenser 
        /// </summary>
        /// <param name="lan">LanguageManager</param>
        /// <param name="key">key for value</param>
        /// <param name="value">Value name in language file</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // Null means no translation and leaves value unchanged; any non-null string, empty
            // included, replaces it.
            string str = lan.TranslateClassName(key);
            if (str != null)
            {
                value = str;
            }
        }
        #endregion
    }
}
