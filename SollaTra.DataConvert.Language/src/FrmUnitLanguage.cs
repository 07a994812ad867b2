/*
 * Supplies the display texts for the unit settings form, covering captions, labels, check box
 * texts, buttons and validation messages, through one lazily created shared instance. The private
 * constructor fills every field with English defaults and creates the LanguageManager that all
 * later reloads share. Assigning a new LanguageID runs GetInfoForLanguage, which sets the
 * manager's locale and the FrmUnit section and then copies each key's value into its field through
 * GetValueForLanguage. Callers use Instance(), set LanguageID, then read the getters; a key that
 * is not found keeps the field's earlier text.
 */
namespace SollaTra.DataConvert.Language
{
    #region NameSpace

    using System;
    using System.Windows.Forms;

    #endregion NameSpace

    /// <summary>
    /// FrmUnit 的语言类
    /// </summary>
    public class FrmUnitLanguage
    {
        #region Finale ConstDefine

        /// <summary>
        /// Keys passed to TranslateClassName; each matches the spelling of the field it fills, and
        /// messInfo_Text through messInfo7_Text are separate keys from one another.
        /// </summary>
        private const string CAPTION = "caption";
        /// <summary>
        /// Section name set as lan.ClassName so every key below is looked up among this form's
        /// entries.
        /// </summary>
        private const string FROMNAME = "FrmUnit";
        private const string GROUP_TEXT = "group_Text";
        private const string LBLUNITNAME_TEXT = "lblUnitName_Text";
        private const string LBLUNITJD_TEXT = "lblUnitJd_Text";
        private const string LBLUNITCONVERT_TEXT = "lblUnitConvert_Text";
        private const string LBLUNITCATE_TEXT = "lblUnitCate_Text";
        private const string CBWEIGHT_TEXT = "cbWeight_Text";
        private const string CBVOLUME_TEXT = "cbVolume_Text";
        private const string BTNADD_TEXT = "btnAdd_Text";
        private const string BTNUPDATE_TEXT = "btnUpdate_Text";
        private const string BTNDEL_TEXT = "btnDel_Text";
        private const string MESSINFO_TEXT = "messInfo_Text";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        private const string MESSINFO6_TEXT = "messInfo6_Text";
        private const string MESSINFO7_TEXT = "messInfo7_Text";
        private const string HINTINFO_TEXT = "hintInfo_Text";

        #endregion 

        #region Instance

        /// <summary>
        /// 定义静态私有字段
        /// </summary>
        private static volatile FrmUnitLanguage langFrmUnit = null;
        /// <summary>
        /// Lock object used only by Instance() while the instance is being created.
        /// </summary>
        private static object syncRoot = new Object();   //定义一个静态变量来保证线程同步，线程 同步对象

        /// <summary>
        /// First call creates the instance under the lock; later calls find the volatile field set
        /// and return it without locking.
        /// </summary>
        public static FrmUnitLanguage Instance()
        {
            if (langFrmUnit == null)
            {
                lock (syncRoot)
                {
                    // Checked again after acquiring the lock because a competing thread may have
                    // finished creating the instance while this one waited.
                    if (langFrmUnit == null)
                    {
                        langFrmUnit = new FrmUnitLanguage();
                    }
                }
            }

            return langFrmUnit;
        }

        /// <summary>
        /// 对象实例化
        /// </summary>
        private FrmUnitLanguage()
        {
            // Path of the language folder: StartupPath with LanguagePath ("\\Language") appended,
            // relying on the leading backslash in that setting as the separator.
            string path = Application.StartupPath.ToString();
            path += LanguageConfig.LanguagePath;
            //赋初值
            caption = "Set Unit Info";
            group_Text = "Unit Info";
            lblUnitName_Text = "Unit Name";
            lblUnitJd_Text = "Unit Accuracy";
            lblUnitConvert_Text = "Unit Exchange";
            lblUnitCate_Text = "Unit Type";
            cbWeight_Text = "Weight";
            cbVolume_Text = "Volume";
            btnAdd_Text = "Add";
            btnUpdate_Text = "Update";
            btnDel_Text = "Delete";
            messInfo_Text = "Errors in initializing unit info";
            messInfo1_Text = "Unit info can’t be deleted";
            messInfo2_Text = "Unit name can’t be blank";
            messInfo3_Text = "Unit accuracy can’t be blank";
            messInfo4_Text = "Unit accuracy should be between 1-9";
            messInfo5_Text = "Unit conversion value can’t be blank";
            messInfo6_Text = "Unit name already exists";
            messInfo7_Text = "Unit info can’t be Uptate";
            hintInfo_Text = "Info Hint";
            // Manager created once; GetInfoForLanguage only changes its LanguageLocaleID and
            // ClassName, so every language switch reuses this object.
            lan = new LanguageManager(path, "Periphery", LanguageConfig.LanguageUnitForm);
        }
        #endregion Instance

        #region Init

        private string caption = null;
        private string group_Text = null;
        private string lblUnitName_Text = null;
        private string lblUnitJd_Text = null;
        private string lblUnitConvert_Text = null;
        private string lblUnitCate_Text = null;
        private string cbWeight_Text = null;
        private string cbVolume_Text = null;
        private string btnAdd_Text = null;
        private string btnUpdate_Text = null;
        private string btnDel_Text = null;
        private string messInfo_Text = null;
        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string messInfo3_Text = null;
        private string messInfo4_Text = null;
        private string messInfo5_Text = null;
        private string messInfo6_Text = null;
        private string messInfo7_Text = null;
        private string hintInfo_Text = null;

        private LanguageManager lan = null;

        /// <summary>
        /// Initial 0 makes an assignment of 0 a no-op, so defaults stay in place.
        /// </summary>
        private int languageID = 0;
        #endregion

        #region function
        /// <summary>
        /// 从配置文件得到值
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and section are assigned before the lookups because TranslateClassName takes
            // only a key and depends on these settings of the shared manager.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;

            // Each lookup is independent: if the file has "btnDel_Text" but not "messInfo4_Text",
            // BtnDel_Text shows the file's text while MessInfo4_Text keeps "Unit accuracy should
            // be between 1-9".
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GROUP_TEXT, ref group_Text);
            GetValueForLanguage(lan, LBLUNITNAME_TEXT, ref lblUnitName_Text);
            GetValueForLanguage(lan, LBLUNITJD_TEXT, ref lblUnitJd_Text);
            GetValueForLanguage(lan, LBLUNITCONVERT_TEXT, ref lblUnitConvert_Text);
            GetValueForLanguage(lan, LBLUNITCATE_TEXT, ref lblUnitCate_Text);
            GetValueForLanguage(lan, CBWEIGHT_TEXT, ref cbWeight_Text);
            GetValueForLanguage(lan, CBVOLUME_TEXT, ref cbVolume_Text);
            GetValueForLanguage(lan, BTNADD_TEXT, ref btnAdd_Text);
            GetValueForLanguage(lan, BTNUPDATE_TEXT, ref btnUpdate_Text);
            GetValueForLanguage(lan, BTNDEL_TEXT, ref btnDel_Text);
            GetValueForLanguage(lan, MESSINFO_TEXT, ref messInfo_Text);
            
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);
            GetValueForLanguage(lan, MESSINFO4_TEXT, ref messInfo4_Text);
            GetValueForLanguage(lan, MESSINFO5_TEXT, ref messInfo5_Text);
            GetValueForLanguage(lan, MESSINFO6_TEXT, ref messInfo6_Text);
            GetValueForLanguage(lan, MESSINFO7_TEXT, ref messInfo7_Text);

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
            // Only a null result is treated as missing; any other string, even an empty one,
            // overwrites the field through the ref parameter.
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
            // Getters return the field as is; their values change only when LanguageID is assigned
            // a new value.
            get { return caption; }
        }

        public string Group_Text
        {
            get { return group_Text; }
        }

        public string LblUnitName_Text
        {
            get { return lblUnitName_Text; }
        }

        public string LblUnitJd_Text
        {
            get { return lblUnitJd_Text; }
        }

        public string LblUnitConvert_Text
        {
            get { return lblUnitConvert_Text; }
        }

        public string LblUnitCate_Text
        {
            get { return lblUnitCate_Text; }
        }

        public string CbWeight_Text
        {
            get { return cbWeight_Text; }
        }
        public string CbVolume_Text
        {
            get { return cbVolume_Text; }
        }
        public string BtnAdd_Text
        {
            get { return btnAdd_Text; }
        }
        public string BtnUpdate_Text
        {
            get { return btnUpdate_Text; }
        }
        public string BtnDel_Text
        {
            get { return btnDel_Text; }
        }

        /// <summary>
        /// The message properties are separate texts, one for each key from messInfo_Text to
        /// messInfo7_Text.
        /// </summary>
        public string MessInfo_Text
        {
            get { return messInfo_Text; }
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

        public string MessInfo4_Text
        {
            get { return messInfo4_Text; }
        }

        public string MessInfo5_Text
        {
            get { return messInfo5_Text; }
        }

        public string MessInfo6_Text
        {
            get { return messInfo6_Text; }
        }
        public string MessInfo7_Text
        {
            get { return messInfo7_Text; }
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
                // Assigning the current ID returns at once without reloading.
                if (languageID != value)
                {
                    // The ID is recorded before loading, so an exception, swallowed by the empty
                    // catch, leaves the new ID in place with fields read before the error updated
                    // and the rest at their earlier text; assigning that ID again will not retry.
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
