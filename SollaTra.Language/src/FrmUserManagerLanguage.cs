/*
 * Supplies the texts of the FrmUserManager form. The private constructor of a shared instance sets
 * English defaults once, and changing LanguageID reloads them by key from a LanguageManager.
 * Besides single strings, it exposes two ArrayLists: the four user-list column headers and the two
 * status choices. Both lists are rebuilt from the strings after each reload.
 */
using System;
using ConfigurationMain = SollaTra.Systems.PublicManager.ConfigurationMain;
using System.Collections;
namespace SollaTra.Language
{
	/// <summary>
	/// Summary description for FrmUserManagerLanguage.
	/// </summary>
	public class FrmUserManagerLanguage
	{
		
		private const string FORMNAME="FrmUserManager";
		private const string CAPTION="caption";
		private const string GPMAIN_GROUPTITLE="gpMain_GroupTitle";
		private const string HELPDELETEUSER_TEXT="helpDeleteUser_Text";
		
		private const string LBDLVUSERS_LIST_NAME="lbdlvUsers_List_Name";
		private const string LBDLVUSERS_LIST_GROUP="lbdlvUsers_List_Group";
		private const string LBDLVUSERS_LIST_STATUS="lbdlvUsers_List_Status";
		private const string LBDLVUSERS_LIST_NOTE="lbdlvUsers_List_Note";
		private const string CBSTATUS_LIST_SHOW="cbStatus_List_Show";
		private const string CBSTATUS_LIST_HIDE="cbStatus_List_Hide";
		/// <summary>
		/// One shared instance, so a caller that changes LanguageID changes the texts every other
		/// user of Instance() sees.
		/// </summary>
		private static volatile FrmUserManagerLanguage langFrmUserManager=null;
		private static object syncRoot= new Object();

		private LanguageManager lan;
		private int languageID;

		private string gpMain_GroupTitle;
		private string caption;
		private string helpDeleteUser_Text;
		
		private ArrayList lbdlvUsers_List;
		private ArrayList cbStatus_List;
		private string lbdlvUsers_List_Name;
		private string lbdlvUsers_List_Group;
		private string lbdlvUsers_List_Status;
		private string lbdlvUsers_List_Note;		
		private string cbStatus_List_Show;
		private string cbStatus_List_Hide;
		
		
		public int LanguageID
		{
			set
			{
				// Equal IDs are ignored, so the initial 0 never triggers a lookup. languageID is
				// updated before the reload and reload errors are swallowed, which can leave a
				// partly translated set that repeating the same ID will not refresh.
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
		public string GpMain_GroupTitle
		{
			get { return gpMain_GroupTitle;}
		}
		public string Caption
		{
			get { return caption;}
		}
		public string HelpDeleteUser_Text
		{
			get { return helpDeleteUser_Text;}
		}
		public ArrayList LbdlvUsers_List
		{
			get { return lbdlvUsers_List;}
		}
		public ArrayList CbStatus_List
		{
			get { return cbStatus_List;}
		}


		/// <summary>
		/// Creates the instance on first use; the second null check inside the lock keeps it to a
		/// single construction.
		/// </summary>
		public static FrmUserManagerLanguage Instance()
		{
			if (langFrmUserManager==null)
			{
				lock (syncRoot)
				{
					if (langFrmUserManager==null)
						langFrmUserManager= new FrmUserManagerLanguage();
				}
			}
			return langFrmUserManager;
		}

		/// <summary>
		/// Strings are assigned before the lists are built, because each list holds the string
		/// references present when the items are added.
		/// </summary>
		private FrmUserManagerLanguage()
		{
			gpMain_GroupTitle="Users";
			caption="User Management";
			helpDeleteUser_Text="Are you sure you want to delete the user?";
			cbStatus_List_Hide="Invisible";
			cbStatus_List_Show="Visible";
			lbdlvUsers_List_Name="Name";
			lbdlvUsers_List_Group="Group";
			lbdlvUsers_List_Status="Status";
			lbdlvUsers_List_Note="Comment";
			
			// Columns at indexes 0 to 3: name, group, status, comment.
			lbdlvUsers_List = new ArrayList();
			lbdlvUsers_List.Add(lbdlvUsers_List_Name);
			lbdlvUsers_List.Add(lbdlvUsers_List_Group);
			lbdlvUsers_List.Add(lbdlvUsers_List_Status);
			lbdlvUsers_List.Add(lbdlvUsers_List_Note);
			
			cbStatus_List = new ArrayList();
			cbStatus_List.Add(cbStatus_List_Hide);
			cbStatus_List.Add(cbStatus_List_Show);
			lan= new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}
		/// <summary>
		/// Private, so a reload happens only through the LanguageID setter.
		/// </summary>
		private  void GetInfoForLanguage()
		{
			
			lan.LanguageLocaleID= languageID;
			lan.ClassName = FORMNAME;
			GetValueForLanguage(lan,CAPTION,ref caption);
			GetValueForLanguage(lan,GPMAIN_GROUPTITLE,ref gpMain_GroupTitle);
			GetValueForLanguage(lan,HELPDELETEUSER_TEXT,ref helpDeleteUser_Text);
			GetValueForLanguage(lan,LBDLVUSERS_LIST_NAME,ref lbdlvUsers_List_Name);
			GetValueForLanguage(lan,LBDLVUSERS_LIST_GROUP,ref lbdlvUsers_List_Group);
			GetValueForLanguage(lan,LBDLVUSERS_LIST_STATUS,ref lbdlvUsers_List_Status);
			GetValueForLanguage(lan,LBDLVUSERS_LIST_NOTE,ref lbdlvUsers_List_Note);
			GetValueForLanguage(lan,CBSTATUS_LIST_SHOW,ref cbStatus_List_Show);
			GetValueForLanguage(lan,CBSTATUS_LIST_HIDE,ref cbStatus_List_Hide);
			
			// Rebuilt as new instances from the translated strings; lists obtained earlier from
			// LbdlvUsers_List or CbStatus_List still hold the previous texts.
			lbdlvUsers_List = new ArrayList();
			lbdlvUsers_List.Add(lbdlvUsers_List_Name);
			lbdlvUsers_List.Add(lbdlvUsers_List_Group);
			lbdlvUsers_List.Add(lbdlvUsers_List_Status);
			lbdlvUsers_List.Add(lbdlvUsers_List_Note);
			
			cbStatus_List = new ArrayList();
			cbStatus_List.Add(cbStatus_List_Hide);
			cbStatus_List.Add(cbStatus_List_Show);
		}
		/// <summary>
		/// Keeps the existing value when the manager returns null for the key.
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
