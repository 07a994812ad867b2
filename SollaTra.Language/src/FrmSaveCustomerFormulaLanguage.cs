/*
 * Serves localized texts for a save-as-customer-formula dialog from one shared instance, which
 * Instance() creates once with double-checked locking. Assigning a different LanguageID points the
 * LanguageManager at that locale and the class "FrmSaveCustomerFormula", then reloads every key,
 * while the read-only properties just return the stored fields. A field is replaced only when its
 * lookup returns non-null, so the English defaults remain until a translation is found.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// Quản lý ngôn ngữ hiển thị lên FrmSaveCustomerFormula
    /// </summary>
    /// <example>
    /// <code>
    /// FrmSaveCustomerFormulaLanguage langFrmSaveCustomerFormula;
    /// langFrmSaveCustomerFormula = FrmSaveCustomerFormulaLanguage.Instance();
    /// langFrmSaveCustomerFormula.LanguageID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID
    /// this.Text = langFrmSaveCustomerFormula.Caption
    /// ....
    /// </code>
    /// </example>
    public class FrmSaveCustomerFormulaLanguage
    {
        /// <summary>
        /// Marked volatile so that a thread reading it outside the lock in Instance() sees a fully
        /// constructed instance once the reference is non-null.
        /// </summary>
        private static volatile FrmSaveCustomerFormulaLanguage langFrmSaveCustomerFormula = null;
        private static Object syncRoot = new Object();

        private LanguageManager lan;

        #region KEY
        private const string CAPTION = "caption";
        /// <summary>
        /// Class name under which every key in this region is looked up; it is set on the manager
        /// before the lookups in GetInfoForLanguage.
        /// </summary>
        private const string FORMNAME = "FrmSaveCustomerFormula";
        private const string GPMAIN_TEXT = "gpMain_Text";
        private const string GPCOLOR_TEXT = "gpColor_Text";
        private const string LBLSYSTEM_TEXT = "lblSystem_Text";
        private const string LBLCUSTOMER_TEXT = "lblCustomer_Text";
        private const string LBLCOLOR_TEXT = "lblColor_Text";
        private const string LBLDATECREATE_TEXT = "lblDateCreate_Text";
        private const string LBLNOTE_TEXT = "lblNote_Text";
        private const string LBLPRODUCT_TEXT = "lblProduct_Text";
        private const string VBTNOK_TEXT = "vBtnOK_Text";
        private const string VBTNCANCEL_TEXT = "vBtnCancel_Text";
        #endregion

        #region PRIVATE VARIABLES (DEFAULT VALUE)
        /// <summary>
        /// Starts at 0, so assigning 0 triggers no load and the defaults remain.
        /// </summary>
        private int languageID;
        private string caption = "Customer Formula";
        private string gpMain_Text = "Save as a customer formula";
        private string gpColor_Text = "Color";
        private string lblSystem_Text = "Collection";
        private string lblCustomer_Text = "Customer";
        private string lblColor_Text = "Formula Code";
        private string lblProduct_Text = "Product";
        private string lblDateCreate_Text = "Creation Date";
        private string lblNote_Text = "Comment";
        private string vBtnOK_Text = "OK";
        private string vBtnCancel_Text = "Cancel";
        #endregion

        #region PUBLIC PROPERTY
        public int LanguageID
        {
            get
            {
                return this.languageID;
            }
            set
            {
                if (this.languageID != value)
                {
                    // Must be assigned before GetInfoForLanguage runs, because that method takes
                    // no argument and reads this field for the locale; swapping the two lines
                    // would reload the previous language.
                    this.languageID = value;
                    // Exceptions during loading are swallowed, leaving a mix of old and new texts
                    // with the new ID already recorded, so assigning the same ID again does not
                    // retry.
                    try
                    {
                        this.GetInfoForLanguage();
                    }
                    catch
                    {
                        
                    }

                }
            }
        }
        public string Caption
        {
            get
            {
                return this.caption;
            }
        }
        public string GpMain_Text
        {
            get
            {
                return this.gpMain_Text;
            }
        }
        public string GpColor_Text
        {
            get
            {
                return this.gpColor_Text;
            }
        }
        public string LblSystem_Text
        {
            get
            {
                return this.lblSystem_Text;
            }
        }
        public string LblCustomer_Text
        {
            get
            {
                return this.lblCustomer_Text;
            }
        }
        public string LblColor_Text
        {
            get
            {
                return this.lblColor_Text;
            }
        }
        public string LblProduct_Text
        {
            get
            {
                return this.lblProduct_Text;
            }
        }
        public string LblDateCreate_Text
        {
            get
            {
                return this.lblDateCreate_Text;
            }
        }
        public string LblNote_Text
        {
            get
            {
                return this.lblNote_Text;
            }
        }
        public string VBtnOK_Text
        {
            get
            {
                return this.vBtnOK_Text;
            }
        }
        public string VBtnCancel_Text
        {
            get
            {
                return this.vBtnCancel_Text;
            }
        }
        #endregion

        #region INSTANCE -- CONTRUCTOR
        public static FrmSaveCustomerFormulaLanguage Instance()
        {
            if (langFrmSaveCustomerFormula == null)
            {
                lock (syncRoot)
                {
                    if (langFrmSaveCustomerFormula == null)
                        langFrmSaveCustomerFormula = new FrmSaveCustomerFormulaLanguage();
                }
            }
            return langFrmSaveCustomerFormula;
        }
        /// <summary>
        /// Only Instance() can construct; no text is loaded here, so the defaults stand until
        /// LanguageID changes from 0.
        /// </summary>
        private FrmSaveCustomerFormulaLanguage()
        {
            this.lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        } 
        #endregion

        #region PRIVATE FUNTION

        /// <summary>
        /// Function lấy tất cả thông tin từ ID
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Set on the shared manager before any key lookup so every lookup below uses this
            // dialog's locale and class name.
            this.lan.LanguageLocaleID = languageID;
            this.lan.ClassName = FORMNAME;
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_TEXT, ref gpMain_Text);
            GetValueForLanguage(lan, GPCOLOR_TEXT, ref gpColor_Text);
            GetValueForLanguage(lan, LBLSYSTEM_TEXT, ref lblSystem_Text);
            GetValueForLanguage(lan, LBLCUSTOMER_TEXT, ref lblCustomer_Text);
            GetValueForLanguage(lan, LBLCOLOR_TEXT, ref lblColor_Text);
            GetValueForLanguage(lan, LBLDATECREATE_TEXT, ref lblDateCreate_Text);
            GetValueForLanguage(lan, LBLNOTE_TEXT, ref lblNote_Text);
            GetValueForLanguage(lan, LBLPRODUCT_TEXT, ref lblProduct_Text);
            GetValueForLanguage(lan, VBTNOK_TEXT, ref vBtnOK_Text);
            GetValueForLanguage(lan, VBTNCANCEL_TEXT, ref vBtnCancel_Text);
        }

        /// <summary>
        /// Lấy giá trị qua ngôn ngữ
        /// </summary>
        /// <param name="lan">Đối tuợng quản lý ngôn ngữ</param>
        /// <param name="key">Key từng ngôn ngữ</param>
        /// <param name="value">Giá trị đuợc lấy ra</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A null result keeps the field's current text, which after a language switch may be
            // the previous language's translation rather than the English default.
            string temp = lan.TranslateClassName(key);
            if (temp != null)
                value = temp;
        }
        #endregion
    }
}
