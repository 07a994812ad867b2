/*
 * Holds the text for a unit dialog: a caption, three separate group titles (by default New, Edit
 * and Info), four field labels and OK/Cancel button text. A single shared object is created lazily
 * by Instance() and starts with English defaults. Assigning a different LanguageID sets the
 * manager's locale and the "FrmUnitInfo" class name, then looks up each key. Fields whose lookup
 * returns null keep their current text. Any exception during the load is swallowed.
 */
using System;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class FrmUnitInfoLanguage
    {
        private LanguageManager lan;
        private int languageID;
        private const string CAPTION = "caption";
        private const string FORMNAME = "FrmUnitInfo";
        /// <summary>
        /// Three separate keys, one per group title. All three are loaded on every language change,
        /// together with the other seven.
        /// </summary>
        private const string GPMAIN_ADD_GROUPTITLE = "gpMain_Add_GroupTitle";
        private const string GPMAIN_UPDATE_GROUPTITLE = "gpMain_Update_GroupTitle";
        private const string GPMAIN_BROWSE_GROUPTITLE = "gpMain_Browse_GroupTitle";
        private const string LBLNAME_TEXT = "lblName_Text";
        private const string LBLPRECISION_TEXT = "lblPrecision_Text";
        private const string LBLRATIO_TEXT = "lblRatio_Text";
        private const string LBLTYPE_TEXT = "lblType_Text";
        private const string VBTNOK_TEXT = "vBtnOK_Text";
        private const string VBTNCANCEL_TEXT = "vBtnCancel_Text";

        private string caption;
        private string gpMain_Add_GroupTitle;
        private string gpMain_Update_GroupTitle;
        private string gpMain_Browse_GroupTitle;
        private string lblName_Text;
        private string lblPrecision_Text;
        private string lblRatio_Text;
        private string lblType_Text;
        private string vBtnOK_Text;
        private string vBtnCancel_Text;

        /// <summary>
        /// Created on the first call to Instance() behind a check, a lock and a second check. It is
        /// volatile so a thread reading it without the lock never sees a half-built object.
        /// </summary>
        private static volatile FrmUnitInfoLanguage langFrmUnitInfo = null;
        private static object syncRoot = new object();

        public int LanguageID
        {
            get { return languageID; }
            set 
            {
                if (this.languageID != value)
                {
                    // The ID is stored before the load. After a swallowed failure, the fields
                    // translated so far keep their new text, and assigning the same ID again does
                    // nothing, so the load is not retried.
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

        public string GpMain_Add_GroupTitle
        {
            get { return gpMain_Add_GroupTitle;}
        }

        public string GpMain_Update_GroupTitle
        {
            get { return gpMain_Update_GroupTitle;}
        }

        public string GpMain_Browse_GroupTitle
        {
            get { return gpMain_Browse_GroupTitle;}
        }

        public string LblName_Text
        {
            get { return lblName_Text;}
        }

        public string LblPrecision_Text
        {
            get { return lblPrecision_Text;}
        }

        public string LblRatio_Text
        {
            get { return lblRatio_Text;}
        }

        public string LblType_Text
        {
            get { return lblType_Text;}
        }

        public string VBtnOK_Text
        {
            get { return vBtnOK_Text;}
        }

        public string VBtnCancel_Text
        {
            get { return vBtnCancel_Text;}
        }

        public static FrmUnitInfoLanguage Instance()
        {
            if (langFrmUnitInfo == null)
            {
                lock (syncRoot)
                {
                    if (langFrmUnitInfo == null)
                    {
                        langFrmUnitInfo = new FrmUnitInfoLanguage();
                    }
                }
            }
            return langFrmUnitInfo;
        }


        /// <summary>
        /// Private constructor. The English values here are the fallback for any key whose lookup
        /// returns null on the first load. The LanguageManager is created only after every string
        /// has a value.
        /// </summary>
        private FrmUnitInfoLanguage()
        {
            caption = "Unit Management";
            gpMain_Add_GroupTitle = "New";
            gpMain_Update_GroupTitle = "Edit";
            gpMain_Browse_GroupTitle = "Info";
            lblName_Text = "Name";
            lblPrecision_Text = "Precision";
            lblRatio_Text = "Ratio";
            lblType_Text = "Type";
            vBtnOK_Text = "OK";
            vBtnCancel_Text = "Cancel";


            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }

        /// <summary>
        /// Sets the locale and then the class name on the manager, then runs ten lookups, one per
        /// string field, in the order the fields are declared.
        /// </summary>
        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_ADD_GROUPTITLE, ref gpMain_Add_GroupTitle);
            GetValueForLanguage(lan, GPMAIN_UPDATE_GROUPTITLE, ref gpMain_Update_GroupTitle);
            GetValueForLanguage(lan, GPMAIN_BROWSE_GROUPTITLE, ref gpMain_Browse_GroupTitle);
            GetValueForLanguage(lan, LBLNAME_TEXT, ref lblName_Text);
            GetValueForLanguage(lan, LBLPRECISION_TEXT, ref lblPrecision_Text);
            GetValueForLanguage(lan, LBLRATIO_TEXT, ref lblRatio_Text);
            GetValueForLanguage(lan, LBLTYPE_TEXT, ref lblType_Text);
            GetValueForLanguage(lan, VBTNOK_TEXT, ref vBtnOK_Text);
            GetValueForLanguage(lan, VBTNCANCEL_TEXT, ref vBtnCancel_Text);
        }

        /// <summary>
        /// Writes through the ref only when TranslateClassName returns non-null, so a null result
        /// leaves the earlier text instead of blanking a label.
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
