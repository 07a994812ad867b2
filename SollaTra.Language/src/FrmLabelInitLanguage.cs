/*
 * Holds the label template initialization form's labels and validation messages as one shared
 * object. Instance() builds it lazily under a lock. The constructor sets English defaults and
 * creates a LanguageManager from ConfigurationMain values. A change of LanguageID sets the
 * manager's locale and this form's class name, then overwrites each string for which a translation
 * comes back. The properties only read the stored text, so they reflect the last successful
 * lookups.
 */
using System;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	public class FrmLabelInitLanguage
	{
		#region field
		/// <summary>
		/// The shared instance. Volatile lets Instance() test it without the lock and still see a
		/// completely constructed object.
		/// </summary>
		private static volatile FrmLabelInitLanguage langFrmLabelInit = null;
		/// <summary>
		/// Guards only the creation step in Instance().
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Key strings sent to TranslateClassName; each one feeds the field spelled the same way.
		/// </summary>
		private const string CAPTION="caption";
		/// <summary>
		/// Passed as lan.ClassName before each reload.
		/// </summary>
		private const string FROMNAME="FrmLabelInit";
		private const string NOFLOAT_HEIGHT="noFloat_Height";
		private const string NOFLOAT_WIDTH="noFloat_Width";
		private const string NOINTEGER_HEIGHT="noInteger_Height";
		private const string NOINTEGER_WIDTH="noInteger_Width";
		private const string LESSZERO_WIDTH = "lessZero_Width";
		private const string LESSZERO_HEIGHT = "lessZero_Height";
		private const string LBLWIDTH_TEXT="lblWidth_Text";
		private const string LBLHEIGHT_TEXT="lblHeight_Text";
		private const string LBLUNIT_TEXT="lblUnit_Text";
		private const string LBLBACKCOLOR_HEADER_TEXT="lblBackColor_Header_Text";
		private const string LBLBACKCOLOR_DETAIL_TEXT="lblBackColor_Detail_Text";
		private const string LBLBACKCOLOR_FOOTER_TEXT="lblBackColor_Footer_Text";
		private const string LBLHEADER_TEXT="lblHeader_Text";
		private const string LBLFOOTERTEXT="lblFooter_Text";
		private const string BTNOK_TEXT="btnOK_Text";
		private const string BTNCANCEL_TEXT="btnCancel_Text";
		
		/// <summary>
		/// Each string holds its constructor default until a lookup returns a non-null replacement.
		/// </summary>
		private string caption;
		private string noFloat_Height;
		private string noFloat_Width;
		private string noInteger_Height;
		private string noInteger_Width;
		private string lessZero_Width;
		private string lessZero_Height;
		private string lblWidth_Text;
		private string lblHeight_Text;
		private string lblUnit_Text;
		private string lblBackColor_Header_Text;
		private string lblBackColor_Detail_Text;
		private string lblBackColor_Footer_Text;
		private string lblHeader_Text;
		private string lblFooter_Text;
		private string btnOK_Text;
		private string btnCancel_Text;
		
		/// <summary>
		/// Created once in the constructor; its locale and class name are reset on every language
		/// change.
		/// </summary>
		private LanguageManager lan;		
		/// <summary>
		/// Defaults to 0, so setting LanguageID to 0 first is a no-op and no lookup occurs.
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
		
		public string NoFloat_Height
		{
			get
			{
				return this.noFloat_Height;
			}
		}
		
		public string NoFloat_Width
		{
			get
			{
				return this.noFloat_Width;
			}
		}
		
		public string NoInteger_Height
		{
			get
			{
				return this.noInteger_Height;
			}
		}
		
		public string NoInteger_Width
		{
			get
			{
				return this.noInteger_Width;
			}
		}
	
		public string LessZero_Height
		{
			get
			{
				return this.lessZero_Height;
			}
		}
		
		public string LessZero_Width
		{
			get
			{
				return this.lessZero_Width;
			}
		}
		
		public string LblWidth_Text
		{
			get
			{
				return this.lblWidth_Text;
			}
		}
		
		public string LblHeight_Text
		{
			get
			{
				return this.lblHeight_Text;
			}
		}
		
		public string LblUnit_Text
		{
			get
			{
				return this.lblUnit_Text;
			}
		}
		
		public string LblBackColor_Header_Text
		{
			get
			{
				return this.lblBackColor_Header_Text;
			}
		}
		
		public string LblBackColor_Detail_Text
		{
			get
			{
				return this.lblBackColor_Detail_Text;
			}
		}
		
		public string LblBackColor_Footer_Text
		{
			get
			{
				return this.lblBackColor_Footer_Text;
			}
		}
		
		public string LblHeader_Text
		{
			get
			{
				return this.lblHeader_Text;
			}
		}
		
		public string LblFooter_Text
		{
			get
			{
				return this.lblFooter_Text;
			}
		}
		
		public string BtnOK_Text
		{
			get
			{
				return this.btnOK_Text;
			}
		}
		
		public string BtnCancel_Text
		{
			get
			{
				return this.btnCancel_Text;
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
				// Only a real change reloads. Setting 2 after 0 loads the strings; setting 2 again
				// skips the reload.
				if (languageID != value)
				{
					// Stored before the load runs, so after a failed load the new ID is kept and
					// re-assigning it will not attempt the load again.
					languageID = value;
					// Exceptions from the load are swallowed. Fields set before the throw hold
					// translated text, and those after it keep their earlier values.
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
		/// The first null test skips locking after creation. The second, inside the lock, ensures
		/// only one constructor call when threads race.
		/// </summary>
		public static FrmLabelInitLanguage Instance()
		{
			if (langFrmLabelInit == null)
			{
				lock (syncRoot)
				{
					if (langFrmLabelInit==null)
					{
						langFrmLabelInit = new FrmLabelInitLanguage();
					}
					
				}
			}

			return langFrmLabelInit;
		}
		
		/// <summary>
		/// Private to force use of Instance(). The defaults give every property text before any
		/// language is applied.
		/// </summary>
		private FrmLabelInitLanguage()
		{
			this.caption="Label Template Initialization ";
			this.noFloat_Height="height value is not float";
			this.noFloat_Width="width value is not float";
			this.noInteger_Height="height value is not integer";
			this.noInteger_Width="width value is not integer";
			this.lessZero_Width = "width value must be larger than zero";
			this.lessZero_Height = "height value must be larger than zero";
			this.lblWidth_Text="Width";
			this.lblHeight_Text="Height";
			this.lblUnit_Text="Unit";
			this.lblBackColor_Header_Text="BackColor(Header)";
			this.lblBackColor_Detail_Text="BackColor(Detail)";
			this.lblBackColor_Footer_Text="BackColor(Footer)";
			this.lblHeader_Text="Header";
			this.lblFooter_Text="Footer";
			this.btnOK_Text="OK";
			this.btnCancel_Text="Cancel";
		
			
			// Construction only creates the manager; translated text arrives on the first
			// LanguageID change.
			this.lan=new LanguageManager(ConfigurationMain.LanguagePath,
				ConfigurationMain.LanguageProjectDispense,
				ConfigurationMain.LanguageUnitForm);

		}
		
		/// <summary>
		/// Runs only from the LanguageID setter.
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Must precede the lookups, which depend on the locale and class name set here.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FROMNAME;

			this.GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			this.GetValueForLanguage(this.lan, NOFLOAT_HEIGHT, ref this.noFloat_Height);
			this.GetValueForLanguage(this.lan, NOFLOAT_WIDTH, ref this.noFloat_Width);
			this.GetValueForLanguage(this.lan, NOINTEGER_HEIGHT, ref this.noInteger_Height);
			this.GetValueForLanguage(this.lan, NOINTEGER_WIDTH, ref this.noInteger_Width);
			this.GetValueForLanguage(this.lan, LBLWIDTH_TEXT, ref this.lblWidth_Text);
			this.GetValueForLanguage(this.lan, LBLHEIGHT_TEXT, ref this.lblHeight_Text);
			this.GetValueForLanguage(this.lan, LBLUNIT_TEXT, ref this.lblUnit_Text);
			this.GetValueForLanguage(this.lan, LBLBACKCOLOR_HEADER_TEXT, ref this.lblBackColor_Header_Text);
			this.GetValueForLanguage(this.lan, LBLBACKCOLOR_DETAIL_TEXT, ref this.lblBackColor_Detail_Text);
			this.GetValueForLanguage(this.lan, LBLBACKCOLOR_FOOTER_TEXT, ref this.lblBackColor_Footer_Text);
			this.GetValueForLanguage(this.lan, LBLHEADER_TEXT, ref this.lblHeader_Text);
			this.GetValueForLanguage(this.lan, LBLFOOTERTEXT, ref this.lblFooter_Text);
			this.GetValueForLanguage(this.lan, BTNOK_TEXT, ref this.btnOK_Text);
			this.GetValueForLanguage(this.lan, BTNCANCEL_TEXT, ref this.btnCancel_Text);
			// The two lessZero keys are queried last, so an exception earlier in this method
			// leaves both messages at their previous text.
			this.GetValueForLanguage(this.lan, LESSZERO_WIDTH, ref this.lessZero_Width);
			this.GetValueForLanguage(this.lan, LESSZERO_HEIGHT, ref this.lessZero_Height);
			
		}
		
		/// <summary>
		/// Copies the lookup result into the field only when it is non-null. A key missing from the
		/// new locale therefore keeps the text from the previous locale, not the English default.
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
