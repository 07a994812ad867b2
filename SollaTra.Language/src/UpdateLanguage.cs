/*
 * Supplies update-related status texts through one shared instance, starting from built-in
 * Simplified Chinese strings. Instance() creates the object lazily under a lock, and the
 * constructor sets the six defaults and builds a LanguageManager. Assigning a different LanguageID
 * sets the manager's locale and the "Update" section. Each key is then looked up, and its field is
 * replaced only when a non-null string comes back.
 */
using System;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    /// <summary>
    /// 升级语言类
    /// </summary>
    public class UpdateLanguage
    {
        #region 常量

        /// <summary>
        /// Section name applied to the manager before every reload; keys are resolved within it.
        /// </summary>
        private const string CLASSNAME = "Update";

        private const string COUNT_UPDATE_TEXT = "count_Update_Text";
        private const string HELP_ERROR_ADDRESS = "help_Error_Address";
        private const string HELP_SUCCEED_TEXT = "help_Succeed_Text";
        private const string IMPORT_UPDATE_TEXT = "import_Update_Text";
        private const string UNIMPORT_UPDATE_TEXT = "unImport_Update_Text";
        private const string NOCONNECTION_TEXT = "noConnection_Text";

        #endregion

        /// <summary>
        /// Single shared instance, volatile so the unlocked check in Instance() reads a fully
        /// published reference; syncRoot guards its creation.
        /// </summary>
        private static volatile UpdateLanguage langSoftwareUpdate = null;
        private static Object syncRoot = new Object();

        /// <summary>
        /// Each field holds its constructor default until its key yields a non-null translation,
        /// then the latest value returned.
        /// </summary>
        private string count_Update_Text;
        private string help_Error_Address;
        private string help_Succeed_Text;
        private string import_Update_Text;
        private string unImport_Update_Text;
        private string noConnection_Text;

        private LanguageManager lan;
        /// <summary>
        /// Starts at 0, so assigning 0 first performs no lookup and the defaults remain.
        /// </summary>
        private int languageID;

        #region Property for Language

        /// <summary> 未联网，请核实！ </summary>
        public string NoConnection_Text
        {
            get { return noConnection_Text; }
        }

        /// <summary> 总共更新数 </summary>
        public string Count_Update_Text
        {
            get { return count_Update_Text; }
        }

        /// <summary> 更新地址错误 </summary>
        public string Help_Error_Address
        {
            get { return help_Error_Address; }
        }

        /// <summary> 更新完成 </summary>
        public string Help_Succeed_Text
        {
            get { return help_Succeed_Text; }
        }

        /// <summary> 导入 </summary>
        public string Import_Update_Text
        {
            get { return import_Update_Text; }
        }

        /// <summary> 未导入 </summary>
        public string UnImport_Update_Text
        {
            get { return unImport_Update_Text; }
        }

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
                    // Stored before loading; if loading throws, the exception is swallowed, the ID
                    // stays changed, and assigning the same ID again will not retry the remaining
                    // keys.
                    languageID = value;
                    try
                    {
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取语言类的静态实例
        /// </summary>
        /// <returns> 语言类的静态实例 </returns>
        public static UpdateLanguage Instance()
        {
            if (langSoftwareUpdate == null)
            {
                lock (syncRoot)
                {
                    // A second null check under the lock stops two racing callers from each
                    // creating an instance.
                    if (langSoftwareUpdate == null)
                    {
                        langSoftwareUpdate = new UpdateLanguage();
                    }
                }
            }

            return langSoftwareUpdate;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private UpdateLanguage()
        {
            #region 初始化属性

            // Defaults returned until a language is loaded, and kept for any key the resource
            // lacks.
            count_Update_Text = "总共更新数";
            help_Error_Address = "更新地址错误";
            help_Succeed_Text = "更新完成！";
            import_Update_Text = "导入";
            unImport_Update_Text = "未导入";
            noConnection_Text = "未联网，请核实！";

            #endregion

            // Built once and reused for every reload; Enum.GetName supplies the project and
            // language-unit identifiers as strings.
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
            // Both settings must precede the lookups, since TranslateClassName reads them from the
            // manager.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;

            GetValueForLanguage(lan, HELP_SUCCEED_TEXT, ref help_Succeed_Text);
            GetValueForLanguage(lan, COUNT_UPDATE_TEXT, ref count_Update_Text);
            GetValueForLanguage(lan, HELP_ERROR_ADDRESS, ref help_Error_Address);
            GetValueForLanguage(lan, IMPORT_UPDATE_TEXT, ref import_Update_Text);
            GetValueForLanguage(lan, UNIMPORT_UPDATE_TEXT, ref unImport_Update_Text);
            GetValueForLanguage(lan, NOCONNECTION_TEXT, ref noConnection_Text);
        }

        /// <summary>
        /// Null from the manager leaves the field unchanged, so a missing key keeps whatever text
        /// was there before, whether the default or an earlier translation.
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
