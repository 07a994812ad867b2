/*
 * Holds the caption and one label text for the version information window in one shared instance
 * created on first use. The constructor sets English defaults and a LanguageManager on the
 * application's Language folder. Setting LanguageID to a different number reloads both texts under
 * the FrmVersion class name. A key with no translation keeps its current text.
 */
using System;
using System.Windows.Forms;

/****
 * 文件名称：FrmVersionLanguage.cs
 * 功能描述：查询汽配版本信息界面，语言解析类
 **** */
namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// 查询汽配版本信息界面，语言解析类
    /// </summary>
    public class FrmVersionLanguage
    {
        //定义静态变量
        private static volatile FrmVersionLanguage langVersion = null;
        /// <summary>
        /// Guards only the first creation in Instance. Together with the volatile field above, it
        /// ensures that one instance is built even if several threads call Instance at once.
        /// </summary>
        private static Object syncRoot = new Object();
        //窗体CODE
        private const string CAPTION = "caption";

        //窗体名称
        private const string FROMNAME = "FrmVersion";

        //tab控件内部属性
        private const string LBLCANNUM_TEXT = "lblCanNum_Text";

        //初始化变量
        private string caption = null;
        private string lblCanNum_Text = null;

        //版本转换类
        private LanguageManager lan = null;

        //当前转换的语言
        private int languageID = 0;

        //私有构造函数，限制外部类被创建
        private FrmVersionLanguage()
        {
            //存储路径赋初始值
            string path = Application.StartupPath.ToString();
            path += @"\Language";

            //给属性赋默认值
            caption = "Hint Info";
            // Both fields default to the same text, "Hint Info", until a translation replaces
            // either one.
            lblCanNum_Text = "Hint Info";
            // Each instance of this class builds its own manager. It receives the same folder and
            // fixed strings as the other window texts, but sets its own class name when loading.
            lan = new LanguageManager(path, "Periphery", "Forms");
        }

        /// <summary>
        /// 获取窗体语言变化对象
        /// </summary>
        /// <returns>窗体实体化的过程</returns>
        public static FrmVersionLanguage Instance()
        {
            if (langVersion == null)
            {
                lock (syncRoot)
                {
                    // Rechecked under the lock, so a thread that waited while another created the
                    // instance returns that instance instead of building a second one.
                    if (langVersion == null)
                    {
                        langVersion = new FrmVersionLanguage();
                    }
                }
            }
            return langVersion;
        }


        /// <summary>
        /// 根据语言转换获取相应语言的界面信息
        /// </summary>
        private void GetInfoForLanguage()
        {
            //获取当前使用语言
            lan.LanguageLocaleID = languageID;
            //给窗体ClassName赋值
            lan.ClassName = FROMNAME;
            //获取窗体标题
            GetValueForLanguage(lan, CAPTION, ref caption);

            //获取控件的信息
            GetValueForLanguage(lan, LBLCANNUM_TEXT, ref lblCanNum_Text);
        }

        /// <summary>
        /// 获取返回值 并进行判断
        /// </summary>
        /// <param name="lan">语言转换对象实体</param>
        /// <param name="key">值类型</param>
        /// <param name="value">返回值</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            //获取翻译值
            string tmp = lan.TranslateClassName(key);

            //判断返回值是否为NULL
            if (tmp != null)
            {
                // A null translation leaves the field as it was, so the default or the previous
                // language's text remains.
                value = tmp;
            }
        }

        /******************** 属性 ********************/
        
        /// <summary>
        /// 窗体标题获取属性
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }

        /// <summary>
        /// 窗体某些处输出获取属性
        /// </summary>
        public string LblCanNum_Text
        {
            get { return lblCanNum_Text; }
        }

        /// <summary>
        /// 获取或设置语言类型
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // An unchanged id skips loading. The starting value is 0, so setting 0 first keeps
                // the defaults.
                if (languageID != value)
                {
                    // The id is stored before the load, and any exception from the load is
                    // swallowed. A failed load therefore is not retried by setting the same id
                    // again.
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
        /******************** 属性 ********************/
    }
}
