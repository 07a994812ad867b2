/*
 * Supplies localized text for the program-manager form: its caption, the three list column
 * headers, and messages for delete confirmation, an empty selection and the program count limit.
 * Instance() creates one shared object. Its constructor sets English defaults, builds the header
 * list and creates a LanguageManager. Setting LanguageID to a new value looks up each string under
 * the form name FrmProgramManager and then rebuilds the header list from the results.
 */
namespace SollaTra.Language
{
	using System;
	using System.Collections;
	using SollaTra.Systems.PublicManager;

	public class FrmProgramManagerLanguage
	{
		/// <summary>  the name of Component caption/// </summary>
		private const string CAPTION="Caption";
		/// <summary> the name of form/// </summary>
		private const string FORMNAME="FrmProgramManager";
		/// <summary>
		/// Each key's text equals the name of the field it fills, e.g. NULLSELECTED_TEXT fills
		/// nullSelected_Text.
		/// </summary>
		private const string HELPDELETEPROGRAM_TEXT="helpDeleteProgram_Text";
		private const string NULLSELECTED_TEXT="nullSelected_Text";
		private const string HELPMAXNUMBER_TEXT="helpMaxNumber_Text";
		private const string LVPROGRAM_LIST_NAME="lvProgram_List_Name";
		private const string LVPROGRAM_LIST_PATH="lvProgram_List_Path";
		private	const string LVPROGRAM_LIST_NOTE="lvProgram_List_Note";


		private string caption;
		private string gpMain_GroupTitle;
		private string helpDeleteProgram_Text;
		private string nullSelected_Text;
		/// <summary>
		/// Column headers in the order Name, Path, Note at indexes 0, 1 and 2; the list is rebuilt
		/// whenever translations load.
		/// </summary>
		private System.Collections.ArrayList lvProgram_List;
		private string lvProgram_List_Name;
		private string lvProgram_List_Path;
		private string lvProgram_List_Note;
		private string helpMaxNumber_Text;
		/// <summary>/// language instance/// </summary>
		private LanguageManager lan;

		private int languageID;
		public string Caption
		{
			get
			{
				return caption;
			}
		}

		public string HelpDeleteProgram_Text
		{
			get
			{
				return helpDeleteProgram_Text;
			}
		}

		public string NullSelected_Text
		{
			get
			{
				return nullSelected_Text;
			}
		}

		public System.Collections.ArrayList LvProgram_List
		{
			get
			{
				return lvProgram_List;
			}
		}

		public string HelpMaxNumber_Text
		{
			get
			{
				return helpMaxNumber_Text;
			}
		}

		public int LanguageID
		{
			get
			{
				return languageID;
			}
			set
			{
				// Only a changed ID reloads. Exceptions are swallowed, so a failure before the
				// list rebuild leaves LvProgram_List holding the previous headers even if some
				// header fields already changed.
				if(languageID!=value)
				{
					languageID=value;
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



		private static volatile FrmProgramManagerLanguage langFrmProgramManager = null;
		private static object syncRoot = new Object();
		
		/// <summary>
		/// Double-checked locking: the inner check inside the lock keeps a second waiting thread
		/// from creating another object.
		/// </summary>
		public static FrmProgramManagerLanguage Instance()
		{
			if(langFrmProgramManager == null) 
			{
				lock(syncRoot) 
				{
					if(langFrmProgramManager == null) 
					{
						langFrmProgramManager=new FrmProgramManagerLanguage();
					}
				}
			}
			return langFrmProgramManager;
		}

		private FrmProgramManagerLanguage()
		{
			this.caption="Program Management";
			this.lvProgram_List_Name="Name";
			this.lvProgram_List_Path="Path";
			this.lvProgram_List_Note="Comment";
			this.helpDeleteProgram_Text="Are you sure you want to delete the program?";
			this.nullSelected_Text="no item selected!";
			this.helpMaxNumber_Text = "the count of programs  is Maximum";
			// The list stores the header strings themselves, so it has to be filled after they are
			// assigned.
			this.lvProgram_List=new ArrayList();
			this.lvProgram_List.Add(lvProgram_List_Name);
			this.lvProgram_List.Add(lvProgram_List_Path);
			this.lvProgram_List.Add(lvProgram_List_Note);
			this.lan=new  LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);

		}

		/// <summary>   /// get Language info From LanguageManager
		/// </summary>
		private void GetInfoForLanguage()
		{
			lan.LanguageLocaleID=languageID;//set Language
			lan.ClassName= FORMNAME;//set form
			GetValueForLanguage(lan,CAPTION, ref caption);
			GetValueForLanguage(lan,LVPROGRAM_LIST_NAME, ref lvProgram_List_Name);
			GetValueForLanguage(lan,LVPROGRAM_LIST_PATH, ref lvProgram_List_Path);
			GetValueForLanguage(lan,LVPROGRAM_LIST_NOTE, ref lvProgram_List_Note);
			GetValueForLanguage(lan,HELPDELETEPROGRAM_TEXT, ref helpDeleteProgram_Text);
			GetValueForLanguage(lan,HELPMAXNUMBER_TEXT, ref helpMaxNumber_Text);
			GetValueForLanguage(lan,NULLSELECTED_TEXT, ref nullSelected_Text);
			// A new list replaces the old one, so a caller that kept the earlier LvProgram_List
			// reference still sees the old headers and must read the property again.
			this.lvProgram_List=new ArrayList();
			this.lvProgram_List.Add(lvProgram_List_Name);
			this.lvProgram_List.Add(lvProgram_List_Path);
			this.lvProgram_List.Add(lvProgram_List_Note);
		}

		/// <summary> /// translate Value    /// </summary>
		/// <param name="key">key</param>
		/// <param name="value">value</param>
		/// <param name="lan">instance of LanguageManager</param>
		private void GetValueForLanguage(LanguageManager lan,string key,ref string value)
		{
			string str=lan.TranslateClassName(key);
			// A null lookup keeps the field's current text, the English default or an earlier
			// translation.
			if (str!=null)
			{
				value=str;
			}
		}
	}
}
