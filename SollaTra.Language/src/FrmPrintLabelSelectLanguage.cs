/*
 * Holds the captions for the label print selection form as one shared, lazily built object. The
 * constructor sets English defaults and a LanguageManager from ConfigurationMain. Assigning a
 * different LanguageID sets the manager's locale and class name, then replaces each of the five
 * strings that has a translation.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmPrintLabelSelectLanguage
	{
		#region field
		/// <summary>
		/// Volatile so the unlocked check in Instance() sees a finished object.
		/// </summary>
		private static volatile FrmPrintLabelSelectLanguage langFrmPrintLabelSelect = null;
		private static object syncRoot = new Object();
		private const string CAPTION="caption";
		private const string FROMNAME="FrmPrintLabelSelect";
		private const string GPMAIN_GROUPTTILE="gpMain_GroupTitle";
		private const string LBLLABELS_TEXT="lblLabels_Text";
		/// <summary>
		/// The looked-up key is this constant's text, and its result fills lblCopies_Text.
		/// </summary>
		private const string LBLSIZE_TEXT="lblCopies_Text";
		private const string BTNPRINT_TEXT="btnPrint_Text";
		
		private string caption;
		private string gpMain_GroupTitle;
		private string lblLabels_Text;
		private string lblCopies_Text;
		private string btnPrint_Text;
		
		private LanguageManager lan;
		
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
		
		public string GpMain_GroupTitle
		{
			get
			{
				return this.gpMain_GroupTitle;
			}
		}
		
		public string LblLabels_Text
		{
			get
			{
				return this.lblLabels_Text;
			}
		}
		
		public string LblCopies_Text
		{
			get
			{
				return this.lblCopies_Text;
			}
		}
		
		public string BtnPrint_Text
		{
			get
			{
				return this.btnPrint_Text;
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
				// Only a changed ID reloads. Repeating the current value, including the starting
				// 0, does nothing.
				if (languageID != value)
				{
					languageID = value;
					// Failures are discarded after the ID is stored, leaving earlier lookups
					// applied and the rest unchanged.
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
		/// Double-checked locking, so at most one instance is ever created.
		/// </summary>
		public static FrmPrintLabelSelectLanguage Instance()
		{
			if (langFrmPrintLabelSelect == null)
			{
				lock (syncRoot)
				{
					if (langFrmPrintLabelSelect==null)
					{
						langFrmPrintLabelSelect = new FrmPrintLabelSelectLanguage();
					}
					
				}
			}

			return langFrmPrintLabelSelect;
		}
		
		/// <summary>
		/// Defaults make every property usable before any language change.
		/// </summary>
		private FrmPrintLabelSelectLanguage()
		{
			this.caption="Can Information";
			this.gpMain_GroupTitle="Formula Print";
			this.lblLabels_Text="Labels";
			this.lblCopies_Text="Copies";
			this.btnPrint_Text="Print";
	
			this.lan=new LanguageManager(ConfigurationMain.LanguagePath,
				ConfigurationMain.LanguageProjectDispense,
				ConfigurationMain.LanguageUnitForm);

		}
		
		/// <summary>
		/// Sets the locale and class name first, then looks up each of the five keys in turn.
		/// </summary>
		private void GetInfoForLanguage()
		{
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FROMNAME;

			this.GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			this.GetValueForLanguage(this.lan, GPMAIN_GROUPTTILE, ref this.gpMain_GroupTitle);
			this.GetValueForLanguage(this.lan, LBLLABELS_TEXT, ref this.lblLabels_Text);
			this.GetValueForLanguage(this.lan, LBLSIZE_TEXT, ref this.lblCopies_Text);
			this.GetValueForLanguage(this.lan, BTNPRINT_TEXT, ref this.btnPrint_Text);
			
		}
		
		/// <summary>
		/// A null result keeps the existing text, so a missing key keeps the previous locale's
		/// string.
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
