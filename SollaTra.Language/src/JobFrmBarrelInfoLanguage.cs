/*
 * Supplies the text for a barrel info form: its caption, two group boxes, component and level
 * labels, the add-amount label and three buttons. The constructor sets English defaults, then
 * replaces them from a LanguageManager wherever a translation exists under the class name
 * FrmBarrelInfo. GetInfoForLanguage looks up each text under a key held in a string field. The
 * private GetValueForLanguage overwrites a field only when the result is non-null. Exceptions
 * during loading are swallowed, so the texts stay as they were when the failure occurred.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class JobFrmBarrelInfoLanguage
    {
        /// <summary>
        /// Assigned to lang.ClassName before any key is looked up.
        /// </summary>
        private const string FROMNAME = "FrmBarrelInfo";
        /// <summary>
        /// The caption's key is a constant, while the other keys are held in the string fields
        /// declared further down.
        /// </summary>
        private const string CAPTION = "Caption";


        private string caption;

        private string gbInfo_text;
        private string gbAdd_text;
        private string lblComponentCode_text;
        private string lblComponentName_text;
        private string lblCurrent_text;
        private string lblMaximun_text;
        private string lblWarning_text;
        private string lblMinimun_text;
        private string lblAddAmount_text;
        private string btnFull_text;
        private string btnAdd_text;
        private string btnCancel_text;
         

        public string Caption
        {
            get { return this.caption; }
        }

        public string GbInfo_text
        {
            get { return gbInfo_text; }
        }

        public string GbAdd_text
        {
            get { return this.gbAdd_text; }
        }

        public string LblComponentCode_text
        {
            get { return this.lblComponentCode_text; }
        }

        public string LblComponentName_text
        {
            get { return this.lblComponentName_text; }
        }

        public string LblCurrent_text
        {
            get { return this.lblCurrent_text; }
        }

        public string LblMaximun_text
        {
            get { return this.lblMaximun_text; }
        }

        public string LblWarning_text
        {
            get { return this.lblWarning_text; }
        }

        public string LblMinimun_text
        {
            get { return this.lblMinimun_text; }
        }

        public string LblAddAmount_text
        {
            get { return this.lblAddAmount_text; }
        }

        public string BtnFull_text
        {
            get { return this.btnFull_text; }
        }

        public string BtnAdd_text
        {
            get { return this.btnAdd_text; }
        }
        

        public string BtnCancel_text
        {
            get { return this.btnCancel_text; }
        }

        /// <summary>
        /// Lookup keys for the remaining texts. They are instance fields rather than constants but
        /// are only read in this class. Each key must match its language entry character for
        /// character, or the lookup returns null and the English default stays.
        /// </summary>
        private string GBINFO_TEXT = "gbInfo_text";
        private string GBADD_TEXT = "gbAdd_text ";
        private string LBLCOMPONENTCODE_TEXT = "lblComponentCode_text";
        private string LBLCOMPONENTNAME_TEXT ="lblComponentName_text";
        private string LBLCURRENT_TEXT = "lblCurrent_text";
        private string LBLMAXIMUN_TEXT = "lblMaximun_text";    
        private string LBLWARNING_TEXT ="lblWarning_text";
        private string LBLMINIMUN_TEXT ="lblMinimun_text ";
        private string LBLADDAMOUNT_TEXT = "lblAddAmount_text";
        private string BTNFULL_TEXT ="btnFull_text";
        private string BTNADD_TEXT ="btnAdd_text ";
        private string BTNCANCEL_TEXT ="btnCancel_text";

        /// <summary>
        /// All thirteen text fields get a default before the load attempt, so a failed or partial
        /// load still leaves readable text.
        /// </summary>
        public JobFrmBarrelInfoLanguage(int languageID)
        {
            //Lets suppose default language is English
            this.caption = "Refill Canister";

            this.gbInfo_text ="Information";
            this.gbAdd_text = "Refill";
            this.lblComponentCode_text = "Component Code";
            this.lblComponentName_text ="Component Name";
            this.lblCurrent_text = "Current level";
            this.lblMaximun_text = "Maximum level";
            this.lblWarning_text = "Warning level";
            this.lblMinimun_text = "Minimun level";
            this.lblAddAmount_text = "Add Amount";
            this.btnFull_text = "Full";
            this.btnAdd_text = "Add";
            this.btnCancel_text = "Cancel";

            try
            {
                GetInfoForLanguage(languageID);
            }
            catch
            {
                //using default language
            }
        }

        /// <summary>
        /// Opens the manager with the job project configuration and the form unit, then sets the
        /// locale and class name before the first lookup, so each lookup below uses them.
        /// </summary>
        public void GetInfoForLanguage(int languageID)
        {
            //attempt to read language file
            LanguageManager lang = LanguageInstance.Instance(ConfigurationMain.LanguagePath,
                LanguageConfig.LanguageProjectJob, LanguageConfig.LanguageUnitForm);
            lang.LanguageLocaleID = languageID;
            lang.ClassName = FROMNAME;

            GetValueForLanguage(lang, CAPTION, ref this.caption);
            GetValueForLanguage(lang, GBINFO_TEXT, ref this.gbInfo_text);
            GetValueForLanguage(lang, GBADD_TEXT, ref this.gbAdd_text);
            GetValueForLanguage(lang, LBLCOMPONENTCODE_TEXT, ref this.lblComponentCode_text);
            GetValueForLanguage(lang, LBLCOMPONENTNAME_TEXT, ref this.lblComponentName_text);
            GetValueForLanguage(lang, LBLCURRENT_TEXT, ref this.lblCurrent_text);
            GetValueForLanguage(lang, LBLMAXIMUN_TEXT, ref this.lblMaximun_text);
            GetValueForLanguage(lang, LBLWARNING_TEXT, ref this.lblWarning_text);
            GetValueForLanguage(lang, LBLMINIMUN_TEXT, ref this.lblMinimun_text);
            GetValueForLanguage(lang, LBLADDAMOUNT_TEXT, ref this.lblAddAmount_text);
            GetValueForLanguage(lang, BTNFULL_TEXT, ref this.btnFull_text);
            GetValueForLanguage(lang, BTNADD_TEXT, ref this.btnAdd_text);
            GetValueForLanguage(lang, BTNCANCEL_TEXT, ref this.btnCancel_text);
        }

        /// <summary>
        /// Private, so only GetInfoForLanguage uses it. A non-null translation replaces the field
        /// through ref, and null leaves it unchanged.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            //only get language translation if it exists else keep english
            string tempValue = lang.TranslateClassName(key);
            if (tempValue != null)
            {
                value = tempValue;
            }
        }

    }
}
