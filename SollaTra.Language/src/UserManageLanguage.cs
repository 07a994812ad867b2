/*
 * Provides the texts for the login, user management, new-user and modify-user windows: captions,
 * labels, buttons, three role names and the messages shown after user actions. Unlike the form
 * language classes beside it, this class is not a singleton. Each instance is built with a
 * language ID, fills in English defaults and then tries once to load translations, ignoring any
 * failure. GetInfoForLanguage gets a LanguageManager from LanguageInstance.Instance, sets the
 * locale and the class name UserManage on it, and replaces each field whose key has a translation;
 * callers can call it again later to switch language.
 */
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
	///<summary>
	///用户管理语言类
	///</summary>
	public class UserManageLanguage
	{
		#region 变量定义
		/// <summary>
		/// Class name set on the manager before the lookups; every key in GetInfoForLanguage is
		/// looked up under it.
		/// </summary>
		private const string CLASSNAME = "UserManage";

		/// <summary>
		/// The four window captions. Each text field from here down is paired with one literal key
		/// of the same spelling in GetInfoForLanguage.
		/// </summary>
		private string loginCaption;
		private string manageCaption;
		private string newCaption;
		private string modifyCaption;

		private string lblUserName_Text;
		private string lblUserPwd_Text;
		private string lblUserRole_Text;
		private string btnOK_Text;
		private string btnCancel_Text;
		private string btnNew_Text;
		private string btnModify_Text;
		private string btnDelete_Text;
		private string lblUserList_Text;
		private string lblConfirmUserPwd_Text;

		/// <summary>
		/// Role names exposed as LangRole0_Text to LangRole2_Text. This class only holds the texts
		/// and does no mapping from role numbers.
		/// </summary>
		private string langRole0_Text;
		private string langRole1_Text;
		private string langRole2_Text;

		/// <summary>
		/// Validation and result messages, replaced from the pack in the same way as the control
		/// texts.
		/// </summary>
		private string langUserNameNull_Text;
		private string langUserPwdNull_Text;
		private string langConfirmUserPwdNull_Text;
		private string langPwdVSConfirmPwd_Text;
		private string langUserNameExisted_Text;
		private string langWrongNamePwd_Text;
		private string langNewUserSucceed_Text;
		private string langModifyUserSelect_Text;
		private string langModifyUserSucceed_Text;
		private string langModifyUserFailed_Text;
		private string langDeletedUserSelect_Text;
		private string langDeletedUserSelf_Text;
		private string langDeletedUserSucceed_Text;
		private string langDeletedUserFailed_Text;
		private string langPowerSorry_Text;
		private string langLoginFirst_Text;
		#endregion

		#region 公开属性设置
		#region 标题
		/// <summary>
		/// Captions are read-only to callers; after construction, only GetInfoForLanguage changes
		/// them.
		/// </summary>
		public string LoginCaption
		{
			get { return this.loginCaption; }
		}
		public string ManageCaption
		{
			get { return this.manageCaption; }
		}
		public string NewCaption
		{
			get { return this.newCaption; }
		}
		public string ModifyCaption
		{
			get { return this.modifyCaption; }
		}
		#endregion

		#region 控件值
		/// <summary>
		/// 用户名
		/// </summary>
		public string LblUserName_Text
		{
			get { return this.lblUserName_Text; }
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string LblUserPwd_Text
		{
			get { return this.lblUserPwd_Text; }
		}
		/// <summary>
		/// 角色
		/// </summary>
		public string LblUserRole_Text
		{
			get { return this.lblUserRole_Text; }
		}
		/// <summary>
		/// 确定
		/// </summary>
		public string BtnOK_Text
		{
			get { return this.btnOK_Text; }
		}
		/// <summary>
		/// 取消
		/// </summary>
		public string BtnCancel_Text
		{
			get { return this.btnCancel_Text; }
		}
		/// <summary>
		/// 添加
		/// </summary>
		public string BtnNew_Text
		{
			get { return this.btnNew_Text; }
		}
		/// <summary>
		/// 修改
		/// </summary>
		public string BtnModify_Text
		{
			get { return this.btnModify_Text; }
		}
		/// <summary>
		/// 移除
		/// </summary>
		public string BtnDelete_Text
		{
			get { return this.btnDelete_Text; }
		}
		/// <summary>
		/// 用户列表
		/// </summary>
		public string LblUserList_Text
		{
			get { return this.lblUserList_Text; }
		}
		/// <summary>
		/// 密码确认
		/// </summary>
		public string LblConfirmUserPwd_Text
		{
			get { return this.lblConfirmUserPwd_Text; }
		}
		/// <summary>
		/// 角色为售货员
		/// </summary>
		public string LangRole0_Text
		{
			get { return this.langRole0_Text; }
		}
		/// <summary>
		/// 角色为管理员
		/// </summary>
		public string LangRole1_Text
		{
			get { return this.langRole1_Text; }
		}
		/// <summary>
		/// 角色为服务人员
		/// </summary>
		public string LangRole2_Text
		{
			get { return this.langRole2_Text; }
		}
		#endregion

		#region 提示信息
		/// <summary>
		/// 用户名为空！
		/// </summary>
		public string LangUserNameNull_Text
		{
			get { return this.langUserNameNull_Text; }
		}
		/// <summary>
		/// 密码为空！
		/// </summary>
		public string LangUserPwdNull_Text
		{
			get { return this.langUserPwdNull_Text; }
		}
		/// <summary>
		/// 确认密码为空！
		/// </summary>
		public string LangConfirmUserPwdNull_Text
		{
			get { return this.langConfirmUserPwdNull_Text; }
		}
		/// <summary>
		/// 密码与确认密码不一致！
		/// </summary>
		public string LangPwdVSConfirmPwd_Text
		{
			get { return this.langPwdVSConfirmPwd_Text; }
		}
		/// <summary>
		/// 用户名已存在！
		/// </summary>
		public string LangUserNameExisted_Text
		{
			get { return this.langUserNameExisted_Text; }
		}
		/// <summary>
		/// 用户名或密码错误！
		/// </summary>
		public string LangWrongNamePwd_Text
		{
			get { return this.langWrongNamePwd_Text; }
		}
		/// <summary>
		/// 添加用户成功！
		/// </summary>
		public string LangNewUserSucceed_Text
		{
			get { return this.langNewUserSucceed_Text; }
		}
		/// <summary>
		///请选择要进行修改的用户！
		/// </summary>
		public string LangModifyUserSelect_Text
		{
			get { return this.langModifyUserSelect_Text; }
		}
		/// <summary>
		/// 修改用户成功！
		/// </summary>
		public string LangModifyUserSucceed_Text
		{
			get { return this.langModifyUserSucceed_Text; }
		}
		/// <summary>
		///  修改用户失败！
		/// </summary>
		public string LangModifyUserFailed_Text
		{
			get { return this.langModifyUserFailed_Text; }
		}
		/// <summary>
		/// 请选择要进行删除的用户
		/// </summary>
		public string LangDeletedUserSelect_Text
		{
			get { return this.langDeletedUserSelect_Text; }
		}
		/// <summary>
		/// 您删除的是现有的登陆用户帐号！如果删除，下一次您将无法使用该帐号登陆！
		/// </summary>
		public string LangDeletedUserSelf_Text
		{
			get { return this.langDeletedUserSelf_Text; }
		}
		/// <summary>
		/// 删除用户成功！
		/// </summary>
		public string LangDeletedUserSucceed_Text
		{
			get { return this.langDeletedUserSucceed_Text; }
		}
		/// <summary>
		/// 删除用户失败！
		/// </summary>
		public string LangDeletedUserFailed_Text
		{
			get { return this.langDeletedUserFailed_Text; }
		}
		/// <summary>
		/// 对不起，您无权进行此操作！
		/// </summary>
		public string LangPowerSorry_Text
		{
			get { return this.langPowerSorry_Text; }
		}
		/// <summary>
		/// 请先登陆！
		/// </summary>
		public string LangLoginFirst_Text
		{
			get { return this.langLoginFirst_Text; }
		}
		#endregion
		#endregion

		#region 构造方法
		/// <summary>
		/// 用户名管理语言构造方法
		/// </summary>
		/// <param name="languageID">当前语言的ID</param>
		public UserManageLanguage(int languageID)
		{
			// English defaults are set first so that every text has a value even if the pack lacks
			// the key or the lookup fails.
			this.loginCaption					="Login";
			this.manageCaption					="Manage";
			this.newCaption						="New";
			this.modifyCaption					="Modify";
			this.lblUserName_Text				="User name";
			this.lblUserPwd_Text				="Password";
			this.lblUserRole_Text				="Role";
			this.btnOK_Text						="OK";
			this.btnCancel_Text					="Cancel";
			this.btnNew_Text					="Add";
			this.btnModify_Text					="Modify";
			this.btnDelete_Text					="Remove";
			this.lblUserList_Text				="Please select a user:";
			this.lblConfirmUserPwd_Text			="Confirm password";
			this.langRole0_Text					="Shop-assistant";
			this.langRole1_Text					="Administrator";
			this.langRole2_Text					="Service personnel";
			this.langUserNameNull_Text			="User name can't be empty!";
			this.langUserPwdNull_Text			="Password can't be empty!";
			this.langConfirmUserPwdNull_Text	="Confirm password can't be empty!";
			this.langPwdVSConfirmPwd_Text		="Password is differant form confirm password!";
			this.langUserNameExisted_Text		="User name already exists!";
			this.langWrongNamePwd_Text			="User name or password is wrong!";
			this.langNewUserSucceed_Text		="Adding user succeed";
			this.langModifyUserSelect_Text		="Please select the user need to be modifyed!";
			this.langModifyUserSucceed_Text		="Modifying user succeed!";
			this.langModifyUserFailed_Text		="Modifying user failed!";
			this.langDeletedUserSelect_Text		="Please select the user need to be removed!";
			this.langDeletedUserSelf_Text		= "You are the deletion of this landing is used by the account! If removed, the next time you will not be able to use this account landing!";
			this.langDeletedUserSucceed_Text	="Removing user succeed";
			this.langDeletedUserFailed_Text		= "Removing user failed";
			this.langPowerSorry_Text			="Sorry, you do not have permission to do this!";
			this.langLoginFirst_Text			="Please login first!";
            
			// Loading failures are swallowed here in the constructor only, so creating an instance
			// does not throw from the lookup. A caller that invokes GetInfoForLanguage directly
			// receives any exception.
			try
			{
				// The constructor's ID is passed straight through and is not stored in a field.
				GetInfoForLanguage(languageID);
			}
			catch { }
		}
		#endregion

		#region 得到语言包信息
		/// <summary>
		/// 得到语言包信息
		/// </summary>
		public void GetInfoForLanguage(int languageID)
		{
			// The manager comes from LanguageInstance.Instance rather than from a field. It uses
			// the path from ConfigurationMain but the class and unit from LanguageConfig. No
			// language ID is kept, so every call performs all thirty-three lookups, even for the
			// same ID.
			LanguageManager lang =LanguageInstance.Instance(ConfigurationMain.LanguagePath,
				LanguageConfig.LanguageClassUserManage,
				LanguageConfig.LanguageUnitForm);
			// Locale and class name are set before the lookups, which all read through this
			// manager.
			lang.LanguageLocaleID=languageID;
			lang.ClassName=CLASSNAME;
				
			// The keys are written inline as strings matching the field names. Renaming a field
			// does not change its key, while changing a string here changes which pack entry is
			// read.
			GetValueForLanguage(lang, "loginCaption",				ref this.loginCaption);
			GetValueForLanguage(lang, "manageCaption",				ref this.manageCaption);
			GetValueForLanguage(lang, "newCaption",					ref this.newCaption);
			GetValueForLanguage(lang, "modifyCaption",				ref this.modifyCaption);
			GetValueForLanguage(lang, "lblUserName_Text",			ref this.lblUserName_Text);
			GetValueForLanguage(lang, "lblUserPwd_Text",			ref this.lblUserPwd_Text);
			GetValueForLanguage(lang, "lblUserRole_Text",			ref this.lblUserRole_Text);
			GetValueForLanguage(lang, "btnOK_Text",					ref this.btnOK_Text);
			GetValueForLanguage(lang, "btnCancel_Text",				ref this.btnCancel_Text);
			GetValueForLanguage(lang, "btnNew_Text",				ref this.btnNew_Text);
			GetValueForLanguage(lang, "btnModify_Text",				ref this.btnModify_Text);
			GetValueForLanguage(lang, "btnDelete_Text",				ref this.btnDelete_Text);
			GetValueForLanguage(lang, "lblUserList_Text",			ref this.lblUserList_Text);
			GetValueForLanguage(lang, "lblConfirmUserPwd_Text",		ref this.lblConfirmUserPwd_Text);
			// The role texts follow the same fallback: a missing key leaves the English role name,
			// for example "Administrator" for langRole1_Text on a fresh instance.
			GetValueForLanguage(lang, "langRole0_Text",				ref this.langRole0_Text);
			GetValueForLanguage(lang, "langRole1_Text",				ref this.langRole1_Text);
			GetValueForLanguage(lang, "langRole2_Text",				ref this.langRole2_Text);
			GetValueForLanguage(lang, "langUserNameNull_Text",		ref this.langUserNameNull_Text);
			GetValueForLanguage(lang, "langUserPwdNull_Text",		ref this.langUserPwdNull_Text);
			GetValueForLanguage(lang, "langConfirmUserPwdNull_Text",ref this.langConfirmUserPwdNull_Text);
			GetValueForLanguage(lang, "langPwdVSConfirmPwd_Text",	ref this.langPwdVSConfirmPwd_Text);
			GetValueForLanguage(lang, "langUserNameExisted_Text",	ref this.langUserNameExisted_Text);
			GetValueForLanguage(lang, "langWrongNamePwd_Text",		ref this.langWrongNamePwd_Text);
			GetValueForLanguage(lang, "langNewUserSucceed_Text",	ref this.langNewUserSucceed_Text);
			GetValueForLanguage(lang, "langModifyUserSelect_Text",	ref this.langModifyUserSelect_Text);
			GetValueForLanguage(lang, "langModifyUserSucceed_Text",	ref this.langModifyUserSucceed_Text);
			GetValueForLanguage(lang, "langModifyUserFailed_Text",	ref this.langModifyUserFailed_Text);
			GetValueForLanguage(lang, "langDeletedUserSelect_Text",	ref this.langDeletedUserSelect_Text);
			// On a second call with another language, a missing key keeps the previous language's
			// text, not the English default.
			GetValueForLanguage(lang, "langDeletedUserSelf_Text",	ref this.langDeletedUserSelf_Text);
			GetValueForLanguage(lang, "langDeletedUserSucceed_Text",ref this.langDeletedUserSucceed_Text);
			GetValueForLanguage(lang, "langDeletedUserFailed_Text",	ref this.langDeletedUserFailed_Text);
			GetValueForLanguage(lang, "langPowerSorry_Text",		ref this.langPowerSorry_Text);
			// This is the last of the thirty-three lookups, and each text field declared above has
			// exactly one key here. A new text therefore needs a field, a default in the
			// constructor, a getter and a line here.
			GetValueForLanguage(lang, "langLoginFirst_Text",		ref this.langLoginFirst_Text);
		}

		/// <summary>
		/// 从语言包中获得字符串
		/// </summary>
		private void GetValueForLanguage(LanguageManager lang,string key,ref string value)
		{
			// Returns the translation or null, and only a non-null result is written through ref.
			// For example, a pack without langLoginFirst_Text leaves "Please login first!" on a
			// fresh instance.
			string temp=lang.TranslateClassName(key);
			if(temp != null)
			{
				value=temp;
			}
		}
		#endregion
	}
}
