/*
 * Keeps the texts of the FrmUserPwd form in one shared instance. The private constructor supplies
 * English defaults. When LanguageID changes to a new value, they are replaced by translations
 * looked up under the FrmUserPwd class name. Callers reach it through Instance() and read each
 * text from a read-only property.
 */
using System;
using ConfigurationMain = SollaTra.Systems.PublicManager.ConfigurationMain;
namespace SollaTra.Language
{
	/// <summary>
	/// Summary description for FrmUserPwdLanguage.
	/// </summary>
	public class FrmUserPwdLanguage
	{
		private const string CAPTION="caption";
		private const string FORMNAME="FrmUserPwd";
		private const string GPMAIN_GROUPTITLE="gpMain_GroupTitle";
		private const string LBLOLDPASS_TEXT="lblOldPass_Text";	
		private const string LBLNEWPASS_TEXT="lblNewPass_Text";
		private const string LBLFRIMPASS_TEXT="lblFrimPass_Text";
		private const string VBTNOK_TEXT="vBtnOK_Text";
		private const string VBTNCANCEL_TEXT="vBtnCancel_Text";
		
		/// <summary>
		/// Lazily created single instance, guarded by syncRoot in Instance().
		/// </summary>
		private static volatile FrmUserPwdLanguage langFrmUserPwd=null;
		private static object syncRoot= new Object();
		
		
		
		private LanguageManager lan;
		private int languageID;
		
		private string gpMain_GroupTitle;
		private string lblOldPass_Text;		
		private string lblNewPass_Text;
		private string lblFrimPass_Text;
		private string vBtnOK_Text;
		private string vBtnCancel_Text;
		private string caption;
		
		public int LanguageID
		{
			set
			{
				// A repeated ID is ignored. The ID is stored before reloading and any exception
				// from the lookup is swallowed, so some texts may stay in the previous language.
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
		public string GpMain_GroupTitle
		{
			get { return gpMain_GroupTitle;}
		}
		public string LblOldPass_Text
		{
			get { return lblOldPass_Text;}
		}
		public string LblNewPass_Text
		{
			get { return lblNewPass_Text;}
		}
		public string LblFrimPass_Text
		{
			get { return lblFrimPass_Text;}
		}
		public string VBtnOK_Text
		{
			get { return vBtnOK_Text;}
		}
		public string VBtnCancel_Text
		{
			get { return vBtnCancel_Text;}
		}
		public string Caption
		{
			get { return caption;}
		}


		/// <summary>
		/// The inner null check runs under the lock, so only one thread constructs the instance.
		/// </summary>
		public static FrmUserPwdLanguage Instance()
		{
			if (langFrmUserPwd==null)
			{
				lock (syncRoot)
				{
					if (langFrmUserPwd==null)
						langFrmUserPwd= new FrmUserPwdLanguage();
				}
			}
			return langFrmUserPwd;
		}

		/// <summary>
		/// Gives all seven texts an English default, so no property returns null before or after a
		/// language is loaded.
		/// </summary>
		private FrmUserPwdLanguage()
		{
			caption="User Management";
			gpMain_GroupTitle="Password";
			lblOldPass_Text="Old Pass";			
			lblNewPass_Text="New Pass";
			lblFrimPass_Text="Frim Pass";			
			vBtnOK_Text="OK";
			vBtnCancel_Text="Cancel";
			
			lan= new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}

		/// <summary>
		/// Reads the seven texts in sequence; an exception partway through leaves the earlier ones
		/// translated and the later ones unchanged.
		/// </summary>
		private void GetInfoForLanguage()
		{
			
			lan.LanguageLocaleID= languageID;
			lan.ClassName = FORMNAME;
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,GPMAIN_GROUPTITLE,ref gpMain_GroupTitle);
			GetValueForLanguage(lan,LBLOLDPASS_TEXT,ref lblOldPass_Text);
			GetValueForLanguage(lan,LBLNEWPASS_TEXT,ref lblNewPass_Text);
			GetValueForLanguage(lan,LBLFRIMPASS_TEXT,ref lblFrimPass_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT,ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT,ref vBtnCancel_Text);
		}

		/// <summary>
		/// Only a non-null translation replaces the current text.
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
