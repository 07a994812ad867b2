/*
 * Holds the menu, toolbar and caption texts of the dispenser maintenance form. They start as
 * English defaults and are replaced by translations for a given language ID. There is no shared
 * instance: each object is built by a public constructor that takes the language ID and loads
 * translations at once, swallowing any failure so that construction completes. GetInfoForLanguage
 * is public, so the same object can be reloaded for another language later. That method fetches a
 * manager from LanguageInstance using the job project and form unit settings, sets its locale and
 * class name, and looks up the keys one by one.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// FrmMaintenance language
    /// </summary>
    public class JobFrmMaintenanceLanguage
    {
        
        /// <summary>
        /// Each text field below has only a getter. Its value comes from the constructor defaults
        /// and changes only through GetInfoForLanguage.
        /// </summary>
        private string caption;
        public string Caption
        {
            get { return caption; }
        }

        private string tSMIFile_text;
        public string TSMIFile_text
        {
            get { return tSMIFile_text; }
        }

        private string tSMIMaintenance_text;
        public string TSMIMaintenance_text
        {
            get { return tSMIMaintenance_text; }
        }

        private string tSMIView_text;
        public string TSMIView_text
        {
            get { return tSMIView_text; }
        }

        private string tSMIConfiguration_text;
        public string TSMIConfiguration_text
        {
            get { return tSMIConfiguration_text; }
        }

        private string tSMIStartAgitation_text;
        public string TSMIStartAgitation_text
        {
            get { return tSMIStartAgitation_text; }
        }

        private string tSMIStopAgitation_text;
        public string TSMIStopAgitation_text
        {
            get { return tSMIStopAgitation_text; }
        }
         
        private string tSMIColorantLog_text;
        public string TSMIColorantLog_text
        {
            get { return tSMIColorantLog_text; }
        }

        private string tSMIResetDispenser_text;
        public string TSMIResetDispenser_text
        {
            get { return tSMIResetDispenser_text; }
        }

        private string tSBtnRefill_text;
        public string TSBtnRefill_text
        {
            get { return tSBtnRefill_text; }
        }

        private string tSBtnPurge_text;
        public string TSBtnPurge_text
        {
            get { return tSBtnPurge_text; }
        }

        private string tSBtnSmartPurge_text;
        public string TSBtnSmartPurge_text
        {
            get { return tSBtnSmartPurge_text; }
        }

        private string tSBtnPurgeAll_text;
        public string TSBtnPurgeAll_text
        {
            get { return tSBtnPurgeAll_text; }
        }

        private string tSBtnClean_text;
        public string TSBtnClean_text
        {
            get { return tSBtnClean_text; }
        }

        private string tSBtnCaniserSequence_text;
        public string TSBtnCaniserSequence_text
        {
            get { return tSBtnCaniserSequence_text; }
        }

        private string tSBtnColorVolume_text;
        public string TSBtnColorVolume_text
        {
            get { return tSBtnColorVolume_text; }
        }

        private string tSMIBarrel_text;
        public string TSMIBarrel_text
        {
            get { return tSMIBarrel_text; }
        }

        private string tSMIColor_text;
        public string TSMIColor_text
        {
            get { return tSMIColor_text; }
        }

        private string tSMIVolume_text;
        public string TSMIVolume_text
        {
            get { return tSMIVolume_text; }
        }

        private string tSMIComponentCode_text;
        public string TSMIComponentCode_text
        {
            get { return tSMIComponentCode_text; }
        }

        private string tSMIComponentName_text;
        public string TSMIComponentName_text
        {
            get { return tSMIComponentName_text; }
        }

        private string tSMIAmount_text;
        public string TSMIAmount_text
        {
            get { return tSMIAmount_text; }
        }

        private string tSMIPercent_text;
        public string TSMIPercent_text
        {
            get { return tSMIPercent_text; }
        }

        private string btnHide_text;
        public string BtnHide_text
        {
            get { return btnHide_text; }
        }

        private string tSBtnAgitation_text;
        public string TSBtnAgitation_text
        {
            get { return tSBtnAgitation_text; }
        }

        private string tSMIMBackFlow_text;
        public string TSMIMBackFlow_text
        {
            get { return tSMIMBackFlow_text; }
        }

        #region Attribute Key

        /// <summary>
        /// Set as the manager's class name. The remaining constants are item keys looked up under
        /// it, passed exactly as written.
        /// </summary>
        private const string FROMNAME = "FrmMaintenance";
        private const string CAPTION = "Caption";
        private const string TSMIFILE_TEXT = "tSMIFile_text ";
        private const string TSMIMAINTENANCE_TEXT = "tSMIMaintenance_text ";
        private const string TSMIVIEW_TEXT = "tSMIView_text ";
        private const string TSMICONFIGURATION_TEXT = "tSMIConfiguration_text ";
        private const string TSMISTARTAGITATION_TEXT = "tSMIStartAgitation_text ";
        private const string TSMISTOPAGITATION_TEXT = "tSMIStopAgitation_text ";
        private const string TSMICOLORANTLOG_TEXT = "tSMIColorantLog_text";
        private const string TSMIRESETDISPENSER_TEXT = "tSMIResetDispenser_text ";
        private const string TSBTNREFILL_TEXT = "tSBtnRefill_text ";
        private const string TSBTNPURGE_TEXT = "tSBtnPurge_text ";
        private const string TSBTNSMARTPURGE_TEXT = "tSBtnSmartPurge_text ";
        private const string TSBTNPURGEALL_TEXT = "tSBtnPurgeAll_text ";
        private const string TSBTNCLEAN_TEXT = "tSBtnClean_text";
        private const string TSBTNCANISERSEQUENCE_TEXT = "tSBtnCaniserSequence_text ";
        private const string TSBTNCOLORVOLUME_TEXT = "tSBtnColorVolume_text ";
        private const string TSMIBARREL_TEXT = "tSMIBarrel_text ";
        private const string TSMICOLOR_TEXT = "tSMIColor_text ";
        private const string TSMIVOLUME_TEXT = "tSMIVolume_text ";
        private const string TSMICOMPONENTCODE_TEXT = "tSMIComponentCode_text ";
        private const string TSMICOMPONENTNAME_TEXT = "tSMIComponentName_text ";
        private const string TSMIAMOUNT_TEXT = "tSMIAmount_text ";
        private const string TSMIPERCENT_TEXT = "tSMIPercent_text ";
        private const string BTNHIDE_TEXT = "btnHide_text ";
        private const string TSBTNAGITATION_TEXT = "tSBtnAgitation_text";
        private const string TSMIMBACKFLOW_TEXT = "tSMIMBackFlow_text";

        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="languageID">Language</param>
        public JobFrmMaintenanceLanguage(int languageID)
        {
            /// Default English
            this.caption = "Dispenser Maintenance";
            // Every default is assigned before the load below, so each property holds English text
            // even if the very first lookup fails.
            this.tSMIFile_text = "File";
            this.tSMIMaintenance_text = "Maintance";
            this.tSMIView_text = "View";
            this.tSMIConfiguration_text = "Configuration";
            this.tSMIStartAgitation_text = "Start Agitation";
            this.tSMIStopAgitation_text = "Stop Agitation";
            this.tSMIColorantLog_text = "Colorant Log";
            this.tSMIResetDispenser_text = "Reset Dispenser";
            this.tSBtnRefill_text = "Add colorant";
            this.tSBtnPurge_text = "Purge";
            this.tSBtnSmartPurge_text = "Smart Purge";
            this.tSBtnPurgeAll_text = "Purge All";
            this.tSBtnClean_text = "Clean";
            this.tSBtnCaniserSequence_text = "Canister Sort";
            this.tSBtnColorVolume_text = "Canister info";
            this.tSMIBarrel_text = "Canister";
            this.tSMIColor_text = "Colorant";
            this.tSMIVolume_text = "Volume";
            this.tSMIComponentCode_text = "Component Code";
            this.tSMIComponentName_text = "Component Name";
            this.tSMIAmount_text = "Current level";
            this.tSMIPercent_text = "Percent";
            this.btnHide_text = "Hide";
            this.tSBtnAgitation_text = "Agitation";
            this.tSMIMBackFlow_text = "Back Flow";

            // Any exception from loading is caught and ignored, so a failing language setup cannot
            // stop this object from being built. Lookups stop at the failing key. For example, if
            // the lookup for the Clean key throws, the caption through Purge All are already
            // translated, while Clean and every text after it keep their English default.
            try
            {
                GetInfoForLanguage(languageID);
            }
            catch
            { }
        }
        /// <summary>
        /// Get Language
        /// </summary>
        /// <param name="languageID">Language</param>
        public void GetInfoForLanguage(int languageID)
        {
            // The manager comes from LanguageInstance with LanguageConfig's job project and form
            // unit values, while the path comes from ConfigurationMain. It is fetched on every
            // call instead of being stored in a field.
            LanguageManager lang = LanguageInstance.Instance(ConfigurationMain.LanguagePath, LanguageConfig.LanguageProjectJob, LanguageConfig.LanguageUnitForm);
            // Locale and class name are set before any lookup, because each TranslateClassName
            // call passes only an item key.
            lang.LanguageLocaleID = languageID;
            lang.ClassName = JobFrmMaintenanceLanguage.FROMNAME;

            // Lookups run in the order below. When this method is called directly rather than from
            // the constructor, exceptions reach the caller. Texts looked up before the failure
            // keep their new values, and later ones stay as they were.
            GetValueForLanguage(lang, CAPTION, ref caption);
            GetValueForLanguage(lang, TSMIFILE_TEXT, ref tSMIFile_text);
            GetValueForLanguage(lang, TSMIMAINTENANCE_TEXT, ref tSMIMaintenance_text);
            GetValueForLanguage(lang, TSMIVIEW_TEXT, ref tSMIView_text);
            GetValueForLanguage(lang, TSMICONFIGURATION_TEXT, ref tSMIConfiguration_text);
            GetValueForLanguage(lang, TSMISTARTAGITATION_TEXT, ref tSMIStartAgitation_text);
            GetValueForLanguage(lang, TSMISTOPAGITATION_TEXT, ref tSMIStopAgitation_text);
            GetValueForLanguage(lang, TSMICOLORANTLOG_TEXT, ref tSMIColorantLog_text);
            GetValueForLanguage(lang, TSMIRESETDISPENSER_TEXT, ref tSMIResetDispenser_text);
            GetValueForLanguage(lang, TSBTNREFILL_TEXT, ref tSBtnRefill_text);
            GetValueForLanguage(lang, TSBTNPURGE_TEXT, ref tSBtnPurge_text);
            GetValueForLanguage(lang, TSBTNSMARTPURGE_TEXT, ref tSBtnSmartPurge_text);
            GetValueForLanguage(lang, TSBTNPURGEALL_TEXT, ref tSBtnPurgeAll_text);
            GetValueForLanguage(lang, TSBTNCLEAN_TEXT, ref tSBtnClean_text);
            GetValueForLanguage(lang, TSBTNCANISERSEQUENCE_TEXT, ref tSBtnCaniserSequence_text);
            GetValueForLanguage(lang, TSBTNCOLORVOLUME_TEXT, ref tSBtnColorVolume_text);
            GetValueForLanguage(lang, TSMIBARREL_TEXT, ref tSMIBarrel_text);
            GetValueForLanguage(lang, TSMICOLOR_TEXT, ref tSMIColor_text);
            GetValueForLanguage(lang, TSMIVOLUME_TEXT, ref tSMIVolume_text);
            GetValueForLanguage(lang, TSMICOMPONENTCODE_TEXT, ref tSMIComponentCode_text);
            GetValueForLanguage(lang, TSMICOMPONENTNAME_TEXT, ref tSMIComponentName_text);
            GetValueForLanguage(lang, TSMIAMOUNT_TEXT, ref tSMIAmount_text);
            GetValueForLanguage(lang, TSMIPERCENT_TEXT, ref tSMIPercent_text);
            GetValueForLanguage(lang, BTNHIDE_TEXT, ref btnHide_text);
            GetValueForLanguage(lang, TSBTNAGITATION_TEXT, ref tSBtnAgitation_text);
            GetValueForLanguage(lang, TSMIMBACKFLOW_TEXT, ref tSMIMBackFlow_text);
        }

        /// <summary>
        /// Only a non-null result replaces the field, and a non-null empty string also does. On
        /// reload for a second language ID, any key that language lacks keeps the text from the
        /// previous language instead of reverting to English.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            string result = lang.TranslateClassName(key);
            if (result != null)
                value = result;
        }

    }
}
