/*
 * Holds the label designer form's display strings as one shared object per process. Instance()
 * creates that object on first use, under a lock. The constructor fills every string with an
 * English default and builds a LanguageManager from ConfigurationMain settings. Assigning a new
 * LanguageID sets that manager's locale and class name, then replaces each string that has a
 * translation and leaves the rest as they were. Callers read the strings through get-only
 * properties, so the text they see is whatever the most recent language change produced.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmLabelDesignerLanguage
	{
		#region field
		/// <summary>
		/// Holds the single instance. It is volatile so the unlocked null test in Instance() sees a
		/// fully built object once another thread has stored it.
		/// </summary>
		private static volatile FrmLabelDesignerLanguage langFrmLabelDesigner = null;
		/// <summary>
		/// Used only by Instance() to serialize the first construction.
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Lookup keys passed to TranslateClassName, one per string field below. The lookup uses
		/// the exact text of each key.
		/// </summary>
		private const string CAPTION="caption";
		/// <summary>
		/// Assigned to lan.ClassName before every batch of lookups in GetInfoForLanguage.
		/// </summary>
		private const string FROMNAME="FrmLabelDesigner";
		private const string RBTNNEW_TEXT="rbtnNew_Text";
		private const string RBTNOPEN_TEXT="rbtnOpen_Text";
		private const string RBTNSAVE_TEXT="rbtnSave_Text";
		private const string RBTNSAVEAS_TEXT="rbtnSaveAs_Text";
		private const string RBTNDELETE_TEXT="rbtnDelete_Text";
		private const string RBTNFRONT_TEXT="rbtnFront_Text";
		private const string RBTNPRINTVIEW_TEXT="rbtnPrintView_Text";
		private const string RBTNPRINT_TEXT="rbtnPrint_Text";
		private const string LABELTEMPLATE_TEXT="labelTemplate_Text";
		private const string LABELHEADER_TEXT="labelHeader_Text";
		private const string LABELDETAILTEXT="labelDetail_Text";
		private const string LABELFOOTER_TEXT="labelFooter_Text";
		private const string HELPNOSAVE_TEXT="helpNoSave_Text";
		private const string HELPSAVESUCCEED_TEXT="helpSaveSucceed_Text";
		private const string HELPFILENAME_TEXT="helpFileName_Text";
		private const string HELPCURRENTTIME_Text="helpCurrentTime_Text";
		private const string HELPSAMEFILENAME_TEXT="helpSameFilename_Text";
		
		/// <summary>
		/// Each field starts as the constructor's English default. It is overwritten in place only
		/// when a lookup returns non-null.
		/// </summary>
		private string caption;
		private string rbtnNew_Text;
		private string rbtnOpen_Text;
		private string rbtnSave_Text;
		private string rbtnSaveAs_Text;
		private string rbtnDelete_Text;
		private string rbtnFront_Text;
		private string rbtnPrintView_Text;
		private string rbtnPrint_Text;
		private string labelTemplate_Text;
		private string labelHeader_Text;
		private string labelDetail_Text;
		private string labelFooter_Text;
		private string helpNoSave_Text;
		private string helpSaveSucceed_Text;
		private string helpFileName_Text;
		private string helpCurrentTime_Text;
		private string helpSameFilename_Text;

		/// <summary>
		/// One manager per instance, created in the constructor and given a new locale and class
		/// name on each language change.
		/// </summary>
		private LanguageManager lan;
		
		/// <summary>
		/// An int starts at 0, so assigning 0 before any other value triggers no lookup and the
		/// English defaults stay.
		/// </summary>
		private int languageID;
		#endregion

		#region attribute
		public string Caption
		{
			get
			{
				return this.caption;
			}
		}
		
		public string RbtnNew_Text
		{
			get
			{
				return this.rbtnNew_Text;
			}
		}
		
		public string RbtnOpen_Text
		{
			get
			{
				return this.rbtnOpen_Text;
			}
		}
		
		public string RbtnSave_Text
		{
			get
			{
				return this.rbtnSave_Text;
			}
		}
		
		public string RbtnSaveAs_Text
		{
			get
			{
				return this.rbtnSaveAs_Text;
			}
		}
		
		public string RbtnDelete_Text
		{
			get
			{
				return this.rbtnDelete_Text;
			}
		}
		
		public string RbtnFront_Text
		{
			get
			{
				return this.rbtnFront_Text;
			}
		}
		
		public string RbtnPrintView_Text
		{
			get
			{
				return this.rbtnPrintView_Text;
			}
		}
		
		public string RbtnPrint_Text
		{
			get
			{
				return this.rbtnPrint_Text;
			}
		}
		
		public string LabelTemplate_Text
		{
			get
			{
				return this.labelTemplate_Text;
			}
		}
		
		public string LabelHeader_Text
		{
			get
			{
				return this.labelHeader_Text;
			}
		}
		
		public string LabelDetail_Text
		{
			get
			{
				return this.labelDetail_Text;
			}
		}
		
		public string LabelFooter_Text
		{
			get
			{
				return this.labelFooter_Text;
			}
		}
		
		public string HelpNoSave_Text
		{
			get
			{
				return this.helpNoSave_Text;
			}
		}
		
		public string HelpSaveSucceed_Text
		{
			get
			{
				return this.helpSaveSucceed_Text;
			}
		}
		
		public string HelpFileName_Text
		{
			get
			{
				return this.helpFileName_Text;
			}
		}
		
		public string HelpCurrentTime_Text
		{
			get
			{
				return this.helpCurrentTime_Text;
			}
		}
		
		public string HelpSameFilename_Text
		{
			get
			{
				return this.helpSameFilename_Text;
			}
		}
		
		public int LanguageID
		{
			get
			{
				return this.languageID;
			}
			set
			{
				// Equal values skip the reload. Going from 0 to 3 loads the strings, but assigning
				// 3 again does nothing.
				if (languageID != value)
				{
					// The ID is stored before loading. If the load throws, LanguageID still
					// reports the new value, and assigning that same value again will not retry.
					languageID = value;
					// Any exception from the load is discarded. Strings updated before the failure
					// keep their new text, and the rest keep their previous text.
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
		#endregion

		#region method
		/// <summary>
		/// Double-checked locking. The outer test avoids the lock once the object exists, and the
		/// inner test stops two threads that both saw null from each constructing one.
		/// </summary>
		public static FrmLabelDesignerLanguage Instance()
		{
			if (langFrmLabelDesigner == null)
			{
				lock (syncRoot)
				{
					if (langFrmLabelDesigner==null)
					{
						langFrmLabelDesigner = new FrmLabelDesignerLanguage();
					}
					
				}
			}

			return langFrmLabelDesigner;
		}
		
		/// <summary>
		/// Private, so Instance() is the only way to get an object. Defaults are set first so every
		/// property has text even if no translation is ever loaded.
		/// </summary>
		private FrmLabelDesignerLanguage()
		{
			this.caption="Label Designer ";
			this.rbtnNew_Text="New";
			this.rbtnOpen_Text="Open";
			this.rbtnSave_Text="Save";
			this.rbtnSaveAs_Text="SaveAs";
			this.rbtnDelete_Text="Delete";
			this.rbtnFront_Text="Bring to front";
			this.rbtnPrintView_Text="Print preview";
			this.rbtnPrint_Text="Print";
			this.labelTemplate_Text="Label Template";
			this.labelHeader_Text="Label Header";
			this.labelDetail_Text="Label Detail";
			this.labelFooter_Text="Label Footer";
			this.helpNoSave_Text="would you like to save the change?";
			this.helpSaveSucceed_Text="Save Succeed!";
			this.helpFileName_Text="FileName";
			this.helpCurrentTime_Text="CurrentTime";
			this.helpSameFilename_Text=" Component of the same name already exists";
		
			// No lookup runs during construction, so the object starts with the English strings
			// until LanguageID is changed.
			this.lan=new LanguageManager(ConfigurationMain.LanguagePath,
				ConfigurationMain.LanguageProjectDispense,
				ConfigurationMain.LanguageUnitForm);

		}
		
		/// <summary>
		/// Called only from the LanguageID setter. It runs one lookup per string, in the order
		/// written.
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Locale and class name are set before the lookups so the keys below are resolved
			// against them.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FROMNAME;

			this.GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			this.GetValueForLanguage(this.lan, RBTNNEW_TEXT, ref this.rbtnNew_Text);
			this.GetValueForLanguage(this.lan, RBTNOPEN_TEXT, ref this.rbtnOpen_Text);
			this.GetValueForLanguage(this.lan, RBTNSAVE_TEXT, ref this.rbtnSave_Text);
			this.GetValueForLanguage(this.lan, RBTNSAVEAS_TEXT, ref this.rbtnSaveAs_Text);
			this.GetValueForLanguage(this.lan, RBTNDELETE_TEXT, ref this.rbtnDelete_Text);
			this.GetValueForLanguage(this.lan, RBTNFRONT_TEXT, ref this.rbtnFront_Text);
			this.GetValueForLanguage(this.lan, RBTNPRINTVIEW_TEXT, ref this.rbtnPrintView_Text);
			this.GetValueForLanguage(this.lan, RBTNPRINT_TEXT, ref this.rbtnPrint_Text);
			this.GetValueForLanguage(this.lan, LABELTEMPLATE_TEXT, ref this.labelTemplate_Text);
			this.GetValueForLanguage(this.lan, LABELHEADER_TEXT, ref this.labelHeader_Text);
			this.GetValueForLanguage(this.lan, LABELDETAILTEXT, ref this.labelDetail_Text);
			this.GetValueForLanguage(this.lan, LABELFOOTER_TEXT, ref this.labelFooter_Text);
			this.GetValueForLanguage(this.lan, HELPNOSAVE_TEXT, ref this.helpNoSave_Text);
			this.GetValueForLanguage(this.lan, HELPSAVESUCCEED_TEXT, ref this.helpSaveSucceed_Text);
			this.GetValueForLanguage(this.lan, HELPFILENAME_TEXT, ref this.helpFileName_Text);
			this.GetValueForLanguage(this.lan, HELPCURRENTTIME_Text, ref this.helpCurrentTime_Text);
			this.GetValueForLanguage(this.lan, HELPSAMEFILENAME_TEXT, ref this.helpSameFilename_Text);
			
		}
		
		/// <summary>
		/// Assigns through ref only when TranslateClassName returns non-null, so a missing key
		/// keeps the current text. If the caption has no entry in the new locale, Caption keeps the
		/// previous locale's text rather than the English default. An empty string is non-null and
		/// is copied.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string return_key = lan.TranslateClassName(key);
			if (return_key != null)
			{
				value = return_key;
			}
		}
		#endregion

	}
}
