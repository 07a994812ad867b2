/*
 * Supplies the display texts for the can settings form, with its groups, menu items and prompts,
 * through one lazily created shared instance. Built-in English strings are set in the constructor,
 * and changing LanguageID reloads them from the FrmSetCans section through a single
 * LanguageManager. GetInfoForLanguage sets the manager's locale and section and then fills each
 * field through GetValueForLanguage, which only overwrites a field when a value is found. Forms
 * obtain the object with Instance(), set LanguageID, and then read the getters.
 */
namespace SollaTra.DataConvert.Language
{
    #region NameSpace

    using System;
    using System.Windows.Forms;

    #endregion NameSpace

    /// <summary>
    /// FrmSetCans 的语言类
    /// </summary>
    public class FrmSetCansLanguage
    {
        #region Finale ConstDefine

        /// <summary>
        /// Key names handed to TranslateClassName; each corresponds to the field spelled the same
        /// way below.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Section used for every lookup in this class, assigned to lan.ClassName before the keys
        /// are resolved.
        /// </summary>
        private const string FROMNAME = "FrmSetCans";
        private const string GROUP_TEXT = "group_Text";
        private const string GROUP1_TEXT = "group1_Text";
        private const string MENUADD_TEXT = "menuAdd_Text";
        private const string MENUUPDATE_TEXT = "menuUpdate_Text";
        private const string MENUDEL_TEXT = "menuDel_Text";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";

        #endregion 

        #region Instance

        /// <summary>
        /// 定义静态私有字段
        /// </summary>
        private static volatile FrmSetCansLanguage langFrmSetCans = null;
        private static object syncRoot = new Object();   //定义一个静态变量来保证线程同步，线程 同步对象

        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists, and the second
        /// test inside it stops two racing threads from each constructing one.
        /// </summary>
        public static FrmSetCansLanguage Instance()
        {
            if (langFrmSetCans == null)
            {
                lock (syncRoot)
                {
                    if (langFrmSetCans == null)
                    {
                        langFrmSetCans = new FrmSetCansLanguage();
                    }
                }
            }

            return langFrmSetCans;
        }

        /// <summary>
        /// 对象实例化
        /// </summary>
        private FrmSetCansLanguage()
        {
            // Language folder path: the application's startup directory with LanguagePath
            // ("\\Language") appended.
            string path = Application.StartupPath.ToString();
            path += LanguageConfig.LanguagePath;
            //赋初值
            caption = "Set Cans Info And Prefill Info";
            group_Text = "Can Info";
            group1_Text = "Prefilled Volume";
            menuAdd_Text = "Add";
            menuUpdate_Text = "Update";
            menuDel_Text = "Delete";
            messInfo1_Text = "Please select the updated can";
            messInfo2_Text = "Please select the can to be deleted";
            hintInfo_Text = "Info Hint";
            // One manager for the whole lifetime of the instance; each reload only changes its
            // locale and class name.
            lan = new LanguageManager(path, "Periphery", LanguageConfig.LanguageUnitForm);
        }
        #endregion Instance

        #region Init

        private string caption = null;
        private string group_Text = null;
        private string group1_Text = null;
        private string menuAdd_Text = null;
        private string menuUpdate_Text = null;
        private string menuDel_Text = null;
        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string hintInfo_Text = null;

        private LanguageManager lan = null;

        /// <summary>
        /// Initial value 0 means setting LanguageID to 0 is a no-op and keeps the defaults.
        /// </summary>
        private int languageID = 0;
        #endregion

        #region function
        /// <summary>
        /// 从配置文件得到值
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Both properties must be set on the shared manager before any TranslateClassName
            // call, since each call passes only the key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;

            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GROUP_TEXT, ref group_Text);
            GetValueForLanguage(lan, GROUP1_TEXT, ref group1_Text);
            GetValueForLanguage(lan, MENUADD_TEXT, ref menuAdd_Text);
            GetValueForLanguage(lan, MENUUPDATE_TEXT, ref menuUpdate_Text);
            GetValueForLanguage(lan, MENUDEL_TEXT, ref menuDel_Text);
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, HINTINFO_TEXT, ref hintInfo_Text);
        }

        /// <summary>
        /// 得到值
        /// </summary>
        /// <param name="lan"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // A found value, including an empty string, replaces the field; null leaves it as it
            // was. Switching from one language to another that lacks a key therefore keeps the
            // first language's text, not the English default.
            string val = lan.TranslateClassName(key);
            if (val != null)
            {
                value = val;
            }
        }

        #endregion

        #region Property
        /// <summary>
        /// 属性
        /// </summary>
        public string Caption
        {
            // Read-only views of the fields; their contents change only when LanguageID is
            // assigned a new value.
            get { return caption; }
        }
        public string Group_Text
        {
            get { return group_Text; }
        }

        public string Group1_Text
        {
            get { return group1_Text; }
        }

        public string MenuAdd_Text
        {
            get { return menuAdd_Text; }
        }
        public string MenuUpdate_Text
        {
            get { return menuUpdate_Text; }
        }
        public string MenuDel_Text
        {
            get { return menuDel_Text; }
        }

        public string MessInfo1_Text
        {
            get { return messInfo1_Text; }
        }

        public string MessInfo2_Text
        {
            get { return messInfo2_Text; }
        }

        public string HintInfo_Text
        {
            get { return hintInfo_Text; }
        }


        /// <summary>
        /// 语言的属性
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Reloading happens only on a real change of ID.
                if (languageID != value)
                {
                    // The ID is saved before the load, and any exception from the load is
                    // swallowed, so a failed load leaves a mix of newly read and earlier texts
                    // under the new ID.
                    languageID = value;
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
        #endregion Property
    }
}
