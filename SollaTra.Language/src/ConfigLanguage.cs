/*
 * Holds the four configuration-file error messages in one lazily created shared object. Each
 * message starts as a built-in English text beginning with a numeric code. Setting LanguageID to a
 * new value points the LanguageManager at that locale under the class name "Config" and looks up
 * each message by its key. A message whose lookup returns null keeps its current text, and nothing
 * is translated until LanguageID first changes.
 */
using System;
using System.Linq;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class ConfigLanguage
    {
        /// <summary>
        /// Form name of this class is representing 
        /// </summary>
        private const string CLASSNAME = "Config";
        /// <summary>
        /// Lookup keys for TranslateClassName; they are matched under the class name in CLASSNAME,
        /// so they must equal the entry names in the language file.
        /// </summary>
        private const string NONEEXISTCONFIGFILE = "noneExistConfigFile";
        private const string FAILEDLOADCONFIGFILE = "failedLoadConfigFile";
        private const string FAILEDREADCONFIGFILE = "failedReadConfigFile";
        private const string FAILEDSAVECONFIGFILE = "failedSaveConfigFile";

        /// <summary>
        /// Created once by Instance(); volatile so the unlocked null check in Instance() sees a
        /// fully constructed object.
        /// </summary>
        private static volatile ConfigLanguage langConfig;
        private static object syncRoot = new Object();

        /// <summary>
        /// Language module object
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// language ID
        /// </summary>
        private int languageID;

        /**
         * All string need be translated.
         * 
         * If what you want translate can find in configuration file then
         * these value will be replace by text translated from configuration file,
         * otherwise these use the default value.
         */
        private string failedLoadConfigFile;
        private string failedReadConfigFile;
        private string failedSaveConfigFile;
        private string noneExistConfigFile;

        public string FailedLoadConfigFile
        {
            get { return failedLoadConfigFile; }
        }

        public string FailedReadConfigFile
        {
            get { return failedReadConfigFile; }
        }

        public string NoneExistConfigFile
        {
            get { return noneExistConfigFile; }
        }

        public string FailedSaveConfigFile
        {
            get { return failedSaveConfigFile; }
        }

        public int LanguageID
        {
            get { return this.languageID; }
            set
            {
                // languageID starts at 0, so assigning 0 before any other value does no lookup and
                // the English defaults stay in place.
                if (this.languageID != value)
                {
                    this.languageID = value;
                    // Any exception from the lookups is swallowed: languageID already holds the
                    // new value, messages looked up before the failure keep their new text, and
                    // the rest keep their old text.
                    try
                    {
                        //get Info for specify language
                        GetInfoForLanguage();
                    }
                    catch
                    { }
                }
            }
        }

        public static ConfigLanguage Instance()
        {
            if (langConfig == null)
            {
                // The second null test inside the lock stops two threads that both saw null from
                // each creating an instance.
                lock (syncRoot)
                {
                    if (langConfig == null)
                    {
                        langConfig = new ConfigLanguage();
                    }
                }
            }

            return langConfig;
        }

        private ConfigLanguage()
        {
            //set default values
            noneExistConfigFile = "2231:config file does not exist";
            failedLoadConfigFile = "2232:config file load failed";
            failedReadConfigFile = "2233:config file read failed";
            failedSaveConfigFile = "2234:config file save failed";

            //create LanguageManger object
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitUnit);
        }

        private void GetInfoForLanguage()
        {
            // The locale and class name are set on the manager before the lookups, because
            // TranslateClassName is given only the key.
            this.lan.LanguageLocaleID = this.languageID;
            this.lan.ClassName = CLASSNAME;

            GetValueForLanguage(this.lan, NONEEXISTCONFIGFILE, ref this.noneExistConfigFile);
            GetValueForLanguage(this.lan, FAILEDLOADCONFIGFILE, ref this.failedLoadConfigFile);
            GetValueForLanguage(this.lan, FAILEDREADCONFIGFILE, ref this.failedReadConfigFile);
            GetValueForLanguage(this.lan, FAILEDSAVECONFIGFILE, ref this.failedSaveConfigFile);
        }

        /// <summary>
        /// Writes through ref only on a non-null result, so a missing key leaves the field as it
        /// was, which after a language switch can be an earlier language's text rather than the
        /// default.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string strTemp = lan.TranslateClassName(key);

            if (strTemp != null)
            {
                value = strTemp;
            }
        }
    }
}
