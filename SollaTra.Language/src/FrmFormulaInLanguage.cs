/*
 * Holds the translatable texts of the formula upload form, starting from built-in English defaults
 * and replacing them with translations whenever a new language id is assigned. A single shared
 * instance is reached through Instance(). Callers set LanguageID, and the setter then calls
 * GetInfoForLanguage. That method points the shared LanguageManager at the id and at the section
 * named by FROMNAME. It then runs one GetValueForLanguage call per key constant, each writing into
 * the matching private field. The read-only properties return whatever those fields hold at the
 * moment they are read.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{	
	public class FrmFormulaInLanguage
	{ 
		/// <summary>
		/// The shared instance. It is volatile so that a thread seeing a non-null value outside the
		/// lock also sees it fully constructed.
		/// </summary>
		private static volatile FrmFormulaInLanguage langFrmFormulaIn = null; 
		/// <summary>
		/// Lock object that serializes the first creation in Instance(); it is never used for
		/// anything else.
		/// </summary>
		private static object syncRoot = new Object(); 
		/// <summary>
		/// Double-checked creation: the constructor is private, so this method is the only way to
		/// get an object, and each call after the first returns the same one.
		/// </summary>
		public static FrmFormulaInLanguage Instance()
		{
			// The unlocked check lets calls after creation skip taking the lock.
			if (langFrmFormulaIn == null) 
			{ 
				lock (syncRoot) 
				{ 
					// Re-checked inside the lock because two threads can both pass the outer
					// check. Only the first to enter creates the object, and the second then finds
					// it set.
					if (langFrmFormulaIn == null) 
						langFrmFormulaIn = new FrmFormulaInLanguage();
				} 
			} 
			return langFrmFormulaIn;
		} 

		/// <summary>
		/// Lookup key for the form caption. It is written in lowercase here, and lookups use it
		/// exactly as written, so it has to match the entry in the language data.
		/// </summary>
		private const string CAPTION = "caption";
		/// <summary>
		/// Section name assigned to the LanguageManager before lookups, so every key below is
		/// resolved within this form's section.
		/// </summary>
		private const string FROMNAME = "FrmFormulaIn";
		/// <summary>
		/// Each of the following constants is the lookup key for the field of the same spelling;
		/// GetInfoForLanguage pairs each key with its field by hand.
		/// </summary>
		private const string GHELP_TEXT="gHelp_Text";
		private const string GFORMULA_TEXT="gFormula_Text";
		private const string LBLDB_TEXT = "lblDb_Text";
		private const string LBLUPLOAD_TEXT = "lblUpload_Text";
		private const string LBLVERSION_TEXT = "lblVersion_Text";
		private const string LBLDATE_TEXT = "lblDate_Text";
		private const string LBLTYPE_TEXT = "lblType_Text";
		private const string LBLCOMMENT_TEXT = "lblComment_Text";
		private const string BTNCONTROL_START_TEXT = "btnControl_Start_Text";
		private const string BTNCONTROL_CLOSE_TEXT = "btnControl_Close_Text";
		private const string BTNCONTROL_STOP_TEXT = "btnControl_Stop_Text";
		private const string COMPLETED_TEXT = "completed_Text";
		private const string ONUPLOADDATA_TEXT = "onUploadData_Text";
		private const string ONUNIT_TEXT = "onUnit_Text";
		private const string ONCOLORANT_TEXT = "onColorant_Text";
		private const string ONSYSTEM_TEXT = "onSystem_Text";
		private const string ONCUSTOMER_TEXT = "onCustomer_Text";
		private const string ONPRODUCT_TEXT = "onProduct_Text";
		private const string ONBASE_TEXT = "onBase_Text";
		private const string ONCOLORCARD_TEXT = "onColorcard_Text";
		private const string ONCAN_TEXT = "onCan_Text";
		private const string ONPREFILL_TEXT = "onPreFill_Text";
		private const string ONCANPREFILL_TEXT = "onCanPreFill_Text";
		private const string ONFORMULA_TEXT = "onFormula_Text";
		private const string STARTUPLOAD_TEXT = "startUpload_Text";
		private const string COMPLETEDUPLOAD_TEXT = "completedUpload_Text";
		private const string ERRORLOG_TEXT = "errorLog_Text";
		private const string ERRORFILE_TEXT = "errorFile_Text";
		/// <summary>
		/// The constant's name differs from its key; the key is "clearDataBase_Text" and it fills
		/// clearDataBase_Text.
		/// </summary>
		private const string CLRERDATABASE_TEXT = "clearDataBase_Text";
		/// <summary>
		/// Despite the doubled word in the name, this key is "failedUnit_Text" and fills
		/// failedUnit_Text.
		/// </summary>
		private const string FAILEDFAILEDUNIT_TEXT = "failedUnit_Text";
		private const string FAILEDCOLORANT_TEXT = "failedColorant_Text";
		private const string FAILEDSYSTEM_TEXT = "failedSystem_Text";
		private const string FAILEDCUSTOMER_TEXT = "failedCustomer_Text";
		private const string FAILEDPRODUCT_TEXT = "failedProduct_Text";
		private const string FAILEDBASE_TEXT = "failedBase_Text";
		private const string FAILEDCOLORCARD_TEXT = "failedColorcard_Text";
		private const string FAILEDCAN_TEXT = "failedCan_Text";
		private const string FAILEDPREFILL_TEXT = "failedPreFill_Text";
		private const string FAILEDCANPREFILL_TEXT = "failedCanPreFill_Text";
		private const string VERSIONNEW_TEXT = "versionNew_Text";
		private const string TOTALTIME_TEXT = "totalTime_Text";
		private const string MINUTES_TEXT = "minutes_Text";
		private const string SECONDS_TEXT = "seconds_Text";
		private const string TOTALFORMULA_TEXT = "totalFormula_Text";
		private const string EXISTFORMULA_TEXT = "existFormula_Text";
		private const string UPDATEDFORMULA_TEXT = "updatedFormula_Text";
		private const string UNUPDATEDFORMULA_TEXT = "unUpdatedFormula_Text";
		private const string ERRORFORMULA_TEXT = "errorFormula_Text";
		private const string NEWFORMULA_TEXT = "newFormula_Text";
		
		/// <summary>
		/// Current display texts. Each starts with the English default from the constructor and is
		/// overwritten only when a lookup returns a non-null value.
		/// </summary>
		private string caption;
		private string gHelp_Text;
		private string gFormula_Text;
		private string lblDb_Text;
		private string lblUpload_Text;
		private string lblVersion_Text;
		private string lblDate_Text;
		private string lblType_Text;
		private string lblComment_Text;
		private string btnControl_Start_Text;
		private string btnControl_Stop_Text;
		private string btnControl_Close_Text;
		private string completed_Text;
		private string onUploadData_Text;
		private string onUnit_Text;
		private string onColorant_Text;
		private string onSystem_Text;
		private string onCustomer_Text;
		private string onProduct_Text;
		private string onBase_Text;
		private string onColorcard_Text;
		private string onCan_Text;
		private string onPreFill_Text;
		private string onCanPreFill_Text;
		private string onFormula_Text;
		private string startUpload_Text;
		private string completedUpload_Text;
		private string errorLog_Text;
		private string errorFile_Text;
		private string versionNew_Text;

		private string totalTime_Text;
		private string minutes_Text;
		private string seconds_Text;
		private string totalFormula_Text;
		private string existFormula_Text;
		private string updatedFormula_Text;
		private string unUpdatedFormula_Text;
		private string errorFormula_Text;
		private string newFormula_Text;
		private string clearDataBase_Text;
		private string failedUnit_Text;
		private string failedColorant_Text;
		private string failedSystem_Text;
		private string failedCustomer_Text; 
		private string failedProduct_Text;
		private string failedBase_Text;
		private string failedColorcard_Text;
		private string failedCan_Text;
		private string failedPreFill_Text;
		private string failedCanPreFill_Text;


		/// <summary>
		/// Properties are read-only views of the fields; their values change only through the
		/// LanguageID setter.
		/// </summary>
		public string TotalTime_Text
		{	get{return this.totalTime_Text;}}
		public string Minutes_Text
		{	get{return this.minutes_Text;}}
		public string Seconds_Text
		{	get{return this.seconds_Text;}}
		public string TotalFormula_Text
		{	get{return this.totalFormula_Text;}}
		public string UpdatedFormula_Text
		{	get{return this.updatedFormula_Text;}}
		public string ExistFormula_Text
		{	get{return this.existFormula_Text;}}
		public string UnUpdatedFormula_Text
		{	get{return this.unUpdatedFormula_Text;}}
		public string ErrorFormula_Text
		{	get{return this.errorFormula_Text;}}
		public string NewFormula_Text
		{	get{return this.newFormula_Text;}}
		public string FailedBase_Text
		{	get{return this.failedBase_Text;}}
		public string OnBase_Text
		{get{return this.onBase_Text;}}

		public string Completed_Text
		{	get{return this.completed_Text;}}
		public string OnUploadData_Text
		{	get{return this.onUploadData_Text;}}
		public string OnUnit_Text
		{	get{return this.onUnit_Text;}}
		public string OnColorant_Text
		{	get{return this.onColorant_Text;}}
		public string OnSystem_Text
		{	get{return this.onSystem_Text;}}
		public string OnCustomer_Text
		{	get{return this.onCustomer_Text;}}
		public string OnProduct_Text
		{	get{return this.onProduct_Text;}}
		public string OnColorcard_Text
		{	get{return this.onColorcard_Text;}}
		public string OnCan_Text
		{	get{return this.onCan_Text;}}
		public string OnPreFill_Text
		{	get{return this.onPreFill_Text;}}
		public string OnCanPreFill_Text
		{	get{return this.onCanPreFill_Text;}}
		public string OnFormula_Text
		{	get{return this.onFormula_Text;}}
		public string StartUpload_Text
		{	get{return this.startUpload_Text;}}
		public string CompletedUpload_Text
		{	get{return this.completedUpload_Text;}}
		public string ErrorLog_Text
		{	get{return this.errorLog_Text;}}
		public string ErrorFile_Text
		{	get{return this.errorFile_Text;}}
		public string VersionNew_Text
		{	get{return this.versionNew_Text;}}

		public string ClearDataBase_Text
		{	get{return this.clearDataBase_Text;}}
		public string FailedUnit_Text
		{	get{return this.failedUnit_Text;}}
		public string FailedColorant_Text
		{	get{return this.failedColorant_Text;}}
		public string FailedSystem_Text
		{	get{return this.failedSystem_Text;}}
		public string FailedCustomer_Text
		{	get{return this.failedCustomer_Text;}} 
		public string FailedProduct_Text
		{	get{return this.failedProduct_Text;}}
		public string FailedColorcard_Text
		{	get{return this.failedColorcard_Text;}}
		public string FailedCan_Text
		{	get{return this.failedCan_Text;}}
		public string FailedPreFill_Text
		{	get{return this.failedPreFill_Text;}}
		public string FailedCanPreFill_Text
		{	get{return this.failedCanPreFill_Text;}}	


		/// <summary>
		 /// language information record
		 /// </summary>
		public string Caption
		{	get{return this.caption;}}
		public string GHelp_Text
		{	get{return this.gHelp_Text;}}
		public string GFormula_Text
		{	get{return this.gFormula_Text;}}
		public string LblDb_Text
		{	get{return this.lblDb_Text;}}
		public string LblUpload_Text
		{	get{return this.lblUpload_Text;}}
		public string LblVersion_Text
		{	get{return this.lblVersion_Text;}}
		public string LblDate_Text
		{	get{return this.lblDate_Text;}}
		public string LblType_Text
		{	get{return this.lblType_Text;}}
		public string LblComment_Text
		{	get{return this.lblComment_Text;}}
		public string BtnControl_Start_Text
		{	get{return this.btnControl_Start_Text;}}
		public string BtnControl_Stop_Text
		{	get{return this.btnControl_Stop_Text;}}
		public string BtnControl_Close_Text
		{	get{return this.btnControl_Close_Text;}}
		
		/// <summary>
		/// Created once in the constructor. GetInfoForLanguage reconfigures it on each language
		/// change.
		/// </summary>
		LanguageManager lan;
		/// <summary>
		/// Defaults to 0, so the English defaults stay in place until a different id is assigned.
		/// </summary>
		int languageID;
		/// <summary>
		/// Assigning an id is the only way translations get loaded; there is no separate refresh
		/// call.
		/// </summary>
		public int LanguageID
		{
			get{ return this.languageID;}
			set{
				// Reassigning the current id does nothing. For example, setting 0 on a new
				// instance, or setting 5 twice, leaves the texts untouched the second time.
				if(this.languageID != value)
				{	this.languageID = value;
					// The id is stored before loading. If a lookup throws, the exception is
					// swallowed. Fields filled before the throw hold the new language, and the
					// rest keep their earlier text. Assigning the same id again will not retry,
					// because the equality check above stops it.
					try
					{   GetInfoForLanguage();}
					catch
					{	
					}
				}
				
			}
		}
		/// <summary>
		/// initialize the default texts of FrmFormulaIn
		/// </summary>
		private FrmFormulaInLanguage()
		{
			// English fallback texts, used for any key the language data lacks while no earlier
			// language has replaced them.
			caption            		 ="Upload Of Formula";
			gHelp_Text		         ="Tooltip";
			gFormula_Text			 = "Formula Information";
			lblDb_Text               = "Formula in DB";			
			lblUpload_Text           = "Formula Uploading";				
			lblVersion_Text 			= "Version";				
			lblDate_Text 			= "Date";
			lblType_Text 			= "Type";
			lblComment_Text 			= "Comment";
			btnControl_Start_Text        = "Start";
			btnControl_Stop_Text         = "Stop";
			btnControl_Close_Text        = "Close";
			completed_Text 			= "Completed";
			onUploadData_Text 			= "Uploading Data";
			onUnit_Text 			= "Uploading Units";
			onColorant_Text 			= "Uploading Colorants";
			onSystem_Text 			= "Uploading Systems";
			onCustomer_Text 			= "Uploading Customers";
			onProduct_Text 			= "Uploading Products";
			onBase_Text            = "Uploading Bases";
			onColorcard_Text 			= "Uploading Formula Codes";
			onCan_Text 			= "Uploading Cans";
			onPreFill_Text 			= "Uploading PreFill Info";
			onCanPreFill_Text 			= "Uploading PreFill Cans Info";
			onFormula_Text 			= "Uploading Formula Info";
			startUpload_Text 			= "Start Upload";
			completedUpload_Text 			= "Completed Upload";
			errorLog_Text 			= "Error Log";
			errorFile_Text 			= "Error in the flv file";
			// versionNew_Text defaults to a question, which suggests its text is shown where the
			// user is asked whether to continue.
			versionNew_Text                = "version is old ,are you continue?";
			totalTime_Text			="Total Time";
			minutes_Text			="Minutes";
			seconds_Text            ="Seconds";
			totalFormula_Text		="Formula Total  Nums";
			existFormula_Text       ="Formula Exists  Nums";
			updatedFormula_Text      ="Formula Updated  Nums";
			unUpdatedFormula_Text    ="Formula UnUpdated Nums";
			errorFormula_Text        ="Formula Error Nums";
			newFormula_Text          ="Formula New Nums";
			clearDataBase_Text       ="Clearing Database";
			failedUnit_Text         ="failed in upload Units";
			failedColorant_Text     ="failed in upload Colorants";
			failedSystem_Text       ="failed in upload Systems";
			failedCustomer_Text      ="failed in upload Customers";
			failedProduct_Text       ="failed in upload Products";
			failedBase_Text          ="failed in Upload Bases";
			failedColorcard_Text     ="failed in upload Formula Code";
			failedCan_Text           ="failed in upload Cans";
			failedPreFill_Text       ="failed in upload PreFills";
			failedCanPreFill_Text    ="failed in upload CanPreFills";
			
			
			// The manager is built from ConfigurationMain settings after the defaults are
			// assigned, and this happens only once because the constructor runs once.
			this.lan = new LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}
		
		/// <summary>
		/// get the language of FrmFormulaIn
		/// </summary>
		private void GetInfoForLanguage()
		{
			// The locale and section are set on the manager before any lookup, because
			// GetValueForLanguage passes only the key to TranslateClassName.
			this.lan.LanguageLocaleID = this.languageID;
			this.lan.ClassName = FROMNAME;
			// Each call writes into its own field through ref, so the order of calls only matters
			// when a lookup throws: keys after the throwing one are not reached.
			this.GetValueForLanguage(this.lan,CAPTION,ref this.caption);
			this.GetValueForLanguage(this.lan,GHELP_TEXT,ref this.gHelp_Text);
			this.GetValueForLanguage(this.lan,GFORMULA_TEXT,ref this.gFormula_Text);
			this.GetValueForLanguage(this.lan,LBLDB_TEXT,ref this.lblDb_Text);
			this.GetValueForLanguage(this.lan,LBLUPLOAD_TEXT,ref this.lblUpload_Text);	
			this.GetValueForLanguage(this.lan,LBLVERSION_TEXT,ref this.lblVersion_Text);	
			this.GetValueForLanguage(this.lan,LBLDATE_TEXT,ref this.lblDate_Text);	
			this.GetValueForLanguage(this.lan,LBLTYPE_TEXT,ref this.lblType_Text);	
			this.GetValueForLanguage(this.lan,LBLCOMMENT_TEXT,ref this.lblComment_Text);	
			this.GetValueForLanguage(this.lan,BTNCONTROL_START_TEXT,ref this.btnControl_Start_Text);	
			this.GetValueForLanguage(this.lan,BTNCONTROL_CLOSE_TEXT,ref this.btnControl_Close_Text);	
			this.GetValueForLanguage(this.lan,BTNCONTROL_STOP_TEXT,ref this.btnControl_Stop_Text);	
			this.GetValueForLanguage(this.lan,COMPLETED_TEXT,ref this.completed_Text);	
			
			// Progress texts for the upload steps. onBase_Text is looked up further down, next to
			// failedBase_Text.
			this.GetValueForLanguage(this.lan,ONUPLOADDATA_TEXT,ref this.onUploadData_Text);
			this.GetValueForLanguage(this.lan,ONUNIT_TEXT,ref this.onUnit_Text);
			this.GetValueForLanguage(this.lan,ONCOLORANT_TEXT,ref this.onColorant_Text);
			this.GetValueForLanguage(this.lan,ONSYSTEM_TEXT,ref this.onSystem_Text);
			this.GetValueForLanguage(this.lan,ONCUSTOMER_TEXT,ref this.onCustomer_Text);
			this.GetValueForLanguage(this.lan,ONPRODUCT_TEXT,ref this.onProduct_Text);
			this.GetValueForLanguage(this.lan,ONCOLORCARD_TEXT,ref this.onColorcard_Text);
			this.GetValueForLanguage(this.lan,ONCAN_TEXT,ref this.onCan_Text);
			this.GetValueForLanguage(this.lan,ONPREFILL_TEXT,ref this.onPreFill_Text);
			this.GetValueForLanguage(this.lan,ONCANPREFILL_TEXT,ref this.onCanPreFill_Text);
			this.GetValueForLanguage(this.lan,ONFORMULA_TEXT,ref this.onFormula_Text);
			this.GetValueForLanguage(this.lan,STARTUPLOAD_TEXT,ref this.startUpload_Text);
			this.GetValueForLanguage(this.lan,COMPLETEDUPLOAD_TEXT,ref this.completedUpload_Text);			
			this.GetValueForLanguage(this.lan,ERRORLOG_TEXT,ref this.errorLog_Text);			
		

			// Failure texts, paired with the progress texts above.
			this.GetValueForLanguage(this.lan,CLRERDATABASE_TEXT,ref this.clearDataBase_Text);	
			this.GetValueForLanguage(this.lan,FAILEDFAILEDUNIT_TEXT,ref this.failedUnit_Text);	
			this.GetValueForLanguage(this.lan,FAILEDCOLORANT_TEXT,ref this.failedColorant_Text);	
			this.GetValueForLanguage(this.lan,FAILEDSYSTEM_TEXT,ref this.failedSystem_Text);	
			this.GetValueForLanguage(this.lan,FAILEDCUSTOMER_TEXT,ref this.failedCustomer_Text);	
			this.GetValueForLanguage(this.lan,FAILEDPRODUCT_TEXT,ref this.failedProduct_Text);	
			this.GetValueForLanguage(this.lan,FAILEDCOLORCARD_TEXT,ref this.failedColorcard_Text);	
			this.GetValueForLanguage(this.lan,FAILEDCAN_TEXT,ref this.failedCan_Text);	
			this.GetValueForLanguage(this.lan,FAILEDPREFILL_TEXT,ref this.failedPreFill_Text);	
			this.GetValueForLanguage(this.lan,FAILEDCANPREFILL_TEXT,ref this.failedCanPreFill_Text);	
			// onBase_Text and failedBase_Text are fetched here instead of with their groups. Given
			// the try/catch in the setter, they are among the last to be updated if an earlier key
			// throws.
			this.GetValueForLanguage(this.lan,ONBASE_TEXT,ref this.onBase_Text);	
			this.GetValueForLanguage(this.lan,FAILEDBASE_TEXT,ref this.failedBase_Text);	
					
			this.GetValueForLanguage(this.lan,ERRORFILE_TEXT,ref this.errorFile_Text);	
			this.GetValueForLanguage(this.lan,VERSIONNEW_TEXT,ref this.versionNew_Text);	
			

			// Summary texts. TotalTime_Text, Minutes_Text and Seconds_Text stay separate words, so
			// callers can join them with the numbers themselves.
			this.GetValueForLanguage(this.lan,TOTALTIME_TEXT,ref this.totalTime_Text);	
			this.GetValueForLanguage(this.lan,MINUTES_TEXT,ref this.minutes_Text);	
			this.GetValueForLanguage(this.lan,SECONDS_TEXT,ref this.seconds_Text);	
			this.GetValueForLanguage(this.lan,TOTALFORMULA_TEXT,ref this.totalFormula_Text);	
			this.GetValueForLanguage(this.lan,EXISTFORMULA_TEXT,ref this.existFormula_Text);	
			this.GetValueForLanguage(this.lan,UPDATEDFORMULA_TEXT,ref this.updatedFormula_Text);	
			this.GetValueForLanguage(this.lan,UNUPDATEDFORMULA_TEXT,ref this.unUpdatedFormula_Text);	
			this.GetValueForLanguage(this.lan,ERRORFORMULA_TEXT,ref this.errorFormula_Text); 	
			this.GetValueForLanguage(this.lan,NEWFORMULA_TEXT,ref this.newFormula_Text);	
		}
		
		/// <summary>
		/// get the language of a label
		/// </summary>
		/// <param name="lan">LanguageManager object</param>
		/// <param name="key">the key of Value</param>
		/// <param name="value">Value;</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			// The result depends on the locale and section last assigned to lan, not only on the
			// key.
			string str = lan.TranslateClassName(key);
			// A null result keeps the field's current value. For example, after switching from id
			// 5 to id 7 where 7 lacks the key, the field still holds id 5's text, not the English
			// default.
			if(str != null)  value = str;
		}
	}
}
