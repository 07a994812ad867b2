/*
 * Supplies the display texts for the network settings form, starting in English and replacing them
 * from language files when a language ID is set. Instance() creates one shared object on demand.
 * Its constructor fills every text with an English default, builds the two combo-box lists and
 * creates a LanguageManager from ConfigurationMain settings. Assigning a different LanguageID
 * stores it and runs GetInfoForLanguage. That method points the manager at the locale and the
 * class name FrmSetNetwork, then looks up each key, keeping the current text whenever no
 * translation is returned. The combo-box lists are rebuilt after every reload so they hold the new
 * strings.
 */
using System;
using System.Collections;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	/// <summary>
	/// FrmSetNetwork Chinese/English File
	/// This class must be Singleton.
	/// </summary>
	public class FrmSetNetworkLanguage
	{
		/// <summary>
		/// Lookup keys passed to the language manager, one per translatable text;
		/// GetInfoForLanguage pairs each key with the field it fills. The value is the exact text
		/// searched for, so changing a constant's value changes which entry is read.
		/// </summary>
		private const string CAPTION = "caption";
		/// <summary>
		/// Set as the manager's ClassName in GetInfoForLanguage before any key is translated.
		/// </summary>
		private const string FROMNAME = "FrmSetNetwork";
		private const string GPPROXY_GROUPTITLE = "gpProxy_GroupTitle";
		private const string GPUPDATE_GROUPTITLE = "gpUpdate_GroupTitle";
		private const string GPUPLOAD_GROUPTITLE = "gpUpload_GroupTitle";
		private const string GPEMAIL_GROUPTITLE = "gpEmail_GroupTitle";
		private const string GPFTP_GROUPTITLE = "gpFtp_GroupTitle";
		
		/// <summary>
		/// Label keys for the proxy group; LBLDOMAIN_TEXT is searched as written, without the _Text
		/// suffix the other label keys carry.
		/// </summary>
		private const string LBLAGENT_TEXT = "lblAgents_Text";
		private const string LBLHOST_TEXT = "lblHost_Text";
		private const string LBLPORT_TEXT = "lblPort_Text";
		private const string LBLUSER_TEXT = "lblUser_Text";
		private const string LBLPASS_TEXT = "lblPass_Text";
		private const string LBLDOMAIN_TEXT = "lblDomain";
		private const string LBLUPDATESOFTWAREMODEL_TEXT = "lblUpdateSoftwareModel_Text";
		private const string LBLUPDATEFORMULAMODEL_TEXT = "lblUpdateFormulaModel_Text";
		private const string LBLUPDATESOFTWAREURL_TEXT = "lblUpdateSoftwareUrl_Text";
		private const string LBLUPDATEFORMULAURL_TEXT = "lblUpdateFormulaUrl_Text";
		private const string LBLUPLOADMODEL_TEXT = "lblUploadModel_Text";
		private const string LBLUPLOADUSERINFO_TEXT = "lblUploadUserInfo_Text";
		private const string LBLUPLOADTYPE_TEXT = "lblUploadType_Text";
		private const string LBLUPLOADFILETYPE_TEXT = "lblUploadFileType_Text";
		private const string LBLUPLOADSHOPNUMBER_TEXT = "lblUploadShopNumber_Text";
		private const string TXTHELPUPLOADSHOPNUMBER_TEXT = "txtHelpUploadShopNumber_Text";
		private const string LBLEMAILSERVER_TEXT = "lblEmailServer_Text";
		private const string LBLEMAILFROM_TEXT = "lblEmailFrom_Text";
		private const string LBLEMAILRECEIVE_TEXT = "lblEmailReceive_Text";
		private const string LBLEMAILSSL_TEXT = "lblEmailSSL_Text";
		private const string LBLFTPSERVER_TEXT = "lblFtpServer_Text";
		
		/// <summary>
		/// Keys for the combo-box entries; their translations go into cblist_Model and
		/// cblist_Choice rather than being exposed one by one.
		/// </summary>
		private const string CBLIST_AUTO = "cblist_Auto";
		private const string CBLIST_MANUAL = "cblist_Manual";
		private const string CBLIST_YES = "cblist_Yes";
		private const string CBLIST_NO = "cblist_No";


		//单例对象
		static private volatile FrmSetNetworkLanguage langFrmSetNetwork = null;
		/// <summary>
		/// Lock object for the second null check in Instance(), so two threads racing on first use
		/// still create only one instance; the instance field above is volatile so the first,
		/// unlocked check reads its latest value.
		/// </summary>
		static private object syncRoot = new Object();
		
		//语言对象
		private LanguageManager lan;
		
		/// <summary>
		/// 字段
		/// </summary>
		private int languageID;
		/// <summary>
		/// Current texts, filled with English in the constructor and overwritten per key by
		/// GetInfoForLanguage. A key with no translation keeps whatever text the field held before,
		/// which after a language switch may be the previous language's text rather than the
		/// English default.
		/// </summary>
		private string caption;
		private string gpProxy_GroupTitle;
		private string gpUpload_GroupTitle;
		private string gpUpdate_GroupTitle;
		private string gpEmail_GroupTitle;
		private string gpFtp_GroupTitle;
		private string lblUpdateSoftwareModel_Text;
		private string lblUpdateFormulaModel_Text;
		private string lblUpdateSoftwareUrl_Text;
		private string lblUpdateFormulaUrl_Text;
		private string lblUploadModel_Text;
		private string lblUploadUserInfo_Text;
		private string lblUploadType_Text;
		private string lblUploadFileType_Text;
		private string lblUploadShopNumber_Text;
		private string txtHelpUploadShopNumber_Text;
		private string lblEmailServer_Text;
		private string lblEmailFrom_Text;
		private string lblEmailReceive_Text;
		private string lblEmailSSL_Text;
		private string lblFtpServer_Text;
		
		private string lblAgents_Text;
		private string lblHost_Text;
		private string lblPort_Text;
		private string lblUser_Text;
		private string lblPass_Text;
		private string lblDomain_Text;
		/// <summary>
		/// Model list of combobox
		/// </summary>
		private ArrayList cblist_Model;
		/// <summary>
		/// The two entries of cblist_Model, in this order: with the English defaults, index 0 is
		/// Automatic and index 1 is Manual.
		/// </summary>
		private string cblist_Auto;
		private string cblist_Manual;
		/// <summary>
		/// Entries held in cblist_Choice, with Yes at index 0 and No at index 1.
		/// </summary>
		private ArrayList cblist_Choice;
		private string cblist_Yes;
		private string cblist_No;

		
		#region 属性
		
		/// <summary>
		/// 语言ID
		/// </summary>
		public int LanguageID
		{
			get{return languageID;}
			set
			{
				// Only a change triggers a reload. The field starts at 0, so assigning 0 before
				// any other ID loads nothing and the English defaults stay; assigning the same ID
				// twice does not reread the files.
				if(languageID != value)
				{
					// The new ID is stored before loading, so if the load throws, the property
					// still reports the new ID and setting it again will not retry.
					languageID = value;
					// Any exception from loading is swallowed. Texts translated before the failure
					// keep their new values and the rest keep their previous ones, so the form can
					// show mixed languages.
					try
					{
						GetInfoForLanguage();
					}
					catch{}
				}
			}
		}

		/// <summary>
		/// 窗体Network标题
		/// </summary>
		public string Caption
		{
			get{return caption;}
		}

		/// <summary>
		/// Model list of combobox
		/// </summary>
		public ArrayList Cblist_Model
		{
			// Returns the list object itself; GetInfoForLanguage replaces it with a new list, so a
			// caller holding an earlier reference keeps the old entries.
			get{return cblist_Model;}
		}

		/// <summary>
		/// Choice of combobox
		/// </summary>
		public ArrayList Cblist_Choice
		{
			// As with Cblist_Model, each reload swaps in a new list, so references taken earlier
			// are not updated.
			get{return cblist_Choice;}
		}
		
		/// <summary>
		/// Proxy分组标题
		/// </summary>
		public string GpProxy_GroupTitle
		{
			get{return gpProxy_GroupTitle;}
		}
		
		/// <summary>
		/// Upload分组标题
		/// </summary>
		public string GpUpload_GroupTitle
		{
			get{return gpUpload_GroupTitle;}
		}
		
		/// <summary>
		/// Update分组标题
		/// </summary>
		public string GpUpdate_GroupTitle
		{
			get{return gpUpdate_GroupTitle;}
		}

		/// <summary>
		/// Email分组标题
		/// </summary>
		public string GpEmail_GroupTitle
		{
			get{return gpEmail_GroupTitle;}
		}
		
		/// <summary>
		/// Ftp分组标题
		/// </summary>
		public string GpFtp_GroupTitle
		{
			get{return gpFtp_GroupTitle;}
		}

		/// <summary>
		/// "software update"
		/// </summary>
		public string LblUpdateSoftwareModel_Text
		{
			get{return lblUpdateSoftwareModel_Text;}
		}
		
		/// <summary>
		/// "formula update"
		/// </summary>
		public string LblUpdateFormulaModel_Text
		{
			get{return lblUpdateFormulaModel_Text;}
		}
		
		/// <summary>
		/// "url of software"
		/// </summary>
		public string LblUpdateSoftwareUrl_Text
		{
			get{return lblUpdateSoftwareUrl_Text;}
		}
		
		/// <summary>
		/// "url of formula"
		/// </summary>
		public string LblUpdateFormulaUrl_Text
		{
			get{return lblUpdateFormulaUrl_Text;}
		}

		/// <summary>
		/// "model of upload"
		/// </summary>
		public string LblUploadModel_Text
		{
			get{return lblUploadModel_Text;}
		}

		/// <summary>
		/// "userinfo"
		/// </summary>
		public string LblUploadUserInfo_Text
		{
			get{return lblUploadUserInfo_Text;}
		}
		
		/// <summary>
		/// "uploadtype"
		/// </summary>
		public string LblUploadType_Text
		{
			get{return lblUploadType_Text;}
		}
		
		/// <summary>
		/// "filetype"
		/// </summary>
		public string LblUploadFileType_Text
		{
			get{return lblUploadFileType_Text;}
		}
		
		/// <summary>
		/// "shopnumber"
		/// </summary>
		public string LblUploadShopNumber_Text
		{
			get{return lblUploadShopNumber_Text;}
		}
		
		/// <summary>
		/// "e.g Number090101_090201.csv for filename uploaded"
		/// </summary>
		public string TxtHelpUploadShopNumber_Text
		{
			get{return txtHelpUploadShopNumber_Text;}
		}
		
		/// <summary>
		/// "Server(Smtp)"
		/// </summary>
		public string LblEmailServer_Text
		{
			get{return lblEmailServer_Text;}
		}
		
		/// <summary>
		/// "From"
		/// </summary>
		public string LblEmailFrom_Text
		{
			get{return lblEmailFrom_Text;}
		}
		
		/// <summary>
		/// "Receive"
		/// </summary>
		public string LblEmailReceive_Text
		{
			get{return lblEmailReceive_Text;}
		}
		
		/// <summary>
		/// "SSL"
		/// </summary>
		public string LblEmailSSL_Text
		{
			get{return lblEmailSSL_Text;}
		}
		
		/// <summary>
		/// "Server"
		/// </summary>
		public string LblFtpServer_Text
		{
			get{return lblFtpServer_Text;}
		}

		/// <summary>
		/// "Agent"
		/// </summary>
		public string LblAgents_Text
		{
			get{return lblAgents_Text;}
		}
		
		/// <summary>
		/// "Host"
		/// </summary>
		public string LblHost_Text
		{
			get{return lblHost_Text;}
		}

		/// <summary>
		/// "Port"
		/// </summary>
		public string LblPort_Text
		{
			get{return lblPort_Text;}
		}

		/// <summary>
		/// "User"
		/// </summary>
		public string LblUser_Text
		{
			get{return lblUser_Text;}
		}

		/// <summary>
		/// "Pass"
		/// </summary>
		public string LblPass_Text
		{
			get{return lblPass_Text;}
		}

		/// <summary>
		/// "Domain"
		/// </summary>
		public string LblDomain_Text
		{
			get{return lblDomain_Text;}
		}
		
		#endregion
		
		#region Singleton
		
		/// <summary>
		/// 获当前对象
		/// </summary>
		/// <returns></returns>
		public static FrmSetNetworkLanguage Instance()
		{
			// The first check runs without the lock, so calls made after the instance exists never
			// lock.
			if(langFrmSetNetwork == null)
			{
				lock(syncRoot)
				{
					// Checked again inside the lock because another thread may have created the
					// instance while this one waited.
					if(langFrmSetNetwork == null)
					{
						langFrmSetNetwork = new FrmSetNetworkLanguage();
					}
				}
			}
			return langFrmSetNetwork;
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		private FrmSetNetworkLanguage()
		{
			// English defaults shown until a LanguageID other than 0 is loaded, and kept for any
			// key the language files do not translate.
			caption = "Network Setting";
			gpProxy_GroupTitle = "Proxy";
			gpUpdate_GroupTitle = "Update";
			gpUpload_GroupTitle = "Upload";
			gpEmail_GroupTitle = "Email";
			gpFtp_GroupTitle = "Ftp";
			lblUpdateSoftwareModel_Text = "software update";
			lblUpdateFormulaModel_Text = "formula update";
			lblUpdateSoftwareUrl_Text = "url of software";
			lblUpdateFormulaUrl_Text = "url of formula";
			lblUploadModel_Text = "model of upload";
			lblUploadUserInfo_Text = "userinfo";
			lblUploadType_Text = "uploadtype";
			lblUploadFileType_Text = "filetype";
			lblUploadShopNumber_Text = "shopnumber";
			txtHelpUploadShopNumber_Text = "e.g Number090101_090201.csv for filename uploaded";
			lblEmailServer_Text = "Server(Smtp)";
			lblEmailFrom_Text = "From";
			lblEmailReceive_Text = "Receive";
			lblEmailSSL_Text = "SSL";
			lblFtpServer_Text = "Server";

			lblAgents_Text = "Agent";
			lblHost_Text = "Host";
			lblPort_Text = "Port";
			lblUser_Text = "User";
			lblPass_Text = "Pass";
			lblDomain_Text = "Domain";
			
			cblist_Auto = "Automatic";
			cblist_Manual = "Manual";
			// The list holds references to the current strings, so it must be rebuilt whenever
			// cblist_Auto or cblist_Manual is reassigned; GetInfoForLanguage does this after
			// translating.
			cblist_Model = new ArrayList();
			cblist_Model.Add(cblist_Auto);
			cblist_Model.Add(cblist_Manual);
			
			cblist_Yes = "Yes";
			cblist_No = "No";
			cblist_Choice = new ArrayList();
			cblist_Choice.Add(cblist_Yes);
			cblist_Choice.Add(cblist_No);

			// Created once per instance and reused for every reload; GetInfoForLanguage
			// reconfigures it rather than creating a new one. If this throws, Instance() passes
			// the exception on and its field stays null, so the next call tries again.
			lan = new LanguageManager(ConfigurationMain.LanguagePath,
			                          ConfigurationMain.LanguageProjectDispense,
			                          ConfigurationMain.LanguageUnitForm);
		}

		
		/// <summary>
		/// Get information for language
		/// </summary>
		private void GetInfoForLanguage()
		{
			// Locale and class name are set on this object's own manager before the first lookup,
			// so every key below is translated with this form's settings; each of the form
			// language classes creates its own manager.
			this.lan.LanguageLocaleID = languageID;
			this.lan.ClassName = FROMNAME;

			// Each call overwrites its field only when a translation is found; if one call throws,
			// the fields after it keep their previous texts.
			GetValueForLanguage(this.lan, CAPTION, ref this.caption);
			GetValueForLanguage(this.lan, GPPROXY_GROUPTITLE, ref this.gpProxy_GroupTitle);
			GetValueForLanguage(this.lan, GPUPLOAD_GROUPTITLE, ref this.gpUpload_GroupTitle);
			GetValueForLanguage(this.lan, GPUPDATE_GROUPTITLE, ref this.gpUpdate_GroupTitle);
			GetValueForLanguage(this.lan, GPEMAIL_GROUPTITLE, ref this.gpEmail_GroupTitle);
			GetValueForLanguage(this.lan, GPFTP_GROUPTITLE, ref this.gpFtp_GroupTitle);
			GetValueForLanguage(this.lan, LBLUPDATESOFTWAREMODEL_TEXT, ref this.lblUpdateSoftwareModel_Text);
			GetValueForLanguage(this.lan, LBLUPDATEFORMULAMODEL_TEXT, ref this.lblUpdateFormulaModel_Text);
			GetValueForLanguage(this.lan, LBLUPDATESOFTWAREURL_TEXT, ref this.lblUpdateSoftwareUrl_Text);
			GetValueForLanguage(this.lan, LBLUPDATEFORMULAURL_TEXT, ref this.lblUpdateFormulaUrl_Text);			
			GetValueForLanguage(this.lan, LBLUPLOADMODEL_TEXT, ref this.lblUploadModel_Text);
			GetValueForLanguage(this.lan, LBLUPLOADUSERINFO_TEXT, ref this.lblUploadUserInfo_Text);
			GetValueForLanguage(this.lan, LBLUPLOADTYPE_TEXT, ref this.lblUploadType_Text);			
			GetValueForLanguage(this.lan, LBLUPLOADFILETYPE_TEXT, ref this.lblUploadFileType_Text);
			GetValueForLanguage(this.lan, LBLUPLOADSHOPNUMBER_TEXT, ref this.lblUploadShopNumber_Text);
			GetValueForLanguage(this.lan, TXTHELPUPLOADSHOPNUMBER_TEXT, ref this.txtHelpUploadShopNumber_Text);
			GetValueForLanguage(this.lan, LBLEMAILSERVER_TEXT, ref this.lblEmailServer_Text);
			GetValueForLanguage(this.lan, LBLEMAILFROM_TEXT, ref this.lblEmailFrom_Text);
			GetValueForLanguage(this.lan, LBLEMAILRECEIVE_TEXT, ref this.lblEmailReceive_Text);
			GetValueForLanguage(this.lan, LBLEMAILSSL_TEXT, ref this.lblEmailSSL_Text);
			GetValueForLanguage(this.lan, LBLFTPSERVER_TEXT, ref this.lblFtpServer_Text);

			GetValueForLanguage(this.lan, LBLAGENT_TEXT, ref this.lblAgents_Text);
			GetValueForLanguage(this.lan, LBLHOST_TEXT, ref this.lblHost_Text);
			GetValueForLanguage(this.lan, LBLPORT_TEXT, ref this.lblPort_Text);
			GetValueForLanguage(this.lan, LBLUSER_TEXT, ref this.lblUser_Text);
			GetValueForLanguage(this.lan, LBLPASS_TEXT, ref this.lblPass_Text);
			GetValueForLanguage(this.lan, LBLDOMAIN_TEXT, ref this.lblDomain_Text);
			
			GetValueForLanguage(this.lan, CBLIST_AUTO, ref this.cblist_Auto);
			GetValueForLanguage(this.lan, CBLIST_MANUAL, ref this.cblist_Manual);
			GetValueForLanguage(this.lan, CBLIST_YES, ref this.cblist_Yes);
			GetValueForLanguage(this.lan, CBLIST_NO, ref this.cblist_No);
			// Lists are rebuilt rather than edited, because assigning new strings to cblist_Auto
			// and the others above does not change entries already stored in the old lists. Each
			// reload yields new list objects with two entries each, in Auto/Manual and Yes/No
			// order.
			cblist_Model = new ArrayList();
			cblist_Model.Add(cblist_Auto);
			cblist_Model.Add(cblist_Manual);
			cblist_Choice = new ArrayList();
			cblist_Choice.Add(cblist_Yes);
			cblist_Choice.Add(cblist_No);
		}

		/// <summary>
		/// Looks up one key and writes into the caller's field through ref; a null result leaves
		/// the field as it was. Example: with lblHost_Text holding Host and no translation for
		/// lblHost_Text, the label stays Host.
		/// </summary>
		private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
		{
			string tempValue = lan.TranslateClassName(key);
			if(tempValue != null)
			{
				//如：所有语言文件都有相同的命令，而创建lan时不知道加载哪个Language，则tempValue == null
				value = tempValue;
			}
		}
		
		#endregion
		
	}
}
