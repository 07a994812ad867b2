/*
 * Supplies the texts for the can management form: its caption, two tab titles, and the column
 * headers of two lists, which are exposed as ArrayLists in a fixed order. Instance() returns one
 * shared object. Its constructor sets English defaults, builds both lists from them and creates a
 * LanguageManager from ConfigurationMain. Changing LanguageID looks up each key under this form's
 * name and keeps the old text where a lookup returns null. It then rebuilds both lists from the
 * updated strings, so callers must fetch the lists again after a language change.
 */
using System;
using System.Collections;

namespace SollaTra.Language
{
	public class FrmCanManagerLanguage
	{

		#region Language Constant
		//FrmCanManager
		private const string CAPTION						= "caption";
		/// <summary>
		/// Name given to the manager as ClassName. Every key in this class is resolved under it.
		/// </summary>
		private const string FORMNAME						= "FrmCanManager"; 
		private const string TABCAN_TEXT					= "tabCan_Text";         
		private const string TABCANPREFILL_TEXT				= "tabCanPreFill_Text";  
		private const string LBDLVCANS_LIST_NAME			= "lbdlvCans_List_Name";
		private const string LBDLVCANS_LIST_CAPACITY		= "lbdlvCans_List_Capacity";
		private const string LBDLVCANS_LIST_UNIT		    = "lbdlvCans_List_Unit";
		private const string LBDLVCANPREFILLS_LIST_NAME		= "lbdlvCanPreFills_List_Name";
		private const string LBDLVCANPREFILLS_LIST_CAPACITY	= "lbdlvCanPreFills_List_Capacity";
		private const string LBDLVCANPREFILLS_LIST_BASE		= "lbdlvCanPreFills_List_Base";
		private const string LBDLVCANPREFILLS_LIST_PRECENT	= "lbdlvCanPreFills_List_Precent";
		#endregion

		#region Language Value Property
		//FrmCanManager
		private string caption;

		public string Caption
		{
			get	{return caption;}
		}

		private string tabCan_Text;

		public string TabCan_Text
		{
			get	{return tabCan_Text;}
		}
	       
		private string tabCanPreFill_Text;

		public string TabCanPreFill_Text
		{
			get	{return tabCanPreFill_Text;}
		}
	  
		/// <summary>
		/// Column headers in the order Name, Capacity, Unit, at indexes 0 to 2. A new list replaces
		/// this one on each language change, so a reference taken earlier keeps the old texts.
		/// </summary>
		private ArrayList lbdlvCans_List;

		public ArrayList LbdlvCans_List
		{
			get	{return lbdlvCans_List;}
		}

		/// <summary>
		/// Headers in the order Name, Capacity, Base Paint, Filling Percent, at indexes 0 to 3.
		/// This list is also replaced on each language change.
		/// </summary>
		private ArrayList lbdlvCanPreFills_List;

		public ArrayList LbdlvCanPreFills_List
		{
			get	{return lbdlvCanPreFills_List;}
		}

		/// <summary>
		/// Backing strings for the list entries. They have no getters and reach callers only
		/// through the two lists.
		/// </summary>
		private string lbdlvCans_List_Name;
		private string lbdlvCans_List_Capacity;
		private string lbdlvCans_List_Unit;
		private string lbdlvCanPreFills_List_Name;
		private string lbdlvCanPreFills_List_Capacity;
		private string lbdlvCanPreFills_List_Base;
		private string lbdlvCanPreFills_List_Precent;
		#endregion

		#region Language Get Set Property
		private int languageID ;
		public int LanguageID
		{
			get {return languageID;}
			set 
			{
				// Lookups run only when the ID actually changes. The ID is stored first, so if a
				// lookup throws, the swallowed exception leaves the ID set, and assigning the same
				// value again will not retry.
				if(languageID!=value) 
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
		#endregion
		#region member for static property
		private static volatile FrmCanManagerLanguage langFrmCanManager = null;
		private static object syncRoot = new Object();
		#endregion
		#region Get Static Instance
		/// <summary>
		/// Double-checked locking. The first test avoids locking once the instance exists. The
		/// second test, inside the lock, keeps a racing thread from creating a second instance.
		/// </summary>
		public static FrmCanManagerLanguage Instance()
		{
			if(langFrmCanManager == null)
			{
				lock(syncRoot)
				{
					if(langFrmCanManager == null)
					{
						langFrmCanManager = new FrmCanManagerLanguage();
					}
				}
			}
			return langFrmCanManager;
		}
		#endregion


		#region Constructors
		private FrmCanManagerLanguage()
		{		
			//FrmCanManager
			caption						= "Can Management";
			tabCan_Text					= "Can Management";
			tabCanPreFill_Text			= "Prefilled can Management";
			lbdlvCans_List_Name			= "Name";
			lbdlvCans_List_Capacity		= "Capacity";
			lbdlvCans_List_Unit			= "Unit";
			lbdlvCanPreFills_List_Name	= "Name";
			lbdlvCanPreFills_List_Capacity = "Capacity";
			lbdlvCanPreFills_List_Base	= "Base Paint";
			lbdlvCanPreFills_List_Precent = "Filling Percent";

			// The lists are filled after the defaults are set, because Add stores whatever string
			// the field holds at that moment. Reassigning a field later does not change an entry
			// already in a list.
			lbdlvCans_List = new ArrayList();
			lbdlvCans_List.Add(lbdlvCans_List_Name);
			lbdlvCans_List.Add(lbdlvCans_List_Capacity);
			lbdlvCans_List.Add(lbdlvCans_List_Unit);
			lbdlvCanPreFills_List = new ArrayList();
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Name);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Capacity);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Base);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Precent);
			
			// Created last. If this throws, Instance() throws and the static field stays null.
			lan = new LanguageManager(Systems.PublicManager.ConfigurationMain.LanguagePath,Systems.PublicManager.ConfigurationMain.LanguageProjectDispense,Systems.PublicManager.ConfigurationMain.LanguageUnitForm);
		}
		#endregion

		#region Language Variable
		private LanguageManager lan ;
		#endregion

		#region Language Function
		private void GetInfoForLanguage()
		{

			// The lookups below pass only a key, so the locale and form name are set on the
			// manager first.
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME; 
			GetValueForLanguage(lan,CAPTION							, ref caption);
			GetValueForLanguage(lan,TABCAN_TEXT						, ref tabCan_Text);
			GetValueForLanguage(lan,TABCANPREFILL_TEXT				, ref tabCanPreFill_Text);
			GetValueForLanguage(lan,LBDLVCANS_LIST_NAME				, ref lbdlvCans_List_Name);
			GetValueForLanguage(lan,LBDLVCANS_LIST_CAPACITY			, ref lbdlvCans_List_Capacity);
			GetValueForLanguage(lan,LBDLVCANS_LIST_UNIT				, ref lbdlvCans_List_Unit);
			GetValueForLanguage(lan,LBDLVCANPREFILLS_LIST_NAME		, ref lbdlvCanPreFills_List_Name);
			GetValueForLanguage(lan,LBDLVCANPREFILLS_LIST_CAPACITY	, ref lbdlvCanPreFills_List_Capacity);
			GetValueForLanguage(lan,LBDLVCANPREFILLS_LIST_BASE		, ref lbdlvCanPreFills_List_Base);
			GetValueForLanguage(lan,LBDLVCANPREFILLS_LIST_PRECENT	, ref lbdlvCanPreFills_List_Precent);

			// Fresh lists are created instead of editing the old ones. If any lookup above throws,
			// this rebuild is skipped. The lists then keep the previous texts, even though some
			// fields may already hold translations.
			lbdlvCans_List = new ArrayList();
			lbdlvCans_List.Add(lbdlvCans_List_Name);
			lbdlvCans_List.Add(lbdlvCans_List_Capacity);
			lbdlvCans_List.Add(lbdlvCans_List_Unit);
			lbdlvCanPreFills_List = new ArrayList();
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Name);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Capacity);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Base);
			lbdlvCanPreFills_List.Add(lbdlvCanPreFills_List_Precent);
		}

		/// <summary>
		/// Replaces the field only when the manager returns non-null. A null result leaves the
		/// previous text, such as "Base Paint", in place.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value) 
		{
			string valueTemp;
			valueTemp = lan.TranslateClassName(key);
			if(valueTemp!=null)
				value = valueTemp;
		}
		#endregion
	}
}
