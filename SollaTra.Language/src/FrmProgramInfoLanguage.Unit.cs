/*
 * Supplies localized text for the program-info form: its caption, group titles, field labels,
 * checkbox and button text, and validation messages about the name and path. Instance() creates
 * one shared object. Its constructor fills every string with English text and builds a
 * LanguageManager from ConfigurationMain settings. Setting LanguageID to a new value points that
 * manager at the locale and the form name FrmProgramInfo, then looks up each string by key. Any
 * key that yields null keeps its current text. The read-only properties only return the fields, so
 * callers should set LanguageID before reading them.
 */
namespace SollaTra.Language
{
	using System;

	using SollaTra.Systems.PublicManager;
	public class FrmProgramInfoLanguage
	{
		/// <summary> the name of Component caption/// </summary>
		private const string CAPTION="Caption";
		/// <summary> the name of form/// </summary>
		private const string FORMNAME="FrmProgramInfo";
		/// <summary>
		/// Each key's text equals the name of the field that GetInfoForLanguage fills with it, e.g.
		/// LBLPATH_TEXT fills lblPath_Text.
		/// </summary>
		private const string GPMAIN_ADD_GROUPTITLE="gpMain_Add_GroupTitle";
		private const string GPMAIN_UPDATE_GROUPTITLE="gpMain_Update_GroupTitle";
		private const string LBLNAME_TEXT="lblName_Text";
		private const string LBLPATH_TEXT="lblPath_Text";
		private const string LBLNOTE_TEXT="lblNote_Text";
		private const string HELPEXISTNAME_TEXT="helpExistName_Text";
		private const string HELPNULLNAME_TEXT="helpNullName_Text";
		private const string HELPNULLPATH_TEXT="helpNullPath_Text";
		private	const string CHECKCLOSE_TEXT="checkClose_Text";
		private const string VBTNOK_TEXT="vBtnOK_Text";
		private const string VBTNCANCEL_TEXT="vBtnCancel_Text";
		private	const string VBTNBROWSE_TEXT="vBtnBrowse_Text";
		
		/// <summary> 
		/// language instance/// </summary>
		private LanguageManager lan;

		/// <summary>
		/// Starts at 0, so setting LanguageID to 0 before any other value triggers no lookup and
		/// the English defaults stay.
		/// </summary>
		private int languageID;

		private string caption;
		private string gpMain_Add_GroupTitle;
		private string gpMain_Update_GroupTitle;
		private string gpMain_Browse_GroupTitle;
		private string lblName_Text;
		private string lblPath_Text;
		private string lblNote_Text;
		private string checkClose_Text;
		private string vBtnOK_Text;
		private string vBtnCancel_Text;
		private string vBtnBrowse_Text;
		private string helpExistName_Text;
		private string helpNullName_Text;
		private string helpNullPath_Text;

		public int LanguageID
		{
			get
			{
				return languageID;
			}
			set
			{
				// Only a changed ID triggers a reload; setting the same ID twice looks strings up
				// just once.
				if(languageID!=value)
				{
					languageID=value;
					// Any exception from the lookup is swallowed. Strings read before the failure
					// keep their new text and the rest keep their earlier text. Because languageID
					// already holds the new value, setting it again does not retry.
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
	#region for Language
		public string CheckClose_Text
		{
			get
			{
				return checkClose_Text;
			}
		}

		public string Caption
		{
			get
			{
				return caption;
			}
		}

		public string GpMain_Add_GroupTitle
		{
			get
			{
				return gpMain_Add_GroupTitle;
			}
		}

		public string GpMain_Update_GroupTitle
		{
			get
			{
				return gpMain_Update_GroupTitle;
			}
		}

		public string HelpExistName_Text
		{
			get
			{
				return helpExistName_Text;
			}
		}

		public string HelpNullName_Text
		{
			get
			{
				return helpNullName_Text;
			}
		}

		public string HelpNullPath_Text
		{
			get
			{
				return helpNullPath_Text;
			}
		}

		public string LblName_Text
		{
			get
			{
				return lblName_Text;
			}
		}

		public string LblPath_Text
		{
			get
			{
				return lblPath_Text;
			}
		}

		public string LblNote_Text
		{
			get
			{
				return lblNote_Text;
			}
		}

		public string VBtnOK_Text
		{
			get
			{
				return vBtnOK_Text;
			}
		}

		public string VBtnCancel_Text
		{
			get
			{
				return vBtnCancel_Text;
			}
		}

		public string VBtnBrowse_Text
		{
			get
			{
				return vBtnBrowse_Text;
			}
		}

	#endregion


		/// <summary>
		/// Holds the single instance; volatile together with the double check in Instance() keeps
		/// racing threads from each creating one.
		/// </summary>
		private static volatile FrmProgramInfoLanguage langFrmProgramInfo = null;
		private static object syncRoot = new Object();
		
		public static FrmProgramInfoLanguage Instance()
		{
			// The outer check skips the lock once the instance exists; the inner check stops a
			// thread that waited on the lock from creating a second object.
			if(langFrmProgramInfo == null) 
			{
				lock(syncRoot) 
				{
					if(langFrmProgramInfo == null) 
					{
						langFrmProgramInfo=new FrmProgramInfoLanguage();
					}
				}
			}
			return langFrmProgramInfo;
		}

		/// <summary>
		/// Private so objects come only from Instance(); the English texts set here stay in use
		/// until a lookup returns a value for their key.
		/// </summary>
		private FrmProgramInfoLanguage()
		{
			this.caption="Program Management";
			this.gpMain_Add_GroupTitle="New";
			this.gpMain_Update_GroupTitle="Edit";
			this.lblName_Text="Name";
			this.lblPath_Text="Path";
			this.lblNote_Text="Comment";
			this.checkClose_Text="Close Main Program";
			this.helpExistName_Text="the name is exist,please to check";
			this.helpNullName_Text="the name is empty,please to check";
			this.helpNullPath_Text="the path is empty or error,please to check";
			this.vBtnOK_Text="OK";
			this.vBtnCancel_Text="Cancel";
			this.vBtnBrowse_Text="Browse";
			this.lan=new  LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}

		/// <summary>
		/// get Language info From LanguageManager
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Locale and class name must be set before the lookups, because TranslateClassName is
			// given only the key.
			lan.LanguageLocaleID=languageID;//set Language
			lan.ClassName= FORMNAME;//set form
			GetValueForLanguage(lan,CAPTION, ref caption);
			GetValueForLanguage(lan,GPMAIN_ADD_GROUPTITLE, ref gpMain_Add_GroupTitle);
			GetValueForLanguage(lan,GPMAIN_UPDATE_GROUPTITLE, ref gpMain_Update_GroupTitle);
			GetValueForLanguage(lan,LBLNAME_TEXT, ref lblName_Text);
			GetValueForLanguage(lan,LBLPATH_TEXT, ref lblPath_Text);
			GetValueForLanguage(lan,LBLNOTE_TEXT, ref lblNote_Text);
			GetValueForLanguage(lan,HELPEXISTNAME_TEXT, ref helpExistName_Text);
			GetValueForLanguage(lan,HELPNULLNAME_TEXT, ref helpNullName_Text);
			GetValueForLanguage(lan,HELPNULLPATH_TEXT, ref helpNullPath_Text);
			GetValueForLanguage(lan,CHECKCLOSE_TEXT, ref checkClose_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT, ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT, ref vBtnCancel_Text);
			GetValueForLanguage(lan,VBTNBROWSE_TEXT, ref vBtnBrowse_Text);
		}

		/// <summary>
		/// translate Value
		/// </summary>
		/// <param name="key">key</param>
		/// <param name="value">value</param>
		/// <param name="lan">instance of LanguageManager</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			// A null result leaves the ref field unchanged, so a missing translation falls back to
			// the text already held: the English default, or a value from an earlier language.
			string str=lan.TranslateClassName(key);
			if (str!=null)
			{
				value=str;
			}
		}
	}
}
