/*
 * Supplies the display texts for remote service results through one shared instance, starting from
 * built-in Simplified Chinese strings. Instance() creates the object lazily under a lock. The
 * private constructor fills each text field with a default and builds a LanguageManager on the
 * configured language path. Assigning a new LanguageID points that manager at the locale and this
 * class's section, then GetInfoForLanguage walks the resource keys and overwrites each field whose
 * lookup returns a non-null string. The read-only properties return the fields as they stand, so
 * callers see the defaults until a different ID is assigned.
 */
using System;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// 远程服务接口语言类
    /// </summary>
    public class UpDownServiceLanguage
    {
        #region 常量

        /// <summary>
        /// Section name set on the manager before lookups, so every key below is resolved inside
        /// this section rather than another class's.
        /// </summary>
        private const string CLASSNAME = "UpDownService";

        /// <summary>
        /// Resource keys, one per text field; GetInfoForLanguage pairs each key with its field, and
        /// a key the resource lacks leaves that field as it was.
        /// </summary>
        private const string HELP_SUCCEED_TEXT = "help_Succeed_Text";
        private const string HELP_UNKNOWNERROR_TEXT = "help_UnknownError_Text";
        private const string HELP_NOCONNECT_TEXT = "help_NoConnect_Text";
        private const string HELP_NOEXISTUSER_TEXT = "help_NoExistUser_Text";
        private const string HELP_EXPIREDUSER_TEXT = "help_ExpiredUser_Text";
        private const string HELP_NOENABLEUSER_TEXT = "help_NoEnableUser_Text";
        private const string HELP_NOCONNECTSERVER_TEXT = "help_NoConnectServer_Text";
        private const string HELP_TERMINATEUSER_TEXT = "help_TerminateUser_Text";
        private const string HELP_ERRORAUTHINFO_TEXT = "help_ErrorAuthInfo_Text";
        private const string HELP_ERRORFORMULAKIND_TEXT = "help_ErrorFormulaKind_Text";
        private const string HELP_ERRORAUTHCODE_TEXT = "help_ErrorAuthCode_Text";
        private const string HELP_MAXAUTHCODE_TEXT = "help_MaxAuthCode_Text";
        private const string HELP_EMPTYNAME_TEXT = "help_EmptyName_Text";
        private const string HELP_TERMINATEAUTH_TEXT = "help_TerminateAuth_Text";
        private const string HELP_HISTORYFORMAT_TEXT = "help_HistoryFormat_Text";
        private const string HELP_NORIGHT_TEXT = "Help_NoRight_Text";
        private const string HELP_MAXREG_TEXT = "Help_MaxReg_Text";

        #endregion

        /// <summary>
        /// The one shared instance; volatile so a thread that reads it outside the lock in
        /// Instance() sees a fully constructed object.
        /// </summary>
        private static volatile UpDownServiceLanguage langUpDownService = null;
        /// <summary>
        /// Lock object used only by Instance() to guard creation of the instance.
        /// </summary>
        private static Object syncRoot = new Object();

        /// <summary>
        /// Current message texts: each holds its constructor default until a lookup for its key
        /// returns non-null, and afterwards the last value returned.
        /// </summary>
        private string help_Succeed_Text;
        private string help_UnknownError_Text;
        private string help_NoConnect_Text;
        private string help_NoExistUser_Text;
        private string help_ExpiredUser_Text;
        private string help_NoEnableUser_Text;
        private string help_NoConnectServer_Text;
        private string help_TerminateUser_Text;
        private string help_ErrorAuthInfo_Text;
        private string help_ErrorFormulaKind_Text;
        private string help_ErrorAuthCode_Text;
        private string help_MaxAuthCode_Text;
        private string help_EmptyName_Text;
        private string help_TerminateAuth_Text;
        private string help_HistoryFormat_Text;
        private string help_NoRight_Text;
        private string help_MaxReg_Text;

        /// <summary>
        /// Built once in the constructor and reused; each reload changes its locale and section
        /// before translating.
        /// </summary>
        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, the int default, so assigning 0 before any other ID triggers no reload and
        /// the defaults stay.
        /// </summary>
        private int languageID;

        #region Property For Language

        /// <summary> 语言ID </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                /// 如果语言跟上次获取的语言不同，重新获取语言资源文件
                if (languageID != value)
                {
                    // The ID is stored before loading, so if loading fails the ID still reads as
                    // changed and assigning the same value again will not retry.
                    languageID = value;
                    // Any exception from loading is swallowed: fields refreshed before the failure
                    // keep their new text, later ones keep what they held, and the caller is not
                    // told.
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 获取静态实例
        /// </summary>
        /// <returns> 静态实例 </returns>
        public static UpDownServiceLanguage Instance()
        {
            // The unlocked first check keeps every call after the first one cheap.
            if (langUpDownService == null)
            {
                lock (syncRoot)
                {
                    // Checked again under the lock because two threads may both have seen null;
                    // the second one in finds the instance set and creates none.
                    if (langUpDownService == null)
                    {
                        langUpDownService = new UpDownServiceLanguage();
                    }
                }
            }

            return langUpDownService;
        }

        /// <summary> 已达到注册最大数 </summary>
        public string Help_MaxReg_Text
        {
            get { return help_MaxReg_Text; }
        }

        /// <summary> 用户无此操作权限 </summary>
        public string Help_NoRight_Text
        {
            get { return help_NoRight_Text; }
        }

        /// <summary> 成 功 </summary>
        public string Help_Succeed_Text
        {
            get { return help_Succeed_Text; }
        }

        /// <summary> 未知错误 </summary>
        public string Help_UnknownError_Text
        {
            get { return help_UnknownError_Text; }
        }

        /// <summary> 用户未联网,请核实! </summary>
        public string Help_NoConnect_Text
        {
            get { return help_NoConnect_Text; }
        }

        /// <summary> 用户不存在! </summary>
        public string Help_NoExistUser_Text
        {
            get { return help_NoExistUser_Text; }
        }

        /// <summary> 用户已过期 </summary>
        public string Help_ExpiredUser_Text
        {
            get { return help_ExpiredUser_Text; }
        }

        /// <summary> 用户未启用 </summary>
        public string Help_NoEnableUser_Text
        {
            get { return help_NoEnableUser_Text; }
        }

        /// <summary> 无法连接远程服务器 </summary>
        public string Help_NoConnectServer_Text
        {
            get { return help_NoConnectServer_Text; }
        }

        /// <summary> 用户已被管理员中止 </summary>
        public string Help_TerminateUser_Text
        {
            get { return help_TerminateUser_Text; }
        }

        /// <summary> 用户认证信息不正确 </summary>
        public string Help_ErrorAuthInfo_Text
        {
            get { return help_ErrorAuthInfo_Text; }
        }

        /// <summary> 配方类型不匹配 </summary>
        public string Help_ErrorFormulaKind_Text
        {
            get { return help_ErrorFormulaKind_Text; }
        }

        /// <summary> 认证码错误或者不存在 </summary>
        public string Help_ErrorAuthCode_Text
        {
            get { return help_ErrorAuthCode_Text; }
        }

        /// <summary> 认证码已达到最大使用次数 </summary>
        public string Help_MaxAuthCode_Text
        {
            get { return help_MaxAuthCode_Text; }
        }

        /// <summary> 服务器端用户名或密码为空 </summary>
        public string Help_EmptyName_Text
        {
            get { return help_EmptyName_Text; }
        }

        /// <summary> 本次认证已被取消 </summary>
        public string Help_TerminateAuth_Text
        {
            get { return help_TerminateAuth_Text; }
        }

        /// <summary> 本地历史数据格式配置不正确 </summary>
        public string Help_HistoryFormat_Text
        {
            get { return help_HistoryFormat_Text; }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        private UpDownServiceLanguage()
        {
            #region 初始化属性

            // Defaults returned until a language is loaded, and kept for any key the resource file
            // does not supply.
            help_Succeed_Text = "成 功";
            help_UnknownError_Text = "未知错误";
            help_NoConnect_Text = "用户未联网,请核实!";
            help_NoExistUser_Text = "用户不存在!";
            help_ExpiredUser_Text = "用户已过期";
            help_NoEnableUser_Text = "用户未启用";
            help_NoConnectServer_Text = "无法连接远程服务器";
            help_TerminateUser_Text = "用户已被管理员中止";
            help_ErrorAuthInfo_Text = "用户认证信息不正确";
            help_ErrorFormulaKind_Text = "配方类型不匹配";
            help_ErrorAuthCode_Text = "认证码错误或者不存在";
            help_MaxAuthCode_Text = "认证码已达到最大使用次数";
            help_EmptyName_Text = "服务器端用户名或密码为空";
            help_TerminateAuth_Text = "本次认证已被取消";
            help_HistoryFormat_Text = "本地历史数据格式配置不正确";

            #endregion


            help_NoRight_Text = "用户无此操作权限,请核实!";
            help_MaxReg_Text = "已达到注册最大数,请联系技术支持";

            // Enum.GetName turns each enum member into its identifier string, so the manager
            // receives the project and language-unit names as text along with the configured path.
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
            // Locale and section are set first because each TranslateClassName call below reads
            // them from the shared manager.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;

            // Lookups do not depend on each other; order matters only when one throws, since every
            // field after it then keeps its old text.
            GetValueForLanguage(lan, HELP_SUCCEED_TEXT, ref help_Succeed_Text);
            GetValueForLanguage(lan, HELP_UNKNOWNERROR_TEXT, ref help_UnknownError_Text);
            GetValueForLanguage(lan, HELP_NOCONNECT_TEXT, ref help_NoConnect_Text);
            GetValueForLanguage(lan, HELP_NOEXISTUSER_TEXT, ref help_NoExistUser_Text);
            GetValueForLanguage(lan, HELP_EXPIREDUSER_TEXT, ref help_ExpiredUser_Text);
            GetValueForLanguage(lan, HELP_NOENABLEUSER_TEXT, ref help_NoEnableUser_Text);
            GetValueForLanguage(lan, HELP_NOCONNECTSERVER_TEXT, ref help_NoConnectServer_Text);
            GetValueForLanguage(lan, HELP_TERMINATEUSER_TEXT, ref help_TerminateUser_Text);
            GetValueForLanguage(lan, HELP_ERRORAUTHINFO_TEXT, ref help_ErrorAuthInfo_Text);
            GetValueForLanguage(lan, HELP_ERRORFORMULAKIND_TEXT, ref help_ErrorFormulaKind_Text);
            GetValueForLanguage(lan, HELP_ERRORAUTHCODE_TEXT, ref help_ErrorAuthCode_Text);
            GetValueForLanguage(lan, HELP_MAXAUTHCODE_TEXT, ref help_MaxAuthCode_Text);
            GetValueForLanguage(lan, HELP_EMPTYNAME_TEXT, ref help_EmptyName_Text);
            GetValueForLanguage(lan, HELP_TERMINATEAUTH_TEXT, ref help_TerminateAuth_Text);
            GetValueForLanguage(lan, HELP_HISTORYFORMAT_TEXT, ref help_HistoryFormat_Text);
            GetValueForLanguage(lan, HELP_NORIGHT_TEXT, ref help_NoRight_Text);
            GetValueForLanguage(lan, HELP_MAXREG_TEXT, ref help_MaxReg_Text);
        }

        /// <summary>
        /// Replaces value only when the manager returns non-null; on null the field keeps its
        /// current text, which after an earlier switch may be the earlier language's text rather
        /// than the constructor default. Passing the field by ref lets one helper update any of
        /// them.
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
