/*
 * Holds the display texts for the can information form and replaces them with translations when
 * the language changes. Instance() returns one shared object. Its constructor fills every text
 * with an English default and builds a LanguageManager from three ConfigurationMain values.
 * Assigning a different LanguageID points that manager at the new locale and this form's name,
 * then looks up each key. Where a lookup returns null, the current text is kept. The getters only
 * read the stored fields, so a form should read them after it sets LanguageID.
 */
using System;

namespace SollaTra.Language
{
	public class FrmCanInfoLanguage
	{

		#region Language Constant
		//FrmCanInfo
		private const string CAPTION						= "caption";
		/// <summary>
		/// Name set as the manager's ClassName before any key is looked up. All keys below are
		/// resolved under this name.
		/// </summary>
		private const string FROMNAME						= "FrmCanInfo"; 
		private const string GPMAIN_ADD_GROUPTTILE			= "gpMain_Add_GroupTitle";
		private const string GPMAIN_UPDATE_GROUPTTILE		= "gpMain_Update_GroupTitle";
		private const string GPMAIN_BROWSE_GROUPTTILE		= "gpMain_Browse_GroupTitle";
		private const string LBLNAME_TEXT					= "lblName_Text";
		private const string LBLSIZE_TEXT					= "lblSize_Text";
		private const string LBLUNIT_TEXT					= "lblUnit_Text";
		private const string VBTNOK_TEXT					= "vBtnOK_Text";
		private const string VBTNCANCEL_Text				= "vBtnCancel_Text";
		#endregion

		#region Language Value Property
		//FrmCanInfo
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

		private string lblName_Text;

		public string LblName_Text
		{
			get	{return lblName_Text;}
		}

		private string lblSize_Text;

		public string LblSize_Text
		{
			get	{return lblSize_Text;}
		}

		private string lblUnit_Text;

		public string LblUnit_Text
		{
			get	{return lblUnit_Text;}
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
		/// Starts at 0. On a fresh instance, assigning 0 changes nothing and the English defaults
		/// stay.
		/// </summary>
		private int languageID ;
		public int LanguageID
		{
			get {return languageID;}
			set 
			{
				// Only a changed ID triggers the lookups, so setting the same ID twice does no
				// work. The ID is stored before the lookups run. If one of them throws, the
				// exception is swallowed: the new ID stays recorded, earlier fields may already be
				// translated and the rest keep their old text. Setting that same ID again will not
				// retry.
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
		/// Declared volatile so that a thread seeing a non-null reference outside the lock also
		/// sees a fully built instance.
		/// </summary>
		private static volatile FrmCanInfoLanguage langFrmCanInfo = null;
		private static object syncRoot = new Object();
		#endregion
		#region Get Static Instance
		public static FrmCanInfoLanguage Instance()
		{
			// Double-checked locking. The outer test skips the lock once the instance exists. The
			// inner test stops two threads that both passed the outer test from each building an
			// instance.
			if(langFrmCanInfo == null)
			{
				lock(syncRoot)
				{
					if(langFrmCanInfo == null)
					{
						langFrmCanInfo = new FrmCanInfoLanguage();
					}
				}
			}
			return langFrmCanInfo;
		}
		#endregion

		#region Constructors
		private FrmCanInfoLanguage()
		{					
			//FrmCanInfo
			caption						= "Can Information";
			gpMain_Add_GroupTitle		= "New";
			gpMain_Update_GroupTitle	= "Edit";
			gpMain_Browse_GroupTitle	= "Info";
			lblName_Text				= "Name";
			lblSize_Text				= "Capacity";
			lblUnit_Text				= "Unit";
			vBtnOK_Text					= "OK";
			vBtnCancel_Text				= "Cancel";

			// Created after the defaults are set. If this throws, the exception leaves Instance()
			// and the static field stays null, so the next call tries again.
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
			lan.ClassName = FROMNAME; 
			GetValueForLanguage(lan,CAPTION						, ref caption);
			GetValueForLanguage(lan,GPMAIN_ADD_GROUPTTILE		, ref gpMain_Add_GroupTitle);
			GetValueForLanguage(lan,GPMAIN_UPDATE_GROUPTTILE	, ref gpMain_Update_GroupTitle);
			GetValueForLanguage(lan,GPMAIN_BROWSE_GROUPTTILE	, ref gpMain_Browse_GroupTitle);
			GetValueForLanguage(lan,LBLNAME_TEXT				, ref lblName_Text);
			GetValueForLanguage(lan,LBLSIZE_TEXT				, ref lblSize_Text);
			GetValueForLanguage(lan,LBLUNIT_TEXT				, ref lblUnit_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT					, ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_Text				, ref vBtnCancel_Text);
		}

		/// <summary>
		/// Writes through ref only when the manager returns non-null. Otherwise the field keeps
		/// whatever it held, whether the English default or an earlier language's text. Example: if
		/// the lookup for lblUnit_Text returns null, LblUnit_Text stays "Unit".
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
