using System;
using System.Linq;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// The language for the form FrmDeviceSelect
    /// </summary>
    public class FrmDeviceSelectLanguage
    {
        /// <summary>
        /// The key and form name constants must match the entries in the language file exactly,
        /// because lookups are by exact key.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Form name of this class is representing 
        /// </summary>
        private const string FROMNAME="FrmDeviceSelect";
        private const string GPDEVICE_GROUPTTILE = "gpDevice_GroupTitle";
        private const string LBLDEVICE_TEXT = "lblDevice_Text";
        private const string VBTNOK_TEXT = "vBtnOK_Text";
        private const string VBTNCANCEL_TEXT = "vBtnCancel_Text";

        /// <summary>
        /// Volatile for the unlocked null check in Instance, so a caller never sees a partly built
        /// object.
        /// </summary>
        private static volatile FrmDeviceSelectLanguage langFrmDeviceSelect = null;
        private static object syncRoot = new Object();
   
        /// <summary>
        /// Language module object
        /// </summary>
        LanguageManager lan;
        /// <summary>
        /// language ID
        /// </summary>
        int languageID;

        /**
         * All string need be translated.
         * 
         * If what you want translate can find in configuration file then
         * these value will be replace by text translated from configuration file,
         * otherwise these use the default value.
         */
        string caption;
        string gpDevice_GroupTitle;
        string lblDevice_Text;
        string vBtnOK_Text;
        string vBtnCancel_Text;

        public int LanguageID
        {
            get { return this.languageID; }
            set
            {
                // Only a change of ID reloads. Because languageID starts at 0, setting 0 keeps the
                // English defaults.
                if (this.languageID != value)
                {
                    this.languageID = value;
                    // Errors are swallowed, so a missing or broken language file leaves the
                    // current texts in place, possibly only partly translated.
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

        /// <summary>
        /// get caption
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }
        /// <summary>
        /// get GpDevice_GroupTitle
        /// </summary>
        public string GpDevice_GroupTitle
        {
            get { return gpDevice_GroupTitle; }
        }

        /// <summary>
        /// get LblDevice_Text
        /// </summary>
        public string LblDevice_Text
        {
            get { return lblDevice_Text; }
        }
        /// <summary>
        /// get vBtnOK_Text
        /// </summary>
        public string VBtnOK_Text
        {
            get { return vBtnOK_Text; }
        }
        /// <summary>
        /// get VBtnCancel_Text
        /// </summary>
        public string VBtnCancel_Text
        {
            get { return vBtnCancel_Text; }
        }

        /// <summary>
        /// class instance method
        /// </summary>
        /// <returns></returns>
        public static FrmDeviceSelectLanguage Instance()
        {
            // The class has one instance ,so you should not use new to create
            // new instance directly
            if (langFrmDeviceSelect == null)
            {
                lock (syncRoot)
                {
                    if (langFrmDeviceSelect == null)
                    {
                        langFrmDeviceSelect = new FrmDeviceSelectLanguage();
                    }
                }
            }

            return langFrmDeviceSelect;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private FrmDeviceSelectLanguage()
        {
            //set default values
            caption = "Device Information";
            gpDevice_GroupTitle = "Device";
            lblDevice_Text = "Device";
            vBtnOK_Text = "OK";
            vBtnCancel_Text = "Cancel";

            //create LanguageManger object
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
        /// <summary>
        /// Get language translate info
        /// </summary>
        private void GetInfoForLanguage()
        {
            // The locale and form name must be set before the lookups below, since they choose
            // which section of the file is read.
            this.lan.LanguageLocaleID = this.languageID;
            this.lan.ClassName = FROMNAME;

            GetValueForLanguage(this.lan, CAPTION, ref this.caption);
            GetValueForLanguage(this.lan, GPDEVICE_GROUPTTILE, ref this.gpDevice_GroupTitle);
            GetValueForLanguage(this.lan, LBLDEVICE_TEXT, ref this.lblDevice_Text);
            GetValueForLanguage(this.lan, VBTNOK_TEXT, ref this.vBtnOK_Text);
            GetValueForLanguage(this.lan, VBTNCANCEL_TEXT, ref this.vBtnCancel_Text);
        }
        /// <summary>
        /// get language for specify item in specify language
        /// </summary>
        /// <param name="lan"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A null lookup keeps the existing text, so a missing entry does not blank the
            // control's label.
            string strTemp = lan.TranslateClassName(key);

            if (strTemp != null)
            {
                value = strTemp;
            }
        }
    }
}
