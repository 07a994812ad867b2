/*
 * Supplies six message strings about reading an Excel file and loading its forms, using the same
 * pattern as the form text classes. A shared instance, created on first request, holds English
 * defaults and a LanguageManager of type "Units". Setting a different LanguageID looks up each
 * message key under class name ExcelToDs and replaces a default only when the lookup returns
 * non-null. Callers read the texts through the read-only properties after setting the language.
 */
using System;
using System.Windows.Forms;

namespace SollaTra.DataConvert.Language
{
    /// <summary> 
    /// 业务部件类: UnitExcelToDs
    /// 文件名: UnitExcelToDsLanguage.cs
    /// 描述：语言包操作类
    /// </summary>
    public class UnitExcelToDsLanguage
    {
        #region 全局变量
        /// <summary>
        /// Class name set on the manager before each lookup batch. The six key strings must match
        /// entries recorded under this name in the language data.
        /// </summary>
        private const string CLASSNAME = "ExcelToDs";
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        private const string MESSINFO6_TEXT = "messInfo6_Text";

        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string messInfo3_Text = null;
        private string messInfo4_Text = null;
        private string messInfo5_Text = null;
        private string messInfo6_Text = null;

        /// <summary>
        /// Read-only accessors returning the current text. Texts change only when LanguageID is set
        /// to a new value.
        /// </summary>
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
        #endregion

        #region 构造方法

        /// <summary>
        /// Shared instance. It is volatile so that the unlocked null test in Instance sees only a
        /// fully constructed object.
        /// </summary>
        private static volatile UnitExcelToDsLanguage langUnitETD = null;
        private LanguageManager lan = null;
        private static object syncRoot = new Object();
        /// <summary>
        /// Starts at 0 and the setter acts only on a change, so assigning 0 on a fresh instance
        /// keeps the English defaults.
        /// </summary>
        private int languageID = 0;

        public int LanguageID
        {
            get { return languageID; }
            set
            {
                if (languageID != value)
                {
                    // The ID is stored before the reload and exceptions are discarded. A failure
                    // partway leaves some messages translated, and assigning the same ID again
                    // does not retry.
                    languageID = value;
                    //语言更改，此处执行代码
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

        /// <summary>
        /// 获得单件实例
        /// </summary>
        /// <returns></returns>
        public static UnitExcelToDsLanguage Instance()
        {
            // Double-checked creation: the outer test avoids locking once the instance exists, and
            // the inner test keeps two racing threads from creating two instances.
            if (langUnitETD == null)
            {
                lock (syncRoot)
                {
                    if (langUnitETD == null)
                    {
                        langUnitETD = new UnitExcelToDsLanguage();
                    }
                }
            }
            return langUnitETD;
        }

        private UnitExcelToDsLanguage()
        {
            string dirPath = Application.StartupPath.ToString();
            dirPath += "\\Language";

            messInfo1_Text = "File Name not Exist";
            messInfo2_Text = "File not Exist";
            messInfo3_Text = "Reading Excel File. Don't open or close Excel File";
            messInfo4_Text = "Number of form";
            messInfo5_Text = "Form loading finished";
            messInfo6_Text = "Hint Info";

            // Created after the defaults with no locale set, so nothing is translated until
            // LanguageID changes.
            lan = new LanguageManager(dirPath, "Periphery", "Units");
        }

        #endregion

        #region 方法

        private void GetInfoForLanguage()
        {
            // Locale and class name must be set before the lookups, because TranslateClassName
            // receives only the key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = CLASSNAME;
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);
            GetValueForLanguage(lan, MESSINFO4_TEXT, ref messInfo4_Text);
            GetValueForLanguage(lan, MESSINFO5_TEXT, ref messInfo5_Text);
            GetValueForLanguage(lan, MESSINFO6_TEXT, ref messInfo6_Text);
        }

        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string str = lan.TranslateClassName(key);
            // A null result keeps the field's previous text, which may be an earlier language's
            // translation rather than the English default.
            if (str != null)
            {
                value = str;
            }
        }

        #endregion
    }
}
