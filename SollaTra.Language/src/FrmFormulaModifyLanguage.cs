/*
 * Holds the display text for the FrmFormulaModify form: English defaults set in the constructor,
 * replaced by translations whenever LanguageID changes. Callers get the shared object from
 * Instance(), set LanguageID, then read the text properties. A change of LanguageID calls
 * GetInfoForLanguage, which points the LanguageManager at the new locale and this form's class
 * name, then asks it for each key through GetValueForLanguage. A key with no translation keeps its
 * current text. The colour list's column headings are kept both as single strings and as a rebuilt
 * ArrayList.
 */
using System;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// Contains GUI text related to the FrmFormulaModify form.
	/// Member variables can be used to reset public properties using the LanguageID.
	/// </summary>
	public class FrmFormulaModifyLanguage
	{
		private const string CAPTION							= "caption";
		
		/// <summary>
		/// Set as the manager's ClassName before any lookup, so every key below is looked up under
		/// this form's name.
		/// </summary>
		private const string FORMNAME							= "FrmFormulaModify";
		private const string LBLPRODUCT_TEXT					= "lblProduct_Text";
		private const string LBLBASE_TEXT						= "lblBase_Text";
		private const string GPMAIN_GROUPTITLE					= "gpMain_GroupTitle";
		private const string GPCOMPONENTS_GROUPTITLE			= "gpComponents_GroupTitle";
		private const string GPCOLORS_GROUPTITLE				= "gpColors_GroupTitle";
		private const string BASECANMAIN_TEXT					= "baseCanMain_Text";
		private const string VBTNOK_TEXT						= "vBtnOK_Text";
		private const string VBTNCANCEL_TEXT					= "vBtnCancel_Text";
		private const string LVCOLORS_LIST_CODE					= "lvColors_List_Code";
		private const string LVCOLORS_LIST_NAME					= "lvColors_List_Name";
		private const string LVCOLORS_LIST_AMOUNT				= "lvColors_List_Amount";
		private const string LVCOLORS_LIST_COLOR				= "lvColors_List_Color";

		/// <summary>
		/// Created once in the constructor and reused for every language switch.
		/// </summary>
		private LanguageManager lan;
		private int languageID;
		private string caption;
		private string lblProduct_Text;
		private string lblBase_Text;
		private string gpMain_GroupTitle;
		private string gpComponents_GroupTitle;
		private string gpColors_GroupTitle;
		private string baseCanMain_Text;
		private string vBtnOK_Text;
		private string vBtnCancel_Text;
		/// <summary>
		/// Holds the four column headings in the order Code, Name, Amount, Color.
		/// </summary>
		private ArrayList lvColors_List;
		private string lvColors_List_Code;
		private string lvColors_List_Name;
		private string lvColors_List_Amount;
		private string lvColors_List_Color;

		public int LanguageID
		{
			get { return languageID; }
			set	{ 
				// Only a different ID triggers a reload. languageID starts at 0, so setting 0 as
				// the first value loads nothing and the English defaults stay.
				if(languageID != value)
				{
					languageID = value; 
					// Any exception from the lookup is swallowed after languageID has already
					// changed. Texts fetched before the failure show the new language, and the
					// rest keep their earlier values.
					try
					{
						GetInfoForLanguage(); 
					}
					catch{}
				}
			}
		}

		public string Caption { get { return caption; } }
		public string LblProduct_Text { get { return lblProduct_Text; } }
		public string LblBase_Text { get { return lblBase_Text; } }
		public string GpMain_GroupTitle { get { return gpMain_GroupTitle; } }
		public string GpComponents_GroupTitle { get { return gpComponents_GroupTitle; } }
		public string GpColors_GroupTitle { get { return gpColors_GroupTitle; } }
		public string BaseCanMain_Text { get { return baseCanMain_Text; } }
		public string VBtnOK_Text { get { return vBtnOK_Text; } }
		public string VBtnCancel_Text { get { return vBtnCancel_Text; } }
		/// <summary>
		/// Returns the stored list object itself. A reload swaps in a new list, so a reference
		/// taken before a language switch keeps the old headings.
		/// </summary>
		public ArrayList LvColors_List { get { return lvColors_List; } }

		//This is a singleton instance
		private static volatile FrmFormulaModifyLanguage langFrmFormulaModify = null;
		private static object syncRoot = new System.Object();

		/// <summary>
		/// Ensures there is only one instance of this object
		/// </summary>
		/// <returns>FrmFormulaModifyLanguage</returns>
		public static FrmFormulaModifyLanguage Instance()
		{
			// Double-checked locking: the outer test skips the lock once the instance exists, and
			// the inner test stops two threads that both passed the outer test from each creating
			// one.
			if (langFrmFormulaModify == null) 
			{
				lock (syncRoot) 
				{
					if (langFrmFormulaModify == null) 
						langFrmFormulaModify = new FrmFormulaModifyLanguage();
				}
			}

			return langFrmFormulaModify;
		}

		/// <summary>
		/// Initialize default values and LanguageManager
		/// </summary>
		public FrmFormulaModifyLanguage()
		{
			// English defaults, used until a lookup for a non-zero LanguageID returns a
			// translation.
			this.caption					=	"Formula (Edit)";
			this.lblProduct_Text			=	"Product Info";
			this.lblBase_Text				=	"Base Info";
			this.gpMain_GroupTitle			=	"Formula (Edit)";
			this.gpComponents_GroupTitle	=	"Components";
			this.gpColors_GroupTitle		=	"Tinting Info";
			this.baseCanMain_Text			=	"Base";
			this.vBtnOK_Text				=	"OK";
			this.vBtnCancel_Text			=	"Cancel";

			this.lvColors_List_Code			=	"Code";
			this.lvColors_List_Name			=	"Name";
			this.lvColors_List_Amount		=	"Amount";
			this.lvColors_List_Color		=	"Color";
			this.lvColors_List				=	new ArrayList();
			this.lvColors_List.Add(lvColors_List_Code);
			this.lvColors_List.Add(lvColors_List_Name);
			this.lvColors_List.Add(lvColors_List_Amount);
			this.lvColors_List.Add(lvColors_List_Color);

			lan = new LanguageManager(ConfigurationMain.LanguagePath, 
									 ConfigurationMain.LanguageProjectDispense, 
									 ConfigurationMain.LanguageUnitForm);
		}

		/// <summary>
		///Reset all member data according to the new LanguageID
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Both must be set before the lookups, since TranslateClassName is called with only
			// the key.
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME;

			//Fill in the language specific values for this form
			GetValueForLanguage(lan, CAPTION, ref caption);
			GetValueForLanguage(lan, LBLPRODUCT_TEXT, ref lblProduct_Text);
			GetValueForLanguage(lan, LBLBASE_TEXT, ref lblBase_Text);
			GetValueForLanguage(lan, GPMAIN_GROUPTITLE, ref gpMain_GroupTitle);
			GetValueForLanguage(lan, GPCOMPONENTS_GROUPTITLE, ref gpComponents_GroupTitle);
			GetValueForLanguage(lan, GPCOLORS_GROUPTITLE, ref gpColors_GroupTitle);
			GetValueForLanguage(lan, BASECANMAIN_TEXT, ref baseCanMain_Text);
			GetValueForLanguage(lan, VBTNOK_TEXT, ref vBtnOK_Text);
			GetValueForLanguage(lan, VBTNCANCEL_TEXT, ref vBtnCancel_Text);

			// Translate the single heading strings first. The list is then rebuilt from them,
			// because the old list still holds the previous strings.
			GetValueForLanguage(lan, LVCOLORS_LIST_CODE, ref lvColors_List_Code);
			GetValueForLanguage(lan, LVCOLORS_LIST_NAME, ref lvColors_List_Name);
			GetValueForLanguage(lan, LVCOLORS_LIST_AMOUNT, ref lvColors_List_Amount);
			GetValueForLanguage(lan, LVCOLORS_LIST_COLOR, ref lvColors_List_Color);
			this.lvColors_List				=	new ArrayList();
			this.lvColors_List.Add(lvColors_List_Code);
			this.lvColors_List.Add(lvColors_List_Name);
			this.lvColors_List.Add(lvColors_List_Amount);
			this.lvColors_List.Add(lvColors_List_Color);
		}

		/// <summary>
		/// Edit the value passed in if the language manager contains a suitable translation
		/// </summary>
		/// <param name="lan">The language manager to use</param>
		/// <param name="key">The key to look for in the language manager</param>
		/// <param name="value">The value to ultimately use, pass in new default</param>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// A null result means no translation, so value keeps what it had. After a switch from
			// one language to another that lacks this key, the earlier language's text stays
			// rather than the English default.
			string temp = lan.TranslateClassName(key);
			if (temp != null)
				value = temp;
		}
	}
}
