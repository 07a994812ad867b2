/*
 * Holds the texts for the shortcut form, with English defaults set in the private constructor and
 * replaced from the language files for the current LanguageID. Instance() creates the single
 * shared object on first use. Both the LanguageID setter and the public GetInfoForLanguage reload
 * the texts through one LanguageManager under the class name FrmShortCut, leaving any text whose
 * key has no translation unchanged.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// FrmShortCut Chinese/English File
	/// This class must be Singleton.
	/// </summary>
	public class FrmShortCutLanguage
	{
		/// <summary>
		/// Keys looked up in the language files; the caption key here is Caption with a capital C,
		/// exactly as written.
		/// </summary>
		private const string CAPTION = "Caption";
		private const string FORMNAME = "FrmShortCut";
		private const string GPMAIN_GROUPTTILE = "gpMain_GroupTitle";
		private const string LBLMODIFIER_TEXT = "lblModifier_Text";
		private const string LBLKEY_TEXT = "lblKey_Text";
		private const string VBTNRESET_TEXT = "vBtnReset_Text";
		private const string VBTNOK_TEXT = "vBtnOK_Text";
		private const string VBTNCANCEL_TEXT = "vBtnCancel_Text";
		private const string HELPNUMBER_TEXT = "helpNumber_Text";

		//单例对象
		static private volatile FrmShortCutLanguage langFrmShortCut = null;
		static private object syncRoot = new Object();
		
		//语言对象
		private LanguageManager lan;
		
		/// <summary>
		/// 字段
		/// </summary>
		private int languageID;
		private string caption;
		private string gpMain_GroupTitle; 
		private string lblModifier_Text; 
		private string lblKey_Text; 
		private string vBtnReset_Text;
		private string vBtnOK_Text; 
		private string vBtnCancel_Text;
		private string helpNumber_Text;
		
		#region 属性
		
		/// <summary>
		/// 语言ID
		/// </summary>
		public int LanguageID
		{
			get{return languageID;}
			set
			{
				// Reloads only on a changed ID; the initial ID is 0, so assigning 0 first keeps
				// the English defaults. Load failures are swallowed after the new ID is stored, so
				// assigning the same ID again does not retry.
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

		/// <summary>
		/// 窗体ShortCut标题
		/// </summary>
		public string Caption
		{
			get{return caption;}
		}
		
		/// <summary>
		/// gpMain分组标题: Shortcut
		/// </summary>
		public string GpMain_GroupTitle
		{
			get{return gpMain_GroupTitle;}
		}

		/// <summary>
		/// Label of Modifier
		/// </summary>
		public string LblModifier_Text
		{
			get{return lblModifier_Text;}
		}

		/// <summary>
		/// Label of Key
		/// </summary>
		public string LblKey_Text
		{
			get{return lblKey_Text;}
		}

		/// <summary>
		/// Text of Reset button
		/// </summary>
		public string VBtnReset_Text
		{
			get{return vBtnReset_Text;}
		}

		/// <summary>
		/// Text of OK button
		/// </summary>
		public string VBtnOK_Text
		{
			get{return vBtnOK_Text;}
		}

		/// <summary>
		/// Text of Cancel button
		/// </summary>
		public string VBtnCancel_Text
		{
			get{return vBtnCancel_Text;}
		}

		/// <summary>
		/// "The number of shortcut keys, modifier must be!"
		/// </summary>
		public string HelpNumber_Text
		{
			get{return helpNumber_Text;}
		}
		
		#endregion
		
		#region Singleton
		
		/// <summary>
		/// 获当前对象
		/// </summary>
		/// <returns></returns>
		public static FrmShortCutLanguage Instance()
		{
			// Double-checked creation: the unlocked test skips the lock once the object exists,
			// and the locked test stops a second thread from building another instance.
			if(langFrmShortCut == null)
			{
				lock(syncRoot)
				{
					if(langFrmShortCut == null)
					{
						langFrmShortCut = new FrmShortCutLanguage();
					}
				}
			}
			return langFrmShortCut;
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		private FrmShortCutLanguage()
		{
			caption = "Shortcut";
			gpMain_GroupTitle = "Shortcut";
			lblModifier_Text = "Modifier";
			lblKey_Text = "Key";
			vBtnReset_Text = "Reset";
			vBtnOK_Text = "OK";
			vBtnCancel_Text = "Cancel";
			helpNumber_Text = "The number of shortcut keys, modifier must be!";

			// If LanguageManager construction throws, the exception reaches the Instance() caller
			// and no instance is stored.
			lan = new LanguageManager(ConfigurationMain.LanguagePath,
			                          ConfigurationMain.LanguageProjectDispense,
			                          ConfigurationMain.LanguageUnitForm);
		}

		
		/// <summary>
		/// Get information for language
		/// </summary>
		public void GetInfoForLanguage()
		{
			// Unlike the setter, this method is public and unguarded. Calling it directly reloads
			// with the stored ID, even 0, and any exception reaches the caller.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FORMNAME;
			GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			GetValueForLanguage(this.lan, GPMAIN_GROUPTTILE, ref this.gpMain_GroupTitle);
			GetValueForLanguage(this.lan, LBLMODIFIER_TEXT, ref this.lblModifier_Text);
			GetValueForLanguage(this.lan, LBLKEY_TEXT, ref this.lblKey_Text);
			GetValueForLanguage(this.lan, VBTNRESET_TEXT, ref this.vBtnReset_Text);
			GetValueForLanguage(this.lan, VBTNOK_TEXT, ref this.vBtnOK_Text);
			GetValueForLanguage(this.lan, VBTNCANCEL_TEXT, ref this.vBtnCancel_Text);
			GetValueForLanguage(this.lan, HELPNUMBER_TEXT, ref this.helpNumber_Text);
		}


		/// <summary>
		/// Assigns through ref only when a translation is returned, so a missing key keeps the text
		/// already in the field.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string tempValue = lan.TranslateClassName(key);
			if(tempValue != null)
			{
				//如：所有语言文件都有相同的命令，而创建lan时不知道加载哪个Language，则tempValue == null
				value = tempValue;
			}
		}
		
		#endregion
		
	}
}
