/*
 * Supplies the login form's caption and its label and button texts through one shared object that
 * is created on first use. The constructor fills in English defaults and gets a LanguageManager.
 * Assigning a different LanguageID then sets that manager's locale and class name and looks up
 * each text by its key. A text is replaced only when its lookup returns something other than null.
 */
using System;
using System.Windows.Forms;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// 窗体公开参数
    /// </summary>
    public class FrmLoginLanguage
    {
        /// <summary>
        /// Volatile so that a thread reading this outside the lock in Instance sees either null or
        /// a fully constructed object, as double-checked locking requires.
        /// </summary>
        private static volatile FrmLoginLanguage langFrmLogin = null;

        private const string CAPTION = "caption";
        private const string FORMNAME = "FrmLogin";

        private const string LBPPASS_TEXT = "lblPass_Text";
        private const string LBLNAME_TEXT = "lblName_Text";
        private const string BTNOK_TEXT = "btnOK_Text";
        private const string BTNCANCEL_TEXT = "btnCancel_Text";

        private static object syncRoot = new Object();

        private LanguageManager lan;
        private int languageID;
        private string caption;

        private string lblName_Text;
        private string lblPass_Text;
        private string btnOK_Text;
        private string btnCancel_Text;

        /// <summary>
        /// 语言
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // The field starts at 0, so assigning 0 before any other ID does no lookup and the
                // English defaults stay. The ID is stored before the lookup, and any exception
                // from the lookup is discarded. After a failed lookup, assigning the same ID again
                // therefore does not repeat it.
                if (languageID != value)
                {
                    languageID = value;
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }

        public string Caption
        {
            get { return caption; }
        }

        public string LblName_Text
        {
            get { return lblName_Text; }
        }

        public string LblPass_Text
        {
            get { return lblPass_Text; }
        }

        public string BtnOK_Text
        {
            get { return btnOK_Text; }
        }

        public string BtnCancel_Text
        {
            get { return btnCancel_Text; }
        }
       

        public static FrmLoginLanguage Instance()
        {
            if (langFrmLogin == null)
            {
                // Two threads may both pass the outer check. The second null check inside the lock
                // means only the first thread to take the lock creates the object.
                lock (syncRoot)
                {
                    if (langFrmLogin == null)
                    {
                        langFrmLogin = new FrmLoginLanguage();
                    }
                }
            }
            return langFrmLogin;
        }

        private FrmLoginLanguage()
        {
            caption = "Uesr (Login)";
            lblName_Text = "User name";
            lblPass_Text = "Password";
            btnOK_Text = "Log On";
            btnCancel_Text = "Quit";
            // The manager is obtained once, here, and reused by every later language change of the
            // shared object.
            lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }

        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, LBPPASS_TEXT, ref lblPass_Text);
            GetValueForLanguage(lan, LBLNAME_TEXT, ref lblName_Text);
            GetValueForLanguage(lan, BTNOK_TEXT, ref btnOK_Text);
            GetValueForLanguage(lan, BTNCANCEL_TEXT, ref btnCancel_Text);
        }

        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string text = lan.TranslateClassName(key);
            // A null result keeps the current text. That text may be the English default or one
            // from an earlier language. For example, switching from ID A to an ID B whose lookup
            // of btnOK_Text returns null leaves A's wording on the button.
            if (text != null)
            {
                value = text;
            }
        }
    }
}
