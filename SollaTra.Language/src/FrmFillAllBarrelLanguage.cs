/*
 * Keeps the captions, labels and hint messages for the FrmFillAllBarrel form in one shared object,
 * filled first with English defaults and then with translations. The constructor and Instance
 * fetch translations through GetInfoForLanguage only when the language source reports
 * HaveLanguage. The LocaleID setter instead falls back to DefaultLanguage in that case.
 * GetValueForLanguage overwrites a field only when the lookup returns a non-null string, so
 * missing keys keep their current text. Callers go through Instance(localeId), which creates the
 * object on first use and on each later call applies the given locale again.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// Language for FrmFillAllBarrel
    /// </summary>
    public class FrmFillAllBarrelLanguage
    {
        /// <summary>
        /// Language source fetched once in the constructor; its HaveLanguage flag decides whether
        /// any lookup is attempted at all.
        /// </summary>
        private LanguageInstance lang;
        /// <summary>
        /// Current locale; the constructor and Instance write it directly, while LocaleID also
        /// reloads or resets the texts.
        /// </summary>
        private int languageID;

        #region Multi-Language for FrmFillAllBarrel
        /// <summary>
        /// These fields have no initialisers, so DefaultLanguage must run before anything reads
        /// them; the constructor calls it first.
        /// </summary>
        private string frmFillAllBarrelCaption;
        private string frmFillAllBarrelIDText;
        private string frmFillAllBarrelColorantNameText;
        private string frmFillAllBarrelColorantAddAmount;
        private string frmFillAllBarrelColorantCurrentAmount;
        private string frmFillAllBarrelColorantMaxAmount;
        private string frmFillAllBarrelBtnAllFill;
        private string frmFillAllBarrelBtnFill;
        private string frmFillAllBarrelBtnCancel;
        private string frmFillAllBarrelHintInfo1;
        private string frmFillAllBarrelHintInfo2;
        private string frmFillAllBarrelHintInfo3;
        private string frmFillAllBarrelHintInfo4;
        #endregion

        /// <summary>
        /// Default language
        /// </summary>
        private void DefaultLanguage()
        {
            // Assigns every text, so calling this discards any earlier translation; it runs at
            // construction and when LocaleID changes while the source has no language data.
            this.frmFillAllBarrelCaption = "Add Colorant";
            this.frmFillAllBarrelIDText = "Barrel ID";
            this.frmFillAllBarrelColorantNameText = "Colorant Name";
            this.frmFillAllBarrelColorantAddAmount = "Add Amount";
            this.frmFillAllBarrelColorantCurrentAmount = "Current Level";
            this.frmFillAllBarrelColorantMaxAmount = "Maxmium Level";
            this.frmFillAllBarrelBtnAllFill = "ALL Full";
            this.frmFillAllBarrelBtnFill = "Add";
            this.frmFillAllBarrelBtnCancel = "Cancel";
            this.frmFillAllBarrelHintInfo1 = "The Level too big";
            this.frmFillAllBarrelHintInfo2 = "The Level too small";
            this.frmFillAllBarrelHintInfo3 = "Colorant amount too big";
            this.frmFillAllBarrelHintInfo4 = "Hint info";
        }

        #region LocaleID
        /// <summary>
        /// get language information by localID
        /// </summary>
        /// <param name="lan">language information</param>
        /// <param name="key">the key which language name is based on</param>
        /// <param name="value">the language which will be shown in screen</param>
        private void GetValueForLanguage(LanguageInstance lan, string key, ref string value)
        {
            // A null lookup leaves value as it is; any non-null result, even an empty one,
            // replaces it.
            string str = lan.TranslateClassName(key);
            if (str != null)
            {
                value = str;
            }
        }

        /// <summary>
        /// get all language information
        /// </summary>
        public void GetInfoForLanguage()
        {
            // Locale and section are set on the source before the lookups, which pass only the
            // key.
            lang.LanguageLocaleID = languageID;
            lang.ClassName = "FrmFillAllBarrel";
            // Keys differ from the field names only by their capital first letter. A key missing
            // for this locale keeps the text of the previous load, not the English default, since
            // nothing is reset first.
            GetValueForLanguage(lang, "FrmFillAllBarrelCaption", ref this.frmFillAllBarrelCaption);//"Add Colorant"
            GetValueForLanguage(lang, "FrmFillAllBarrelIDText", ref this.frmFillAllBarrelIDText);//"Barrel ID"
            GetValueForLanguage(lang, "FrmFillAllBarrelColorantNameText", ref this.frmFillAllBarrelColorantNameText);
            GetValueForLanguage(lang, "FrmFillAllBarrelColorantAddAmount", ref this.frmFillAllBarrelColorantAddAmount);//"Add Amount"
            GetValueForLanguage(lang, "FrmFillAllBarrelColorantCurrentAmount", ref this.frmFillAllBarrelColorantCurrentAmount);//"Current Level"
            GetValueForLanguage(lang, "FrmFillAllBarrelColorantMaxAmount", ref this.frmFillAllBarrelColorantMaxAmount);//"Maxmium Level"
            GetValueForLanguage(lang, "FrmFillAllBarrelBtnFill", ref this.frmFillAllBarrelBtnFill);//"Add"
            GetValueForLanguage(lang, "FrmFillAllBarrelBtnCancel", ref this.frmFillAllBarrelBtnCancel);//"Cancel"
            GetValueForLanguage(lang, "FrmFillAllBarrelHintInfo1", ref this.frmFillAllBarrelHintInfo1);//"The Level too big"
            GetValueForLanguage(lang, "FrmFillAllBarrelHintInfo2", ref this.frmFillAllBarrelHintInfo2);//"The Level too small"
            GetValueForLanguage(lang, "FrmFillAllBarrelBtnAllFill", ref this.frmFillAllBarrelBtnAllFill );//"ALL Full"
            GetValueForLanguage(lang, "FrmFillAllBarrelHintInfo3", ref this.frmFillAllBarrelHintInfo3);//"Colorant amount too big"
            GetValueForLanguage(lang, "FrmFillAllBarrelHintInfo4", ref this.frmFillAllBarrelHintInfo4); //"Hint info";
        }

        /// <summary>
        /// get or set local ID
        /// </summary>
        public int LocaleID
        {
            get
            {
                return languageID;
            }
            set
            {
                // Only a real change acts: moving from 1 to 3 loads locale 3, while setting 3
                // again does nothing.
                if (this.languageID != value)
                {
                    this.languageID = value;
                    if (this.lang.HaveLanguage)
                    {
                        this.GetInfoForLanguage();
                    }
                    else
                    {
                        // Without language data the texts go back to the English defaults rather
                        // than keeping an earlier translation.
                        this.DefaultLanguage();
                    }
                }
                this.languageID = value;

            }
        }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        private FrmFillAllBarrelLanguage(int LanguageID)
        {
            // Defaults go in first so every field holds text even when no translation loads or a
            // key is missing.
            this.DefaultLanguage();
            // This source uses the job project and form-unit settings from LanguageConfig; only
            // the path comes from ConfigurationMain.
            this.lang = LanguageInstance.Instance(ConfigurationMain.LanguagePath,
                LanguageConfig.LanguageProjectJob, LanguageConfig.LanguageUnitForm);

            // Set through the field, not LocaleID, so the load happens once here instead of also
            // through the setter.
            this.languageID = LanguageID;
            if (this.lang.HaveLanguage)
            {
                this.GetInfoForLanguage();
            }

        }

        private static volatile FrmFillAllBarrelLanguage lanFillAllBarrelLanguage = null;
        private static object syncRoot = new object();

        public static FrmFillAllBarrelLanguage Instance(int LocaleId)
        {
            // For an existing object the locale is written straight to the field and translations
            // are reloaded on every call, even for an unchanged ID. When HaveLanguage is false
            // nothing is reset, so the texts stay as they were, unlike in the LocaleID setter.
            if (lanFillAllBarrelLanguage != null)
            {
                lanFillAllBarrelLanguage.languageID = LocaleId;
                if (lanFillAllBarrelLanguage.lang.HaveLanguage)
                {
                    lanFillAllBarrelLanguage.GetInfoForLanguage();
                }
                return lanFillAllBarrelLanguage;
            }

            if (lanFillAllBarrelLanguage == null)
            {
                // The locked re-test lets only one of several first callers create the object; the
                // LocaleId of the caller that creates it is the one applied.
                lock (syncRoot)
                {
                    if (lanFillAllBarrelLanguage == null)
                    {
                        lanFillAllBarrelLanguage = new FrmFillAllBarrelLanguage(LocaleId);
                    }
                }
            }
            return lanFillAllBarrelLanguage;
        }

        #region multi language for private propety
        /// <summary>
        /// Read-only views of the current texts, reflecting the locale last applied by Instance or
        /// LocaleID.
        /// </summary>
        public string FrmFillAllBarrelCaption
        {
            get { return frmFillAllBarrelCaption; }
        }

        public string FrmFillAllBarrelIDText
        {
            get { return frmFillAllBarrelIDText; }
        }

        public string FrmFillAllBarrelColorantNameText
        {
            get { return frmFillAllBarrelColorantNameText; }
        }

        public string FrmFillAllBarrelColorantAddAmount
        {
            get { return frmFillAllBarrelColorantAddAmount; }
        }

        public string FrmFillAllBarrelColorantCurrentAmount
        {
            get { return frmFillAllBarrelColorantCurrentAmount; }
        }

        public string FrmFillAllBarrelColorantMaxAmount
        {
            get { return frmFillAllBarrelColorantMaxAmount; }
        }

        public string FrmFillAllBarrelBtnAllFill
        {
            get { return frmFillAllBarrelBtnAllFill; }
        }

        public string FrmFillAllBarrelBtnFill
        {
            get { return frmFillAllBarrelBtnFill; }
        }

        public string FrmFillAllBarrelBtnCancel
        {
            get { return frmFillAllBarrelBtnCancel; }
        }

        public string FrmFillAllBarrelHintInfo1
        {
            get { return frmFillAllBarrelHintInfo1; }
        }

        public string FrmFillAllBarrelHintInfo2
        {
            get { return frmFillAllBarrelHintInfo2; }
        }

        public string FrmFillAllBarrelHintInfo3
        {
            get { return frmFillAllBarrelHintInfo3; }
        }

        public string FrmFillAllBarrelHintInfo4
        {
            get { return frmFillAllBarrelHintInfo4; }
        }
        #endregion
    }
}
