/*
 * Serves the localized texts for a main form's caption, tabs and buttons from one shared instance.
 * Callers obtain it through Instance(), assign LanguageID, then read the text properties, which
 * only return stored fields and never look anything up themselves. Assigning a different
 * LanguageID points the single LanguageManager at that locale and at the class name "FrmRoot",
 * then queries every key and overwrites a field only when a translation comes back. Fields
 * therefore start as built-in English defaults and otherwise keep whatever they last held. Since
 * every caller shares the instance, a language change made by one caller is seen by all.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// Quản lý ngôn ngữ hiển thị lên FrmManagementMain
    /// </summary>
    /// <example>
    /// <code>
    /// FrmRootLanguage langFrmRoot;
    /// langFrmRoot = FrmRootLanguage.Instance();
    /// langFrmRoot.LanguageID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID
    /// this.Text = langFrmRoot.Caption
    /// ....
    /// </code>
    /// </example>
    public class FrmRootLanguage
    {
        /// <summary>
        /// Lazily created shared instance returned by Instance(); it stays null until the first
        /// call and is never replaced afterwards.
        /// </summary>
        private static FrmRootLanguage langFrmRoot = null;
        /// <summary>
        /// Lock taken by Instance() only while the shared instance is still null, so two first
        /// callers cannot each build their own instance.
        /// </summary>
        private static Object syncRoot = new Object();

        /// <summary>
        /// Single translation manager built in the constructor and reused for every reload;
        /// GetInfoForLanguage rewrites its locale and class name on each language change, so those
        /// two settings always reflect the last requested language.
        /// </summary>
        private LanguageManager lan;


        #region KEY
        /// <summary>
        /// Keys looked up through TranslateClassName under the class name FROMNAME; each string
        /// must match an entry in the language data exactly, otherwise the paired field keeps its
        /// current text.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Assigned to the manager's ClassName before any key is looked up, scoping every key in
        /// this region to this one class.
        /// </summary>
        private const string FROMNAME = "FrmRoot";
        private const string TABFORMULA_TEXT = "tabFormula_Text";
        private const string TABTINT_TEXT = "tabTint_Text";
        private const string TABSYSTEMCONFIG_TEXT = "tabSystemConfig_Text";
        private const string TABDATAMANAGE_TEXT = "tabDataManage_Text";
        private const string TABBACKGROUND_TEXT = "tabBackGround_Text";
        private const string RBTNSTANDFORMULA_TEXT = "rbtnStandFormula_Text";
        private const string RBTNCUSTOMERFORMULA_TEXT = "rbtnCustomerFormula_Text";
        private const string RBTNDISPENSEDFORMULA_TEXT = "rbtnDispensedFormula_Text";
        private const string RBTNMANUALFORMULA_TEXT = "rbtnManualFormula_Text";
        private const string RBTNLOGOUT_TEXT = "rbtnLogOut_Text";
        private const string RBTNLOCK_TEXT = "rbtnLock_Text";
        private const string RBTNHELP_TEXT = "rbtnHelp_Text";
        private const string RBTNSAVE_TEXT = "rbtnSave_Text";
        private const string RBTNPRICE_TEXT = "rbtnPrice_Text";
        private const string RBTNADD_TEXT = "rbtnAdd_Text";
        private const string RBTNUPDATE_TEXT = "rbtnUpdate_Text";
        private const string RBTNBROWSE_TEXT = "rbtnBrowse_Text";
        private const string RBTNDELETE_TEXT = "rbtnDelete_Text";
        private const string RBTNFORWARD_TEXT = "rbtnForward_Text";
        private const string RBTNBACKWARD_TEXT = "rbtnBackward_Text";
        private const string RBTNTINT_TEXT = "rbtnTint_Text";
        private const string RBTNPWD_TEXT = "rbtnPwd_Text";
        private const string RBTNSETGENERAL_TEXT = "rbtnSetGeneral_Text";
        private const string RBTNSETTINT_TEXT = "rbtnSetTint_Text";
        private const string RBTNSETCUSTOMER_TEXT = "rbtnSetCustomer_Text";
        private const string RBTNSETNETWORK_TEXT = "rbtnSetNetwork_Text";
        private const string RBTNSETPROGRAM_TEXT = "rbtnSetProgram_Text";
        private const string RBTNSETPLANTASK_TEXT = "rbtnSetPlanTask_Text";
        private const string RBTNBACKUPSYSTEM_TEXT = "rbtnBackUpSystem_Text";
        private const string RBTNRESTORESYSTEM_TEXT = "rbtnRestoreSystem_Text";
        private const string RBTNBACKUPDATA_TEXT = "rbtnBackUpData_Text";
        private const string RBTNRESTOREDATA_TEXT = "rbtnRestoreData_Text";
        private const string RBTNFORMULAUPLOAD_TEXT = "rbtnFormulaUpload_Text";
        private const string RBTNFORMULAEXPORT_TEXT = "rbtnFormulaExport_Text";
        private const string RBTNUSERS_TEXT = "rbtnUsers_Text";
        private const string RBTNCOMPONENTS_TEXT = "rbtnComponents_Text";
        private const string RBTNCANS_TEXT = "rbtnCans_Text";
        private const string RBTNUNITS_TEXT = "rbtnUnits_Text";
        private const string RBTNTINTSTATUS_TEXT = "rbtnTintStatus_Text";
        private const string RBTNTINTMAINTENANCE_TEXT = "rbtnTintMaintenance_Text";
        private const string NONEFORMULASELECTED = "noneFormulaSelected";
        private const string NONECOMPONENTSELECTED = "noneComponentSelected";
        private const string RBTNPRINT_TEXT = "rbtnPrint_Text";
        private const string RBTNDATABASE_TEXT = "rbtnDataBase_Text";
        private const string TEXT_MENU = "text_menu";
        #endregion

        #region PRIVATE VARIABLES (DEFAULT VALUE)
        /// <summary>
        /// Starts at 0, and the setter reloads only when the value differs, so assigning 0 loads
        /// nothing and leaves the defaults below in place.
        /// </summary>
        private int languageID;
        /// <summary>
        /// Default texts shown before any load and kept for any key that gets no translation; each
        /// is overwritten in place by GetInfoForLanguage when a lookup returns a value.
        /// </summary>
        private string caption = "Main Form";
        private string tabFormula_Text = "Formula Management";
        private string tabTint_Text = "Tinting Maintenance";
        private string tabSystemConfig_Text = "Settings";
        private string tabDataManage_Text = "Data Management";
        private string tabBackGround_Text = "BackGroundImage";
        private string rbtnUsers_Text = "Users";
        private string rbtnComponents_Text = "Components";
        private string rbtnCans_Text = "Cans";
        private string rbtnUnits_Text = "Units";
        private string rbtnLogOut_Text = "Log Off";
        private string rbtnLock_Text = "Lock";
        private string rbtnHelp_Text = "Help";
        private string rbtnSave_Text = "Save";
        private string rbtnPrice_Text = "Price";
        private string rbtnAdd_Text = "New";
        private string rbtnUpdate_Text = "Edit";
        private string rbtnBrowse_Text = "Browse";
        private string rbtnDelete_Text = "Delete";
        private string rbtnForward_Text = "Back";
        private string rbtnBackward_Text = "Next";
        private string rbtnTint_Text = "Dispense";
        private string rbtnPwd_Text = "Password";
        private string rbtnSetGeneral_Text = "General";
        private string rbtnSetTint_Text = "Dispense";
        private string rbtnSetCustomer_Text = "Customer";
        private string rbtnSetNetwork_Text = "Network";
        private string rbtnSetProgram_Text = "Program";
        private string rbtnSetPlanTask_Text = "Task";
        private string rbtnBackUpSystem_Text = "Full Backup";
        private string rbtnRestoreSystem_Text = "Full Restore";
        private string rbtnBackUpData_Text = "Data Backup";
        private string rbtnRestoreData_Text = "Data Restore";
        private string rbtnFormulaUpload_Text = "Import";
        private string rbtnFormulaExport_Text = "Export";
        private string rbtnStandFormula_Text = "Standard";
        private string rbtnCustomerFormula_Text = "Customer";
        private string rbtnDispensedFormula_Text = "Dispensed";
        private string rbtnManualFormula_Text = "Manual";
        private string rbtnTintStatus_Text = "Job Status";
        private string rbtnTintMaintenance_Text = "Maintenance";
        private string rbtnPrint_Text = "Print";
        private string rbtnDataBase_Text = "DataBase";
        private string text_menu = "Menu";
        #endregion

        #region PUBLIC PROPERTY
        /// <summary>
        /// Get tiêu đề Menu
        /// </summary>
        public string Text_menu
        {
            // Like every text getter here, returns the field as last written by
            // GetInfoForLanguage, so the value changes for all readers whenever any caller assigns
            // a new LanguageID.
            get
            {
                return this.text_menu;
            }
        }

        /// <summary>
        /// Get tiêu đề Form
        /// </summary>
        public string Caption
        {
            get
            {
                return this.caption;
            }
        }
        public string RbtnDataBase_Text
        {
            get
            {
                return this.rbtnDataBase_Text;
            }
        }
        public string RbtnPrint_Text
        {
            get
            {
                return this.rbtnPrint_Text;
            }
        }
        public string TabBackGround_Text
        {
            get
            {
                return this.tabBackGround_Text;
            }
        }
        public string TabFormula_Text
        {
            get
            {
                return this.tabFormula_Text;
            }
        }
        public string TabTint_Text
        {
            get
            {
                return this.tabTint_Text;
            }
        }
        public string TabSystemConfig_Text
        {
            get
            {
                return this.tabSystemConfig_Text;
            }
        }
        public string TabDataManage_Text
        {
            get
            {
                return this.tabDataManage_Text;
            }
        }
        public string RbtnLogOut_Text
        {
            get
            {
                return this.rbtnLogOut_Text;
            }
        }
        public string RbtnLock_Text
        {
            get
            {
                return this.rbtnLock_Text;
            }
        }
        public string RbtnHelp_Text
        {
            get
            {
                return this.rbtnHelp_Text;
            }
        }
        public string RbtnSave_Text
        {
            get
            {
                return this.rbtnSave_Text;
            }
        }
        public string RbtnPrice_Text
        {
            get
            {
                return this.rbtnPrice_Text;
            }
        }
        public string RbtnAdd_Text
        {
            get
            {
                return this.rbtnAdd_Text;
            }
        }
        public string RbtnUpdate_Text
        {
            get
            {
                return this.rbtnUpdate_Text;
            }
        }
        public string RbtnBrowse_Text
        {
            get
            {
                return this.rbtnBrowse_Text;
            }
        }
        public string RbtnDelete_Text
        {
            get
            {
                return this.rbtnDelete_Text;
            }
        }
        public string RbtnForward_Text
        {
            get
            {
                return this.rbtnForward_Text;
            }
        }
        public string RbtnBackward_Text
        {
            get
            {
                return this.rbtnBackward_Text;
            }
        }
        public string RbtnTint_Text
        {
            get
            {
                return this.rbtnTint_Text;
            }
        }
        public string RbtnPwd_Text
        {
            get
            {
                return this.rbtnPwd_Text;
            }
        }
        public string RbtnSetGeneral_Text
        {
            get
            {
                return this.rbtnSetGeneral_Text;
            }
        }
        public string RbtnSetTint_Text
        {
            get
            {
                return this.rbtnSetTint_Text;
            }
        }
        public string RbtnSetCustomer_Text
        {
            get
            {
                return this.rbtnSetCustomer_Text;
            }
        }
        public string RbtnSetNetwork_Text
        {
            get
            {
                return this.rbtnSetNetwork_Text;
            }
        }
        public string RbtnSetProgram_Text
        {
            get
            {
                return this.rbtnSetProgram_Text;
            }
        }
        public string RbtnSetPlanTask_Text
        {
            get
            {
                return this.rbtnSetPlanTask_Text;
            }
        }
        public string RbtnBackUpSystem_Text
        {
            get
            {
                return this.rbtnBackUpSystem_Text;
            }
        }
        public string RbtnRestoreSystem_Text
        {
            get
            {
                return this.rbtnRestoreSystem_Text;
            }
        }
        public string RbtnBackUpData_Text
        {
            get
            {
                return this.rbtnBackUpData_Text;
            }
        }
        public string RbtnRestoreData_Text
        {
            get
            {
                return this.rbtnRestoreData_Text;
            }
        }
        public string RbtnFormulaUpload_Text
        {
            get
            {
                return this.rbtnFormulaUpload_Text;
            }
        }
        public string RbtnFormulaExport_Text
        {
            get
            {
                return this.rbtnFormulaExport_Text;
            }
        }
        public string RbtnUsers_Text
        {
            get
            {
                return this.rbtnUsers_Text;
            }
        }
        public string RbtnComponents_Text
        {
            get
            {
                return this.rbtnComponents_Text;
            }
        }
        public string RbtnCans_Text
        {
            get
            {
                return this.rbtnCans_Text;
            }
        }
        public string RbtnUnits_Text
        {
            get
            {
                return this.rbtnUnits_Text;
            }
        }
        public string RbtnStandFormula_Text
        {
            get
            {
                return this.rbtnStandFormula_Text;
            }
        }
        public string RbtnCustomerFormula_Text
        {
            get
            {
                return this.rbtnCustomerFormula_Text;
            }
        }
        public string RbtnDispensedFormula_Text
        {
            get
            {
                return this.rbtnDispensedFormula_Text;
            }
        }
        public string RbtnManualFormula_Text
        {
            get
            {
                return this.rbtnManualFormula_Text;
            }
        }
        public string RbtnTintStatus_Text
        {
            get
            {
                return this.rbtnTintStatus_Text;
            }
        }
        public string RbtnTintMaintenance_Text
        {
            get
            {
                return this.rbtnTintMaintenance_Text;
            }
        }

        /// <summary>
        /// Assigning this is the only way the texts get loaded; reading it back gives the locale ID
        /// last requested, not proof that its texts loaded successfully.
        /// </summary>
        public int LanguageID
        {
            get
            {
                return this.languageID;
            }
            set
            {
                // Reloads only on a real change: assigning 1033 twice in a row queries the
                // language data once, and the second assignment returns without doing anything.
                if (this.languageID != value)
                {
                    // Stored before the load runs, so if loading fails the new ID is already
                    // recorded and assigning the same ID again will not retry the load.
                    this.languageID = value;
                    // Any exception from the load is swallowed: fields looked up before the
                    // failure hold the new language, later ones keep their previous text, and the
                    // caller gets no signal.
                    try
                    {
                        this.GetInfoForLanguage(this.languageID);
                    }
                    catch
                    {
                        
                    }
                    
                }
            }
        }
        #endregion

        #region INSTANCE -- CONTRUCTOR
        /// <summary>
        /// Returns the one shared instance, creating it on first use with double-checked locking.
        /// </summary>
        public static FrmRootLanguage Instance()
        {
            // Fast path: once the instance exists, callers skip the lock entirely.
            if (langFrmRoot == null)
            {
                lock (syncRoot)
                {
                    // Checked again under the lock because another thread may have created the
                    // instance between the outer check and acquiring the lock.
                    if (langFrmRoot == null)
                        langFrmRoot = new FrmRootLanguage();
                }
            }
            return langFrmRoot;
        }
        /// <summary>
        /// Private so instances come only from Instance(); builds the manager from the three
        /// ConfigurationMain language settings but loads no text, so the properties return the
        /// defaults until LanguageID is assigned a value other than 0.
        /// </summary>
        private FrmRootLanguage()
        {
            this.lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        } 
        #endregion

        #region PRIVATE FUNTION
        /// <summary>
        /// Function lấy tất cả thông tin từ ID
        /// </summary>
        /// <param name="langID"></param>
        private void GetInfoForLanguage(int langID)
        {
            // Locale and class name are set on the shared manager first so that every key lookup
            // below runs against this language and the FrmRoot class; langID is the value the
            // setter has just stored in languageID.
            this.lan.LanguageLocaleID = langID;
            this.lan.ClassName = FROMNAME;
            // Each call updates one field independently of the others, so call order does not
            // change the result; adding a text means adding a key constant, a default field, a
            // getter and a call here.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, TABFORMULA_TEXT, ref tabFormula_Text);
            GetValueForLanguage(lan, TABTINT_TEXT, ref tabTint_Text);
            GetValueForLanguage(lan, TABSYSTEMCONFIG_TEXT, ref tabSystemConfig_Text);
            GetValueForLanguage(lan, TABDATAMANAGE_TEXT, ref tabDataManage_Text);
            GetValueForLanguage(lan, TABBACKGROUND_TEXT, ref tabBackGround_Text);
            GetValueForLanguage(lan, RBTNSTANDFORMULA_TEXT, ref rbtnStandFormula_Text);
            GetValueForLanguage(lan, RBTNCUSTOMERFORMULA_TEXT, ref rbtnCustomerFormula_Text);
            GetValueForLanguage(lan, RBTNDISPENSEDFORMULA_TEXT, ref rbtnDispensedFormula_Text);
            GetValueForLanguage(lan, RBTNMANUALFORMULA_TEXT, ref rbtnManualFormula_Text);

            GetValueForLanguage(lan, RBTNUSERS_TEXT, ref rbtnUsers_Text);
            GetValueForLanguage(lan, RBTNCOMPONENTS_TEXT, ref rbtnComponents_Text);
            GetValueForLanguage(lan, RBTNCANS_TEXT, ref rbtnCans_Text);
            GetValueForLanguage(lan, RBTNUNITS_TEXT, ref rbtnUnits_Text);

            GetValueForLanguage(lan, RBTNLOGOUT_TEXT, ref rbtnLogOut_Text);
            GetValueForLanguage(lan, RBTNLOCK_TEXT, ref rbtnLock_Text);
            GetValueForLanguage(lan, RBTNHELP_TEXT, ref rbtnHelp_Text);
            GetValueForLanguage(lan, RBTNSAVE_TEXT, ref rbtnSave_Text);
            GetValueForLanguage(lan, RBTNPRICE_TEXT, ref rbtnPrice_Text);
            GetValueForLanguage(lan, RBTNADD_TEXT, ref rbtnAdd_Text);
            GetValueForLanguage(lan, RBTNUPDATE_TEXT, ref rbtnUpdate_Text);
            GetValueForLanguage(lan, RBTNBROWSE_TEXT, ref rbtnBrowse_Text);
            GetValueForLanguage(lan, RBTNDELETE_TEXT, ref rbtnDelete_Text);
            GetValueForLanguage(lan, RBTNFORWARD_TEXT, ref rbtnForward_Text);
            GetValueForLanguage(lan, RBTNBACKWARD_TEXT, ref rbtnBackward_Text);
            GetValueForLanguage(lan, RBTNTINT_TEXT, ref rbtnTint_Text);
            GetValueForLanguage(lan, RBTNPWD_TEXT, ref rbtnPwd_Text);

            GetValueForLanguage(lan, RBTNSETGENERAL_TEXT, ref rbtnSetGeneral_Text);
            GetValueForLanguage(lan, RBTNSETTINT_TEXT, ref rbtnSetTint_Text);
            GetValueForLanguage(lan, RBTNSETCUSTOMER_TEXT, ref rbtnSetCustomer_Text);
            GetValueForLanguage(lan, RBTNSETNETWORK_TEXT, ref rbtnSetNetwork_Text);
            GetValueForLanguage(lan, RBTNSETPLANTASK_TEXT, ref rbtnSetPlanTask_Text);

            GetValueForLanguage(lan, RBTNBACKUPSYSTEM_TEXT, ref rbtnBackUpSystem_Text);
            GetValueForLanguage(lan, RBTNRESTORESYSTEM_TEXT, ref rbtnRestoreSystem_Text);
            GetValueForLanguage(lan, RBTNBACKUPDATA_TEXT, ref rbtnBackUpData_Text);
            GetValueForLanguage(lan, RBTNRESTOREDATA_TEXT, ref rbtnRestoreData_Text);
            GetValueForLanguage(lan, RBTNFORMULAUPLOAD_TEXT, ref rbtnFormulaUpload_Text);
            GetValueForLanguage(lan, RBTNFORMULAEXPORT_TEXT, ref rbtnFormulaExport_Text);

            GetValueForLanguage(lan, RBTNTINTSTATUS_TEXT, ref rbtnTintStatus_Text);
            GetValueForLanguage(lan, RBTNTINTMAINTENANCE_TEXT, ref rbtnTintMaintenance_Text);

            GetValueForLanguage(lan, RBTNPRINT_TEXT, ref rbtnPrint_Text);
            GetValueForLanguage(lan, RBTNDATABASE_TEXT, ref rbtnDataBase_Text);
            GetValueForLanguage(lan, RBTNSETPROGRAM_TEXT, ref rbtnSetProgram_Text);

            GetValueForLanguage(lan, TEXT_MENU, ref text_menu);

        }

        /// <summary>
        /// Lấy giá trị qua ngôn ngữ
        /// </summary>
        /// <param name="lan">Đối tuợng quản lý ngôn ngữ</param>
        /// <param name="key">Key từng ngôn ngữ</param>
        /// <param name="value">Giá trị đuợc lấy ra</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A null result leaves the field untouched, so after a language switch it keeps the
            // previous language's text rather than reverting to the English default: if
            // rbtnLock_Text was translated for the first language but returns null for the second,
            // RbtnLock_Text still gives the first language's word. A non-null result, even an
            // empty string, replaces the text.
            string temp = lan.TranslateClassName(key);
            if (temp != null)
                value = temp;
        }
        #endregion
    }
}
