/*
 * Holds the display texts for the FrmFastMenu form in one shared object and swaps them for
 * translations when the language changes. Each text field starts with an English default. Setting
 * LanguageID to a different value makes GetInfoForLanguage point the LanguageManager at that
 * locale and at the FrmFastMenu section. It then runs every key through GetValueForLanguage, which
 * overwrites a field only when a translation comes back. Callers get the object through Instance,
 * set LanguageID, then read the read-only text properties; reading them before any change of ID
 * yields the English defaults.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// FrmFastMenu language class
    /// </summary>
    /// <remarks>
    /// Query language file and Instance language variable
    /// </remarks>
    public class FrmFastMenuLanguage
    {
        #region Language value
        #region Default Language value
        //Default Language value
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, so assigning 0 to LanguageID is not a change and never triggers a load; the
        /// English defaults stay in place until some other ID is set.
        /// </summary>
        private int languageID = 0;
        /// <summary>
        /// Every text field holds an English fallback that stays visible for any key the language
        /// file does not supply for the chosen locale; GetInfoForLanguage replaces these values in
        /// place rather than rebuilding them.
        /// </summary>
        private string caption = "Menu";

        //RightMenu
        private string rmBtnBackup_Text = "Backup";
        private string rmBtnRestore_Text = "Restore";
        private string rmBtnFormula_Text = "Formula";
        private string rmBtnPassword_Text = "Password";
        private string rmBtnLock_Text = "Lock";
        private string rmBtnHelp_Text = "Help";
        private string rmBtnLogon_Text = "Logon";
        private string rmBtnExit_Text = "Exit";
        private string rmBtnUpdate_Text = "Update";

        //Menu

        private string menuSoftUpdate_Text = "Software";
        private string menuFormulaUpdate_Text = "Formula";
        private string menuData_Text = "Data";
        private string menuSystem_Text = "System";
        private string menuUpload_Text = "Upload";
        private string menuImport_Text = "Import";
        private string menuExport_Text = "Export";
        /// <summary>
        /// These four texts sit with the menu entries but carry the rmBtn prefix, and their lookup
        /// keys use the same prefix, so a language file must list them under the rmBtn names.
        /// </summary>
        private string rmBtnLabelSet_Text = "Label";
        private string rmBtnShortcut_Text = "Shortcut";
        private string rmBtnDataBase_Text = "DataBase";
        private string rmBtnProgram_Text = "Programs";
        #endregion
        #endregion

        #region Language atrribute
        /// <summary>
        /// Current language ID
        /// </summary>
        public int LanguageID
        {
            get
            {
                return this.languageID;
            }
            set
            {
                // Only a real change reloads: setting 2 and then 2 again loads locale 2 once, so a
                // language file changed in between is not re-read for the same ID.
                if (languageID != value)
                {
                    // The ID is stored before loading because GetInfoForLanguage reads the field,
                    // not the incoming value, to choose the locale.
                    this.languageID = value;
                    // Any exception from the load is discarded, so the setter never throws. A
                    // failure part way leaves the texts loaded before it translated and the rest
                    // at their previous values, while LanguageID already reports the new ID.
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
        /// Read-only getters whose values change only when GetInfoForLanguage runs, so a form
        /// should read them after LanguageID has been set.
        /// </summary>
        public string RmBtnDataBase_Text { get { return rmBtnDataBase_Text; } }
        public string Caption { get { return caption; } }
        public string RmBtnProgram_Text { get { return rmBtnProgram_Text; } }
        public string RmBtnShortcut_Text { get { return rmBtnShortcut_Text; } }
        public string RmBtnLabelSet_Text { get { return rmBtnLabelSet_Text; } }
        /// <summary>
        /// rmBtnBackup_Text
        /// </summary>
        public string RmBtnBackup_Text { get { return rmBtnBackup_Text; } }
        /// <summary>
        /// rmBtnRestore_Text
        /// </summary>
        public string RmBtnRestore_Text { get { return rmBtnRestore_Text; } }
        /// <summary>
        /// rmBtnFormula_Text
        /// </summary>
        public string RmBtnFormula_Text { get { return rmBtnFormula_Text; } }
        /// <summary>
        /// rmBtnPassword_Text
        /// </summary>
        public string RmBtnPassword_Text { get { return rmBtnPassword_Text; } }
        /// <summary>
        /// rmBtnHelp_Text
        /// </summary>
        public string RmBtnHelp_Text { get { return rmBtnHelp_Text; } }
        /// <summary>
        /// rmBtnLogon_Text
        /// </summary>
        public string RmBtnLogon_Text { get { return rmBtnLogon_Text; } }
        /// <summary>
        /// rmBtnLock_Text
        /// </summary>
        public string RmBtnLock_Text { get { return rmBtnLock_Text; } }
        /// <summary>
        /// rmBtnExit_Text
        /// </summary>
        public string RmBtnExit_Text { get { return rmBtnExit_Text; } }
        /// <summary>
        /// menuSystem_Text
        /// </summary>
        public string MenuSystem_Text { get { return menuSystem_Text; } }
        /// <summary>
        /// menuData_Text
        /// </summary>
        public string MenuData_Text { get { return menuData_Text; } }
        /// <summary>
        /// menuUpload_Text
        /// </summary>
        public string MenuUpload_Text { get { return menuUpload_Text; } }
        /// <summary>
        /// menuImport_Text
        /// </summary>
        public string MenuImport_Text { get { return menuImport_Text; } }
        /// <summary>
        /// menuExport_Text
        /// </summary>
        public string MenuExport_Text { get { return menuExport_Text; } }

        /// <summary>
        /// rmBtnUpdate_Text
        /// </summary>
        public string RmBtnUpdate_Text { get { return rmBtnUpdate_Text; } }

        /// <summary>
        /// menuSoftUpdate_Text
        /// </summary>
        public string MenuSoftUpdate_Text { get { return menuSoftUpdate_Text; } }

        /// <summary>
        /// menuFormulaUpdate_Text
        /// </summary>
        public string MenuFormulaUpdate_Text { get { return menuFormulaUpdate_Text; } }

        #endregion

        /// <summary>
        /// Creat instance
        /// </summary>
        /// <returns></returns>
        public static FrmFastMenuLanguage Instance()
        {
            // Double-checked creation: the unlocked test skips the lock once the object exists.
            // The second test inside the lock stops two threads that both saw null from each
            // creating an object.
            if (langFrmMenu == null)
            {
                lock (syncRoot)
                {
                    if (langFrmMenu == null)
                    {
                        langFrmMenu = new FrmFastMenuLanguage();
                    }
                }
            }
            return langFrmMenu;
        }
        #region FrmMenuLanguage Validity check

        /// <summary>
        /// Private, so Instance is the only way to get an object. The manager is built once from
        /// the ConfigurationMain language path and the dispense project and form-unit settings, and
        /// is reused for every later load.
        /// </summary>
        private FrmFastMenuLanguage()
        {
            lan = new LanguageManager(ConfigurationMain.LanguagePath,
                ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }


        /// <summary>
        /// Get information of Setting Form for current Language
        /// </summary>
        public void GetInfoForLanguage()
        {
            // Locale and section are set on the manager before the lookups because
            // TranslateClassName receives only the key. The section is given as a literal with the
            // same value as FORMNAME.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = "FrmFastMenu";
            // Each field is passed by reference so the helper can overwrite it where it lives. If
            // a lookup throws, the calls after it do not run.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, RMBTNBACKUP_TEXT, ref rmBtnBackup_Text);
            GetValueForLanguage(lan, RMBTNRESTORE_TEXT, ref rmBtnRestore_Text);
            GetValueForLanguage(lan, RMBTNFORMULA_TEXT, ref rmBtnFormula_Text);
            GetValueForLanguage(lan, RMBTNPASSWORD_TEXT, ref rmBtnPassword_Text);
            GetValueForLanguage(lan, RMBTNLOCK_TEXT, ref rmBtnLock_Text);
            GetValueForLanguage(lan, RMBTNHELP_TEXT, ref rmBtnHelp_Text);
            GetValueForLanguage(lan, RMBTNLOGON_TEXT, ref rmBtnLogon_Text);
            GetValueForLanguage(lan, RMBTNEXIT_TEXT, ref rmBtnExit_Text);
            GetValueForLanguage(lan, MENUDATA_TEXT, ref menuData_Text);
            GetValueForLanguage(lan, MENUSYSTEM_TEXT, ref menuSystem_Text);
            GetValueForLanguage(lan, MENUIMPORT_TEXT, ref menuImport_Text);
            GetValueForLanguage(lan, MENUUPLOAD_TEXT, ref menuUpload_Text);
            GetValueForLanguage(lan, MENUEXPORT_TEXT, ref menuExport_Text);
            GetValueForLanguage(lan, RMBTNLABELSET_TEXT, ref rmBtnLabelSet_Text);
            GetValueForLanguage(lan, RMBTNSHORTCUT_TEXT, ref rmBtnShortcut_Text);
            // A key missing for the new locale leaves its field with whatever the previous load
            // gave it, not the English default, since nothing is reset first. For example,
            // switching from a locale that translated Update to one that lacks it keeps the
            // earlier translation.
            GetValueForLanguage(lan, RMBTNUPDATE, ref rmBtnUpdate_Text);

            GetValueForLanguage(lan, MENUSOFTUPDATE_TEXT, ref menuSoftUpdate_Text);
            GetValueForLanguage(lan, MENUFORMULAUPDATE_TEXT, ref menuFormulaUpdate_Text);
            GetValueForLanguage(lan, RMBTNDATABASE_TEXT, ref rmBtnDataBase_Text);
            GetValueForLanguage(lan, RMBTNPROGRAM_TEXT, ref rmBtnProgram_Text);
        }
        /// <summary>
        /// Set Value for Text of Dispenser 
        /// </summary>
        /// <param name="lan">LanguageManager</param>
        /// <param name="key">key for value</param>
        /// <param name="value">Value name in language file</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A null result means no translation, and value is then left untouched. An empty
            // string is not null and does replace the text.
            string str = lan.TranslateClassName(key);
            if (str != null)
            {
                value = str;
            }
        }


        #endregion
        #region FormLanguage  attribute
        /// <summary>
        /// The single shared object handed out by Instance; volatile, so the unlocked null test
        /// reads the reference another thread has just written.
        /// </summary>
        private static volatile FrmFastMenuLanguage langFrmMenu = null;
        /// <summary>
        /// Lookup keys, each spelled exactly like the field it fills; the language file entries
        /// must use these same spellings.
        /// </summary>
        private const string CAPTION = "Caption";
        private const string FORMNAME = "FrmFastMenu";
        private const string RMBTNBACKUP_TEXT = "rmBtnBackup_Text";
        private const string RMBTNRESTORE_TEXT = "rmBtnRestore_Text";
        private const string RMBTNFORMULA_TEXT = "rmBtnFormula_Text";
        private const string RMBTNPASSWORD_TEXT = "rmBtnPassword_Text";
        private const string RMBTNLOCK_TEXT = "rmBtnLock_Text";
        private const string RMBTNHELP_TEXT = "rmBtnHelp_Text";
        private const string RMBTNLOGON_TEXT = "rmBtnLogon_Text";
        private const string RMBTNEXIT_TEXT = "rmBtnExit_Text";
        private const string RMBTNLABELSET_TEXT = "rmBtnLabelSet_Text";
        private const string RMBTNSHORTCUT_TEXT = "rmBtnShortcut_Text";
        private const string MENUDATA_TEXT = "menuData_Text";
        private const string MENUSYSTEM_TEXT = "menuSystem_Text";
        private const string MENUIMPORT_TEXT = "menuImport_Text";
        private const string MENUEXPORT_TEXT = "menuExport_Text";
        private const string MENUUPLOAD_TEXT = "menuUpload_Text";
        private const string RMBTNUPDATE = "rmBtnUpdate_Text";
        private const string MENUSOFTUPDATE_TEXT = "menuSoftUpdate_Text";
        private const string MENUFORMULAUPDATE_TEXT = "menuFormulaUpdate_Text";
        private const string RMBTNDATABASE_TEXT = "rmBtnDataBase_Text";
        private const string RMBTNPROGRAM_TEXT = "rmBtnProgram_Text";

        /// <summary>
        /// Lock object used only by Instance while it creates the shared object.
        /// </summary>
        private static object syncRoot = new object();

        #endregion
    }
}
