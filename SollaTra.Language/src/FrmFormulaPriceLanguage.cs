using System;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// Contains GUI text related to the FrmFormulaPrice form.
	/// Member variables can be used to reset public properties using the LanguageID.
	/// </summary>
	public class FrmFormulaPriceLanguage
	{
		private const string CAPTION						= "caption";
		/// <summary>
		/// Section name used to look up this form's keys. It must match the form's entry in the
		/// translation source.
		/// </summary>
		private const string FORMNAME						= "FrmFormulaPrice";
		private const string GPAMAIN_GROUPTITLE				= "gpMain_GroupTitle";
		private const string BASE_TEXT						= "base_Text";
		private const string SUM_TEXT						= "sum_Text";
		private const string TOTAL_TEXT						= "total_Text";
		private const string DISCOUNT_TEXT					= "discount_Text";
		private const string LVPRICE_LIST_COMPONENT			= "lvPrice_List_Component";
		private const string LVPRICE_LIST_PRICE				= "lvPrice_List_Price";

		private LanguageManager lan;
		private int languageID;
		private string caption;
		private string gpMain_GroupTitle;
		private string base_Text;
		private string sum_Text;
		private string total_Text;
		private string discount_Text;
		private ArrayList lvPrice_List;
		private string lvPrice_List_Component;
		private string lvPrice_List_Price;

		/// <summary>
		/// Translations reload only when the value changes, and the default of 0 never triggers a
		/// reload. Exceptions are swallowed, which can leave a mix of old and new text.
		/// </summary>
		public int LanguageID
		{
			get { return languageID; }
			set	{ 
				if(languageID != value)
				{
					languageID = value; 
					try
					{
						GetInfoForLanguage(); 
					}
					catch{}
				}
			}
		}

		public string Caption { get { return caption; } }
		public string GpMain_GroupTitle { get { return gpMain_GroupTitle; } }
		public string Base_Text { get { return base_Text; } }
		public string Sum_Text { get { return sum_Text; } }
		public string Total_Text { get { return total_Text; } }
		public string Discount_Text { get { return discount_Text; } }

		/// <summary>
		/// Column headers in display order: Component, Price.
		/// </summary>
		public ArrayList LvPrice_List { get { return lvPrice_List; } }

		//This is a singleton instance
		private static volatile FrmFormulaPriceLanguage langFrmFormulaPrice = null;
		private static object syncRoot = new System.Object();

		/// <summary>
		/// Ensures there is only one instance of this object
		/// </summary>
		/// <returns>FrmFormulaPriceLanguage</returns>
		public static FrmFormulaPriceLanguage Instance()
		{
			// Double-checked locking. The volatile field makes the instance written inside the
			// lock visible to threads that read it without the lock.
			if (langFrmFormulaPrice == null) 
			{
				lock (syncRoot) 
				{
					if (langFrmFormulaPrice == null) 
						langFrmFormulaPrice = new FrmFormulaPriceLanguage();
				}
			}

			return langFrmFormulaPrice;
		}

		/// <summary>
		/// Initialize default values and LanguageManager
		/// </summary>
		private FrmFormulaPriceLanguage()
		{
			this.caption					=	"Price Information";
			this.gpMain_GroupTitle			=	"Price Info";
			// The leading "+" and the trailing colons are part of the default display text. A
			// translation replaces the whole string, including them.
			this.base_Text					=	"+Base:";
			this.sum_Text					=	"Sum:";
			this.discount_Text				=	"Discount(%)";
			this.total_Text					=	"Total:";
			
			this.lvPrice_List_Component		=	"Component";
			this.lvPrice_List_Price			=	"Price";
			this.lvPrice_List				=	new ArrayList();
			this.lvPrice_List.Add(lvPrice_List_Component);
			this.lvPrice_List.Add(lvPrice_List_Price);

			lan = new LanguageManager(ConfigurationMain.LanguagePath, 
				ConfigurationMain.LanguageProjectDispense, 
				ConfigurationMain.LanguageUnitForm);
		}

		/// <summary>
		///Reset all member data according to the new LanguageID
		/// </summary>
		public void GetInfoForLanguage()
		{
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME;

			//Fill in the language specific values for this form
			GetValueForLanguage(lan, CAPTION, ref caption);
			GetValueForLanguage(lan, GPAMAIN_GROUPTITLE, ref gpMain_GroupTitle);
			GetValueForLanguage(lan, BASE_TEXT, ref base_Text);
			GetValueForLanguage(lan, SUM_TEXT, ref sum_Text);
			GetValueForLanguage(lan, DISCOUNT_TEXT, ref discount_Text);
			GetValueForLanguage(lan, TOTAL_TEXT, ref total_Text);

			GetValueForLanguage(lan, LVPRICE_LIST_COMPONENT, ref lvPrice_List_Component);
			GetValueForLanguage(lan, LVPRICE_LIST_PRICE, ref lvPrice_List_Price);
			// A new list replaces the old one. Earlier references to LvPrice_List keep the headers
			// they had before.
			this.lvPrice_List				=	new ArrayList();
			this.lvPrice_List.Add(lvPrice_List_Component);
			this.lvPrice_List.Add(lvPrice_List_Price);
		}

		/// <summary>
		/// Edit the value passed in if the language manager contains a suitable translation
		/// </summary>
		/// <param name="lan">The language manager to use</param>
		/// <param name="key">The key to look for in the language manager</param>
		/// <param name="value">The value to ultimately use, pass in new default</param>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// Null means no translation exists for this key, and the existing value is left
			// unchanged.
			string temp = lan.TranslateClassName(key);
			if (temp != null)
				value = temp;
		}
	}
}
