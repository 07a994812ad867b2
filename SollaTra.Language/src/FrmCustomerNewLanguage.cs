/*
 * Supplies the texts for the new customer form, with English defaults set by the constructor and
 * replaced by translations when LanguageID changes. Instance() returns one shared object built
 * under double-checked locking. The constructor and GetInfoForLanguage are public here, though, so
 * code may also create separate objects, each with its own LanguageManager, or reload texts
 * directly. Loading sets the manager's locale and the FrmCustomerNew section, then reads each key
 * into its field, keeping the old text when no translation comes back.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	// Singleton Pattern    - A class of which only a single instance can exist.
	public class FrmCustomerNewLanguage
	{// Constant
		private const string CAPTION						= "caption";
		private const string FORMNAME						= "FrmCustomerNew";
		private const string GPAMAIN_GROUPTITLE				= "gpMain_GroupTitle";
		private const string LBLNAME_TEXT					= "lblName_Text";
		private const string LBLCITY_TEXT					= "lblCity_Text";
		private const string LBLADDRESS_TEXT				= "lblAddress_Text";
		private const string LBLZIPCODE_TEXT				= "lblZipCode_Text";
		private const string LBLDISCOUNT_TEXT				= "lblDiscount_Text";
		private const string LBLPHONE_TEXT					= "lblPhone_Text";
		private const string LBLNOTE_TEXT					= "lblNote_Text";
		private const string VBTNOK_TEXT					= "vBtnOK_Text";
        private const string VBTNCANCEL_TEXT                = "vBtnCancel_Text";


		// Member
		private LanguageManager lan;

		private int languageID;
		private string caption;
		private string gpMain_GroupTitle;
		private string lblName_Text;
		private string lblCity_Text;
		private string lblAddress_Text;
		private string lblZipCode_Text;
		private string lblDiscount_Text;
		private string lblPhone_Text;
		private string lblNote_Text;
		private string vBtnOK_Text;
		private string vBtnCancel_Text;

		//ThreadSafe Singleton
		private static volatile FrmCustomerNewLanguage langFrmCustomerNew = null;
		private static object syncRoot						= new Object();
 

		// Public method
		public int LanguageID
		{
			get{return this.languageID;}
			set
			{
				// A repeated ID is ignored. A thrown exception is swallowed after languageID is
				// already updated, so fields after the failing key keep their prior text.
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

		public string LblName_Text
		{
			get{return this.lblName_Text;}
		}

		public string LblCity_Text
		{
			get{return this.lblCity_Text;}
		}

		public string LblAddress_Text
		{
			get{return this.lblAddress_Text;}
		}

		public string LblZipCode_Text
		{
			get{return this.lblZipCode_Text;}
		}

		public string LblDiscount_Text
		{
			get{return this.lblDiscount_Text;}
		}

		public string LblPhone_Text
		{
			get{return this.lblPhone_Text;}
		}

		public string LblNote_Text
		{
			get{return this.lblNote_Text;}
		}

		public string VBtnOK_Text
		{
			get{return this.vBtnOK_Text;}
		}

		public string VBtnCancel_Text
		{
			get{return this.vBtnCancel_Text;}
		}
		#endregion


		public static FrmCustomerNewLanguage Instance()
		{
			if (langFrmCustomerNew == null)
			{
				lock (syncRoot)
				{
					if (langFrmCustomerNew == null)
					{
						langFrmCustomerNew = new FrmCustomerNewLanguage();
					}
				}
			}
			return langFrmCustomerNew;
		}


		/// <summary>
		/// Because the constructor is public, new FrmCustomerNewLanguage() gives an object apart
		/// from the one Instance() returns. Its LanguageID starts at 0 on its own.
		/// </summary>
		public FrmCustomerNewLanguage()
		{
			caption				= "User Management";
			gpMain_GroupTitle	= "User (New)";
			lblName_Text		= "Name";
			lblCity_Text		= "City";
			lblAddress_Text		= "Address";
			lblZipCode_Text		= "Zipcode";
			lblDiscount_Text	= "Discount(%)";
			lblPhone_Text		= "Phone";
			lblNote_Text		= "Comment";
			vBtnOK_Text			= "OK";
			vBtnCancel_Text		= "Cancel";

			// Create Instance
			lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
		}

		/// <summary>
		/// Calling this directly reloads with the current languageID even when the ID has not
		/// changed, which the setter never does. Unlike the setter, it lets exceptions reach the
		/// caller.
		/// </summary>
		public void GetInfoForLanguage()
		{
			// The section name is set before the lookups, so keys such as lblName_Text resolve
			// under FrmCustomerNew.
			lan.LanguageLocaleID = this.languageID;
			lan.ClassName	= FORMNAME;
			GetValueForLanguage(lan, CAPTION,					ref caption);
			GetValueForLanguage(lan, GPAMAIN_GROUPTITLE,		ref gpMain_GroupTitle);
			GetValueForLanguage(lan, LBLNAME_TEXT,				ref lblName_Text);
			GetValueForLanguage(lan, LBLCITY_TEXT,				ref lblCity_Text);
			GetValueForLanguage(lan, LBLADDRESS_TEXT,			ref lblAddress_Text);
			GetValueForLanguage(lan, LBLZIPCODE_TEXT,			ref lblZipCode_Text);
			GetValueForLanguage(lan, LBLDISCOUNT_TEXT,			ref lblDiscount_Text);
			GetValueForLanguage(lan, LBLPHONE_TEXT,				ref lblPhone_Text);
			GetValueForLanguage(lan, LBLNOTE_TEXT,				ref lblNote_Text);
			GetValueForLanguage(lan, VBTNOK_TEXT,				ref vBtnOK_Text);
			GetValueForLanguage(lan, VBTNCANCEL_TEXT,			ref vBtnCancel_Text);
		}

		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			// Null leaves the value unchanged. For example, a missing lblDiscount_Text translation
			// keeps "Discount(%)".
			string str	= lan.TranslateClassName(key);
			if(null != str)
			{
				value	= str;
			}
		}

	}
}
