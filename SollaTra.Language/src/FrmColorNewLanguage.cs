/*
 * Provides the texts for the new formula code form: a caption, one group title, two labels and the
 * OK/Cancel buttons. Instance() returns one shared object that starts with English defaults.
 * Setting a different LanguageID reloads each text through a LanguageManager built from
 * ConfigurationMain, and keeps the old value where a lookup returns null.
 */
using System;

namespace SollaTra.Language
{
	public class FrmColorNewLanguage
	{

		#region Language Constant
		//FrmColorNew
		private const string CAPTION						= "caption";
		/// <summary>
		/// Set as the manager's ClassName so that every key here is resolved under this form's
		/// name.
		/// </summary>
		private const string FORMNAME						= "FrmColorNew"; 
		private const string GPAMAIN_GROUPTITLE				= "gpMain_GroupTitle";  
		private const string LBLCODE_TEXT					= "lblCode_Text";			      
		private const string LBLNAME_TEXT					= "lblName_Text";
		private const string VBTNOK_TEXT					= "vBtnOK_Text";
		private const string VBTNCANCEL_TEXT				= "vBtnCancel_Text";
		#endregion

		#region Language Value Property
		//FrmColorNew
		private string caption;

		public string Caption
		{
			get	{return caption;}
		}

		private string gpMain_GroupTitle;

		public string GpMain_GroupTitle
		{
			get	{return gpMain_GroupTitle;}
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
		private int languageID ;
		public int LanguageID
		{
			get {return languageID;}
			set 
			{
				// Only a new ID reloads the texts. The ID is saved first and exceptions are
				// swallowed, so a failed reload is not retried by assigning the same ID.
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
		private static volatile FrmColorNewLanguage langFrmColorNew = null;
		private static object syncRoot = new Object();
		#endregion
		#region Get Static Instance
		/// <summary>
		/// Double-checked locking. After creation, no lock is taken. The inner test keeps two
		/// racing threads from both creating an instance.
		/// </summary>
		public static FrmColorNewLanguage Instance()
		{
			if(langFrmColorNew == null)
			{
				lock(syncRoot)
				{
					if(langFrmColorNew == null)
					{
						langFrmColorNew = new FrmColorNewLanguage();
					}
				}
			}
			return langFrmColorNew;
		}
		#endregion
		#region Constructors
		private FrmColorNewLanguage()
		{						
			//FrmColorNew
			caption						= "Formula Code Management";
			gpMain_GroupTitle			= "New";			      
			lblCode_Text				= "Formula Code";			
			lblName_Text				= "Formula Name";		
			vBtnOK_Text					= "OK";
			vBtnCancel_Text				= "Cancel";						

			// Built after the defaults. A failure here propagates out of Instance() and leaves the
			// static field null.
			lan = new LanguageManager(Systems.PublicManager.ConfigurationMain.LanguagePath,Systems.PublicManager.ConfigurationMain.LanguageProjectDispense,Systems.PublicManager.ConfigurationMain.LanguageUnitForm);
		}
		#endregion

		#region Language Variable
		private LanguageManager lan ;
		#endregion

		#region Language Function
		private void GetInfoForLanguage()
		{
			// The lookups pass only a key, so the locale and form name are placed on the manager
			// first.
			lan.LanguageLocaleID = languageID;
			lan.ClassName = FORMNAME; 
			GetValueForLanguage(lan,CAPTION				, ref caption);
			GetValueForLanguage(lan,GPAMAIN_GROUPTITLE	, ref gpMain_GroupTitle);
			GetValueForLanguage(lan,LBLCODE_TEXT		, ref lblCode_Text);
			GetValueForLanguage(lan,LBLNAME_TEXT		, ref lblName_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT			, ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT		, ref vBtnCancel_Text);
		}

		/// <summary>
		/// A null result leaves the field unchanged, so "Formula Code" or an earlier translation
		/// stays in place.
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
