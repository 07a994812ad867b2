/*
 * Holds the texts for the component information form: caption, group titles, labels, buttons, and
 * a list of four component type names exposed as an ArrayList. The constructor sets English
 * defaults, builds the type list from them and creates a LanguageManager from ConfigurationMain.
 * Instance() returns one shared object built this way. Changing LanguageID, or calling the public
 * GetInfoForLanguage, looks up every key under this form's name and keeps the old text where a
 * lookup returns null. It then replaces the type list with a new one built from the updated names.
 * Both the constructor and GetInfoForLanguage are public.
 */
using System;
using System.Collections;

namespace SollaTra.Language
{
	public class FrmComponentInfoLanguage
	{

		#region Language Constant
		//FrmComponentInfo
		private const string CAPTION								= "caption";
		/// <summary>
		/// Name given to the manager as ClassName. All keys below, including the type list keys,
		/// are looked up under it.
		/// </summary>
		private const string FORMNAME								= "FrmComponentInfo"; 
		private const string GPMAIN_ADD_GROUPTITLE					= "gpMain_Add_GroupTitle";  
		private const string GPMAIN_UPDATE_GROUPTITLE				= "gpMain_Update_GroupTitle";   
		private const string GPMAIN_BROWSE_GROUPTITLE				= "gpMain_Browse_GroupTitle";   
		private const string GPCOLOR_GROUP_TITLE					= "gpColor_GroupTitle";         
		private const string LBLCODE_TEXT							= "lblCode_Text";			   
		private const string LBLNAME_TEXT							= "lblName_Text";              
		private const string LBLTYPE_TEXT							= "lblType_Text";              
		private const string LBLPRIORITY_TEXT						= "lblPriority_Text";          
		private const string LBLDENSITY_TEXT						= "lblDensity_Text";           
		private const string LBLPRICE_TEXT							= "lblPrice_Text";             
		private const string LBLSURCHARGE_TEXT						= "lblSurcharge_Text";         
		private const string LBLNOTE_TEXT							= "lblNote_Text";              
		private const string VBTNOK_TEXT							= "vBtnOK_Text";               
		private const string VBTNCANCEL_TEXT						= "vBtnCancel_Text";
		/// <summary>
		/// Keys for the four entries of the type list. They are looked up like the label keys, but
		/// their results reach callers only through Component_Type_List.
		/// </summary>
		private const string COMPONENT_TYPE_LIST_COLORANT			= "component_Type_List_Colorant";
		private const string COMPONENT_TYPE_LIST_BASE				= "component_Type_List_Base";    
		private const string COMPONENT_TYPE_LIST_PREFILLED			= "component_Type_List_Prefilled";
		private const string COMPONENT_TYPE_LIST_MANUAL				= "component_Type_List_Manual";   
		#endregion

		#region Language Value Property
		//FrmComponentInfo
		private string caption;

		public string Caption
		{
			get	{return caption;}
		}

		private string gpMain_Add_GroupTitle;

		public string GpMain_Add_GroupTitle
		{
			get	{return gpMain_Add_GroupTitle;}
		}

		private string gpMain_Update_GroupTitle;

		public string GpMain_Update_GroupTitle
		{
			get	{return gpMain_Update_GroupTitle;}
		}

		private string gpMain_Browse_GroupTitle;

		public string GpMain_Browse_GroupTitle
		{
			get	{return gpMain_Browse_GroupTitle;}
		}

		private string gpColor_GroupTitle;

		public string GpColor_GroupTitle
		{
			get	{return gpColor_GroupTitle;}
		}

		private string lblCode_Text;

		public string LblCode_Text
		{
			get	{return lblCode_Text;}
		}

		private string lblName_Text;

		public string LblName_Text
		{
			get	{return lblName_Text;}
		}

		private string lblType_Text;

		public string LblType_Text
		{
			get	{return lblType_Text;}
		}

		private string lblPriority_Text;

		public string LblPriority_Text
		{
			get	{return lblPriority_Text;}
		}

		private string lblDensity_Text;

		public string LblDensity_Text
		{
			get	{return lblDensity_Text;}
		}

		private string lblPrice_Text;

		public string LblPrice_Text
		{
			get	{return lblPrice_Text;}
		}

		private string lblSurcharge_Text;

		public string LblSurcharge_Text
		{
			get	{return lblSurcharge_Text;}
		}

		private string lblNote_Text;

		public string LblNote_Text
		{
			get	{return lblNote_Text;}
		}

		private string vBtnOK_Text;

		public string VBtnOK_Text
		{
			get	{return vBtnOK_Text;}
		}

		private string vBtnCancel_Text;

		public string VBtnCancel_Text
		{
			get	{return vBtnCancel_Text;}
		}
		
		/// <summary>
		/// Type names in the order Colorant, Base, Prefilled, Manual, at indexes 0 to 3. The
		/// constructor and GetInfoForLanguage add them in the same order, so an index names the
		/// same type in every language. Each reload assigns a new list, so a reference taken
		/// earlier keeps the old names.
		/// </summary>
		private ArrayList component_Type_List;

		public ArrayList Component_Type_List
		{
			get	{return component_Type_List;}
		}

		/// <summary>
		/// Backing strings for the type list. They have no getters, and changing one alone does not
		/// alter an existing list.
		/// </summary>
		private string component_Type_List_Colorant;
		private string component_Type_List_Base;
		private string component_Type_List_Prefilled;
		private string component_Type_List_Manual;
		#endregion

		#region Language Get Set Property
		private int languageID ;
		public int LanguageID
		{
			get {return languageID;}
			set 
			{
				// A changed ID is saved before the lookups. If one throws, the swallowed exception
				// leaves the ID set and possibly a mix of translated and old texts. Assigning that
				// same ID again does not retry, though calling GetInfoForLanguage directly does.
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
		/// <summary>
		/// Declared volatile so the unlocked read in Instance() sees the object only after its
		/// constructor has finished.
		/// </summary>
		private static volatile FrmComponentInfoLanguage langFrmComponentInfo = null;
		private static object syncRoot = new Object();
		#endregion
		#region Get Static Instance
		/// <summary>
		/// The outer test avoids the lock on every call after creation. The inner test, under the
		/// lock, makes sure only one instance is ever stored.
		/// </summary>
		public static FrmComponentInfoLanguage Instance()
		{
			if(langFrmComponentInfo == null)
			{
				lock(syncRoot)
				{
					if(langFrmComponentInfo == null)
					{
						langFrmComponentInfo = new FrmComponentInfoLanguage();
					}
				}
			}
			return langFrmComponentInfo;
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Public, so code may create extra instances with their own manager and language ID. Those
		/// are independent of the one returned by Instance().
		/// </summary>
		public FrmComponentInfoLanguage()
		{					

			//FrmComponentInfo
			caption							= "Component Management";
			gpMain_Add_GroupTitle			= "New";			
			gpMain_Update_GroupTitle		= "Edit";	
			gpMain_Browse_GroupTitle		= "Info";
			gpColor_GroupTitle				= "Color";
			lblCode_Text					= "Code";				
			lblName_Text					= "Name";			
			lblType_Text					= "Type";			
			lblPriority_Text				= "Priority";		
			lblDensity_Text					= "Density";		
			lblPrice_Text					= "Price";			
			lblSurcharge_Text				= "Surcharge";		
			lblNote_Text					= "Comment";			
			vBtnOK_Text						= "OK";				    
			vBtnCancel_Text					= "Cancel";			

  			component_Type_List_Colorant	= "Colorant";		
			component_Type_List_Base		= "Base";			
			component_Type_List_Prefilled	= "Prefilled";		
			component_Type_List_Manual		= "Manual";
			// Filled after the four names are set, because Add stores the string each field holds
			// at that moment. For example, the entry at index 1 is "Base".
			component_Type_List				= new ArrayList();
			component_Type_List.Add(component_Type_List_Colorant);
			component_Type_List.Add(component_Type_List_Base);
			component_Type_List.Add(component_Type_List_Prefilled);
			component_Type_List.Add(component_Type_List_Manual);

			// Created last. If it throws, the constructor fails and Instance() stores nothing.
			lan = new LanguageManager(Systems.PublicManager.ConfigurationMain.LanguagePath,Systems.PublicManager.ConfigurationMain.LanguageProjectDispense,Systems.PublicManager.ConfigurationMain.LanguageUnitForm);
		}
		#endregion

		#region Language Variable
		private LanguageManager lan ;
		#endregion

		#region Language Function
		/// <summary>
		/// Public. A direct call reruns all lookups for the current LanguageID whether or not it
		/// changed. Exceptions from the manager are not caught here, so they reach the caller.
		/// </summary>
		public void GetInfoForLanguage()
		{
			// The lookups pass only a key, so the locale and form name must be set on the manager
			// before them.
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME; 
			GetValueForLanguage(lan,CAPTION							, ref caption);
			GetValueForLanguage(lan,GPMAIN_ADD_GROUPTITLE			, ref gpMain_Add_GroupTitle);
			GetValueForLanguage(lan,GPMAIN_UPDATE_GROUPTITLE		, ref gpMain_Update_GroupTitle);
			GetValueForLanguage(lan,GPMAIN_BROWSE_GROUPTITLE		, ref gpMain_Browse_GroupTitle);
			GetValueForLanguage(lan,GPCOLOR_GROUP_TITLE				, ref gpColor_GroupTitle);
			GetValueForLanguage(lan,LBLCODE_TEXT					, ref lblCode_Text);
			GetValueForLanguage(lan,LBLNAME_TEXT					, ref lblName_Text);
			GetValueForLanguage(lan,LBLTYPE_TEXT					, ref lblType_Text);
			GetValueForLanguage(lan,LBLPRIORITY_TEXT				, ref lblPriority_Text);
			GetValueForLanguage(lan,LBLDENSITY_TEXT					, ref lblDensity_Text);
			GetValueForLanguage(lan,LBLPRICE_TEXT					, ref lblPrice_Text);
			GetValueForLanguage(lan,LBLSURCHARGE_TEXT				, ref lblSurcharge_Text);
			GetValueForLanguage(lan,LBLNOTE_TEXT					, ref lblNote_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT						, ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT					, ref vBtnCancel_Text);
			GetValueForLanguage(lan,COMPONENT_TYPE_LIST_COLORANT	, ref component_Type_List_Colorant);
			GetValueForLanguage(lan,COMPONENT_TYPE_LIST_BASE		, ref component_Type_List_Base);
			GetValueForLanguage(lan,COMPONENT_TYPE_LIST_PREFILLED	, ref component_Type_List_Prefilled);
			GetValueForLanguage(lan,COMPONENT_TYPE_LIST_MANUAL		, ref component_Type_List_Manual);
			// A fresh list is built from the updated names instead of editing the old one. If any
			// lookup above throws, this step is skipped and the previous list stays in place.
			component_Type_List = new ArrayList();
			component_Type_List.Add(component_Type_List_Colorant);
			component_Type_List.Add(component_Type_List_Base);
			component_Type_List.Add(component_Type_List_Prefilled);
			component_Type_List.Add(component_Type_List_Manual);
		}

		/// <summary>
		/// Replaces the field only on a non-null result. If the lookup for
		/// component_Type_List_Manual returns null, index 3 of the rebuilt list is still "Manual"
		/// or the previous translation.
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
