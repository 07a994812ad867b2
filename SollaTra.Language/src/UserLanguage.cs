/*
 * Supplies user, user-group and permission messages through one shared instance, starting from
 * built-in English defaults. Instance() creates the object lazily under a lock. The private
 * constructor sets every text field and builds a LanguageManager on the configured language path.
 * Assigning a different LanguageID sets the manager's locale and the "User" section, then
 * GetInfoForLanguage looks up the user and group keys and replaces each field whose lookup returns
 * non-null. The properties return each field as it stands when read, so nothing changes until a
 * new ID is assigned.
 */
using System;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// 用户语言类
    /// </summary>
    public class UserLanguage
    {
        #region 常量

        /// <summary>
        /// Section name set on the manager before each reload, so the keys below resolve within
        /// this section.
        /// </summary>
        private const string CLASSNAME = "User";

        /// <summary>
        /// Keys for input-check messages: empty fields, mismatched confirmation, wrong passwords
        /// and self-deletion. Each pairs with one field in GetInfoForLanguage.
        /// </summary>
        private const string NULLNAMEUSER = "nullNameUser";
        private const string NULLPASSUSER = "nullPassUser";
        private const string NULLOLDPASSUSER = "nullOldPassUser";
        private const string NULLNEWPASSUSER = "nullNewPassUser";
        private const string CONSISTENT = "consistentPassUser";
        private const string ERRORPASSUSER = "errorPassUser";
        private const string ERROROLDPASSUSER = "errorOldPassUser";
        private const string FORBIDDELETESELFUSER = "forbidDeleteSelfUser";

        /// <summary>
        /// Keys for the user-name existence checks.
        /// </summary>
        private const string EXISTNAMEUSER = "existNameUser";
        private const string NONENAMEUSER = "noneNameUser";

        /// <summary>
        /// Keys for failed user and user-log operations. The order here differs from the lookup
        /// order, which does not matter since each key is looked up on its own.
        /// </summary>
        private const string FAILEDPASSUPDATEUSER = "failedPassUpdateUser";
        private const string FAILEDSEARCHUSER = "failedSearchUser";
        private const string FAILEDINSERTUSER = "failedInsertUser";
        private const string FAILEDUPDATEUSER = "failedUpdateUser";
        private const string FAILEDDELETEUSER = "failedDeleteUser";
        private const string FAILEDSEARCHUSERLOG = "failedSearchUserLog";
        private const string FAILEDINSERTUSERLOG = "failedInsertUserLog";

        /// <summary>
        /// Keys for user-group checks and failed group operations, each paired with one group
        /// field.
        /// </summary>
        private const string NULLNAMEGROUP = "nullNameGroup";
        private const string NULLLISTPOWERGROUP = "nullListPowerGroup";

        private const string EXISTNAMEGROUP = "existNameGroup";

        private const string FAILEDSEACHGROUP = "failedSearchGroup";
        private const string FAILEDINSERTGROUP = "failedInsertGroup";
        private const string FAILEDUPDATEGROUP = "failedUpdateGroup";
        private const string FAILEDDELETEGROUP = "failedDeleteGroup";

        #endregion

        /// <summary>
        /// Single shared instance; volatile so the unlocked check in Instance() sees a fully built
        /// object.
        /// </summary>
        private static volatile UserLanguage langUser = null;
        /// <summary>
        /// Lock object used only to guard creation in Instance().
        /// </summary>
        private static Object syncRoot = new Object();

        /// <summary>
        /// Created once in the constructor; reloads only change its locale and section.
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, the int default, so assigning 0 before any other ID loads nothing and keeps
        /// the defaults.
        /// </summary>
        private int languageID;

        /// <summary>
        /// Message fields: each starts with its constructor default and is replaced only when a
        /// lookup for its key returns non-null.
        /// </summary>
        private string nullNameUser;
        private string nullPassUser;
        private string nullOldPassUser;
        private string nullNewPassUser;
        private string consistentPassUser;
        private string errorPassUser;
        private string errorOldPassUser;
        private string forbidDeleteSelfUser;

        private string existNameUser;
        private string noneNameUser;

        private string failedPassUpdateUser;
        private string failedSearchUser;
        private string failedInsertUser;
        private string failedUpdateUser;
        private string failedDeleteUser;
        private string failedSearchUserLog;
        private string failedInsertUserLog;

        private string nullNameGroup;
        private string nullListPowerGroup;

        private string existNameGroup;

        private string failedSearchGroup;
        private string failedInsertGroup;
        private string failedUpdateGroup;
        private string failedDeleteGroup;

        /// <summary>
        /// Permission texts, set in the constructor and read through the Power properties.
        /// </summary>
        private string nullCodePower;
        private string nullNamePower;
        private string existCodePower;
        private string existNamePower;

        private string failedSearchPower;
        private string failedInsertPower;
        private string failedUpdatePower;
        private string failedDeletePower;

        #region Property for Language

        /// <summary> 语言ID </summary>
        public int LanguageID
        {
            // Reports the last ID assigned, even when loading for it failed.
            get { return languageID; }
            set
            {
                /// 如果语言跟上次获取的语言不同，重新获取语言资源文件
                if (languageID != value)
                {
                    // Stored before loading, so a failed load still leaves the ID changed, and
                    // assigning the same value again will not retry.
                    languageID = value;
                    // Exceptions from loading are swallowed; fields looked up before the failure
                    // keep their new text and the rest keep their previous text.
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }

        /// <summary> 用户名为空 </summary>
        public string NullNameUser
        {
            // Like every property below, returns the field's current text with no lookup of its
            // own; the value changes only through the LanguageID setter.
            get { return nullNameUser; }
        }

        /// <summary> 用户密码为空 </summary>
        public string NullPassUser
        {
            get { return nullPassUser; }
        }

        /// <summary> 旧密码为空 </summary>
        public string NullOldPassUser
        {
            get { return nullOldPassUser; }
        }

        /// <summary> 新密码为空 </summary>
        public string NullNewPassUser
        {
            get { return nullNewPassUser; }
        }

        /// <summary> 确认密码与新密码不同 </summary>
        public string ConsistentPassUser
        {
            get { return consistentPassUser; }
        }

        /// <summary> 密码错误 </summary>
        public string ErrorPassUser
        {
            get { return errorPassUser; }
        }

        /// <summary> 旧密码错误 </summary>
        public string ErrorOldPassUser
        {
            get { return errorOldPassUser; }
        }

        /// <summary> 用户不能删除自身 </summary>
        public string ForbidDeleteSelfUser
        {
            get { return forbidDeleteSelfUser; }
        }

        /// <summary> 用户名已存在 </summary>
        public string ExistNameUser
        {
            get { return existNameUser; }
        }

        /// <summary> 用户名不存在 </summary>
        public string NoneNameUser
        {
            get { return noneNameUser; }
        }

        /// <summary> 搜索用户日志信息出错 </summary>
        public string FailedSearchUserLog
        {
            get { return failedSearchUserLog; }
        }

        /// <summary> 插入用户日志信息出错 </summary>
        public string FailedInsertUserLog
        {
            get { return failedInsertUserLog; }
        }

        /// <summary> 查询用户信息出错 </summary>
        public string FailedSearchUser
        {
            get { return failedSearchUser; }
        }

        /// <summary> 修改用户密码出错 </summary>
        public string FailedPassUpdateUser
        {
            get { return failedPassUpdateUser; }
        }

        /// <summary> 插入用户信息出错 </summary>
        public string FailedInsertUser
        {
            get { return failedInsertUser; }
        }

        /// <summary> 更新用户信息出错 </summary>
        public string FailedUpdateUser
        {
            get { return failedUpdateUser; }
        }

        /// <summary> 删除用户信息出错 </summary>
        public string FailedDeleteUser
        {
            get { return failedDeleteUser; }
        }

        /// <summary> 用户群名为空 </summary>
        public string NullNameGroup
        {
            get { return nullNameGroup; }
        }

        /// <summary> 权限列表为空 </summary>
        public string NullListPowerGroup
        {
            get { return nullListPowerGroup; }
        }

        /// <summary> 用户群名已存在 </summary>
        public string ExistNameGroup
        {
            get { return existNameGroup; }
        }

        /// <summary> 搜索用户群信息出错 </summary>
        public string FailedSearchGroup
        {
            get { return failedSearchGroup; }
        }

        /// <summary> 插入用户群信息出错 </summary>
        public string FailedInsertGroup
        {
            get { return failedInsertGroup; }
        }

        /// <summary> 更新用户群信息出错 </summary>
        public string FailedUpdateGroup
        {
            get { return failedUpdateGroup; }
        }

        /// <summary> 删除用户群信息出错 </summary>
        public string FailedDeleteGroup
        {
            get { return failedDeleteGroup; }
        }
        /// <summary> 权限代码为空 </summary>
        public string NullCodePower
        {
            get { return nullCodePower; }
        }

        /// <summary> 权限名称为空 </summary>
        public string NullNamePower
        {
            get { return nullNamePower; }
        }

        /// <summary> 权限代码已存在 </summary>
        public string ExistCodePower
        {
            get { return existCodePower; }
        }

        /// <summary> 权限名称已存在 </summary>
        public string ExistNamePower
        {
            get { return existNamePower; }
        }

        /// <summary> 搜索权限信息出错 </summary>
        public string FailedSearchPower
        {
            get { return failedSearchPower; }
        }

        /// <summary> 插入权限信息出错 </summary>
        public string FailedInsertPower
        {
            get { return failedInsertPower; }
        }

        /// <summary> 更新权限信息出错 </summary>
        public string FailedUpdatePower
        {
            get { return failedUpdatePower; }
        }

        /// <summary> 删除权限信息出错 </summary>
        public string FailedDeletePower
        {
            get { return failedDeletePower; }
        }

        #endregion

        /// <summary>
        /// 取得用户语言类的实例
        /// </summary>
        /// <returns> 用户语言类的实例 </returns>
        public static UserLanguage Instance()
        {
            // The unlocked first check avoids taking the lock once the instance exists.
            if (langUser == null)
            {
                lock (syncRoot)
                {
                    // Rechecked under the lock because two callers may both have seen null; only
                    // the first to enter creates the instance.
                    if (langUser == null)
                    {
                        // Construction sets the defaults and the manager but loads no language; a
                        // caller must assign LanguageID to get translated text.
                        langUser = new UserLanguage();
                    }
                }
            }

            return langUser;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private UserLanguage()
        {
            #region 初始化属性

            // English defaults, each prefixed with a numeric code and a colon. These are returned
            // until a loaded language supplies the matching key.
            nullNameUser = "1101:User name is empty";
            nullPassUser = "1102:User password is empty";
            nullOldPassUser = "1103:Old password is empty";
            nullNewPassUser = "1104:New password is empty";
            consistentPassUser = "1105:Confirmed password is not identical";
            errorPassUser = "1106:Wrong password";
            errorOldPassUser = "1107:Wrong old password";
            forbidDeleteSelfUser = "1108:user can’t delete himself";

            existNameUser = "2101:User name has already been exist";
            noneNameUser = "2102:User name does not exist";

            failedPassUpdateUser = "2103:User password change failed";
            failedSearchUserLog = "2104: Searching user log info failed";
            failedInsertUserLog = "2105:Inserting user log failed";
            failedSearchUser = "2106:Searching user info failed";
            failedInsertUser = "2107:Inserting user info failed";
            failedUpdateUser = "2108:Updating user info failed";
            failedDeleteUser = "2109:Deleting user info failed";

            nullNameGroup = "1121:User group name is empty";
            nullListPowerGroup = "1122:User group powers list is empty";

            existNameGroup = "2111:User group name already exists";

            failedSearchGroup = "2116:Searching user info group failed";
            failedInsertGroup = "2117:Inserting user info group failed";
            failedUpdateGroup = "2118:Updating user info group failed";
            failedDeleteGroup = "2119:Deleting user info group failed";

            nullCodePower = "1131:User Powers code is empty";
            nullNamePower = "1132:User Powers name is empty";
            existCodePower = "2121:User Powers code already exists";
            existNamePower = "2122:User Powers name already exists";
            failedSearchPower = "2123:Searching user powers info failed";
            failedInsertPower = "2127:Inserting user powers info failed";
            failedUpdatePower = "2128:Updating user powers info failed";
            failedDeletePower = "2129:Deleting user powers info failed";

            #endregion

            // Enum.GetName turns the project and language-unit enum members into their identifier
            // strings, which the manager receives with the configured language path.
            lan = new LanguageManager(
                ConfigurationMain.LanguagePath,
                Enum.GetName(typeof(LanguageProject), LanguageProject.d_SollaTra_BatchCom_Update),
                Enum.GetName(typeof(LanguageUnit), LanguageUnit.ChineseSimple));
        }

        /// <summary>
        /// 从语言资源文件获取语言中的信息
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and section go first because every TranslateClassName call below reads them
            // from this shared manager.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;

            // Each lookup stands alone; if one throws, the fields after it are not refreshed for
            // this ID.
            GetValueForLanguage(lan, NULLNAMEUSER, ref nullNameUser);
            GetValueForLanguage(lan, NULLPASSUSER, ref nullPassUser);
            GetValueForLanguage(lan, NULLOLDPASSUSER, ref nullOldPassUser);
            GetValueForLanguage(lan, NULLNEWPASSUSER, ref nullNewPassUser);
            GetValueForLanguage(lan, CONSISTENT, ref consistentPassUser);
            GetValueForLanguage(lan, ERRORPASSUSER, ref errorPassUser);
            GetValueForLanguage(lan, ERROROLDPASSUSER, ref errorOldPassUser);
            GetValueForLanguage(lan, FORBIDDELETESELFUSER, ref forbidDeleteSelfUser);

            GetValueForLanguage(lan, EXISTNAMEUSER, ref existNameUser);
            GetValueForLanguage(lan, NONENAMEUSER, ref noneNameUser);

            GetValueForLanguage(lan, FAILEDPASSUPDATEUSER, ref failedPassUpdateUser);
            GetValueForLanguage(lan, FAILEDSEARCHUSER, ref failedSearchUser);
            GetValueForLanguage(lan, FAILEDINSERTUSER, ref failedInsertUser);
            GetValueForLanguage(lan, FAILEDUPDATEUSER, ref failedUpdateUser);
            GetValueForLanguage(lan, FAILEDDELETEUSER, ref failedDeleteUser);
            GetValueForLanguage(lan, FAILEDSEARCHUSERLOG, ref failedSearchUserLog);
            GetValueForLanguage(lan, FAILEDINSERTUSERLOG, ref failedInsertUserLog);

            // Group keys share the "User" section with the user keys, since ClassName is set once
            // above.
            GetValueForLanguage(lan, NULLNAMEGROUP, ref nullNameGroup);
            GetValueForLanguage(lan, NULLLISTPOWERGROUP, ref nullListPowerGroup);

            GetValueForLanguage(lan, EXISTNAMEGROUP, ref existNameGroup);

            GetValueForLanguage(lan, FAILEDSEACHGROUP, ref failedSearchGroup);
            GetValueForLanguage(lan, FAILEDINSERTGROUP, ref failedInsertGroup);
            GetValueForLanguage(lan, FAILEDUPDATEGROUP, ref failedUpdateGroup);
            GetValueForLanguage(lan, FAILEDDELETEGROUP, ref failedDeleteGroup);
        }

        /// <summary>
        /// Writes through ref only when the manager returns non-null. On null the field keeps its
        /// current text, which after an earlier switch may be another language's text rather than
        /// the default. Example: switching from ID A to ID B, where B lacks errorPassUser, leaves
        /// the text loaded for A.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string strValue = lan.TranslateClassName(key);

            if (strValue != null)
            {
                value = strValue;
            }
        }
    }
}
