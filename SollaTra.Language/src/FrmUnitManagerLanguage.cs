/*
 * Holds the text for a unit list window: a caption, a group title, a delete confirmation message,
 * and four list headings kept both as separate strings and as one ordered ArrayList. One shared
 * object, created lazily by Instance(), starts with English defaults. Setting LanguageID to a new
 * value reloads every string under the "FrmUnitManager" class, keeping existing text wherever a
 * lookup returns null. The heading list is then rebuilt from the results.
 */
using System;
using System.Collections;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class FrmUnitManagerLanguage
    {
        private LanguageManager lan;
        private int languageID;
        private const string CAPTION = "caption";
        private const string FORMNAME = "FrmUnitManager";
        private const string GPMAIN_GROUPTITLE = "gpMain_GroupTitle";
        /// <summary>
        /// The key value is "helpDeleteUint_Text", and the backing field uses the same spelling.
        /// The public property is HelpDeleteUnit_Text.
        /// </summary>
        private const string HELPDELETEUNIT_TEXT = "helpDeleteUint_Text";
        private const string LBDLVUNITS_LIST_NAME = "lbdlvUnits_List_Name";
        private const string LBDLVUNITS_LIST_PRECISION = "lbdlvUnits_List_Precision";
        private const string LBDLVUNITS_LIST_RATIO = "lbdlvUnits_List_Ratio";
        private const string LBDLVUNITS_LIST_TYPE = "lbdlvUnits_List_Type";
        
        private string gpMain_GroupTitle;
        private string caption;
        private string helpDeleteUint_Text;
        /// <summary>
        /// The order is always Name, Precision, Ratio, Type. For example, index 1 holds "Decimal
        /// Places" in English or its translation after a load.
        /// </summary>
        private ArrayList lbdlvUnits_List;
        private string lbdlvUnits_List_Name;
        private string lbdlvUnits_List_Precision;
        private string lbdlvUnits_List_Ratio;
        private string lbdlvUnits_List_Type;

        private static volatile FrmUnitManagerLanguage langFrmUnitManager = null;
        private static object syncRoot = new object();
        public int LanguageID
        {
            get { return languageID; }
            set 
            {
                // Only a different ID reloads, and a failure is swallowed with the new ID already
                // stored. Setting the same ID again will not retry the load.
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

        public string GpMain_GroupTitle
        {
            get { return gpMain_GroupTitle; }
        }

        public string Caption
        {
            get { return caption; }
        }

        public string HelpDeleteUnit_Text
        {
            get { return helpDeleteUint_Text; }
        }

        /// <summary>
        /// Returns the current list object, which every reload replaces with a new ArrayList. A
        /// reference taken before a language change still holds the old headings.
        /// </summary>
        public ArrayList LbdlvUnits_List
        {
            get { return lbdlvUnits_List;}
        }

        public static FrmUnitManagerLanguage Instance()
        {
            if (langFrmUnitManager == null)
            {
                lock (syncRoot)
                {
                    if (langFrmUnitManager == null)
                    {
                        langFrmUnitManager = new FrmUnitManagerLanguage();
                    }
                }
            }
            return langFrmUnitManager;
        }


        /// <summary>
        /// Builds the heading list from the English defaults, so LbdlvUnits_List is usable before
        /// any language is set.
        /// </summary>
        private FrmUnitManagerLanguage()
        {
            caption = "Unit Management";
            gpMain_GroupTitle = "Units";
            helpDeleteUint_Text = "Are you sure you want to delete the unit?";
            lbdlvUnits_List_Name = "Name";
            lbdlvUnits_List_Precision = "Decimal Places";
            lbdlvUnits_List_Ratio = "Ratio";
            lbdlvUnits_List_Type = "Type";
            lbdlvUnits_List=new ArrayList();
            lbdlvUnits_List.Add(lbdlvUnits_List_Name);
            lbdlvUnits_List.Add(lbdlvUnits_List_Precision);
            lbdlvUnits_List.Add(lbdlvUnits_List_Ratio);
            lbdlvUnits_List.Add(lbdlvUnits_List_Type);

            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }
        
        private void GetInfoForLanguage()
        {
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FORMNAME;
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GPMAIN_GROUPTITLE, ref gpMain_GroupTitle);
            GetValueForLanguage(lan, HELPDELETEUNIT_TEXT, ref helpDeleteUint_Text);
            GetValueForLanguage(lan, LBDLVUNITS_LIST_NAME, ref lbdlvUnits_List_Name);
            GetValueForLanguage(lan, LBDLVUNITS_LIST_PRECISION, ref lbdlvUnits_List_Precision);
            GetValueForLanguage(lan, LBDLVUNITS_LIST_RATIO, ref lbdlvUnits_List_Ratio);
            GetValueForLanguage(lan, LBDLVUNITS_LIST_TYPE, ref lbdlvUnits_List_Type);
            // Rebuilt only after all four headings have been looked up, because the list stores
            // whatever strings exist at Add time. If any lookup above throws, this step is skipped
            // and the previous list remains.
            lbdlvUnits_List = new ArrayList();
            lbdlvUnits_List.Add(lbdlvUnits_List_Name);
            lbdlvUnits_List.Add(lbdlvUnits_List_Precision);
            lbdlvUnits_List.Add(lbdlvUnits_List_Ratio);
            lbdlvUnits_List.Add(lbdlvUnits_List_Type);
        }

        /// <summary>
        /// A null result leaves the field unchanged, so a heading falls back to its prior text
        /// rather than becoming null inside the list.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string resultvalue= lan.TranslateClassName(key);
            if (resultvalue != null)
            {
                value = resultvalue;
            }
        }
    }
}
