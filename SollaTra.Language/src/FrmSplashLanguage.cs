using System;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
   public class FrmSplashLanguage
    {
        private LanguageManager lan;
        private int languageID;
        private const string CAPTION = "caption";
        private const string FORMNAME = "FrmSplash";
        private const string LNKRIGHT_TEXT = "lnkRight_Text";
        private const string LBLVERSION_TEXT="lblVersion_Text";

        private string caption;
        private string lnkRight_Text;
        private string lblVersion_Text;

        /// <summary>
        /// Created on first use under double-checked locking. It is volatile so the unlocked read
        /// sees a fully built object.
        /// </summary>
        private static volatile FrmSplashLanguage langFrmSplash = null;
        private static object syncRoot = new object();

        public int LanguageID
        {
            get { return languageID; }
            set 
            {
                // Only a changed ID triggers a load. Because the field starts at 0, assigning 0
                // keeps the English text. A failed load is swallowed after the new ID is already
                // recorded.
                if (this.languageID != value)
                {
                    languageID = value;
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

        public string Caption
        {
            get { return caption; }
        }

        public string LnkRight_Text
        {
            get { return lnkRight_Text; }
        }

        public string LblVersion_Text
        {
            get { return lblVersion_Text; }
        }

        public static FrmSplashLanguage Instance()
        {
            if (langFrmSplash == null)
            {
                lock (syncRoot)
                {
                    if (langFrmSplash == null)
                    {
                        langFrmSplash= new FrmSplashLanguage();
                    }
                }
            }
            return langFrmSplash;
        }

       
       
         /// <summary>
         /// Private, so Instance() is the only way to get an object. The defaults set here are what
         /// the properties return until a lookup succeeds.
         /// </summary>
         private FrmSplashLanguage()
        {
            caption = "Splash";
            lnkRight_Text = "Copyright(C) Bluefield Instruments Inc.";
            lblVersion_Text = "Version:";
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }


        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, LNKRIGHT_TEXT, ref lnkRight_Text);
            GetValueForLanguage(lan, LBLVERSION_TEXT,ref lblVersion_Text);
        }


        
        /// <summary>
        /// A null lookup keeps the previous text, which after a language switch may belong to the
        /// earlier language rather than English.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string resultvalue = lan.TranslateClassName(key);
            if (resultvalue != null)
            {
                value = resultvalue;
            }
        }


    }
}
