/*
 * Supplies the display strings for two forms, each through a lazily created, process-wide
 * instance. Each instance starts with built-in English text and a LanguageManager rooted at the
 * Language folder under the application's startup directory. Assigning a new LanguageID sets the
 * manager's locale and the form's section name, then asks for each key and overwrites only the
 * strings that get a non-null result. Errors during that lookup are discarded, so callers always
 * read some string, either a translation or the previous value.
 */
using System.Windows.Forms;

namespace SollaTra.DataConvert.Language
{
    public class FrmShowInfoLanguage
    {
        #region "info name"
        /// <summary>
        /// Lookup keys passed to TranslateClassName; FROMNAME is the section name set on the
        /// manager before the keys are looked up.
        /// </summary>
        private const string CAPTION = "caption";
        private const string FROMNAME = "FrmShowInfo";
        private const string BTNADD_TEXT = "btnAdd_Text";
        private const string LBLCANNUM_TEXT = "lblCanNum_Text";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";
        #endregion 

        #region "info value"
        string caption = null;
        string btnAdd_Text = null;
        string lblCanNum_Text = null;
        string messInfo1_Text = null;
        string messInfo2_Text = null;
        string hintInfo_Text = null;
        LanguageManager lan = null;
        /// <summary>
        /// Starts at 0, so setting LanguageID to 0 before any other value is treated as no change
        /// and the English defaults stay.
        /// </summary>
        int languageID = 0;
        #endregion
       

        #region "property set"
        public string Caption
        {
            get
            {
                return caption;
            }
        }
        public string BtnAdd_Text
        {
            get
            {
                return btnAdd_Text;
            }
        }
        public string LblCanNum_Text
        {
            get
            {
                return lblCanNum_Text;
            }
        }
        public string MessInfo1_Text
        {
            get
            {
                return messInfo1_Text;
            }
        }
        public string MessInfo2_Text
        {
            get
            {
                return messInfo2_Text;
            }
        }
        public string HintInfo_Text
        {
            get
            {
                return hintInfo_Text;
            }
        }
        public int LanguageID
        {
            get
            {
                return languageID;
            }
            set
            {
                // The lookup runs only when the ID changes, so setting the same value repeatedly
                // does not reread the language files.
                if (languageID != value)
                {
                    // The ID is stored before the lookup, so if the lookup throws, the new ID is
                    // still recorded and setting it again will not retry.
                    languageID = value;
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }
        #endregion 

        // singleton declare
        static volatile FrmShowInfoLanguage langShowInfo = null;
        /// <summary>
        /// Guards creation in Instance; the volatile instance field lets the unlocked first check
        /// see a fully constructed object.
        /// </summary>
        static object syncRoot = new object();

        /// <summary>
        /// Double-checked locking: the common path returns without locking, and the second check
        /// inside the lock stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static FrmShowInfoLanguage Instance()
        {
            if (langShowInfo == null)
            {
                lock (syncRoot)
                {
                    if (langShowInfo == null)
                    {
                        langShowInfo = new FrmShowInfoLanguage();
                    }
                }
            }
            return langShowInfo;
        }
        /// <summary>
        /// Private, so Instance is the only way to get one; the literals here are the fallback text
        /// whenever a key has no translation.
        /// </summary>
        private FrmShowInfoLanguage()
        {
            string path = Application.StartupPath.ToString();
            path += "\\Language";

            caption = "Hint Info";
            btnAdd_Text = "Writing the error to file";
            lblCanNum_Text = "Hint Info";
            messInfo1_Text = "Write file succeed";
            messInfo2_Text = "Write file error";
            hintInfo_Text = "Info Hint"; 
            lan = new LanguageManager(path, "Periphery", "Forms");
        }

        /// <summary>
        /// The per-key calls pass only the key, so the locale and section name must be set on the
        /// shared manager first.
        /// </summary>
        private void GetInfoForLanguage()
        {
            // language
            lan.LanguageLocaleID = languageID;

            // from name
            lan.ClassName = FROMNAME;

            // assign 
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, BTNADD_TEXT, ref btnAdd_Text);
            GetValueForLanguage(lan, LBLCANNUM_TEXT, ref lblCanNum_Text);
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, HINTINFO_TEXT, ref hintInfo_Text);
            
        }

        /// <summary>
        /// A null result leaves the ref value unchanged, so a missing key keeps the current text,
        /// whether the English default or an earlier language's.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string tmp = lan.TranslateClassName(key);
            if (tmp != null)
            {
                value = tmp;
            }
        }
    }

    /// <summary>
    /// Same scheme as FrmShowInfoLanguage, with its own keys, defaults and singleton, read from the
    /// FrmSetPrefillCans section.
    /// </summary>
    public class FrmSetPrefillCansLanguage
    {
        #region "info name"
        private const string CAPTION = "caption";
        private const string FROMNAME = "FrmSetPrefillCans";
        private const string BTNSURE_TEXT = "btnSure_Text";
        private const string BTNCANCEL_TEXT = "btnCancel_Text";
        private const string MESSINFO_TEXT = "messInfo_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";
        #endregion

        #region "info value"
        string caption = null;
        string btnSure_Text = null;
        string btnCancel_Text = null;
        string messInfo_Text = null;
        string hintInfo_Text = null;
        LanguageManager lan = null;
        int languageID = 0;
        #endregion

        #region "property set"
        public string Caption
        {
            get
            {
                return caption;
            }
        }
        public string BtnSure_Text
        {
            get
            {
                return btnSure_Text;
            }
        }
        public string BtnCancel_Text
        {
            get
            {
                return btnCancel_Text;
            }
        }
        public string MessInfo_Text
        {
            get
            {
                return messInfo_Text;
            }
        }
        public string HintInfo_Text
        {
            get
            {
                return hintInfo_Text;
            }
        }
        public int LanguageID
        {
            get
            {
                return languageID;
            }
            set
            {
                // As above: an unchanged ID skips the lookup, and a failed lookup still records
                // the new ID.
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
        #endregion 

        // singleton declare
        static volatile FrmSetPrefillCansLanguage langFrmSetPrefillCans = null;
        static object syncRoot = new object();

        /// <summary>
        /// Its instance field and lock object are separate from FrmShowInfoLanguage's, so each
        /// class creates its own instance independently.
        /// </summary>
        public static FrmSetPrefillCansLanguage Instance()
        {
            if (langFrmSetPrefillCans == null)
            {
                lock (syncRoot)
                {
                    if (langFrmSetPrefillCans == null)
                    {
                        langFrmSetPrefillCans = new FrmSetPrefillCansLanguage();
                    }
                }
            }
            return langFrmSetPrefillCans;
        }
        private FrmSetPrefillCansLanguage()
        {
            string path = Application.StartupPath.ToString();
            path += "\\Language";

            // Fallback text used until a translation is found for each key.
            caption = "Set Prefilled Can Info";
            btnSure_Text = "Confirm ";
            btnCancel_Text = "Cancel";
            messInfo_Text = "Error in Produce prefilled info form";
            hintInfo_Text = "Info Hint";
            lan = new LanguageManager(path, "Periphery", "Forms");
        }

        /// <summary>
        /// Sets locale and section on the manager before the per-key lookups, which read that
        /// state.
        /// </summary>
        private void GetInfoForLanguage()
        {
            // language
            lan.LanguageLocaleID = languageID;

            // from name
            lan.ClassName = FROMNAME;

            // assign 
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, BTNSURE_TEXT, ref btnSure_Text);
            GetValueForLanguage(lan, BTNCANCEL_TEXT, ref btnCancel_Text);
            GetValueForLanguage(lan, MESSINFO_TEXT, ref messInfo_Text);
            GetValueForLanguage(lan, HINTINFO_TEXT, ref hintInfo_Text);

        }

        /// <summary>
        /// Only a non-null translation replaces the stored text.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string tmp = lan.TranslateClassName(key);
            if (tmp != null)
            {
                value = tmp;
            }
        }
    }
 }
