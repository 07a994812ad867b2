/*
 * Provides the captions and messages of the formula export form from one shared instance, with
 * English defaults that are replaced by translations when LanguageID changes. The setter sets the
 * language manager's locale and section name FROMNAME, then looks up each key constant. Each
 * lookup is copied into its field only when it is non-null. The read-only properties expose the
 * current field values.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmFormulaOutLanguage
	{ 
		private static volatile FrmFormulaOutLanguage langFrmFormulaOut = null; 
		private static object syncRoot = new Object(); 
		/// <summary>
		/// Double-checked lazy creation behind the private constructor. The volatile field and
		/// syncRoot ensure that only one instance is made and that it is seen fully built.
		/// </summary>
		public static FrmFormulaOutLanguage Instance()
		{
			if (langFrmFormulaOut == null) 
			{ 
				lock (syncRoot) 
				{ 
					if (langFrmFormulaOut == null) 
						langFrmFormulaOut = new FrmFormulaOutLanguage();
				} 
			} 
			return langFrmFormulaOut;
		} 

		/// <summary>
		/// Key written with a capital C in this class, and looked up exactly as written.
		/// </summary>
		private const string CAPTION = "Caption";
		private const string FROMNAME = "FrmFormulaOut";
		
		private const string GHELP_TEXT="gHelp_Text";
		private const string CHBDATE_TEXT="chbDate_Text";
		private const string LIST_CUSTOMER_TEXT="list_Customer_Text";
		private const string LIST_PRICE_TEXT="list_Price_Text";
		private const string LIST_DISPENSED_TEXT="list_Dispensed_Text";
		private const string LIST_CUSTOMER_COMMENT_TEXT = "list_Customer_Comment_Text";
		private const string LIST_PRICE_COMMENT_TEXT = "list_Price_Comment_Text";
		private const string LIST_DISPENSED_COMMENT_TEXT = "list_Dispensed_Comment_Text";
		private const string LBLTYPE_TEXT = "lblType_Text";
		private const string BTNCONTROL_EXPORT_TEXT = "btnControl_Export_Text";
		private const string BTNCONTROL_STOP_TEXT = "btnControl_Stop_Text";
		private const string COMPLETED_TEXT = "completed_Text";
		private const string EXPORT_TEXT = "export_Text";
		
		private string caption;
		private string gHelp_Text;
		
		private string chbDate_Text;
		private string list_Customer_Text;
		private string list_Price_Text;
		private string list_Dispensed_Text;
		private string list_Customer_Comment_Text;
		private string list_Price_Comment_Text;
		private string list_Dispensed_Comment_Text;
		private string lblType_Text;
		private string btnControl_Export_Text;
		private string btnControl_Stop_Text;
		private string completed_Text;
		private string export_Text;

		public string Export_Text
		{	get{return this.export_Text;}}
		public string Completed_Text
		{	get{return this.completed_Text;}}
		public string Caption
		{	get{return this.caption;}}
		public string GHelp_Text
		{	get{return this.gHelp_Text;}}
		public string ChbDate_Text
		{	get{return this.chbDate_Text;}}
		public string List_Customer_Text
		{	get{return this.list_Customer_Text;}}
		public string List_Price_Text
		{	get{return this.list_Price_Text;}}
		public string List_Dispensed_Text
		{	get{return this.list_Dispensed_Text;}}
		public string List_Customer_Comment_Text
		{	get{return this.list_Customer_Comment_Text;}}
		public string List_Price_Comment_Text
		{	get{return this.list_Price_Comment_Text;}}
		public string List_Dispensed_Comment_Text
		{	get{return this.list_Dispensed_Comment_Text;}}
		public string LblType_Text
		{	get{return this.lblType_Text;}}
		public string BtnControl_Export_Text
		{	get{return this.btnControl_Export_Text;}}
		public string BtnControl_Stop_Text
		{	get{return this.btnControl_Stop_Text;}}
		
		/// <summary>
		/// One manager per instance, created in the constructor and reconfigured on each language
		/// change.
		/// </summary>
		LanguageManager lan;
		int languageID;
		public int LanguageID
		{
			get{ return this.languageID;}
			set{
				// An unchanged id skips loading. A new instance has id 0, so the defaults stay
				// until another id is set.
				if(this.languageID != value)
				{	this.languageID = value;
					// Failures are swallowed after the new id is stored. Fields reached before the
					// exception are translated, the rest keep their prior text, and the same id
					// cannot trigger a retry.
					try
					{   GetInfoForLanguage();}
					catch
					{	
					}
				}
				
			}
		}
		/// <summary>
		/// initialize the default texts of FrmFormulaOut
		/// </summary>
		private FrmFormulaOutLanguage()
		{
			// English fallbacks, kept for any key that returns null.
			caption                  ="Export Of Formula";
			lblType_Text              = "Type";
			gHelp_Text		         ="Tooltip";
			chbDate_Text			 = "Interval";
			list_Customer_Text        = "Customer Formula";
			list_Price_Text          = "Formula Price";
			list_Dispensed_Text      = "Dispensed Formula";
			// The three comment texts start out identical to the list texts above. They differ
			// only if the language data gives them different entries.
			list_Customer_Comment_Text = "Customer Formula";
			list_Price_Comment_Text          = "Formula Price";
			list_Dispensed_Comment_Text      = "Dispensed Formula";
			
			btnControl_Export_Text        = "Export";
			btnControl_Stop_Text         = "Stop";

			// The default ends with a space, so text concatenated after it stays separated.
			completed_Text           ="Export succeed and save to ";
			export_Text             ="Exporting ,please wait for a minutes";

			
			// The manager takes its path and settings from ConfigurationMain once, at
			// construction.
			this.lan = new LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}
		
		/// <summary>
		/// get the language of FrmFormulaOut
		/// </summary>
		private void GetInfoForLanguage()
		{
			// The locale and section must be set before the lookups, because only the key is
			// passed per call.
			this.lan.LanguageLocaleID = this.languageID;
			this.lan.ClassName = FROMNAME;
			this.GetValueForLanguage(this.lan,CAPTION,ref this.caption);
			this.GetValueForLanguage(this.lan,CHBDATE_TEXT,ref this.chbDate_Text);
			this.GetValueForLanguage(this.lan,GHELP_TEXT,ref this.gHelp_Text);
			this.GetValueForLanguage(this.lan,LIST_CUSTOMER_TEXT,ref this.list_Customer_Text);
			this.GetValueForLanguage(this.lan,LIST_PRICE_TEXT,ref this.list_Price_Text);	
			this.GetValueForLanguage(this.lan,LIST_DISPENSED_TEXT,ref this.list_Dispensed_Text);	
			this.GetValueForLanguage(this.lan,LIST_CUSTOMER_COMMENT_TEXT,ref this.list_Customer_Comment_Text);
			this.GetValueForLanguage(this.lan,LIST_PRICE_COMMENT_TEXT,ref this.list_Price_Comment_Text);	
			this.GetValueForLanguage(this.lan,LIST_DISPENSED_COMMENT_TEXT,ref this.list_Dispensed_Comment_Text);	
			this.GetValueForLanguage(this.lan,BTNCONTROL_EXPORT_TEXT,ref this.btnControl_Export_Text);	
			this.GetValueForLanguage(this.lan,LBLTYPE_TEXT,ref this.lblType_Text);
			this.GetValueForLanguage(this.lan,BTNCONTROL_STOP_TEXT,ref this.btnControl_Stop_Text);
			this.GetValueForLanguage(this.lan,COMPLETED_TEXT,ref this.completed_Text);
			// The last lookup. An exception anywhere earlier leaves this field with its previous
			// value.
			this.GetValueForLanguage(this.lan,EXPORT_TEXT,ref this.export_Text);						
		}
		
		/// <summary>
		/// get the language of a label
		/// </summary>
		/// <param name="lan">LanguageManager object</param>
		/// <param name="key">the key of Value</param>
		/// <param name="value">Value;</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			string str = lan.TranslateClassName(key);
			// A null result leaves the earlier value, which is either the default or the previous
			// language's text.
			if(str != null)  value = str;
		}
	}
}
