/*
 * Provides the texts for the shortcut-setting form: field captions, button labels and the messages
 * for no selection, save success and save failure. Instance() creates a single object under a
 * lock, and it starts with English defaults. Setting LanguageID to a new value, or calling
 * GetInfoForLanguage directly, points its LanguageManager at that locale and the class name
 * FrmShortCutSet. Each text that has a translation is then overwritten. Texts without a
 * translation keep their current value, which after an earlier switch may be another language's
 * text.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// FrmShortCutSet Chinese/English File
	/// This class must be Singleton.
	/// </summary>
	public class FrmShortCutSetLanguage
	{
		/// <summary>
		/// Lookup keys. GPMAIN_GROUPTTILE and LBLKEY_TEXT use the same key strings as the shortcut
		/// form's class, but here they are read after ClassName is set to FrmShortCutSet rather
		/// than FrmShortCut.
		/// </summary>
		private const string CAPTION = "Caption";
		private const string FORMNAME = "FrmShortCutSet";
		private const string GPMAIN_GROUPTTILE = "gpMain_GroupTitle";
		
		private const string LBLFUNCTION_TEXT = "lblFunction_Text";
		private const string LBLKEY_TEXT = "lblKey_Text";

		private const string VBTNNEW_TEXT = "vBtnNew_Text";
		private const string VBTNDELETE_TEXT = "vBtnDelete_Text";
		private const string VBTNDEFAULT_TEXT = "vBtnDefault_Text";
		private const string VBTNALLDEFAULT_TEXT = "vBtnAllDefault_Text";
		private const string VBTNSAVE_TEXT = "vBtnSave_Text";
		private const string VBTNEXIT_TEXT = "vBtnExit_Text";

		/// <summary>
		/// Keys for the message texts, which are read like the labels and returned through the Help
		/// properties.
		/// </summary>
		private const string HELPNOSELECTED_TEXT = "helpNoSelected_Text";
		private const string HELPSAVESUCCEED_TEXT = "helpSaveSucceed_Text";
		private const string HELPSAVEFAILED_TEXT = "helpSaveFailed_Text";
		
		private const string LBLHELPSHORTCUT_TEXT = "lblHelpShortcut_Text";
		
		//单例对象
		static private volatile FrmShortCutSetLanguage langFrmShortCutSet = null;
		static private object syncRoot = new Object();
		
		//语言对象
		private LanguageManager lan;
		
		/// <summary>
		/// 字段
		/// </summary>
		private int languageID;
		/// <summary>
		/// Texts filled with English defaults in the constructor and overwritten per key on reload;
		/// a reload never sets them to null, since a null lookup result is discarded.
		/// </summary>
		private string caption;
		private string gpMain_GroupTitle; 
		
		private string lblFunction_Text; 
		private string lblKey_Text; 

		private string vBtnNew_Text;
		private string vBtnDelete_Text;
		private string vBtnDefault_Text;
		private string vBtnAllDefault_Text;

		private string vBtnSave_Text;
		private string vBtnExit_Text;

		private string helpNoSelected_Text;
		private string helpSaveSucceed_Text;
		private string helpSaveFailed_Text;

		private string lblHelpShortcut_Text;

		
		#region 属性
		
		/// <summary>
		/// 语言ID
		/// </summary>
		public int LanguageID
		{
			get{return languageID;}
			set
			{
				// A reload runs only when the ID changes, and 0 is the starting value, so
				// assigning 0 first does nothing. The ID is stored before loading and errors are
				// discarded. A failed load is therefore not retried by setting the same ID again,
				// and it may leave some texts translated and others not.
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
		/// 窗体ShortCutSet标题
		/// </summary>
		public string Caption
		{
			get{return caption;}
		}
		
		/// <summary>
		/// Text of gpMain分组标题: Shortcut
		/// </summary>
		public string GpMain_GroupTitle
		{
			get{return gpMain_GroupTitle;}
		}
		
		/// <summary>
		/// Label of function name
		/// </summary>
		public string LblFunction_Text
		{
			get{return lblFunction_Text;}
		}
		
		/// <summary>
		/// Label of function key
		/// </summary>
		public string LblKey_Text
		{
			get{return lblKey_Text;}
		}

		/// <summary>
		/// Text of New button
		/// </summary>
		public string VBtnNew_Text
		{
			get{return vBtnNew_Text;}
		}
		
		/// <summary>
		/// Text of Delete button
		/// </summary>
		public string VBtnDelete_Text
		{
			get{return vBtnDelete_Text;}
		}
		
		/// <summary>
		/// Text of All Default button
		/// </summary>
		public string VBtnAllDefault_Text
		{
			get{return vBtnAllDefault_Text;}
		}

		/// <summary>
		/// Text of Default button
		/// </summary>
		public string VBtnDefault_Text
		{
			get{return vBtnDefault_Text;}
		}
		
		/// <summary>
		/// Text of Save button
		/// </summary>
		public string VBtnSave_Text
		{
			get{return vBtnSave_Text;}
		}
		
		/// <summary>
		/// Text of Exit button
		/// </summary>
		public string VBtnExit_Text
		{
			get{return vBtnExit_Text;}
		}
		
		/// <summary>
		/// "no key selected"
		/// </summary>
		public string HelpNoSelected_Text
		{
			get{return helpNoSelected_Text;}
		}
		
		/// <summary>
		/// "save succeed!"
		/// </summary>
		public string HelpSaveSucceed_Text
		{
			get{return helpSaveSucceed_Text;}
		}
		
		/// <summary>
		/// "save failed!"
		/// </summary>
		public string HelpSaveFailed_Text
		{
			get{return helpSaveFailed_Text;}
		}
		
		/// <summary>
		/// "Note: ..."
		/// </summary>
		public string LblHelpShortcut_Text
		{
			get{return lblHelpShortcut_Text;}
		}
		#endregion
		
		#region Singleton
		
		/// <summary>
		/// 获当前对象
		/// </summary>
		/// <returns></returns>
		public static FrmShortCutSetLanguage Instance()
		{
			// The unlocked test skips the lock once the object exists; the locked test ensures
			// only one instance is built when threads race.
			if(langFrmShortCutSet == null)
			{
				lock(syncRoot)
				{
					if(langFrmShortCutSet == null)
					{
						langFrmShortCutSet = new FrmShortCutSetLanguage();
					}
				}
			}
			return langFrmShortCutSet;
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		private FrmShortCutSetLanguage()
		{
			// English defaults, shown until a translation replaces them.
			caption = "Shortcut";
			gpMain_GroupTitle = "Shorcut Set";

			lblFunction_Text = "Function Name";
			lblKey_Text = "Shortcut key";

			vBtnNew_Text = "New";
			vBtnDelete_Text = "Delete";
			vBtnDefault_Text = "Default";
			vBtnAllDefault_Text = "All Default";

			vBtnSave_Text = "Save";
			vBtnExit_Text = "Exit";

			helpNoSelected_Text = "no key selected";
			helpSaveSucceed_Text = "save succeed!";
			helpSaveFailed_Text = "save failed!";
			lblHelpShortcut_Text = "Note: Click <Save> to save which be modified; Each user can set up your shortcut key.";

			// Each instance builds its own manager. An exception here leaves the singleton field
			// null, so the next Instance() call tries again.
			lan = new LanguageManager(ConfigurationMain.LanguagePath,
			                          ConfigurationMain.LanguageProjectDispense,
			                          ConfigurationMain.LanguageUnitForm);
		}

		
		/// <summary>
		/// Get information for language
		/// </summary>
		public void GetInfoForLanguage()
		{
			// Locale and class name must be set before the lookups below. Being public, this
			// method can also be called with no ID change, and any exception it raises is not
			// caught here.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FORMNAME;
			GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			GetValueForLanguage(this.lan, GPMAIN_GROUPTTILE, ref this.gpMain_GroupTitle);

			GetValueForLanguage(this.lan, LBLFUNCTION_TEXT, ref this.lblFunction_Text);
			GetValueForLanguage(this.lan, LBLKEY_TEXT, ref this.lblKey_Text);

			GetValueForLanguage(this.lan, VBTNNEW_TEXT, ref this.vBtnNew_Text);
			GetValueForLanguage(this.lan, VBTNDELETE_TEXT, ref this.vBtnDelete_Text);
			GetValueForLanguage(this.lan, VBTNDEFAULT_TEXT, ref this.vBtnDefault_Text);
			GetValueForLanguage(this.lan, VBTNALLDEFAULT_TEXT, ref this.vBtnAllDefault_Text);
			
			GetValueForLanguage(this.lan, VBTNSAVE_TEXT, ref this.vBtnSave_Text);
			GetValueForLanguage(this.lan, VBTNEXIT_TEXT, ref this.vBtnExit_Text);
			
			
			// The messages are reloaded too; a caller sees the new text only if it reads the
			// property again after the reload, since the property returns the field's current
			// value.
			GetValueForLanguage(this.lan, HELPNOSELECTED_TEXT, ref this.helpNoSelected_Text);
			GetValueForLanguage(this.lan, HELPSAVESUCCEED_TEXT, ref this.helpSaveSucceed_Text);
			GetValueForLanguage(this.lan, HELPSAVEFAILED_TEXT, ref this.helpSaveFailed_Text);
			GetValueForLanguage(this.lan, LBLHELPSHORTCUT_TEXT, ref this.lblHelpShortcut_Text);
		}


		/// <summary>
		/// Null from TranslateClassName means no translation, and the field then keeps its current
		/// text. For example, helpSaveFailed_Text stays save failed! if its key is absent.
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
