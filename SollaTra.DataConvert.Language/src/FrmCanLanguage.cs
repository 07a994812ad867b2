/*
 * Supplies the display texts for the can add/edit form through one shared instance. The instance
 * starts with built-in English strings and, whenever LanguageID changes to a new value, replaces
 * them with entries read through a LanguageManager. Callers get the object from Instance(), set
 * LanguageID, then read the getter properties. GetInfoForLanguage points the manager at the chosen
 * locale and the FrmCan section, then passes each key constant through GetValueForLanguage into
 * the field with the matching name; a key the manager cannot resolve keeps the text the field
 * already held.
 */
namespace SollaTra.DataConvert.Language
{
    #region NameSpace

    using System;
    using System.Windows.Forms;

    #endregion NameSpace

    /// <summary>
    /// 添加、编辑容量的语言类
    /// </summary>
    public class FrmCanLanguage
    {
        #region Finale ConstDefine

        /// <summary>
        /// Lookup keys for TranslateClassName, each paired with the private field of the same
        /// spelling; a key that resolves to nothing leaves its field at its previous text.
        /// </summary>
        private const string CAPTION = "caption";
        private const string CAPTION1 = "caption1";
        /// <summary>
        /// Section name assigned to lan.ClassName before the lookups, so the keys above are
        /// resolved among this form's entries.
        /// </summary>
        private const string FROMNAME = "FrmCan";
        private const string BTNADD_TEXT = "btnAdd_Text";
        private const string BTNUPDATE_TEXT = "btnUpdate_Text";
        private const string BTNCANCEL_TEXT = "btnCancel_Text";
        private const string LBLCANNUM_TEXT = "lblCanNum_Text";
        private const string LBLCANUNIT_TEXT = "lblCanUnit_Text";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";

        #endregion Finale ConstDefine

        #region Instance

        /// <summary>
        /// 定义静态私有字段
        /// </summary>
        private static volatile FrmCanLanguage langFrmCan = null;
        private static object syncRoot = new Object();   //定义一个静态变量来保证线程同步，线程 同步对象

        /// <summary>
        /// Double-checked creation: the outer null test lets calls after the first skip the lock,
        /// and the volatile field makes the fully built instance visible to other threads.
        /// </summary>
        public static FrmCanLanguage Instance()
        {
            if (langFrmCan == null)
            {
                lock (syncRoot)
                {
                    // Tested again inside the lock because another thread may have created the
                    // instance between the first test and taking the lock.
                    if (langFrmCan == null)
                    {
                        langFrmCan = new FrmCanLanguage();
                    }
                }
            }

            return langFrmCan;
        }

        /// <summary>
        /// 对象实例化
        /// </summary>
        private FrmCanLanguage()
        {
            // Language files are located under the application folder: StartupPath, which has no
            // trailing separator, followed by LanguagePath ("\\Language") gives a path ending in
            // "\Language".
            string path = Application.StartupPath.ToString();
            path += LanguageConfig.LanguagePath;
            //赋初值
            caption = "Add Can Info";
            caption1 = "Update Can Info";
            btnAdd_Text = "Add";
            btnUpdate_Text = "Update";
            btnCancel_Text = "Cancel";
            lblCanNum_Text = "Can Volume";
            lblCanUnit_Text = "Can Unit";
            messInfo1_Text = "There’re errors when Unit Info initialized";
            messInfo2_Text = "Can already exists";
            messInfo3_Text = "Canister name can’t be blank";
            hintInfo_Text = "Info Hint";
            // Built once and reused for every later language switch; only its locale ID and class
            // name are reassigned afterwards.
            lan = new LanguageManager(path, "Periphery", LanguageConfig.LanguageUnitForm);
        }
        #endregion Instance

        #region Init

        private string caption = null;
        private string caption1 = null;
        private string btnAdd_Text = null;
        private string btnUpdate_Text = null;
        private string btnCancel_Text = null;
        private string lblCanNum_Text = null;
        private string lblCanUnit_Text = null;
        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string messInfo3_Text = null;
        private string hintInfo_Text = null;

        private LanguageManager lan = null;

        /// <summary>
        /// Starts at 0, so assigning 0 as the first LanguageID loads nothing and the English
        /// defaults remain.
        /// </summary>
        private int languageID = 0;
        #endregion

        #region function
        /// <summary>
        /// 从配置文件得到值
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and section are set on the shared manager first because TranslateClassName
            // receives only the key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;

            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, CAPTION1, ref caption1);
            GetValueForLanguage(lan, BTNADD_TEXT, ref btnAdd_Text);
            GetValueForLanguage(lan, BTNUPDATE_TEXT, ref btnUpdate_Text);
            GetValueForLanguage(lan, BTNCANCEL_TEXT, ref btnCancel_Text);
            GetValueForLanguage(lan, LBLCANNUM_TEXT, ref lblCanNum_Text);
            GetValueForLanguage(lan, LBLCANUNIT_TEXT, ref lblCanUnit_Text);
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);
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
            // Null means no entry was found, so the caller's field keeps its current text; an
            // empty string is not null and would overwrite it.
            string val = lan.TranslateClassName(key);
            if (val != null)
            {
                value = val;
            }
        }

        #endregion

        #region Property
        /// <summary>
        /// Title属性
        /// </summary>
        public string Caption
        {
            // The getters only read the fields; their values change only through the LanguageID
            // setter, so a form should read them after setting the ID.
            get { return caption; }
        }
        public string Caption1
        {
            get { return caption1; }
        }
        public string BtnAdd_Text
        {
            get { return btnAdd_Text; }
        }

        public string BtnUpdate_Text
        {
            get { return btnUpdate_Text; }
        }

        public string BtnCancel_Text
        {
            get { return btnCancel_Text; }
        }

        public string LblCanNum_Text
        {
            get { return lblCanNum_Text; }
        }
        public string LblCanUnit_Text
        {
            get { return lblCanUnit_Text; }
        }

        public string MessInfo1_Text
        {
            get { return messInfo1_Text; }
        }

        public string MessInfo2_Text
        {
            get { return messInfo2_Text; }
        }
        public string MessInfo3_Text
        {
            get { return messInfo3_Text; }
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
                // A load runs only when the ID differs from the stored one; assigning the same ID
                // again does nothing.
                if (languageID != value)
                {
                    // Stored before loading, so if the load throws, the empty catch hides the
                    // error, LanguageID already reports the new value, fields read before the
                    // failure hold new text and the rest keep their earlier text.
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
