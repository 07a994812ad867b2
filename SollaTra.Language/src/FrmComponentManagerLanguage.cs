/*
 * Holds the display texts for the component manager form in one shared object. The constructor
 * sets English defaults, builds two ArrayLists from them and creates a LanguageManager. Setting
 * LanguageID to a new value runs GetInfoForLanguage, which points the manager at the locale and
 * the FrmComponentManager section. It then pulls each key through GetValueForLanguage and rebuilds
 * both lists from the updated strings. Callers set LanguageID first, then read the texts through
 * read-only properties.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	// Singleton Pattern    - A class of which only a single instance can exist.
	public class FrmComponentManagerLanguage
	{
		// Constant
		private const string CAPTION								= "caption";
		private const string FORMNAME								= "FrmComponentManager";
		private const string GPAMAIN_GROUPTITLE						= "gpMain_GroupTitle";
		private const string HELPDELETECOMPONENT					= "helpDeleteComponent_Text";
		private const string COMPONENT_TYPE_LIST_COLORANT			= "component_Type_List_Colorant";
		private const string COMPONENT_TYPE_LIST_BASE				= "component_Type_List_Base";
		private const string COMPONENT_TYPE_LIST_PREFILLED			= "component_Type_List_Prefilled";
		private const string COMPONENT_TYPE_LIST_MANUAL				= "component_Type_List_Manual";

		private const string LBDLVCOMPONENTS_LIST_CODE				= "lbdlvComponents_List_Code";
		private const string LBDLVCOMPONENTS_LIST_NAME				= "lbdlvComponents_List_Name";
		private const string LBDLVCOMPONENTS_LIST_TYPE				= "lbdlvComponents_List_Type";



		// Member
		private LanguageManager lan;

		/// <summary>
		/// Starts at 0, so setting LanguageID to 0 before any other value changes nothing and
		/// leaves the English defaults in place.
		/// </summary>
		private int languageID;
		private string caption;
		private string gpMain_GroupTitle;
		private string helpDeleteComponent_Text;

		//SmartList
		private System.Collections.ArrayList component_Type_List;
		private string component_Type_List_Colorant;
		private string component_Type_List_Base;
		private string component_Type_List_Prefilled;
		private string component_Type_List_Manual;

		//DataGridView
		private System.Collections.ArrayList lbdlvComponents_List;
		private string lbdlvComponents_List_Code;
		private string lbdlvComponents_List_Name;
		private string lbdlvComponents_List_Type;



		//ThreadSafe Singleton
		private static volatile FrmComponentManagerLanguage langFrmComponentManager = null;
		private static object syncRoot						= new Object();
 

		// Public method
		public int LanguageID
		{
			get{return this.languageID;}
			set
			{
				// Only a change of value reloads, so assigning the current ID again does no
				// lookup. The field is stored before loading, and any exception is discarded.
				// After such an exception, texts read before the failure hold the new language,
				// the lists stay as they were, and setting the same ID again does not retry.
				if(this.languageID != value)
				{
					this.languageID = value;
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

		#region Other Property
		public string Caption
		{
			get{return this.caption;}
		}

		public string GpMain_GroupTitle
		{
			get{return this.gpMain_GroupTitle;}
		}

		public string HelpDeleteComponent_Text
		{
			get{return this.helpDeleteComponent_Text;}
		}





		/// <summary>
		/// Returns the list object that is current at the time of the call. A language change
		/// replaces it with a new ArrayList, so a reference kept from before still holds the old
		/// headers.
		/// </summary>
		public System.Collections.ArrayList LbdlvComponents_List
		{
			get{return this.lbdlvComponents_List;}
		}


		public System.Collections.ArrayList Component_Type_List
		{
			get{return this.component_Type_List;}
		}
		#endregion

		public static FrmComponentManagerLanguage Instance()
		{
			// The unlocked test skips the lock once the object exists. The second test inside the
			// lock stops two threads that both saw null from each building one. The volatile field
			// makes the finished reference visible to other threads.
			if (langFrmComponentManager == null)
			{
				lock (syncRoot)
				{
					if (langFrmComponentManager == null)
					{
						langFrmComponentManager = new FrmComponentManagerLanguage();
					}
				}
			}
			return langFrmComponentManager;
		}


		// Private method
		private FrmComponentManagerLanguage()
		{
			this.caption = "Component Management";
			this.gpMain_GroupTitle= "Component Management";
			this.helpDeleteComponent_Text = "Are you sure you want to delete the component?";

			//DataGridView
			this.lbdlvComponents_List_Code = "Code";
			this.lbdlvComponents_List_Name = "Name";
			this.lbdlvComponents_List_Type = "Type";

			//SmartList
			this.component_Type_List_Colorant = "Colorant";
			this.component_Type_List_Base = "Base";
			this.component_Type_List_Prefilled = "Prefilled";
			this.component_Type_List_Manual = "Manual";



			// DataGridView
			this.lbdlvComponents_List = new System.Collections.ArrayList();
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Code);
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Name);
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Type);

			// SmartListComponentType
			this.component_Type_List = new System.Collections.ArrayList();
			this.component_Type_List.Add(this.component_Type_List_Colorant);
			this.component_Type_List.Add(this.component_Type_List_Base);
			this.component_Type_List.Add(this.component_Type_List_Prefilled);
			this.component_Type_List.Add(this.component_Type_List_Manual);



			lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
		}

		private void GetInfoForLanguage()
		{
			// Locale and section are set before any lookup, because every TranslateClassName call
			// below reads its key under them.
			lan.LanguageLocaleID = this.languageID;
			lan.ClassName	= FORMNAME;
			GetValueForLanguage(lan, CAPTION,							ref caption);
			GetValueForLanguage(lan, GPAMAIN_GROUPTITLE,				ref gpMain_GroupTitle);
			GetValueForLanguage(lan, HELPDELETECOMPONENT,				ref helpDeleteComponent_Text);

			//DataGridView
			GetValueForLanguage(lan, LBDLVCOMPONENTS_LIST_CODE,			ref lbdlvComponents_List_Code);
			GetValueForLanguage(lan, LBDLVCOMPONENTS_LIST_NAME,			ref lbdlvComponents_List_Name);
			GetValueForLanguage(lan, LBDLVCOMPONENTS_LIST_TYPE,			ref lbdlvComponents_List_Type);

			//SmartList
			GetValueForLanguage(lan, COMPONENT_TYPE_LIST_COLORANT,		ref component_Type_List_Colorant);
			GetValueForLanguage(lan, COMPONENT_TYPE_LIST_BASE,			ref component_Type_List_Base);
			GetValueForLanguage(lan, COMPONENT_TYPE_LIST_PREFILLED,		ref component_Type_List_Prefilled);
			GetValueForLanguage(lan, COMPONENT_TYPE_LIST_MANUAL,		ref component_Type_List_Manual);

	
			// DataLoadGridView
			this.lbdlvComponents_List = new System.Collections.ArrayList();
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Code);
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Name);
			lbdlvComponents_List.Add(this.lbdlvComponents_List_Type);

			// DataLoadSmartListComponentType
			this.component_Type_List = new System.Collections.ArrayList();
			this.component_Type_List.Add(this.component_Type_List_Colorant);
			this.component_Type_List.Add(this.component_Type_List_Base);
			this.component_Type_List.Add(this.component_Type_List_Prefilled);
			this.component_Type_List.Add(this.component_Type_List_Manual);
		}

		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// A null result keeps the current value. For example, if TranslateClassName returns
			// null for component_Type_List_Manual, the entry stays "Manual" on the first load, or
			// keeps the earlier language's text after that.
			string str	= lan.TranslateClassName(key);
			if(null != str)
			{
				value	= str;
			}
		}

	}
}
