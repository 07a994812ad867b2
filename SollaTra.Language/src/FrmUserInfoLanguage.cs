/*
 * Holds the display texts of the FrmUserInfo form in one shared instance. The private constructor
 * sets English defaults. Assigning a new LanguageID makes GetInfoForLanguage look up each text by
 * key through a LanguageManager, and a found translation overwrites the default. Texts used as
 * list items are also packed into two ArrayLists, which are rebuilt after every reload so they
 * match the single strings. Callers get the object through Instance() and read the texts through
 * read-only properties.
 */
using System;
using SollaTra.Systems.PublicManager;
using ConfigurationMain = SollaTra.Systems.PublicManager.ConfigurationMain;
using System.Collections;
namespace SollaTra.Language
{
	/// <summary>
	/// Summary description for FrmUserInfoLanguage.
	/// </summary>
	public class FrmUserInfoLanguage
	{
		/// <summary>
		/// Lookup keys passed to TranslateClassName; FORMNAME is set as the manager's ClassName
		/// before the lookups run.
		/// </summary>
		private const string CAPTION="caption";
		private const string FORMNAME="FrmUserInfo";
		private const string TABUSERINFO_TEXT="tabUserInfo_Text";
		private const string TABUSERLOG_TEXT="tabUserLog_Text";
		private const string GPMAIN_GROUPTITLE="gpMain_GroupTitle";
		private const string GPPOWERLIST_TEXT="gpPowerList_Text";
		private const string GPPOWERNOTE_TEXT="gpPowerNote_Text";
		private const string LBLUSERNAME_TEXT="lblUserName_Text";	
		private const string LBLUSERGROUP_TEXT="lblUserGroup_Text";
		private const string LBLUSERSTATUS_TEXT="lblUserStatus_Text";
		private const string LBLUSERNOTE_TEXT="lblUserNote_Text";	
		private const string LBLUSERRUN_TEXT="lblUserRun_Text";
		private const string VBTNCHANGEPWD_TEXT="vBtnChangePwd_Text";	
		private const string VBTNOK_TEXT="vBtnOK_Text";
		private const string VBTNCANCEL_TEXT="vBtnCancel_Text";
		private const string DGVUSERLOG_LIST_LOG="dgvUserLog_List_Log";
		private const string DGVUSERLOG_LIST_DATE="dgvUserLog_List_Date";
		private const string CBSTATUS_LIST_SHOW="cbStatus_List_Show";
		private const string CBSTATUS_LIST_HIDE="cbStatus_List_Hide";
		/// <summary>
		/// Lazily created shared instance; volatile so the unlocked null check in Instance() sees a
		/// fully constructed object.
		/// </summary>
		private static volatile FrmUserInfoLanguage langFrmUserInfo=null;
		private static object syncRoot= new Object();


		private LanguageManager lan;
		/// <summary>
		/// Starts at 0, and the setter ignores a value equal to the current one, so assigning 0 to
		/// a fresh instance keeps the English defaults without any lookup.
		/// </summary>
		private int languageID;


		private string caption;
		private string tabUserInfo_Text;
		private string tabUserLog_Text;
	
		private string gpMain_GroupTitle;
		private string gpPowerList_Text;
		private string gpPowerNote_Text;
		private string lblUserName_Text;		
		private string lblUserGroup_Text;
		private string lblUserStatus_Text;
		private string lblUserNote_Text;		
		private string lblUserRun_Text;
		private string vBtnChangePwd_Text;		
		private string vBtnOK_Text;
		private string vBtnCancel_Text;
		
		/// <summary>
		/// Item texts in fixed order: log then date for the log columns, hidden (index 0) then
		/// visible (index 1) for the status choices.
		/// </summary>
		private ArrayList dgvUserLog_List;
		private ArrayList cbStatus_List;
		private string dgvUserLog_List_Log;
		private string dgvUserLog_List_Date;
		private string cbStatus_List_Show;
		private string cbStatus_List_Hide;



		public int LanguageID
		{
			set
			{
				// Reloads only when the ID changes. The field is updated before the lookup, and
				// any exception is swallowed. If a lookup throws, texts already read keep their
				// new values, the rest keep the old ones, and setting the same ID again does not
				// retry.
				if(languageID!=value)
				{
					languageID=value;
					try
					{
						GetInfoForLanguage();
					}
					catch{}

				}
			}
			get
			{
				return languageID;
			}
		}
		public string Caption
		{
			get { return caption;}
		}

		public string TabUserInfo_Text
		{
			get { return tabUserInfo_Text;}
		}
		public string TabUserLog_Text
		{
			get { return tabUserLog_Text;}
		}

		public string GpMain_GroupTitle
		{
			get { return gpMain_GroupTitle;}
		}
		public string GpPowerList_Text
		{
			get { return gpPowerList_Text;}
		}
		public string GpPowerNote_Text
		{
			get { return gpPowerNote_Text;}
		}
		public string LblUserName_Text
		{
			get { return lblUserName_Text;}
		}
		public string LblUserNote_Text
		{
			get { return lblUserNote_Text;}
		}
		public string LblUserGroup_Text
		{
			get { return lblUserGroup_Text;}
		}
		public string LblUserStatus_Text
		{
			get { return lblUserStatus_Text;}
		}
		public string LblUserRun_Text
		{
			get { return lblUserRun_Text;}
		}
		public string VBtnChangePwd_Text
		{
			get { return vBtnChangePwd_Text;}
		}
		public string VBtnOK_Text
		{
			get { return vBtnOK_Text;}
		}
		public string VBtnCancel_Text
		{
			get { return vBtnCancel_Text;}
		}
		public ArrayList DgvUserLog_List
		{
			get { return dgvUserLog_List;}
		}

		public ArrayList CbStatus_List
		{
			get { return cbStatus_List;}
		}



		/// <summary>
		/// Double-checked locking: the outer check skips the lock once the instance exists, and the
		/// inner check stops two threads that both saw null from creating two instances.
		/// </summary>
		public static FrmUserInfoLanguage Instance()
		{
			if (langFrmUserInfo==null)
			{
				lock (syncRoot)
				{
					if (langFrmUserInfo==null)
						langFrmUserInfo= new FrmUserInfoLanguage();
				}
			}
			return langFrmUserInfo;
		}

		/// <summary>
		/// Sets English defaults so every property has text before any language is loaded; the
		/// LanguageManager created at the end is used only on later reloads.
		/// </summary>
		private FrmUserInfoLanguage()
		{
			caption="User Management";
			tabUserInfo_Text="General";
			tabUserLog_Text="Operation log";
			gpMain_GroupTitle="User Info";
			gpPowerList_Text="Powers";			
			gpPowerNote_Text="Power Comment";
			lblUserName_Text="Name";
			lblUserGroup_Text="Group";
			lblUserNote_Text="Comment";
			lblUserStatus_Text="Status";
			lblUserRun_Text="Startup";
			vBtnChangePwd_Text="Change Password";
			vBtnOK_Text="OK";
			vBtnCancel_Text="Cancel";

			dgvUserLog_List_Log="Operation Log";
			dgvUserLog_List_Date="Operation Date";

			cbStatus_List_Hide="Invisible";
			cbStatus_List_Show="Visible";
			
			// At this point the lists hold the default strings; GetInfoForLanguage builds them
			// again after translating.
			cbStatus_List = new ArrayList();
			cbStatus_List.Add(cbStatus_List_Hide);
			cbStatus_List.Add(cbStatus_List_Show);
			
			dgvUserLog_List= new ArrayList();
			dgvUserLog_List.Add(dgvUserLog_List_Log);
			dgvUserLog_List.Add(dgvUserLog_List_Date);
			
			lan= new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}
		/// <summary>
		/// Public, so it can also be called directly to reload with the current languageID. The
		/// locale and class name go onto the manager first because each TranslateClassName call
		/// below passes only the key.
		/// </summary>
		public  void GetInfoForLanguage()
		{
			
			lan.LanguageLocaleID= languageID;
			lan.ClassName = FORMNAME;
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,TABUSERINFO_TEXT,ref tabUserInfo_Text);
			GetValueForLanguage(lan,TABUSERLOG_TEXT,ref tabUserLog_Text);
			GetValueForLanguage(lan,GPMAIN_GROUPTITLE,ref gpMain_GroupTitle);
			GetValueForLanguage(lan,GPPOWERLIST_TEXT,ref gpPowerList_Text);
			GetValueForLanguage(lan,GPPOWERNOTE_TEXT,ref gpPowerNote_Text);
			GetValueForLanguage(lan,LBLUSERNAME_TEXT,ref lblUserName_Text);
			GetValueForLanguage(lan,LBLUSERGROUP_TEXT,ref lblUserGroup_Text);
			GetValueForLanguage(lan,LBLUSERSTATUS_TEXT,ref lblUserStatus_Text);
			GetValueForLanguage(lan,LBLUSERNOTE_TEXT,ref lblUserNote_Text);
			GetValueForLanguage(lan,LBLUSERRUN_TEXT,ref lblUserRun_Text);
			
			GetValueForLanguage(lan,VBTNCHANGEPWD_TEXT,ref vBtnChangePwd_Text);
			GetValueForLanguage(lan,VBTNOK_TEXT,ref vBtnOK_Text);
			GetValueForLanguage(lan,VBTNCANCEL_TEXT,ref vBtnCancel_Text);
			
			GetValueForLanguage(lan,DGVUSERLOG_LIST_LOG,ref dgvUserLog_List_Log);
			GetValueForLanguage(lan,DGVUSERLOG_LIST_DATE,ref dgvUserLog_List_Date);
			GetValueForLanguage(lan,CBSTATUS_LIST_SHOW,ref cbStatus_List_Show);
			GetValueForLanguage(lan,CBSTATUS_LIST_HIDE,ref cbStatus_List_Hide);
	
			// New ArrayList objects are created rather than cleared, so a caller still holding a
			// list from CbStatus_List or DgvUserLog_List keeps the old texts and must read the
			// property again after LanguageID changes.
			cbStatus_List = new ArrayList();
			cbStatus_List.Add(cbStatus_List_Hide);
			cbStatus_List.Add(cbStatus_List_Show);
			
			dgvUserLog_List= new ArrayList();
			dgvUserLog_List.Add(dgvUserLog_List_Log);
			dgvUserLog_List.Add(dgvUserLog_List_Date);
		}
		/// <summary>
		/// Writes through ref only when the manager returns a non-null string. A missing
		/// translation leaves the current value, either the English default or the text of an
		/// earlier language. An empty string is not null and does replace it.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string tmpValue =lan.TranslateClassName(key);
			if(tmpValue!=null)
			{
				value = tmpValue;
			}
		}

	}
}
