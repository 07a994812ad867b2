/*
 * Holds the captions of the formula query form as English defaults that are replaced by
 * translations when a language is selected. A single instance is created lazily by Instance(),
 * whose private constructor fills the defaults and creates its own language manager. Changing
 * LanguageID runs GetInfoForLanguage, which sets the manager's locale and class name and then
 * looks up each key. A string is left unchanged when no translation is returned.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class FrmQueryFormulaLanguage
    {
        #region  define variables

        /// <summary>
        /// Shared instance. It is volatile because Instance() reads it outside the lock.
        /// </summary>
        private static volatile FrmQueryFormulaLanguage langFrmQueryFormula = null;

        private static object syncRoot = new Object();

        private LanguageManager lan;//The Language object

        private int languageID;
        /// <summary>
        /// Starts at 0, so setting 0 first performs no load. Only a value different from the
        /// current one triggers GetInfoForLanguage.
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                if (languageID != value)
                {
                    languageID = value;
                    // Exceptions during loading are swallowed. Captions translated before the
                    // failure keep the new text, and the rest keep their previous text.
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch
                    { }
                }
            }
        }

        private string caption;
        public string Caption
        {
            get { return caption; }
        }

        private string helpClear_Text;
        public string HelpClear_Text
        {
            get { return helpClear_Text; }
        }

        private string lblColor_Text;
        public string LblColor_Text
        {
            get { return lblColor_Text; }
        }

        private string lblSystem_Text;
        public string LblSystem_Text
        {
            get { return lblSystem_Text; }
        }

        private string lblProduct_Text;
        public string LblProduct_Text
        {
            get { return lblProduct_Text; }
        }

        private string lblCustomer_Text;
        public string LblCustomer_Text
        {
            get { return lblCustomer_Text; }
        }

        private string lblDateFormula_Text;
        public string LblDateFormula_Text
        {
            get { return lblDateFormula_Text; }
        }

        #endregion

        #region Attribute Key

        private const string CAPTION = "caption";
        /// <summary>
        /// Passed as the manager's class name, and the other constants are item keys looked up
        /// under it.
        /// </summary>
        private const string FROMNAME = "FrmQueryFormula";
        private const string LBLPRODUCT_TEXT = "lblProduct_Text";
        private const string LBLSYSTEM_TEXT = "lblSystem_Text";
        private const string LBLCUSTOMER_TEXT = "lblCustomer_Text";
        private const string LBLCOLOR_TEXT = "lblColor_Text";
        private const string LBLDATEFORMULA_TEXT = "lblDateFormula_Text";
        private const string HELPCLEAR_TEXT = "helpClear_Text";

        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        private FrmQueryFormulaLanguage()
        {
            /// Default English
            this.caption = "Formula (Query)";
            this.lblColor_Text = "Formula Code";
            this.lblSystem_Text = "Collection";
            this.lblProduct_Text = "Product";
            this.lblCustomer_Text = "Customer";
            this.lblDateFormula_Text = "Creation Date";
            this.helpClear_Text = "Clear";
            // FrmManualTintLanguage takes its manager from LanguageInstance, but this class
            // constructs its own LanguageManager here. It keeps that manager and reuses it for
            // every later language change.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm); 
        }

        public static FrmQueryFormulaLanguage Instance()
        {
            if (langFrmQueryFormula == null)
            {
                // The inner test stops a second thread that passed the outer null check from
                // creating another instance.
                lock (syncRoot)
                {
                    if (langFrmQueryFormula == null)
                        langFrmQueryFormula = new FrmQueryFormulaLanguage();
                }
            }
            return langFrmQueryFormula;
        }

        /// <summary>
        /// Get Language
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and class name must be set before the lookups, because each
            // TranslateClassName call supplies only the item key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;

            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, LBLPRODUCT_TEXT, ref lblProduct_Text);
            GetValueForLanguage(lan, LBLSYSTEM_TEXT, ref lblSystem_Text);
            GetValueForLanguage(lan, LBLCUSTOMER_TEXT, ref lblCustomer_Text);
            GetValueForLanguage(lan, LBLCOLOR_TEXT, ref lblColor_Text);
            GetValueForLanguage(lan, LBLDATEFORMULA_TEXT, ref lblDateFormula_Text);
            GetValueForLanguage(lan, HELPCLEAR_TEXT, ref helpClear_Text);
        }

        /// <summary>
        /// Keeps the current text when the lookup returns null, so a missing key leaves the English
        /// default or an earlier language's text. Any non-null result replaces the text, including
        /// an empty string.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string result = lan.TranslateClassName(key);
            if (result != null)
                value = result;
        }

    }
}
