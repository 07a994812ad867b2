/*
 * Supplies the three texts of the formula type form: caption, kind label and submit button. It
 * uses a single shared instance whose built-in defaults are overwritten by lookups in section
 * FROMNAME when LanguageID changes. Each lookup replaces its field only when it returns non-null
 * text.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmFormulaTypeLanguage
	{ 
		private static volatile FrmFormulaTypeLanguage langFrmFormulaType = null; 
		private static object syncRoot = new Object(); 
		/// <summary>
		/// Only way to obtain the object: the first call creates it under the lock, and later calls
		/// return the same instance.
		/// </summary>
		public static FrmFormulaTypeLanguage Instance()
		{
			if (langFrmFormulaType == null) 
			{ 
				lock (syncRoot) 
				{ 
					if (langFrmFormulaType == null) 
						langFrmFormulaType = new FrmFormulaTypeLanguage();
				} 
			} 
			return langFrmFormulaType;
		} 

		private const string CAPTION = "Caption";
		private const string FROMNAME = "FrmFormulaType";
		
		private const string LBLKIND_TEXT = "lblKind_Text";
		private const string BTNSUBMIT_TEXT = "btnSubmit_Text";

		private string caption;
		private string lblKind_Text;
		private string btnSubmit_Text;

		public string Caption
		{	get{return this.caption;}}
		public string LblKind_Text
		{	get{return this.lblKind_Text;}}
		public string BtnSubmit_Text
		{	get{return this.btnSubmit_Text;}}
		
		
		LanguageManager lan;
		int languageID;
		/// <summary>
		/// Loading runs only when the id actually changes. Exceptions are swallowed, so keys not
		/// reached keep their prior text.
		/// </summary>
		public int LanguageID
		{
			get{ return this.languageID;}
			set{
				if(this.languageID != value)
				{	this.languageID = value;
					try
					{   GetInfoForLanguage();}
					catch
					{	
					}
				}
				
			}
		}
		/// <summary>
		/// initialize the default texts of FrmFormulaType
		/// </summary>
		private FrmFormulaTypeLanguage()
		{
            // Fixed default texts, shown until a lookup for the same key returns a non-null value.
            caption                  ="配方种类";
			lblKind_Text              = "种 类";
			btnSubmit_Text        = "提 交";

			
			this.lan = new LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}
		
		/// <summary>
		/// get the language of FrmFormulaType
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Locale and section are set first, because each lookup passes only its key.
			this.lan.LanguageLocaleID = this.languageID;
			this.lan.ClassName = FROMNAME;
			this.GetValueForLanguage(this.lan,CAPTION,ref this.caption);
			this.GetValueForLanguage(this.lan,LBLKIND_TEXT,ref this.lblKind_Text);
			this.GetValueForLanguage(this.lan,BTNSUBMIT_TEXT,ref this.btnSubmit_Text);
					
		}
		
		/// <summary>
		/// get the language of a label
		/// </summary>
		/// <param name="lan">LanguageManager object</param>
		/// <param name="key">the key of Value</param>
		/// <param name="value">Value;</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			// A null translation keeps the current field value, leaving that label unchanged.
			string str = lan.TranslateClassName(key);
			if(str != null)  value = str;
		}
	}
}
