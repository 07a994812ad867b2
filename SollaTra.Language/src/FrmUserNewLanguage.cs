/*
 * Provides the caption, label and button texts of the FrmUserNew form through one lazily created
 * instance. The constructor fills English defaults and creates a LanguageManager. Setting
 * LanguageID to a different value looks up each text by key under the FrmUserNew class name, and a
 * default is replaced only where a translation is found. Unlike the user info and user manager
 * text classes, it exposes no list texts.
 */
using System;
using ConfigurationMain = SollaTra.Systems.PublicManager.ConfigurationMain;
namespace SollaTra.Language
{
	/// <summary>
	/// Summary description for FrmUserNewLanguage.
	/// </summary>
	public class FrmUserNewLanguage
	{
		
		private const string FORMNAME="FrmUserNew";
		private const string CAPTION="caption";
		private const string GPMAIN_GROUPTITLE="gpMain_GroupTitle";
		private const string LBLUSERNAME_TEXT="lblUserName_Text";	
		private const string LBLUSERGROUP_TEXT="lblUserGroup_Text";
		private const string LBLUSERPASS_TEXT="lblUserPass_Text";
		/// <summary>
		/// Its string value is the key looked up for the lblUserFrimPass_Text field.
		/// </summary>
		private const string LBLUSERPRIMPASS_TEXT="lblUserFrimPass_Text";
		private const string LBLUSERNOTE_TEXT="lblUserNote_Text";	
		private const string VBTNOK_TEXT="vBtnOK_Text";
		private const string VBTNCANCEL_TEXT="vBtnCancel_Text";
		/// <summary>
		/// Created by Instance() with double-checked locking; volatile so the unlocked read sees
		/// the finished object.
		/// </summary>
		private static volatile FrmUserNewLanguage langFrmUserNew=null;
		private static object syncRoot= new Object();
		
		private LanguageManager lan;
		private int languageID;

		
		private string caption;
		private string gpMain_GroupTitle;
		private string lblUserName_Text;		
		private string lblUserGroup_Text;
		private string lblUserPass_Text;		
		private string lblUserFrimPass_Text;
		private string lblUserNote_Text;		
		private string vBtnOK_Text;
		private string vBtnCancel_Text;

		public int LanguageID
		{
			set
			{
				// No lookup when the value equals the current ID, which includes 0 on a fresh
				// instance. Lookup failures are ignored and the new ID stays stored.
				if(languageID!=value)
				{
					languageID=value;
					try
					{
						GetInfoForLanguage();
					}
					catch{}
				}
			}
			get
			{
				return languageID;
			}
		}
		public string Caption
		{
			get { return caption;}
		}
		public string GpMain_GroupTitle
		{
			get { return gpMain_GroupTitle;}
		}
		public string LblUserName_Text
		{
			get { return lblUserName_Text;}
		}
		public string LblUserGroup_Text
		{
			get { return lblUserGroup_Text;}
		}
		public string LblUserPass_Text
		{
			get { return lblUserPass_Text;}
		}
		public string LblUserFrimPass_Text
		{
			get { return lblUserFrimPass_Text;}
		}
		public string LblUserNote_Text
		{
			get { return lblUserNote_Text;}
		}
		public string VBtnOK_Text
		{
			get { return vBtnOK_Text;}
		}
		public string VBtnCancel_Text
		{
			get { return vBtnCancel_Text;}
		}
		public static FrmUserNewLanguage Instance()
		{
			if (langFrmUserNew==null)
			{
				lock (syncRoot)
				{
					if (langFrmUserNew==null)
						langFrmUserNew= new FrmUserNewLanguage();
				}
			}
			return langFrmUserNew;
		}

		/// <summary>
		/// Only defaults are set here; no translation is loaded until LanguageID is set to a value
		/// other than the current one.
		/// </summary>
		private FrmUserNewLanguage()
		{
			caption="Uesr (New)";
			gpMain_GroupTitle="New";
			lblUserName_Text="Name";			
			lblUserGroup_Text="User Group";
			lblUserPass_Text="Password";			
			lblUserFrimPass_Text="Frim Pass";
			lblUserNote_Text="Comment";		
			vBtnOK_Text="OK";
			vBtnCancel_Text="Cancel";
			
			lan= new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}

		private void GetInfoForLanguage()
		{
			
			// The locale and class name go onto the manager first because every TranslateClassName
			// call below passes only the key.
			lan.LanguageLocaleID= languageID;
			lan.ClassName = FORMNAME;
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,GPMAIN_GROUPTITLE,ref gpMain_GroupTitle);
			GetValueForLanguage(lan,LBLUSERNAME_TEXT,ref lblUserName_Text);
			GetValueForLanguage(lan,LBLUSERGROUP_TEXT,ref lblUserGroup_Text);
			GetValueForLanguage(lan,LBLUSERPASS_TEXT,ref lblUserPass_Text);
			GetValueForLanguage(lan,LBLUSERPRIMPASS_TEXT,ref lblUserFrimPass_Text);
			GetValueForLanguage(lan,LBLUSERNOTE_TEXT,ref lblUserNote_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT,ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT,ref vBtnCancel_Text);
		}

		/// <summary>
		/// A null result leaves the field as it was; any other string replaces it.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string tmpValue =lan.TranslateClassName(key);
			if(tmpValue!=null)
			{
				value = tmpValue;
			}
		}

	}
}
