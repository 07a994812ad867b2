using System;

namespace SollaTra.DataConvert.Language
{
	/// <summary>
	/// Language texts for the add prefill form
	/// </summary>
	public class FrmAddPrefillLanguage
	{
		//flag
		private const string CAPTION="caption";
		/// <summary>
		/// Title used when the form updates an existing entry instead of adding one.
		/// </summary>
		private const string CAPTION1="caption1";
		//form name
		private const string FROMNAME="FrmAddPrefill";

		//controls' Text
		private const string BTNADD_TEXT="btnAdd_Text";
		private const string BTNUPDATE_TEXT="btnUpdate_Text";
		private const string BTNCANCEL_TEXT="btnCancel_Text";
		private const string LBLBASENAME_TEXT="lblBaseName_Text";
		private const string LBLPREFILLINFO_TEXT="lblPrefillInfo_Text";		

		//mess info
		private const string MESSINFO1_TEXT="messInfo1_Text";
		private const string MESSINFO2_TEXT="messInfo2_Text";
		private const string MESSINFO3_TEXT="messInfo3_Text";
		private const string MESSINFO4_TEXT="messInfo4_Text";

		//hint info
		private const string HINTINFO_TEXT="hintInfo_Text";

		//Instance the class
	    private static volatile FrmAddPrefillLanguage langFrmAddPrefill = null;
		/// <summary>
		/// Double-checked lock: the outer test avoids locking after the first call, and the
		/// volatile field ensures no thread sees a half-built instance.
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Getinstance the class
		/// </summary>
		/// <returns>FrmAddPrefillLanguage language</returns>
        public static FrmAddPrefillLanguage Instance() 
        {
			if(langFrmAddPrefill==null) 
			{
				lock(syncRoot) 
				{
					if(langFrmAddPrefill==null) 
						langFrmAddPrefill = new FrmAddPrefillLanguage();
				}
			}

			return langFrmAddPrefill;
		}	

		//paramete
		private string caption=null;
		public string Caption
		{
			get
			{
				return caption;
			}
		}

		private string caption1=null;
		public string Caption1
		{
			get
			{
				return caption1;
			}
		}

		private string btnAdd_Text=null;
		public string BtnAdd_Text
		{
			get
			{
				return btnAdd_Text;
			}
		}

		private string btnUpdate_Text=null;
		public string BtnUpdate_Text
		{
			get
			{
				return btnUpdate_Text;
			}
		}

		private string btnCancel_Text=null;
		public string BtnCancel_Text
		{
			get
			{
				return btnCancel_Text;
			}
		}

		private string lblBaseName_Text=null;
		public string LblBaseName_Text
		{
			get
			{
				return lblBaseName_Text;
			}
		}

		private string lblPrefillInfo_Text=null;
		public string LblPrefillInfo_Text
		{
			get
			{
				return lblPrefillInfo_Text;
			}
		}

		private string messInfo1_Text=null;
		public string MessInfo1_Text
		{
			get
			{
				return messInfo1_Text;
			}
		}

		private string messInfo2_Text=null;
		public string MessInfo2_Text
		{
			get
			{
				return messInfo2_Text;
			}
		}

		private string messInfo3_Text=null;
		public string MessInfo3_Text
		{
			get
			{
				return messInfo3_Text;
			}
		}

		private string messInfo4_Text=null;
		public string MessInfo4_Text
		{
			get
			{
				return messInfo4_Text;
			}
		}

		private string hintInfo_Text=null;
		public string HintInfo_Text
		{
			get
			{
				return hintInfo_Text;
			}
		}

		//Instance language manager class
		private LanguageManager lan = null;

		//Holds the selected language id.
		private int languageID=0;
		/// <summary>
		/// The initial value is 0, so setting 0 never loads translations and the English defaults
		/// remain.
		/// </summary>
		public int LanguageID
		{
			get
			{
				return languageID;
			}
			set
			{
				//If the language has changed we need to get the new translations.
				if(languageID != value)
				{
					// The id is stored before translating, so if GetInfoForLanguage fails, later
					// sets of the same id will not retry it.
					languageID = value;

					// Translation errors are ignored on purpose. Texts already fetched stay
					// changed, and the rest keep their earlier values.
					try
					{
						//We are only interested to retrieve translate if the language is changed.
						GetInfoForLanguage();
					}
					catch
					{
						//Do nothing.
					}
				}
			}
		}

		/// <summary>
		/// Initialize the lanauage manager for the add prefill form
		/// </summary>
		private FrmAddPrefillLanguage()
		{
			// Language files are looked up in a "Language" folder next to the executable.
			string xmlPath=System.Windows.Forms.Application.StartupPath.ToString();
			xmlPath+="\\Language";

			//Set to default value.
			caption="Add prefilled canister info";
			caption1="Update prefilled canister info";

			//controls' Text
			btnAdd_Text="Add";
			btnUpdate_Text="Update";
			btnCancel_Text="Cancel";
			lblBaseName_Text="Base Paint Name";
			lblPrefillInfo_Text="Prefilled Percentage";			

			//mess info
			messInfo1_Text="Prefilled volume shall be no less than 0 and less than 100";
			// The actual limit check is elsewhere; this text states the range as 0 up to, but not
			// including, 100.
			messInfo2_Text="Prefilled information existed";
			messInfo3_Text="Base paint name can’t be blank";
			messInfo4_Text="Prefilled canister percentage can’t be blank";

			//hint info
			hintInfo_Text="Info Hint";

			//Instance new language manager class
			lan = new LanguageManager(xmlPath,"Periphery","Forms");
		}

		/// <summary>
		/// Get translate info from the language manager.
		/// </summary>
		private void GetInfoForLanguage()
		{
			//Set locale id and class name.
			lan.LanguageLocaleID = languageID;
			// This must be set before the lookups, which are keyed by form name and text key.
			lan.ClassName = FROMNAME;

			//caption
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,CAPTION1,ref caption1);

			//controls' Text
			GetValueForLanguage(lan,BTNADD_TEXT,ref btnAdd_Text);
			GetValueForLanguage(lan,BTNUPDATE_TEXT,ref btnUpdate_Text);
			GetValueForLanguage(lan,BTNCANCEL_TEXT,ref btnCancel_Text);
			GetValueForLanguage(lan,LBLBASENAME_TEXT,ref lblBaseName_Text);
			GetValueForLanguage(lan,LBLPREFILLINFO_TEXT,ref lblPrefillInfo_Text);

			//mess info
			GetValueForLanguage(lan,MESSINFO1_TEXT,ref messInfo1_Text);
			GetValueForLanguage(lan,MESSINFO2_TEXT,ref messInfo2_Text);
			GetValueForLanguage(lan,MESSINFO3_TEXT,ref messInfo3_Text);
			GetValueForLanguage(lan,MESSINFO4_TEXT,ref messInfo4_Text);

			//hint info
			GetValueForLanguage(lan,HINTINFO_TEXT,ref hintInfo_Text);
		}

		/// <summary>
		/// Get the value text from the language manager.
		/// </summary>
		/// <param name="lan">language manager class</param>
		/// <param name="key">The key value to search</param>
		/// <param name="value">The text value in differnet Language</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			//Check if there is any return value.
			string ret = lan.TranslateClassName(key);
			// A null result means there is no translation, so the current text, either the default
			// or the previous language's, is kept.
			if(ret != null)
			{
				//Assign the new title value.
				value = ret;
			}
		}
	}
}
