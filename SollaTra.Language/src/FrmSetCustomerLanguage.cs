/*
 * Supplies the display strings for the FrmSetCustomer settings form through one lazily created
 * instance, starting from built-in English defaults. Assigning a new value to LanguageID runs
 * GetInfoForLanguage. It sets the shared LanguageManager's locale and class name, then asks for
 * each key through GetValueForLanguage, overwriting a field only when a translation comes back.
 * Afterwards it rebuilds the update-mode and update-interval lists from the refreshed item
 * strings, so list contents follow the latest language. The setter swallows any exception during
 * loading, leaving the strings already replaced and the earlier values for the rest.
 */
using System;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// 描述:窗体FrmSetCustomer的语言文件
	/// </summary>
	public class FrmSetCustomerLanguage : object
	{ 
		/// <summary>
		/// Created once in the constructor from ConfigurationMain settings and reused for every
		/// language switch; GetInfoForLanguage must set its LanguageLocaleID and ClassName before
		/// any key is translated, because TranslateClassName is given only the key.
		/// </summary>
		private LanguageManager lan = null;
		
		///	<summary>
		///	多语言类ID,根据Local_ID的值从多个语言版本中选一个
		///	</summary>  
		private int			languageID;
		//帮助属性
		public	int			LanguageID				{get{return languageID;}set{if(languageID!=value){languageID=value;try{GetInfoForLanguage();}catch{/*获得配置信息出错就使用默认的值*/}}}}

		///窗体自己
		private const string CAPTION = "caption";
		/// <summary>
		/// Each text field starts as its English default and is passed by ref to
		/// GetValueForLanguage, so it keeps this value until a lookup returns a non-null
		/// translation.
		/// </summary>
		private string caption 						=　"Customer Setting";
		///窗体自己
		public string Caption { get { return caption; } }
		///窗体自己类名
		private const string FROMNAME = "FrmSetCustomer";
		///gpUser的GroupTitle
		private const string GPUSER_GROUPTITLE = "gpUser_GroupTitle";
		/// <summary>
		/// The constant above is the key sent to TranslateClassName; key and field are paired only
		/// by the call in GetInfoForLanguage, so a new string needs a constant, a field, a property
		/// and a matching call there.
		/// </summary>
		private string gpUser_GroupTitle 				= "Default User Log On";
		///gpUser的GroupTitle
		public string GpUser_GroupTitle { get { return gpUser_GroupTitle; } }
		///gpShop的GroupTitle
		private const string GPSHOP_GROUPTITLE = "gpShop_GroupTitle";
		private string gpShop_GroupTitle = "Shop Info";
		///gpShop的GroupTitle
		public string GpShop_GroupTitle { get { return gpShop_GroupTitle; } }
		///gpUpdate的GroupTitle
		private const string GPUPDATE_GROUPTITLE = "gpUpdate_GroupTitle";
		/// <summary>
		/// Like every text field here, this is read through a get-only property, so only
		/// GetInfoForLanguage can change it after construction.
		/// </summary>
		private string gpUpdate_GroupTitle = "Update";
		///gpUpdate的GroupTitle
		public string GpUpdate_GroupTitle { get { return gpUpdate_GroupTitle; } }
		///gpShortCut的GroupTitle
		private const string GPSHORTCUT_GROUPTITLE = "gpShortCut_GroupTitle";
		private string gpShortCut_GroupTitle = "Shortcut Set";
		///gpShortCut的GroupTitle
		public string GpShortCut_GroupTitle { get { return gpShortCut_GroupTitle; } }
		///lblUserName的Text
		private const string LBLUSERNAME_TEXT = "lblUserName_Text";
		private string lblUserName_Text = "Default User";
		///lblUserName的Text
		public string LblUserName_Text { get { return lblUserName_Text; } }
		///txtHelpUserName的Text
		private const string TXTHELPUSERNAME_TEXT = "txtHelpUserName_Text";
		private string txtHelpUserName_Text = "Application startup, default user log on";
		///txtHelpUserName的Text
		public string TxtHelpUserName_Text { get { return txtHelpUserName_Text; } }
		///lblUserPass的Text
		private const string LBLUESRPASS_TEXT = "lblUserPass_Text";
		/// <summary>
		/// Paired with the constant LBLUESRPASS_TEXT, whose string value lblUserPass_Text is the
		/// key actually looked up for this field.
		/// </summary>
		private string lblUserPass_Text = "Password";
		///lblUserPass的Text
		public string LblUserPass_Text { get { return lblUserPass_Text; } }
		///txtHelpUserPass的Text
		private const string TXTHELPUSERPASS_TEXT = "txtHelpUserPass_Text";
		private string txtHelpUserPass_Text = "Default user password(not recommended)";
		///txtHelpUserPass的Text
		public string TxtHelpUserPass_Text { get { return txtHelpUserPass_Text; } }
		///lblShopName的Text
		private const string LBLSHOPNAME_TEXT = "lblShopName_Text";
		private string lblShopName_Text = "Shop Name";
		///lblShopName的Text
		public string LblShopName_Text { get { return lblShopName_Text; } }
		///lblShopAddress的Text
		private const string LBLSHOPADDRESS_TEXT = "lblShopAddress_Text";
		private string lblShopAddress_Text = "Address";
		///lblShopAddress的Text
		public string LblShopAddress_Text { get { return lblShopAddress_Text; } }
		///lblShopContact的Text
		private const string LBLSHOPCONTACT_TEXT = "lblShopContact_Text";
		private string lblShopContact_Text = "Contact";
		///lblShopContact的Text
		public string LblShopContact_Text { get { return lblShopContact_Text; } }
		///lblSoftUpdate的Text
		private const string LBLSOFTUPDATE_TEXT = "lblSoftUpdate_Text";
		private string lblSoftUpdate_Text = "Mode of update";
		///lblSoftUpdate的Text
		public string LblSoftUpdate_Text { get { return lblSoftUpdate_Text; } }
		///txtHelpUpdate的Text
		private const string TXTHELPUPDATE_TEXT = "txtHelpUpdate_Text";
		private string txtHelpUpdate_Text = "Manual/Automatic Update";
		///txtHelpUpdate的Text
		public string TxtHelpUpdate_Text { get { return txtHelpUpdate_Text; } }
		///lblUpdateTime的Text
		private const string LBLUPDATETIME_TEXT = "lblUpdateTime_Text";
		private string lblUpdateTime_Text = "Time of update";
		///lblUpdateTime的Text
		public string LblUpdateTime_Text { get { return lblUpdateTime_Text; } }
		///lblUpdateSoftwareUrl的Text
		private const string LBLUPDATESOFTWAREURL_TEXT = "lblUpdateSoftwareUrl_Text";
		private string lblUpdateSoftwareUrl_Text = "Url of software";
		///lblUpdateSoftwareUrl的Text
		public string LblUpdateSoftwareUrl_Text { get { return lblUpdateSoftwareUrl_Text; } }
		///lblUpdateFormulaUrl的Text
		private const string LBLUPDATEFORMULAURL_TEXT = "lblUpdateFormulaUrl_Text";
		private string lblUpdateFormulaUrl_Text = "Url of formula";
		///lblUpdateFormulaUrl的Text
		public string LblUpdateFormulaUrl_Text { get { return lblUpdateFormulaUrl_Text; } }
		///lblShortCut的Text
		private const string LBLSHORTCUT_TEXT = "lblShortCut_Text";
		private string lblShortCut_Text = "Shortcut Channel";
		///lblShortCut的Text
		public string LblShortCut_Text { get { return lblShortCut_Text; } }
		///txtHelpShortCut的Text
		private const string TXTHLEPSHORTCUT_TEXT = "txtHelpShortCut_Text";
		/// <summary>
		/// Paired with the constant TXTHLEPSHORTCUT_TEXT, whose string value txtHelpShortCut_Text
		/// is the key looked up for this field.
		/// </summary>
		private string txtHelpShortCut_Text = "Create shortcut for some function";
		///txtHelpShortCut的Text
		public string TxtHelpShortCut_Text { get { return txtHelpShortCut_Text; } }
		///clbShortCut的List
		private const string CLBSHORTCUT_TEXT = "clbShortCut_List";
		private ArrayList clbShortCut_List = null;
		///clbShortCut的List
		public ArrayList ClbShortCut_List { get { return clbShortCut_List; } }
		///cbUpdateSoft的List
		private ArrayList cbUpdateSoft_List = null;
		/// <summary>
		/// Update-mode item strings are copied into cbUpdateSoft_List only when that list is built,
		/// so reassigning these fields alone does not change a list that already exists.
		/// </summary>
		private const string CBUPDATESOFT_LIST_AUTO = "cbUpdateSoft_List_Auto";
		private string cbUpdateSoft_List_Auto = "Automatic";
		private const string CBUPDATESOFT_LIST_MANUAL = "cbUpdateSoft_List_Manual";
		private string cbUpdateSoft_List_Manual = "Manual";
		///cbUpdateSoft的List
		public ArrayList CbUpdateSoft_List { get { return cbUpdateSoft_List; } }
		///cbUpdateInterval的List
		private ArrayList cbUpdateInterval_List = null;
		/// <summary>
		/// Nine interval item strings, each with its own key; their positions in
		/// cbUpdateInterval_List come from the Add calls, not from the order of these declarations.
		/// </summary>
		private const string CBUPDATEINTERVAL_LIST_RUN = "cbUpdateInterval_List_Run";
		private string cbUpdateInterval_List_Run = "when software startup";
		private const string CBUPDATEINTERVAL_LIST_DAY = "cbUpdateInterval_List_Day";
		private string cbUpdateInterval_List_Day = "Everyday";
		private const string CBUPDATEINTERVAL_LIST_SUNDAY = "cbUpdateInterval_List_Sunday";
		private string cbUpdateInterval_List_Sunday = "per Sunday";
		private const string CBUPDATEINTERVAL_LIST_MONDAY = "cbUpdateInterval_List_Monday";
		private string cbUpdateInterval_List_Monday = "per Monday";
		private const string CBUPDATEINTERVAL_LIST_TUESDAY = "cbUpdateInterval_List_Tuesday";
		private string cbUpdateInterval_List_Tuesday = "per Tuesday";
		private const string CBUPDATEINTERVAL_LIST_WEDNESDAY = "cbUpdateInterval_List_Wednesday";
		private string cbUpdateInterval_List_Wednesday = "per Wednesday";
		private const string CBUPDATEINTERVAL_LIST_THURSDAY = "cbUpdateInterval_List_Thursday";
		private string cbUpdateInterval_List_Thursday = "per Thursday";
		private const string CBUPDATEINTERVAL_LIST_FRIDAY = "cbUpdateInterval_List_Friday";
		private string cbUpdateInterval_List_Friday = "per Friday";
		private const string CBUPDATEINTERVAL_LIST_SATURDAY = "cbUpdateInterval_List_Saturday";
		private string cbUpdateInterval_List_Saturday = "per Saturday";
		///cbUpdateInterval的List
		public ArrayList CbUpdateInterval_List { get { return cbUpdateInterval_List; } }

		///构造函数
		private FrmSetCustomerLanguage()
		{
			// 初始化变量

			//cbUpdateSoft的List
			#region cbUpdateSoft的List

			this.cbUpdateSoft_List = new ArrayList();
			// Manual is added before Auto, so index 0 is Manual and index 1 is Automatic, even
			// though the Auto string is declared and looked up first.
			this.cbUpdateSoft_List.Add(this.cbUpdateSoft_List_Manual);
			this.cbUpdateSoft_List.Add(this.cbUpdateSoft_List_Auto);

			#endregion
			//cbUpdateInterval的List
			#region cbUpdateInterval的List

			this.cbUpdateInterval_List = new ArrayList();
			// Fixed positions: 0 at startup, 1 every day, then 2 Sunday through 8 Saturday; for
			// example Wednesday is Sunday plus three days, so it lands at index 2 + 3 = 5.
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Run);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Day);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Sunday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Monday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Tuesday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Wednesday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Thursday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Friday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Saturday);

			#endregion

			// 初始化语言类
			this.lan = new LanguageManager(ConfigurationMain.LanguagePath,ConfigurationMain.LanguageProjectDispense,ConfigurationMain.LanguageUnitForm);
		}

		//窗体FrmSetCustomer唯一实例

		///	<summary>
		///	单实例初始化的同步用变量
		///	</summary>	
		private static object syncRoot = new Object();
		///	<summary>
		///	选择窗体的类的唯一实例instance
		///	</summary>
		private static volatile FrmSetCustomerLanguage langFrmSetCustomer=null;

		///	<summary>
		///	窗体FrmSetCustomerLanguage的类的单实例创造方法
		///	</summary>
		public static FrmSetCustomerLanguage Instance()
		{
			// Double-checked locking: the unlocked test skips the lock once the instance exists,
			// and the second test inside the lock stops a thread that waited on syncRoot from
			// building a second instance; the volatile field lets other threads see the finished
			// object.
			if(langFrmSetCustomer == null)
			{
				//使用同步来创建单实例
				lock(syncRoot)
				{
					//查看是否通过了其他线程
					if(langFrmSetCustomer == null)
					{
						//判断并设置多语言类
						langFrmSetCustomer = new FrmSetCustomerLanguage();
					}
				}
			}
			// The returned object holds the English defaults with LanguageID 0 until a caller
			// assigns a different LanguageID; assigning 0 or the current value triggers no lookup
			// at all.
			return langFrmSetCustomer;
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
			//gpUser的GroupTitle
			this.GetValueForLanguage(this.lan,GPUSER_GROUPTITLE,ref this.gpUser_GroupTitle);
			//gpShop的GroupTitle
			this.GetValueForLanguage(this.lan,GPSHOP_GROUPTITLE,ref this.gpShop_GroupTitle);
			//gpUpdate的GroupTitle
			this.GetValueForLanguage(this.lan,GPUPDATE_GROUPTITLE,ref this.gpUpdate_GroupTitle);
			//gpShortCut的GroupTitle
			this.GetValueForLanguage(this.lan,GPSHORTCUT_GROUPTITLE,ref this.gpShortCut_GroupTitle);
			//lblUserName的Text
			this.GetValueForLanguage(this.lan,LBLUSERNAME_TEXT,ref this.lblUserName_Text);
			//txtHelpUserName的Text
			this.GetValueForLanguage(this.lan,TXTHELPUSERNAME_TEXT,ref this.txtHelpUserName_Text);
			//lblUserPass的Text
			this.GetValueForLanguage(this.lan,LBLUESRPASS_TEXT,ref this.lblUserPass_Text);
			//txtHelpUserPass的Text
			this.GetValueForLanguage(this.lan,TXTHELPUSERPASS_TEXT,ref this.txtHelpUserPass_Text);
			//lblShopName的Text
			this.GetValueForLanguage(this.lan,LBLSHOPNAME_TEXT,ref this.lblShopName_Text);
			//lblShopAddress的Text
			this.GetValueForLanguage(this.lan,LBLSHOPADDRESS_TEXT,ref this.lblShopAddress_Text);
			//lblShopContact的Text
			this.GetValueForLanguage(this.lan,LBLSHOPCONTACT_TEXT,ref this.lblShopContact_Text);
			//lblSoftUpdate的Text
			this.GetValueForLanguage(this.lan,LBLSOFTUPDATE_TEXT,ref this.lblSoftUpdate_Text);
			//txtHelpUpdate的Text
			this.GetValueForLanguage(this.lan,TXTHELPUPDATE_TEXT,ref this.txtHelpUpdate_Text);
			//lblUpdateTime的Text
			this.GetValueForLanguage(this.lan,LBLUPDATETIME_TEXT,ref this.lblUpdateTime_Text);
			//lblUpdateSoftwareUrl的Text
			this.GetValueForLanguage(this.lan,LBLUPDATESOFTWAREURL_TEXT,ref this.lblUpdateSoftwareUrl_Text);
			//lblUpdateFormulaUrl的Text
			this.GetValueForLanguage(this.lan,LBLUPDATEFORMULAURL_TEXT,ref this.lblUpdateFormulaUrl_Text);
			//lblShortCut的Text
			this.GetValueForLanguage(this.lan,LBLSHORTCUT_TEXT,ref this.lblShortCut_Text);
			//txtHelpShortCut的Text
			this.GetValueForLanguage(this.lan,TXTHLEPSHORTCUT_TEXT,ref this.txtHelpShortCut_Text);
			//cbUpdateSoft的List
			this.GetValueForLanguage(this.lan,CBUPDATESOFT_LIST_AUTO,ref this.cbUpdateSoft_List_Auto);
			// Both update-mode strings are fetched here, but callers only see them through the
			// list rebuilt below.
			this.GetValueForLanguage(this.lan,CBUPDATESOFT_LIST_MANUAL,ref this.cbUpdateSoft_List_Manual);
			//cbUpdateInterval的List
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_RUN,ref this.cbUpdateInterval_List_Run);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_DAY,ref this.cbUpdateInterval_List_Day);
			// Weekday lookups run Sunday to Saturday like the list, but each call is independent,
			// so their order here does not affect the result.
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_SUNDAY,ref this.cbUpdateInterval_List_Sunday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_MONDAY,ref this.cbUpdateInterval_List_Monday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_TUESDAY,ref this.cbUpdateInterval_List_Tuesday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_WEDNESDAY,ref this.cbUpdateInterval_List_Wednesday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_THURSDAY,ref this.cbUpdateInterval_List_Thursday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_FRIDAY,ref this.cbUpdateInterval_List_Friday);
			this.GetValueForLanguage(this.lan,CBUPDATEINTERVAL_LIST_SATURDAY,ref this.cbUpdateInterval_List_Saturday);

			//cbUpdateSoft的List
			#region cbUpdateSoft的List

			this.cbUpdateSoft_List = new ArrayList();
			// A new ArrayList replaces the old one instead of editing it, so a caller that kept
			// the earlier CbUpdateSoft_List reference still sees the previous language's strings
			// and must read the property again.
			this.cbUpdateSoft_List.Add(this.cbUpdateSoft_List_Manual);
			this.cbUpdateSoft_List.Add(this.cbUpdateSoft_List_Auto);

			#endregion
			//cbUpdateInterval的List
			#region cbUpdateInterval的List

			this.cbUpdateInterval_List = new ArrayList();
			// Rebuilt with the same nine positions as in the constructor, so an index chosen under
			// one language still points at the same interval after a switch.
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Run);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Day);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Sunday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Monday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Tuesday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Wednesday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Thursday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Friday);
			this.cbUpdateInterval_List.Add(this.cbUpdateInterval_List_Saturday);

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
			// A null result means no translation was returned for this key, and the field keeps
			// its current text; after switching from one language to another, such a key therefore
			// keeps the previous language's text rather than the English default.
			if(translatedValue != null)
			{
				// Any non-null result is taken as is, including an empty string.
				value = translatedValue;
			}
		}
	}
}
