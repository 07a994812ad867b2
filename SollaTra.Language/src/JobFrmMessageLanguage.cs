/*
 * Builds the texts of the FrmMessage dialog, one language per object. The constructor sets English
 * defaults, then immediately calls GetInfoForLanguage with the given ID and swallows any failure
 * so the defaults remain. Unlike the user form text classes, it is not a singleton and has no
 * LanguageID property. Each load gets its LanguageManager from LanguageInstance.Instance with the
 * job project setting, sets its locale and class name, and replaces a text only when a translation
 * is found.
 */
using ConfigurationMain = SollaTra.Systems.PublicManager.ConfigurationMain;


namespace SollaTra.Language
{
	/// <summary>
	/// Summary description for JobFrmMessageLanguage.
	/// </summary>
	public class JobFrmMessageLanguage
	{
		/// <summary>
		/// Class name set on the manager before the keys below are translated.
		/// </summary>
		private const string FROMNAME="FrmMessage";
		private const string CAPTION="Caption";
		private const string BTNOK_TEXT="btnOK_text";
		private const string BTNCANCEL_TEXT="btnCancel_text ";
		private const string BTNGOON_TEXT="btnGoOn_text";
		private const string BTNABORT_TEXT="btnAbort_text ";
		private const string BTNCANPLACED_TEXT="btnCanPlaced_text";
		private const string BTNCANREMOVED_TEXT="btnCanRemoved_text ";
		private const string LVDISPENSE_PROPERTY="lVDispense_Property ";
		private const string LVDISPENSE_VALUE="lVDispense_Value ";
		private const string GBBARCODE_TEXT="gBBarCode_text";
		private const string PUTCANSUREINFO_TEXT="putCanSureInfo_text";
		private const string LOCATIONHINT_TEXT="locationHint_text";
		private const string CLOSEBOXHINT="closeBoxHint";
		private const string BTNCLEAN_TEXT="btnClean_text";
		private const string BTNNOCLEAN_TEXT="btnNoClean_text";
		private const string MIXERJOBNOTEND_TEXT="mixerJobNotEnd_text";
		private const string MIXERJOBCANNOTBEEND_TEXT="mixerJobCannotbeEnd_text";
		private string caption;		
		private string btnOK_text;
		private string btnCancel_text;
		private string btnGoOn_text;		
		private string btnAbort_text;
		private string btnCanPlaced_text;
		private string btnCanRemoved_text;		
		private	string lVDispense_Property;		
		private string lVDispense_Value;					
		private string gBBarCode_text;		
		private string putCanSureInfo_text;	
		private string locationHint_text;
		private string closeBoxHint;
		private string btnClean_text;
		private string btnNoClean_text;
		private string mixerJobNotEnd_text;
		private string mixerJobCannotbeEnd_text;
		
		public string Caption
		{
			get { return caption;}
		}
		
		public string BtnOK_text
		{
			get { return btnOK_text;}
		}
		
		public string BtnCancel_text
		{
			get { return btnCancel_text;}
		}
		
		public string BtnGoOn_text
		{
			get { return btnGoOn_text;}
		}
		
		public string BtnAbort_text
		{
			get { return btnAbort_text;}
		}
		
		public string BtnCanPlaced_text
		{
			get { return btnCanPlaced_text;}
		}
		
		public string BtnCanRemoved_text
		{
			get { return btnCanRemoved_text;}
		}
		
		public string LVDispense_Property
		{
			get { return lVDispense_Property;}
		}
		
		public string LVDispense_Value
		{
			get { return lVDispense_Value;}
		}
		
		public string GBBarCode_text
		{
			get { return gBBarCode_text;}
		}
		
		public string PutCanSureInfo_text
		{
			get { return putCanSureInfo_text;}
		}
		
		public string BtnClean_text
		{
			get { return btnClean_text;}
		}
		
		public string BtnNoClean_text
		{
			get { return btnNoClean_text;}
		}
		
		public string LocationHint_text
		{
			get { return locationHint_text;}
		}
		public string CloseBoxHint
		{
			get { return closeBoxHint;}
		}
		
		public string MixerJobNotEnd_text
		{
			get { return mixerJobNotEnd_text;}
		}

		
		public string MixerJobCannotbeEnd_text
		{
			get { return mixerJobCannotbeEnd_text;}
		}
		
		
		/// <summary>
		/// The ID is used only for this load and is not stored; call GetInfoForLanguage again to
		/// switch language.
		/// </summary>
		public JobFrmMessageLanguage(int languageID)
		{
			// Defaults come first, so a key without a translation, or a lookup that throws, still
			// leaves readable text.
			caption="Information";
			btnOK_text="OK";
			btnCancel_text="Cancel";
			btnGoOn_text="Go on";
			btnAbort_text="Abort";
			btnCanPlaced_text="Can Placed";
			btnCanRemoved_text="Can Removed";
			lVDispense_Property="Property";
			lVDispense_Value="Value";
			gBBarCode_text="BarCode";
			putCanSureInfo_text="Please sure put can";
			locationHint_text="Laser Alignment location,Click Go on";
			closeBoxHint="Please close water box";
			btnClean_text="Clean";
			btnNoClean_text="No Clean";
			mixerJobNotEnd_text="Please finish all of the mixing jobs";
			mixerJobCannotbeEnd_text="Mixing task in line with the dispensing in process.";

			// Any exception is discarded, so construction completes; texts translated before the
			// failure keep their new values.
			try
			{
				GetInfoForLanguage(languageID);
			}
			catch
			{}

		}
		/// <summary>
		/// Loads even when languageID is 0 or repeats an earlier value, since there is no change
		/// check here.
		/// </summary>
		public  void GetInfoForLanguage(int languageID)
		{
			
			// LanguageLocaleID and ClassName are set on every call before translating, because
			// TranslateClassName takes only the key.
			LanguageManager lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath,LanguageConfig.LanguageProjectJob,LanguageConfig.LanguageUnitForm);
			lan.LanguageLocaleID= languageID;
			lan.ClassName = FROMNAME;
			
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,BTNOK_TEXT,ref btnOK_text );
			GetValueForLanguage(lan,BTNCANCEL_TEXT,ref btnCancel_text);
			GetValueForLanguage(lan,BTNGOON_TEXT,ref btnGoOn_text );
			GetValueForLanguage(lan,BTNABORT_TEXT,ref btnAbort_text);
			GetValueForLanguage(lan,BTNCANPLACED_TEXT,ref btnCanPlaced_text );
			GetValueForLanguage(lan,BTNCANREMOVED_TEXT,ref btnCanRemoved_text);
			GetValueForLanguage(lan,LVDISPENSE_PROPERTY,ref lVDispense_Property );
			GetValueForLanguage(lan,LVDISPENSE_VALUE,ref lVDispense_Value );
			GetValueForLanguage(lan,GBBARCODE_TEXT,ref gBBarCode_text);
			GetValueForLanguage(lan,PUTCANSUREINFO_TEXT,ref putCanSureInfo_text );
			GetValueForLanguage(lan,LOCATIONHINT_TEXT,ref locationHint_text );
			GetValueForLanguage(lan,CLOSEBOXHINT,ref closeBoxHint );
			GetValueForLanguage(lan,BTNCLEAN_TEXT,ref btnClean_text);
			GetValueForLanguage(lan,BTNNOCLEAN_TEXT,ref btnNoClean_text);
			GetValueForLanguage(lan,MIXERJOBNOTEND_TEXT,ref mixerJobNotEnd_text);
			GetValueForLanguage(lan,MIXERJOBCANNOTBEEND_TEXT,ref mixerJobCannotbeEnd_text);

		}
		/// <summary>
		/// Null from the manager leaves the current text; any other string, including an empty one,
		/// replaces it.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
		{
			string tmpValue =lang.TranslateClassName(key);
			if(tmpValue!=null)
			{
				value = tmpValue;
			}
		}
	}
}
