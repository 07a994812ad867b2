/*
 * Holds the display strings for the FrmSetGeneral settings form in a single lazily created
 * instance, starting from English defaults. Setting LanguageID to a new value makes
 * GetInfoForLanguage point the shared LanguageManager at that locale and at the class name
 * FrmSetGeneral. It then fetches each key through GetValueForLanguage, replacing a field only when
 * a translation is returned. The screen-lock and database-check lists are rebuilt afterwards from
 * the updated item strings. The setter catches every exception, so a failed load leaves the
 * strings it had already set and the earlier values for the rest.
 */
using System;
using System.Collections;
using System.Threading;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// 描述:窗体FrmSetGeneral的语言文件
	/// </summary>
	public class FrmSetGeneralLanguage : object
	{ 
		/// <summary>
		/// One LanguageManager per instance, built in the constructor; its LanguageLocaleID and
		/// ClassName are assigned at the start of each load, before any key is translated.
		/// </summary>
		private LanguageManager lan = null;

		///	<summary>
		///	多语言类ID,根据Local_ID的值从多个语言版本中选一个
		///	</summary>  
		private int			languageID;
		//帮助属性
		public	int			LanguageID				{get{return languageID;}set{if(languageID!=value){languageID=value;try{GetInfoForLanguage();}catch{/*获得配置信息出错就使用默认的值*/}}}}

		///lblModule的Text
		private const string LBLMODULE_TEXT = "lblModule_Text";
		/// <summary>
		/// Declared ahead of the caption but fetched near the end of GetInfoForLanguage; each key
		/// is looked up on its own, so declaration and call order do not change the outcome.
		/// </summary>
		private string lblModule_Text 				=　"Module";
		///lblModule的Text
		public string LblModule_Text { get { return lblModule_Text; } }
		///txtHelpModule的Text
		private const string TXTHELPMODULE_TEXT = "txtHelpModule_Text";
		private string txtHelpModule_Text 				=　"Default Module when user log on";
		///txtHelpModule的Text
		public string TxtHelpModule_Text { get { return txtHelpModule_Text; } }

		///窗体自己
		private const string CAPTION = "caption";
		/// <summary>
		/// The key string caption is also used by FrmSetCustomerLanguage; only the ClassName
		/// assigned before the lookups differs between the two.
		/// </summary>
		private string caption 						=　"General Setting";
		///窗体自己
		public string Caption { get { return caption; } }
		///窗体自己类名
		private const string FROMNAME = "FrmSetGeneral";
		///gpRegion的GroupTitle
		private const string GPREGION_GROUPTITLE = "gpRegion_GroupTitle";
		private string gpRegion_GroupTitle 				= "Region";
		///gpRegion的GroupTitle
		public string GpRegion_GroupTitle { get { return gpRegion_GroupTitle; } }
		///gpScreenSaver的GroupTitle
		private const string GPSCREENSAVER_GROUPTITLE = "gpScreenSaver_GroupTitle";
		private string gpScreenSaver_GroupTitle 				= "Screen Lock";
		///gpScreenSaver的GroupTitle
		public string GpScreenSaver_GroupTitle { get { return gpScreenSaver_GroupTitle; } }
		///gpFilePath的GroupTitle
		private const string GPFILEPATH_GROUPTITLE = "gpFilePath_GroupTitle";
		private string gpFilePath_GroupTitle 				= "Files Path";
		///gpFilePath的GroupTitle
		public string GpFilePath_GroupTitle { get { return gpFilePath_GroupTitle; } }
		///gpSystem的GroupTitle
		private const string GPSYSTEM_GROUPTITLE = "gpSystem_GroupTitle";
		private string gpSystem_GroupTitle 				= "Application";
		///gpSystem的GroupTitle
		public string GpSystem_GroupTitle { get { return gpSystem_GroupTitle; } }
		///lblDate的Text
		private const string LBLDATE_TEXT = "lblDate_Text";
		private string lblDate_Text 				= "Date Format";
		///lblDate的Text
		public string LblDate_Text { get { return lblDate_Text; } }
		///lblTime的Text
		private const string LBLTIME_TEXT = "lblTime_Text";
		private string lblTime_Text 				= "Time Format";
		///lblTime的Text
		public string LblTime_Text { get { return lblTime_Text; } }
		///lblDecimal的Text
		private const string LBLDECIMAL_TEXT = "lblDecimal_Text";
		private string lblDecimal_Text 				= "Decimal Format";
		///lblDecimal的Text
		public string LblDecimal_Text { get { return lblDecimal_Text; } }
		///lblScreenSaver的Text
		private const string LBLSCREENSAVER_TEXT = "lblScreenSaver_Text";
		private string lblScreenSaver_Text 				= "ScreenSaver";
		///lblScreenSaver的Text
		public string LblScreenSaver_Text { get { return lblScreenSaver_Text; } }
		///lblLock的Text
		private const string LBLLOCK_TEXT = "lblLock_Text";
		private string lblLock_Text 				= "Lock Style";
		///lblLock的Text
		public string LblLock_Text { get { return lblLock_Text; } }
		///lblWaitMinute的Text
		private const string LBLWAITMINUTE_TEXT = "lblWaitMinute_Text";
		private string lblWaitMinute_Text 				= "Waiting Time";
		///lblWaitMinute的Text
		public string LblWaitMinute_Text { get { return lblWaitMinute_Text; } }
		///lblMinute的Text
		private const string LBLMINUTE_TEXT = "lblMinute_Text";
		private string lblMinute_Text 				= "Minutes";
		///lblMinute的Text
		public string LblMinute_Text { get { return lblMinute_Text; } }
		///lblPathTotal的Text
		private const string LBLPATHTOTAL_TEXT = "lblPathTotal_Text";
		private string lblPathTotal_Text 				= "Full Backup/Restore";
		///lblPathTotal的Text
		public string LblPathTotal_Text { get { return lblPathTotal_Text; } }
		///lblPathData的Text
		private const string LBLPATHDATA_TEXT = "lblPathData_Text";
		private string lblPathData_Text 				= "Data Backup/Restore";
		///lblPathData的Text
		public string LblPathData_Text { get { return lblPathData_Text; } }
		///lblRun的Text
		private const string LBLRUN_TEXT = "lblRun_Text";
		private string lblRun_Text 				= "Run/Close";
		///lblRun的Text
		public string LblRun_Text { get { return lblRun_Text; } }
		///lblDataBase的Text
		private const string LBLDATEBASE_TEXT = "lblDataBase_Text";
		private string lblDataBase_Text 				= "Check Database";
		///lblDataBase的Text
		public string LblDataBase_Text { get { return lblDataBase_Text; } }
		///txtHelpDataBase的Text
		private const string TXTHELPDATABASE_TEXT = "txtHelpDataBase_Text";
		private string txtHelpDataBase_Text 				= "whether checking database  when startup?";
		///txtHelpDataBase的Text
		public string TxtHelpDataBase_Text { get { return txtHelpDataBase_Text; } }
		///lblLanguage的Text
		private const string LBLLANGUAGE_TEXT = "lblLanguage_Text";
		private string lblLanguage_Text 				= "Language";
		///lblLanguage的Text
		public string LblLanguage_Text { get { return lblLanguage_Text; } }
		///txtHelpLanguage的Text
		private const string TXTHELPLANGUAGE_TEXT = "txtHelpLanguage_Text";
		private string txtHelpLanguage_Text 				= "the Language showed in software";
		///txtHelpLanguage的Text
		public string TxtHelpLanguage_Text { get { return txtHelpLanguage_Text; } }
		///chkRunShow的Text
		private const string CHRRUNSHOW_TEXT = "chkRunShow_Text";
		/// <summary>
		/// Paired with the constant CHRRUNSHOW_TEXT, whose string value chkRunShow_Text is the key
		/// used for this field.
		/// </summary>
		private string chkRunShow_Text 				= "Full screen Showing when startup";
		///chkRunShow的Text
		public string ChkRunShow_Text { get { return chkRunShow_Text; } }
		///chkClose的Text
		private const string CHECLOSE_TEXT = "chkClose_Text";
		/// <summary>
		/// Paired with the constant CHECLOSE_TEXT, whose string value chkClose_Text is the key used
		/// for this field.
		/// </summary>
		private string chkClose_Text 				= "don't shutdown Computer when soft is running";
		///chkClose的Text
		public string ChkClose_Text { get { return chkClose_Text; } }
		///btnBrowse的Text
		private const string BTNBROWSE_TEXT = "btnBrowse_Text";
		private string btnBrowse_Text 				= "Browse...";
		///btnBrowse的Text
		public string BtnBrowse_Text { get { return btnBrowse_Text; } }
		///cbSaverType的List
		private ArrayList cbSaverType_List = null;
		///cbDataBase的List
		private ArrayList cbDataBase_List = null;
		/// <summary>
		/// Screen-lock item strings are looked up one by one and only reach callers once they are
		/// copied into cbSaverType_List.
		/// </summary>
		private const string CBSAVERTYPE_LIST_NONE = "cbSaverType_List_None";
		private string cbSaverType_List_None = "No";
		private const string CBSAVERTYPE_LIST_SCR = "cbSaverType_List_Scr";
		private string cbSaverType_List_Scr = "ScreenSaver";
		private const string CBSAVERTYPE_LIST_LOCK = "cbSaverType_List_Lock";
		private string cbSaverType_List_Lock = "Lock";
		/// <summary>
		/// The No constant sits beside the Yes field and the other way round, but each constant's
		/// string value still names its own field, and GetInfoForLanguage pairs CBDATABASE_LIST_NO
		/// with cbDataBase_List_No and CBDATABASE_LIST_YES with cbDataBase_List_Yes.
		/// </summary>
		private const string CBDATABASE_LIST_NO = "cbDataBase_List_No";
		private string cbDataBase_List_Yes = "Yes";
		private const string CBDATABASE_LIST_YES = "cbDataBase_List_Yes";
		private string cbDataBase_List_No = "No";
		///cbSaverType的List
		public ArrayList CbSaverType_List { get { return cbSaverType_List; } }
		///cbDataBase的List
		public ArrayList CbDataBase_List { get { return cbDataBase_List; } }

		///构造函数
		private FrmSetGeneralLanguage()
		{
			// 初始化变量

			//cbSaverType的List
			#region cbSaverType的List

			this.cbSaverType_List = new ArrayList();
			// Fixed order: index 0 no screen lock, 1 screen saver, 2 lock.
			this.cbSaverType_List.Add(this.cbSaverType_List_None);
			this.cbSaverType_List.Add(this.cbSaverType_List_Scr);
			this.cbSaverType_List.Add(this.cbSaverType_List_Lock);

			#endregion 

			//cbDataBase的List
			#region cbDataBase的List

			this.cbDataBase_List = new ArrayList();
			// Yes is added first, so index 0 is Yes and index 1 is No.
			this.cbDataBase_List.Add(this.cbDataBase_List_Yes);
			this.cbDataBase_List.Add(this.cbDataBase_List_No);

			#endregion 

			// 初始化语言类
			this.lan = new LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}

		//窗体FrmSetGeneral唯一实例

		///	<summary>
		///	单实例初始化的同步用变量
		///	</summary>	
		private static object syncRoot = new Object();
		///	<summary>
		///	选择窗体的类的唯一实例instance
		///	</summary>
		private static volatile FrmSetGeneralLanguage langFrmSetGeneral=null;

		///	<summary>
		///	窗体FrmSetGeneralLanguage的类的单实例创造方法
		///	</summary>
		public static FrmSetGeneralLanguage Instance()
		{
			// Double-checked locking: once the instance exists the lock is skipped, and the second
			// test inside the lock keeps a thread that waited on syncRoot from creating another
			// instance.
			if(langFrmSetGeneral == null)
			{
				//使用同步来创建单实例
				lock(syncRoot)
				{
					//查看是否通过了其他线程
					if(langFrmSetGeneral == null)
					{
						//判断并设置多语言类
						langFrmSetGeneral = new FrmSetGeneralLanguage();
					}
				}
			}
			// Until LanguageID is set to a nonzero value, callers get the English defaults,
			// because the field starts at 0 and the setter loads only when the value changes.
			return langFrmSetGeneral;
		}

		///	<summary>
		///	根据用户的语言设置读相应的配置文件信息的方法
		///	</summary>
		private void GetInfoForLanguage()
		{
			//-----------------------------------------------------------------------------	
			//选择语言多种语言中的一种
			this.lan.LanguageLocaleID  = this.languageID;
			//获得窗体的类名
			this.lan.ClassName = FROMNAME;
			//获得窗体自己
			this.GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			//-----------------------------------------------------------------------------
			//gpRegion的GroupTitle
			this.GetValueForLanguage(this.lan,GPREGION_GROUPTITLE,ref this.gpRegion_GroupTitle);
			//gpScreenSaver的GroupTitle
			this.GetValueForLanguage(this.lan,GPSCREENSAVER_GROUPTITLE,ref this.gpScreenSaver_GroupTitle);
			//gpFilePath的GroupTitle
			this.GetValueForLanguage(this.lan,GPFILEPATH_GROUPTITLE,ref this.gpFilePath_GroupTitle);
			//gpSystem的GroupTitle
			this.GetValueForLanguage(this.lan,GPSYSTEM_GROUPTITLE,ref this.gpSystem_GroupTitle);
			//lblDate的Text
			this.GetValueForLanguage(this.lan,LBLDATE_TEXT,ref this.lblDate_Text);
			//lblTime的Text
			this.GetValueForLanguage(this.lan,LBLTIME_TEXT,ref this.lblTime_Text);
			//lblDecimal的Text
			this.GetValueForLanguage(this.lan,LBLDECIMAL_TEXT,ref this.lblDecimal_Text);
			//lblScreenSaver的Text
			this.GetValueForLanguage(this.lan,LBLSCREENSAVER_TEXT,ref this.lblScreenSaver_Text);
			//lblLock的Text
			this.GetValueForLanguage(this.lan,LBLLOCK_TEXT,ref this.lblLock_Text);
			//lblWaitMinute的Text
			this.GetValueForLanguage(this.lan,LBLWAITMINUTE_TEXT,ref this.lblWaitMinute_Text);
			//lblMinute的Text
			this.GetValueForLanguage(this.lan,LBLMINUTE_TEXT,ref this.lblMinute_Text);
			//lblPathTotal的Text
			this.GetValueForLanguage(this.lan,LBLPATHTOTAL_TEXT,ref this.lblPathTotal_Text);
			//lblPathData的Text
			this.GetValueForLanguage(this.lan,LBLPATHDATA_TEXT,ref this.lblPathData_Text);
			//lblRun的Text
			this.GetValueForLanguage(this.lan,LBLRUN_TEXT,ref this.lblRun_Text);
			//lblDataBase的Text
			this.GetValueForLanguage(this.lan,LBLDATEBASE_TEXT,ref this.lblDataBase_Text);
			//txtHelpDataBase的Text
			this.GetValueForLanguage(this.lan,TXTHELPDATABASE_TEXT,ref this.txtHelpDataBase_Text);
			//lblLanguage的Text
			this.GetValueForLanguage(this.lan,LBLLANGUAGE_TEXT,ref this.lblLanguage_Text);
			//txtHelpLanguage的Text
			this.GetValueForLanguage(this.lan,TXTHELPLANGUAGE_TEXT,ref this.txtHelpLanguage_Text);
			//chkRunShow的Text
			this.GetValueForLanguage(this.lan,CHRRUNSHOW_TEXT,ref this.chkRunShow_Text);
			//chkClose的Text
			this.GetValueForLanguage(this.lan,CHECLOSE_TEXT,ref this.chkClose_Text);
			//btnBrowse的Text
			this.GetValueForLanguage(this.lan,BTNBROWSE_TEXT,ref this.btnBrowse_Text);
			//lblModule的Text
			this.GetValueForLanguage(this.lan,LBLMODULE_TEXT,ref this.lblModule_Text);
			//txtHelpModule的Text
			this.GetValueForLanguage(this.lan,TXTHELPMODULE_TEXT,ref this.txtHelpModule_Text);
			//cbSaverType的List
			this.GetValueForLanguage(this.lan,CBSAVERTYPE_LIST_NONE,ref this.cbSaverType_List_None);
			// Item strings are fetched in the same order as the list below, though each lookup is
			// independent.
			this.GetValueForLanguage(this.lan,CBSAVERTYPE_LIST_SCR,ref this.cbSaverType_List_Scr);
			this.GetValueForLanguage(this.lan,CBSAVERTYPE_LIST_LOCK,ref this.cbSaverType_List_Lock);
			//cbDataBase的List
			this.GetValueForLanguage(this.lan,CBDATABASE_LIST_NO,ref this.cbDataBase_List_No);
			// No is fetched before Yes here, but the list built below still puts Yes at index 0.
			this.GetValueForLanguage(this.lan,CBDATABASE_LIST_YES,ref this.cbDataBase_List_Yes);

			//cbSaverType的List
			#region cbSaverType的List

			this.cbSaverType_List = new ArrayList();
			// A fresh list replaces the old one, so references taken from CbSaverType_List before
			// the switch still hold the old strings; positions stay 0 none, 1 screen saver, 2
			// lock.
			this.cbSaverType_List.Add(this.cbSaverType_List_None);
			this.cbSaverType_List.Add(this.cbSaverType_List_Scr);
			this.cbSaverType_List.Add(this.cbSaverType_List_Lock);

			#endregion 
			//cbDataBase的List
			#region cbDataBase的List

			this.cbDataBase_List = new ArrayList();
			// Rebuilt in the same order as in the constructor, so index 0 is Yes and index 1 is No
			// under every language.
			this.cbDataBase_List.Add(this.cbDataBase_List_Yes);
			this.cbDataBase_List.Add(this.cbDataBase_List_No);

			#endregion 
		}

		///	<summary>
		///	根据用户的语言设置读窗体值的方法
		///	</summary>
		///	<param name="定制类"> lan
		///	<param name="键   "> key
		///	<param name="值   "> value
		///	<returns>无
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			//获得某个控件的值
			string translatedValue = lan.TranslateClassName(key);
			// A null result leaves the field unchanged, so a key missing from the chosen language
			// keeps the English default, or the text from the language loaded before it.
			if(translatedValue != null)
			{
				// Any non-null translation replaces the field, even an empty string.
				value = translatedValue;
			}
		}
	}
}
