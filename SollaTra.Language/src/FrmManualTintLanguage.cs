/*
 * Holds the display texts of the manual tinting form. They start as built-in English and are
 * replaced by translations when a language is chosen. One shared instance is created lazily
 * through Instance(), and its private constructor fills the English defaults and obtains the
 * language manager. Setting LanguageID to a new value runs GetInfoForLanguage, which points the
 * manager at the locale and this form's class name. It then looks up each key in turn, keeping the
 * current text wherever no translation comes back, and finally rebuilds the ArrayList of colour
 * list column headers from the four header strings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// FrmManualTint language
    /// </summary>
    public class FrmManualTintLanguage
    {
        /// <summary>
        /// The single shared instance. It is volatile because the first null check in Instance()
        /// reads it without holding the lock.
        /// </summary>
        private static volatile FrmManualTintLanguage langFrmManualTint = null;

        /// <summary>
        /// Lock object that guards creation of the shared instance in Instance().
        /// </summary>
        private static object syncRoot = new Object();

        private LanguageManager lan;//The Language object

        private int languageID;
        /// <summary>
        /// languageID starts at 0, so assigning 0 before any other value triggers no load and the
        /// English defaults remain.
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Reloads only on an actual change, so assigning the current ID again performs no
                // lookups.
                if (languageID != value)
                {
                    languageID = value;
                    // Any exception from loading is caught and discarded. Texts looked up before
                    // the failure keep their new value, and later ones keep their previous value.
                    // The colours list is not rebuilt in that case, because the rebuild runs only
                    // after every lookup.
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch
                    { }
                }
            }
        }
        
        private string caption;
        public string Caption
        {
            get { return caption; }
        }

        private string help_ErrorFormat_Text = "";
        public string Help_ErrorFormat_Text
        {
            get { return help_ErrorFormat_Text; }
        }

        private string lblProduct_Text;
        public string LblProduct_Text
        {
            get { return lblProduct_Text; }
        }

        private string lblBase_Text;
        public string LblBase_Text
        {
            get { return lblBase_Text; }
        }

        private string lblCan_Text;
        public string LblCan_Text
        {
            get { return lblCan_Text; }
        }

        private string gpComponents_GroupTitle;
        public string GpComponents_GroupTitle
        {
            get { return gpComponents_GroupTitle; }
        }

        private string gpColors_GroupTitle;
        public string GpColors_GroupTitle
        {
            get { return gpColors_GroupTitle; }
        }

        private string clrComponentList_Text;
        public string ClrComponentList_Text
        {
            get { return clrComponentList_Text; }
        }

        /// <summary>
        /// Column headers of the colours list view, in the order Code, Name, Amount, Color. The
        /// getter hands out the list object itself, and each reload creates a new list. A caller
        /// that keeps the old list therefore keeps the old headers.
        /// </summary>
        private ArrayList lvColors_List;
        public ArrayList LvColors_List
        {
            get { return lvColors_List; }
        }

        /// <summary>
        /// Sources for the four list entries. They have no getters and reach callers only through
        /// LvColors_List.
        /// </summary>
        private string lvColors_List_Code;
        private string lvColors_List_Name;
        private string lvColors_List_Amount;
        private string lvColors_List_Color;

        #region Attribute Key

        /// <summary>
        /// Lookup keys for the manager. FORMNAME is set as the manager's class name, and the other
        /// constants are item keys under it.
        /// </summary>
        private const string CAPTION = "caption";
        private const string FORMNAME = "FrmManualTint";
        private const string LBLPRODUCT_TEXT = "lblProduct_Text";
        private const string LBLBASE_TEXT = "lblBase_Text";
        private const string LBLCAN_TEXT = "lblCan_Text";
        private const string GPCOMPONENTS_GROUPTITLE = "gpComponents_GroupTitle";
        private const string GPCOLORS_GROUPTITLE = "gpColors_GroupTitle";
        private const string CLRCOMPONENTLIST_TEXT = "clrComponentList_Text";
        private const string LVCOLORS_LIST_CODE = "lvColors_List_Code";
        private const string LVCOLORS_LIST_NAME = "lvColors_List_Name";
        private const string LVCOLORS_LIST_AMOUNT = "lvColors_List_Amount";
        private const string LVCOLORS_LIST_COLOR = "lvColors_List_Color";
        private const string HELP_ERRORFORMAT_TEXT = "Help_ErrorFormat_Text";


        #endregion

        /// <summary>
        /// Constructor 
        /// </summary>
        private FrmManualTintLanguage()
        {
            /// Default English
            this.caption = "Manual Tinting";
            this.lblProduct_Text = "Product";
            this.lblBase_Text = "Base";
            this.lblCan_Text = "Can Size";
            this.clrComponentList_Text = "Clear Colorant List";
            this.gpComponents_GroupTitle = "Components";
            this.gpColors_GroupTitle = "Tinting Info";
            this.lvColors_List_Code = "Code";
            this.lvColors_List_Name = "Name";
            this.lvColors_List_Amount = "Amount";
            this.lvColors_List_Color = "Color";
            // The list stores the current string references, so it must be filled after the four
            // header fields have their values.
            this.lvColors_List = new ArrayList();
            this.lvColors_List.Add(lvColors_List_Code);
            this.lvColors_List.Add(lvColors_List_Name);
            this.lvColors_List.Add(lvColors_List_Amount);
            this.lvColors_List.Add(lvColors_List_Color);
            help_ErrorFormat_Text = "the numerical format is error, please check!";
        
            // The manager is obtained once here and reused for every later language change.
            lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm); 
        }

        public static FrmManualTintLanguage Instance()
        {
            // Double-checked creation. The second test inside the lock stops two threads that both
            // saw null from each constructing an instance.
            if (langFrmManualTint == null)
            {
                lock (syncRoot)
                {
                    if (langFrmManualTint == null)
                        langFrmManualTint = new FrmManualTintLanguage();

                }
            }
            return langFrmManualTint;
        }
        /// <summary>
        /// Get Language
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and class name are set on the manager before any lookup, because each
            // TranslateClassName call passes only the item key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;

            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, LBLPRODUCT_TEXT, ref lblProduct_Text);
            GetValueForLanguage(lan, LBLBASE_TEXT, ref lblBase_Text);
            GetValueForLanguage(lan, LBLCAN_TEXT, ref lblCan_Text);
            GetValueForLanguage(lan, GPCOMPONENTS_GROUPTITLE, ref gpComponents_GroupTitle);
            GetValueForLanguage(lan, GPCOLORS_GROUPTITLE, ref gpColors_GroupTitle);
            GetValueForLanguage(lan, CLRCOMPONENTLIST_TEXT, ref clrComponentList_Text);
            GetValueForLanguage(lan, LVCOLORS_LIST_CODE, ref lvColors_List_Code);
            GetValueForLanguage(lan, LVCOLORS_LIST_NAME, ref lvColors_List_Name);
            GetValueForLanguage(lan, LVCOLORS_LIST_AMOUNT, ref lvColors_List_Amount);
            GetValueForLanguage(lan, LVCOLORS_LIST_COLOR, ref lvColors_List_Color);
            GetValueForLanguage(lan, HELP_ERRORFORMAT_TEXT, ref help_ErrorFormat_Text);

            // Rebuilt after the lookups because the previous list still holds the old header
            // strings, and reassigning the fields does not change its entries. For example, once
            // the lookup gives lvColors_List_Amount a translated string, only this new list shows
            // it at index 2.
            this.lvColors_List = new ArrayList();
            this.lvColors_List.Add(lvColors_List_Code);
            this.lvColors_List.Add(lvColors_List_Name);
            this.lvColors_List.Add(lvColors_List_Amount);
            this.lvColors_List.Add(lvColors_List_Color);
        }

        /// <summary>
        /// Overwrites value only when the manager returns a non-null result, and a non-null empty
        /// string also replaces it. With null, the field keeps whatever it held, either the English
        /// default or a previously loaded language's text.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string result = lan.TranslateClassName(key);
            if (result != null)
                value = result;
        }

    }
}
