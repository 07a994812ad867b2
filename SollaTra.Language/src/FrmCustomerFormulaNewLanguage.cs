/*
 * Supplies the texts of the new customer formula form through one shared object. English defaults
 * come from the constructor and are replaced by lookups in a LanguageManager when LanguageID
 * changes. The LanguageID setter calls GetInfoForLanguage, which sets the manager's locale and the
 * FrmCustomerFormulaNew section and reads every key into its field through GetValueForLanguage.
 * The properties return the fields as they stand, so they show the defaults until an ID other than
 * 0 has been set.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	// Singleton Pattern    - A class of which only a single instance can exist.
	public class FrmCustomerFormulaNewLanguage
	{
		// Constant
		private const string CAPTION						= "caption";
		private const string FORMNAME						= "FrmCustomerFormulaNew";
		private const string GPAMAIN_GROUPTITLE				= "gpMain_GroupTitle";
		private const string LBLCOLOR_TEXT					= "lblColor_Text";
		private const string LBLCODECOLOR_TEXT				= "lblCodeColor_Text";
		private const string LBLDATE_TEXT					= "lblDate_Text";
        private const string LBLCANPREFILL_TEXT             = "lblCanPreFill_Text";
		private const string LBLNAMECUSTOMER_TEXT			= "lblNameCustomer_Text";
		private const string LBLNOTE_TEXT					= "lblNote_Text";
		private const string LBLPRODUCT_TEXT				= "lblProduct_Text";
		private const string LBLBASE_TEXT					= "lblBase_Text";
		private const string VBTNSAVE_TEXT					= "vBtnSave_Text";
		private const string VBTNCANCEL_TEXT				= "vBtnCancel_Text";


		// Member
		private LanguageManager lan;

		private int languageID;
		private string caption;
		private string gpMain_GroupTitle;
		private string lblColor_Text;
		private string lblCodeColor_Text;
		private string lblDate_Text;
        private string lblCanPreFill_Text;
		private string lblNameCustomer_Text;
		private string lblNote_Text;
		private string lblProduct_Text;
		private string lblBase_Text;
		private string vBtnSave_Text;
		private string vBtnCancel_Text;

		//ThreadSafe Singleton
		private static volatile FrmCustomerFormulaNewLanguage langFrmCustomerFormulaNew = null;
		private static object syncRoot						= new Object();
 

		// Public method
		public int LanguageID
		{
			get{return this.languageID;}
			set
			{
				// Equal IDs skip the lookup. Exceptions from loading are caught and dropped, while
				// languageID already holds the new ID, so fields not yet read keep their previous
				// text.
				if(this.languageID != value)
				{
					this.languageID = value;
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


		#region Other Property
		public string Caption
		{
			get{return this.caption;}
		}

		public string GpMain_GroupTitle
		{
			get{return this.gpMain_GroupTitle;}
		}

		public string LblCodeColor_Text
		{
			get{return this.lblCodeColor_Text;}
		}

		public string LblColor_Text
		{
			get{return this.lblColor_Text;}
		}

		public string LblDate_Text
		{
			get{return this.lblDate_Text;}
		}

        public string LblCanPreFill_Text
        {
            get { return this.lblCanPreFill_Text; }
        }

		public string LblNameCustomer_Text
		{
			get{return this.lblNameCustomer_Text;}
		}

		public string LblNote_Text
		{
			get{return this.lblNote_Text;}
		}

		public string LblProduct_Text
		{
			get{return this.lblProduct_Text;}
		}

		public string LblBase_Text
		{
			get{return this.lblBase_Text;}
		}

		public string VBtnSave_Text
		{
			get{return this.vBtnSave_Text;}
		}

		public string VBtnCancel_Text
		{
			get{return this.vBtnCancel_Text;}
		}
		#endregion


		public static FrmCustomerFormulaNewLanguage Instance()
		{
			if (langFrmCustomerFormulaNew == null)
			{
				// The second null check inside the lock keeps two threads that passed the first
				// check from each creating an instance.
				lock (syncRoot)
				{
					if (langFrmCustomerFormulaNew == null)
					{
						langFrmCustomerFormulaNew = new FrmCustomerFormulaNewLanguage();
					}
				}
			}
			return langFrmCustomerFormulaNew;
		}


		// Private method
		private FrmCustomerFormulaNewLanguage()
		{
			caption				= "Customer Formula";
			gpMain_GroupTitle	= "Customer Formula (New)";
			lblCodeColor_Text	= "Formula Code";
			lblColor_Text		= "Formula Color";
			lblDate_Text		= "Creation Date";
            lblCanPreFill_Text  = "Can Info";
			lblNameCustomer_Text= "Customer Name";
			lblNote_Text		= "Comment";
			lblProduct_Text		= "Product";
			lblBase_Text		= "Base";
			vBtnSave_Text		= "Save";
			vBtnCancel_Text		= "Cancel";

			// Unlike the other language classes, this one takes its manager from
			// LanguageInstance.Instance with the same three configuration values instead of
			// calling new LanguageManager.
			lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
		}

		private void GetInfoForLanguage()
		{
			// Locale and section are assigned at the start of every load, so the lookups below use
			// this form's section and the current ID whatever the manager held before.
			lan.LanguageLocaleID = this.languageID;
			lan.ClassName	= FORMNAME;
			GetValueForLanguage(lan, CAPTION,					ref caption);
			GetValueForLanguage(lan, GPAMAIN_GROUPTITLE,		ref gpMain_GroupTitle);
			GetValueForLanguage(lan, LBLCOLOR_TEXT,				ref lblColor_Text);
			GetValueForLanguage(lan, LBLCODECOLOR_TEXT,			ref lblCodeColor_Text);
			GetValueForLanguage(lan, LBLDATE_TEXT,				ref lblDate_Text);
            GetValueForLanguage(lan, LBLCANPREFILL_TEXT,        ref lblCanPreFill_Text);
			GetValueForLanguage(lan, LBLNAMECUSTOMER_TEXT,		ref lblNameCustomer_Text);
			GetValueForLanguage(lan, LBLNOTE_TEXT,				ref lblNote_Text);
			GetValueForLanguage(lan, LBLPRODUCT_TEXT,			ref lblProduct_Text);
			GetValueForLanguage(lan, LBLBASE_TEXT,				ref lblBase_Text);
			GetValueForLanguage(lan, VBTNSAVE_TEXT,				ref vBtnSave_Text);
			GetValueForLanguage(lan, VBTNCANCEL_TEXT,			ref vBtnCancel_Text);
		}

		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// A null translation leaves the field alone. For example, if null comes back for
			// lblCanPreFill_Text, the label keeps "Can Info" or the previous language's text.
			string str	= lan.TranslateClassName(key);
			if(null != str)
			{
				value	= str;
			}
		}

	}
}
