/*
 * Keeps the texts for the prefilled can information form: its caption, three group titles, four
 * labels and the OK/Cancel buttons. Texts start as English defaults set in the constructor, which
 * also creates a LanguageManager from ConfigurationMain. Setting a new LanguageID reloads every
 * text under this form's name and keeps the old value wherever a lookup returns null. Callers
 * normally reach the shared object through Instance(). Both the constructor and GetInfoForLanguage
 * are public, so separate instances and direct reloads are also possible.
 */
using System;

namespace SollaTra.Language
{
	public class FrmCanPreFillInfoLanguage
	{
		#region Language Constant
		private const string CAPTION						= "caption";
		/// <summary>
		/// Used as the manager's ClassName, so all keys in this class are looked up under this
		/// name.
		/// </summary>
		private const string FORMNAME						= "FrmCanPreFillInfo"; 
		private const string GPAMAIN_ADD_GROUPTITLE			= "gpMain_Add_GroupTitle";
		private const string GPAMAIN_UPDATE_GROUPTITLE		= "gpMain_Update_GroupTitle";
		private const string GPAMAIN_BROWSE_GROUPTITLE		= "gpMain_Browse_GroupTitle";
		private const string LBLCAN_TEXT					= "lblCan_Text";		
		private const string LBLCOMPONENT_TEXT				= "lblComponent_Text";
		private const string LBLPRECENT_TEXT				= "lblPrecent_Text"; 
		private const string LBLPRICE_TEXT					= "lblPrice_Text"; 
		private const string VBTNOK_TEXT					= "vBtnOK_Text";
		private const string VBTNCANCEL_TEXT				= "vBtnCancel_Text";
		#endregion

		#region Language Value Property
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

		private string lblCan_Text;

		public string LblCan_Text
		{
			get	{return lblCan_Text;}
		}
		
		private string lblComponent_Text;

		public string LblComponent_Text
		{
			get	{return lblComponent_Text;}
		}

		private string lblPrecent_Text;

		public string LblPrecent_Text
		{
			get	{return lblPrecent_Text;}
		}

		private string lblPrice_Text;

		public string LblPrice_Text
		{
			get	{return lblPrice_Text;}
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
		#endregion

		#region Language Get Set Property
		/// <summary>
		/// Initial value 0. Assigning 0 to a new instance skips the lookups and keeps the English
		/// texts.
		/// </summary>
		private int languageID ;
		public int LanguageID
		{
			get {return languageID;}
			set 
			{
				// A changed ID is stored and then the lookups run. Any exception from them is
				// swallowed, which leaves the new ID recorded and possibly only some texts
				// translated. Setting the same ID again does not repeat the lookups.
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
		private static volatile FrmCanPreFillInfoLanguage langFrmCanPreFillInfo = null;
		private static object syncRoot = new Object();
		#endregion
		#region Get Static Instance
		/// <summary>
		/// The outer null test lets callers skip the lock once the object exists. The inner test
		/// ensures only the first thread inside the lock creates it.
		/// </summary>
		public static FrmCanPreFillInfoLanguage Instance()
		{
			if(langFrmCanPreFillInfo == null)
			{
				lock(syncRoot)
				{
					if(langFrmCanPreFillInfo == null)
					{
						langFrmCanPreFillInfo = new FrmCanPreFillInfoLanguage();
					}
				}
			}
			return langFrmCanPreFillInfo;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Public, unlike the other form classes' constructors. An instance built here has its own
		/// LanguageManager and language ID, and it does not follow changes made to the one from
		/// Instance().
		/// </summary>
		public FrmCanPreFillInfoLanguage()
		{					
 
			//FrmCanPreFillInfo
			caption						= "Prefilled can management";
			gpMain_Add_GroupTitle		= "New";
			gpMain_Update_GroupTitle	= "Edit";
			gpMain_Browse_GroupTitle	= "Info";
			lblCan_Text					= "Size";
			lblComponent_Text			= "Base";		
			lblPrecent_Text				= "Percent";
			lblPrice_Text				= "Price";
			vBtnOK_Text					= "OK";
			vBtnCancel_Text				= "Cancel";
			
			// Created after the defaults. If it throws, the constructor fails and Instance()
			// leaves the static field null.
			lan = new LanguageManager(Systems.PublicManager.ConfigurationMain.LanguagePath,Systems.PublicManager.ConfigurationMain.LanguageProjectDispense,Systems.PublicManager.ConfigurationMain.LanguageUnitForm);
		}
		#endregion

		#region Language Variable
		private LanguageManager lan ;
		#endregion

		#region Language Function
		/// <summary>
		/// Public. Calling it directly reruns every lookup for the current LanguageID even when the
		/// ID has not changed. Unlike the setter, it lets any exception from the manager reach the
		/// caller.
		/// </summary>
		public void GetInfoForLanguage()
		{
			// Locale and form name are set before the lookups, because the lookups pass only the
			// key.
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME; 
			GetValueForLanguage(lan,CAPTION						, ref caption);
			GetValueForLanguage(lan,GPAMAIN_ADD_GROUPTITLE		, ref gpMain_Add_GroupTitle);
			GetValueForLanguage(lan,GPAMAIN_UPDATE_GROUPTITLE	, ref gpMain_Update_GroupTitle);
			GetValueForLanguage(lan,GPAMAIN_BROWSE_GROUPTITLE	, ref gpMain_Browse_GroupTitle);
			GetValueForLanguage(lan,LBLCAN_TEXT					, ref lblCan_Text);
			GetValueForLanguage(lan,LBLCOMPONENT_TEXT			, ref lblComponent_Text);
			GetValueForLanguage(lan,LBLPRECENT_TEXT				, ref lblPrecent_Text);
			GetValueForLanguage(lan,LBLPRICE_TEXT				, ref lblPrice_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT					, ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT				, ref vBtnCancel_Text);
		}

		/// <summary>
		/// Assigns through ref only for non-null results. For example, a null for lblPrice_Text
		/// keeps LblPrice_Text as "Price" or an earlier translation.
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
