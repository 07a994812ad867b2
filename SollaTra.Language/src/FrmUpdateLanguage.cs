using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// class FrmUpdateLanguage; function: get language recourse from language resource file; update: 2012-5-22
    /// </summary>
    public class FrmUpdateLanguage
    {
        /// <summary>
        /// language key
        /// </summary>
        private const string CAPTION = "Caption";//form's Caption
        /// <summary>
        /// Form identifier given to the LanguageManager as ClassName. Every key below is looked up
        /// under it.
        /// </summary>
        private const string FROMNAME = "FrmUpdate";//form unique identification
        //(Control Name)
        private const string SOFTWARE_DOWNLOAD_TTILE = "software_Download_Title";//softwar download title text
        /// <summary>
        /// Only the string values are looked up, so they must match the resource file entries
        /// exactly. Renaming a constant has no effect on lookups, but changing its string does.
        /// </summary>
        private const string SOFTWARE_UPDATE_TTILE = "software_Update_Title";//software update title text
        private const string FORMULA_DOWNLOAD_TTILE = "formula_Download_Title";//formula download title text
        private const string FORMULA_UPDATE_TTILE = "formula_Update_Title";//formula update title text
        private const string HELP_WAITCLOSED_TEXT = "help_WaitClosed_Text";//waiting for the ColorExpert is closed
        private const string HELP_CLOSE_SOFT_TEXT = "help_Close_Soft_Text";//ColorExpert  is being updated,are you sure to exit the software?
        private const string HELP_CLOSE_FORMULA_TEXT = "help_Close_Formula_Text";//formula is being updated,are you sure to exit the software?
        private const string HELP_FAILED_DOWNLOAD_TEXT = "help_Failed_Download_Text";//Download Failed
        private const string HELP_FAILED_UPDATE_TEXT = "help_Failed_Update_Text";//Update Failed
        private const string BTNDOWNLOAD_TEXT = "btnDownload_Text";//download button text
        private const string BTNUPDATE_TEXT = "btnUpdate_Text";//update button text
        private const string BTNIMPORT_TEXT = "btnImport_Text";//import button text
        private const string BTNLATER_TEXT = "btnLater_Text";//later button Text
        private const string BTNHIDE_TEXT = "btnHide_Text";//hide button text
        private const string BTNCLOSE_TEXT = "btnClose_Text";//close button text
        private const string HELP_DOWNLOADING_TEXT = "help_Downloading_Text";//downloading
        private const string HELP_UPDATING_TEXT = "help_Updating_Text";//Don't shutdown the computer,when updating...
        private const string HELP_IMPORTING_TEXT = "help_Importing_Text";//Don't close the colorexpert or shutdown the computer,when updating...
        private const string HELP_DOWNLOADED_TEXT = "help_Downloaded_Text";//update files have been downloaded
        private const string TYPEIMPORTCLEAR_TEXT = "typeImportClear_Text";//Clear
        private const string TYPEIMPORTADDITIONAL_TEXT = "typeImportAdditional_Text";//Additional
        private const string UPDATEVERSION_TEXT = "updateVersion_Text";//updateVersion Text
        private const string UPDATETYPE_TEXT = "updateType_Text";//updateType text
        private const string UPDATEFILENAME_TEXT = "updateFilename_Text";//updateFilename text
        /// <summary>
        /// This key fills the field helpNoUpdate_Text and the property HelpNoUpdate_Text, whose
        /// names differ from the key string. When editing the resource file, follow the key string.
        /// </summary>
        private const string HELP_NOUPDATE_TEXT = "help_NoUpdate_Text";//update help text

        //the control value
        private string caption;//the form's Caption
        private string software_Download_Title;//softwar download title text
        private string software_Update_Title;//software update title text
        private string formula_Download_Title;//formula download title text
        private string formula_Update_Title;//formula update title text
        private string help_WaitClosed_Text;//waiting for the ColorExpert is closed
        private string help_Close_Soft_Text;//ColorExpert  is being updated,are you sure to exit the software?
        private string help_Close_Formula_Text;//formula is being updated,are you sure to exit the software?
        private string help_Failed_Download_Text;//Download Failed
        private string help_Failed_Update_Text;//Update Failed
        private string btnDownload_Text;//download button text
        private string btnUpdate_Text;//update button text
        private string btnImport_Text;//import button text
        private string btnLater_Text;//later button Text
        private string btnHide_Text;//hide button text
        private string btnClose_Text;//close button text
        private string help_Downloading_Text;//downloading
        private string help_Updating_Text;//Don't shutdown the computer,when updating...
        private string help_Importing_Text;//Don't close the colorexpert or shutdown the computer,when updating...
        private string help_Downloaded_Text;//update files have been downloaded
        private string typeImportClear_Text;//Clear
        private string typeImportAdditional_Text;//Additional
        private string updateVersion_Text;//updateVersion Text
        private string updateType_Text;//updateType text
        private string updateFilename_Text;//updateFilename text
        private string helpNoUpdate_Text;//update help text
        //the class for language resource file mangement
        private LanguageManager lan = null;
        /// <summary>
        /// Starts at 0. The setter reloads only on a change, so assigning 0 first keeps the English
        /// defaults.
        /// </summary>
        private int languageID;
        /// <summary>
        /// Caption property
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        /// <summary>
        /// TypeImportClear_Text property
        /// </summary>
        public string TypeImportClear_Text
        {
            get { return typeImportClear_Text; }
        }
        /// <summary>
        /// TypeImportAdditional_Text property
        /// </summary>
        public string TypeImportAdditional_Text
        {
            get { return typeImportAdditional_Text; }
        }
        /// <summary>
        /// UpdateVersion_Text property
        /// </summary>
        public string UpdateVersion_Text
        {
            get { return updateVersion_Text; }
        }
        /// <summary>
        /// UpdateType_Text property
        /// </summary>
        public string UpdateType_Text
        {
            get { return updateType_Text; }
        }
        /// <summary>
        /// UpdateFilename_Text property
        /// </summary>
        public string UpdateFilename_Text
        {
            get { return updateFilename_Text; }
        }
        /// <summary>
        /// BtnHide_Text property
        /// </summary>
        public string BtnHide_Text
        {
            get { return btnHide_Text; }
        }
        /// <summary>
        /// BtnLater_Text property
        /// </summary>
        public string BtnLater_Text
        {
            get { return btnLater_Text; }
        }
        /// <summary>
        /// BtnUpdate_Text property
        /// </summary>
        public string BtnUpdate_Text
        {
            get { return btnUpdate_Text; }
        }
        /// <summary>
        /// BtnImport_Text property
        /// </summary>
        public string BtnImport_Text
        {
            get { return btnImport_Text; }
        }
        /// <summary>
        /// BtnClose_Text property
        /// </summary>
        public string BtnClose_Text
        {
            get { return btnClose_Text; }
        }
        /// <summary>
        /// Help_Downloading_Text property
        /// </summary>
        public string Help_Downloading_Text
        {
            get { return help_Downloading_Text; }
        }
        /// <summary>
        /// Help_Updating_Text property
        /// </summary>
        public string Help_Updating_Text
        {
            get { return help_Updating_Text; }
        }
        /// <summary>
        /// Help_Importing_Text property
        /// </summary>
        public string Help_Importing_Text
        {
            get { return help_Importing_Text; }
        }
        /// <summary>
        /// Help_Downloaded_Text property
        /// </summary>
        public string Help_Downloaded_Text
        {
            get { return help_Downloaded_Text; }
        }
        /// <summary>
        /// BtnDownload_Text property
        /// </summary>
        public string BtnDownload_Text
        {
            get { return btnDownload_Text; }
        }
        /// <summary>
        /// Help_Failed_Update_Text property
        /// </summary>
        public string Help_Failed_Update_Text
        {
            get { return help_Failed_Update_Text; }
        }
        /// <summary>
        /// Help_Failed_Download_Text property
        /// </summary>
        public string Help_Failed_Download_Text
        {
            get { return help_Failed_Download_Text; }
        }
        /// <summary>
        ///  Help_Close_Soft_Text property
        /// </summary>
        public string Help_Close_Soft_Text
        {
            get { return help_Close_Soft_Text; }
        }
        /// <summary>
        /// Help_Close_Formula_Text property
        /// </summary>
        public string Help_Close_Formula_Text
        {
            get { return help_Close_Formula_Text; }
        }
        /// <summary>
        /// Help_WaitClosed_Text property
        /// </summary>
        public string Help_WaitClosed_Text
        {
            get { return help_WaitClosed_Text; }
        }
        /// <summary>
        /// Formula_Update_Title property
        /// </summary>
        public string Formula_Update_Title
        {
            get { return formula_Update_Title; }
        }
        /// <summary>
        /// Formula_Download_Title property
        /// </summary>
        public string Formula_Download_Title
        {
            get { return formula_Download_Title; }
        }
        /// <summary>
        /// Software_Update_Title property
        /// </summary>
        public string Software_Update_Title
        {
            get { return software_Update_Title; }
        }
        /// <summary>
        /// Software_Download_Title property
        /// </summary>
        public string Software_Download_Title
        {
            get { return software_Download_Title; }
        }
        /// <summary>
        /// Help_NoUpdate_Text
        /// </summary>
        public string HelpNoUpdate_Text
        {
            get { return helpNoUpdate_Text; }
        }
        /// <summary>
        /// language ID
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Reloads only when the ID actually changes.
                if (languageID != value)
                {
                    // The ID is stored before the load runs. A failed load therefore keeps the new
                    // ID, and setting it again does not retry.
                    languageID = value;
                    // Exceptions from the load are swallowed. Texts already replaced before the
                    // failure stay, and the rest keep their earlier values.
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
        //(Singleton Pattern implement)
        private static volatile FrmUpdateLanguage langFrmUpdate = null;
        private static object syncRoot = new object();
        /// <summary>
        /// Instance of FrmUpdateLanguage - Singleton Pattern
        /// </summary>
        /// <returns></returns>
        public static FrmUpdateLanguage Instance()
        {
            // The instance field is volatile. This first check skips the lock once the instance
            // exists, and the check inside the lock keeps two racing threads from creating two
            // instances.
            if (langFrmUpdate == null)
            {
                lock (syncRoot)
                {
                    if (langFrmUpdate == null)
                    {
                        langFrmUpdate = new FrmUpdateLanguage();
                    }
                }
            }
            return langFrmUpdate;
        }
        /// <summary>
        /// Get information from language resource file
        /// </summary>
        private FrmUpdateLanguage()
        {
            //init value
            caption = "Update";
            // English defaults. They are shown until a language is loaded and stay for any key the
            // resource file lacks.
            software_Download_Title = "Software Download";
            software_Update_Title = "Software Update";
            formula_Download_Title = "Formula Download";
            formula_Update_Title = "Formula Update";
            help_WaitClosed_Text = "Waiting for the ColorExpert is closed";
            help_Close_Soft_Text = "ColorExpert  is being updated,are you sure to exit the software?";
            help_Close_Formula_Text ="formula is being updated,are you sure to exit the software?";
            help_Failed_Download_Text ="Download Failed";
            help_Failed_Update_Text ="Update Failed";
            btnDownload_Text ="Download";
            btnUpdate_Text ="Update";
            btnImport_Text ="Import";
            btnLater_Text ="Later";
            btnHide_Text ="Hide";
            btnClose_Text ="Close";
            help_Downloading_Text ="Downloading";
            help_Updating_Text = "Don't shutdown the computer,when updating...";
            help_Importing_Text = "Don't close the colorexpert or shutdown the computer,when updating...";
            help_Downloaded_Text ="update files have been downloaded";
            typeImportClear_Text ="Clear";
            typeImportAdditional_Text ="Additional";
            updateVersion_Text ="version";
            updateType_Text ="type";
            updateFilename_Text ="filename";
            helpNoUpdate_Text = "The current formula is the latest version of the database without updating";
            // Created last. If it throws, the exception leaves Instance() and no instance is
            // stored, so a later call constructs again.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
        /// <summary>
        /// Get language dict from language resource file
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and class name are set first because TranslateClassName is called with the
            // key alone.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;
            //get control text
            GetValueForLanguage(lan, CAPTION, ref caption);
            // This class keeps no lists. Reloaded texts appear as soon as the properties are read
            // again, and a null lookup leaves the previous text in place.
            GetValueForLanguage(lan, SOFTWARE_DOWNLOAD_TTILE, ref software_Download_Title);
            GetValueForLanguage(lan, SOFTWARE_UPDATE_TTILE, ref software_Update_Title);
            GetValueForLanguage(lan, FORMULA_DOWNLOAD_TTILE, ref formula_Download_Title);
            GetValueForLanguage(lan, FORMULA_UPDATE_TTILE, ref formula_Update_Title);
            GetValueForLanguage(lan, HELP_WAITCLOSED_TEXT, ref help_WaitClosed_Text);
            GetValueForLanguage(lan, HELP_CLOSE_SOFT_TEXT, ref help_Close_Soft_Text);
            GetValueForLanguage(lan, HELP_CLOSE_FORMULA_TEXT, ref help_Close_Formula_Text);
            // The failed-update key is read before the failed-download key, the reverse of the
            // declaration order. The order has no effect, since each lookup writes only its own
            // field.
            GetValueForLanguage(lan, HELP_FAILED_UPDATE_TEXT, ref help_Failed_Update_Text);
            GetValueForLanguage(lan, HELP_FAILED_DOWNLOAD_TEXT, ref help_Failed_Download_Text);
            GetValueForLanguage(lan, BTNDOWNLOAD_TEXT, ref btnDownload_Text);
            GetValueForLanguage(lan, BTNUPDATE_TEXT, ref btnUpdate_Text);
            GetValueForLanguage(lan, BTNIMPORT_TEXT, ref btnImport_Text);
            GetValueForLanguage(lan, BTNLATER_TEXT, ref btnLater_Text);
            GetValueForLanguage(lan, BTNHIDE_TEXT, ref btnHide_Text);
            GetValueForLanguage(lan, BTNCLOSE_TEXT, ref btnClose_Text);
            GetValueForLanguage(lan, HELP_DOWNLOADING_TEXT, ref help_Downloading_Text);
            GetValueForLanguage(lan, HELP_UPDATING_TEXT, ref help_Updating_Text);
            GetValueForLanguage(lan, HELP_IMPORTING_TEXT, ref help_Importing_Text);
            GetValueForLanguage(lan, HELP_DOWNLOADED_TEXT, ref help_Downloaded_Text);
            GetValueForLanguage(lan, TYPEIMPORTCLEAR_TEXT, ref typeImportClear_Text);
            GetValueForLanguage(lan, TYPEIMPORTADDITIONAL_TEXT, ref typeImportAdditional_Text);
            GetValueForLanguage(lan, UPDATEVERSION_TEXT, ref updateVersion_Text);
            GetValueForLanguage(lan, UPDATETYPE_TEXT, ref updateType_Text);
            GetValueForLanguage(lan, UPDATEFILENAME_TEXT, ref updateFilename_Text);
            GetValueForLanguage(lan, HELP_NOUPDATE_TEXT, ref helpNoUpdate_Text);
        }
        /// <summary>
        /// get value for language
        /// </summary>
        /// <param name="lan">LanguageManager, language resource file manage</param>
        /// <param name="key">language key</param>
        /// <param name="value">language value for control or message box</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string temp = lan.TranslateClassName(key);
            // Only null is treated as a missing entry. An empty string replaces the current text.
            if (temp != null)
            {
                value  = temp;
            }
        }
    }
}
