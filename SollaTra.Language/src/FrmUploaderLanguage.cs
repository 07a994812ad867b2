/*
 * Holds the display texts for an uploader form (caption, file list column headers, button and
 * label texts, and status or error messages) in one lazily created shared instance. The private
 * constructor fills every field with a built-in default and creates a single LanguageManager from
 * ConfigurationMain settings. Assigning a different LanguageID makes GetInfoForLanguage look each
 * text up by key under the FrmUploader class name. GetValueForLanguage overwrites a field only
 * when that lookup returns non-null, so untranslated keys keep their previous text. Callers read
 * the results through get-only properties.
 */
using System;
using System.Collections.Generic;

using SollaTra.Systems.PublicManager;

namespace SollaTra.Language
{
    public class FrmUploaderLanguage
    {
        #region Members

        /// <summary>
        /// Created once in the constructor and reused for every reload; GetInfoForLanguage changes
        /// its locale and class name in place before each round of lookups.
        /// </summary>
        private LanguageManager lan;

        /// <summary>
        /// Starts at 0, the int default, so assigning 0 to a fresh instance counts as no change and
        /// leaves the built-in defaults in place.
        /// </summary>
        private int languageID;

        string gpFiles_GroupTitle;
        string caption;
        string lvFiles_List_Number;
        string lvFiles_List_Filename;
        string lvFiles_List_Size;
        string lvFiles_List_Progress;
        string btnUploader_Text;
        string btnResume_Text;
        string btnExit_Text;
        string btnCompleted_Text;
        string lblStart_Text;
        string lblEnd_Text;

        /// <summary>
        /// These four status texts are looked up with literal keys equal to their field names,
        /// rather than with the constants at the end of the class.
        /// </summary>
        string helpGoUpload_Text;
        string helpExporting_Text;
        string helpExported_Text;
        string helpConnecting_Text;

        /// <summary>
        /// Several texts in this group contain a {0} placeholder, so formatting them needs one
        /// argument; for example, string.Format(HelpStartUploader_Text, 3) puts 3 in that slot.
        /// </summary>
        string helpSumFileUploader_Text;
        string helpUnConnect_Text;
        string helpStartUploader_Text;
        string helpRestartUploader_Text;
        string helpFailedUploader_Text;
        string helpCompletedUploader_Text;
        string helpSucceedUploader_Text;
        string helpOverUploader_Text;
        string helpAbortUploader_Text;

        string helpFailedExport_Text;
        string helpException_Text;

        #endregion

        #region Property

        /// <summary>
        /// Every property here is get-only; the texts change only when a new LanguageID triggers a
        /// reload, and a string a caller already holds keeps the old text.
        /// </summary>
        public string HelpException_Text
        {
            get { return helpException_Text; }
        }

        public string HelpAbortUploader_Text
        {
            get { return helpAbortUploader_Text; }
        }

        public string HelpOverUploader_Text
        {
            get { return helpOverUploader_Text; }
        }

        public string HelpSucceedUploader_Text
        {
            get { return helpSucceedUploader_Text; }
        }

        public string HelpCompletedUploader_Text
        {
            get { return helpCompletedUploader_Text; }
        }

        public string HelpFailedUploader_Text
        {
            get { return helpFailedUploader_Text; }
        }

        public string HelpRestartUploader_Text
        {
            get { return helpRestartUploader_Text; }
        }

        public string HelpStartUploader_Text
        {
            get { return helpStartUploader_Text; }
        }

        public string HelpUnConnect_Text
        {
            get { return helpUnConnect_Text; }
        }

        public string HelpSumFileUploader_Text
        {
            get { return helpSumFileUploader_Text; }
        }

        public string HelpFailedExport_Text
        {
            get { return helpFailedExport_Text; }
        }

        public string HelpGoUpload_Text
        {
            get { return helpGoUpload_Text; }
        }

        public string HelpExporting_Text
        {
            get { return helpExporting_Text; }
        }

        public string HelpExported_Text
        {
            get { return helpExported_Text; }
        }

        public string HelpConnecting_Text
        {
            get { return helpConnecting_Text; }
        }

        public string LblEnd_Text
        {
            get { return lblEnd_Text; }
        }

        public string LblStart_Text
        {
            get { return lblStart_Text; }
        }

        public string BtnCompleted_Text
        {
            get { return btnCompleted_Text; }
        }

        public string BtnExit_Text
        {
            get { return btnExit_Text; }
        }

        public string BtnResume_Text
        {
            get { return btnResume_Text; }
        }

        public string BtnUploader_Text
        {
            get { return btnUploader_Text; }
        }

        public string LvFiles_List_Progress
        {
            get { return lvFiles_List_Progress; }
        }

        public string LvFiles_List_Size
        {
            get { return lvFiles_List_Size; }
        }

        public string LvFiles_List_Filename
        {
            get { return lvFiles_List_Filename; }
        }

        public string LvFiles_List_Number
        {
            get { return lvFiles_List_Number; }
        }

        public string GpFiles_GroupTitle
        {
            get { return gpFiles_GroupTitle; }
        }

        public string Caption
        {
            get { return caption; }
        }

        /// <summary>
        /// Setting the language is the only path that reloads the texts.
        /// </summary>
        public int LanguageID
        {
            set
            {
                // Reload only on an actual change, so assigning the same ID again costs no
                // lookups. Because the field is updated before the reload, a failed reload still
                // records the new ID, and assigning that ID again will not retry it.
                if (this.languageID != value)
                {
                    this.languageID = value;

                    // Any exception from the lookups is discarded. Fields replaced before the
                    // failure keep their new text and the rest keep their previous values, so the
                    // texts can be left partly updated.
                    try
                    {
                        this.GetInfoForLanguage();
                    }
                    catch { }
                }
            }

            get
            {
                return this.languageID;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Marked volatile so that a thread seeing the non-null reference outside the lock also
        /// sees a fully constructed object.
        /// </summary>
        private static volatile FrmUploaderLanguage langFrmUploader = null;
        private static object syncRoot = new object();

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static FrmUploaderLanguage Instance()
        {
            if (langFrmUploader == null)
            {
                lock (syncRoot)
                {
                    if (langFrmUploader == null)
                        langFrmUploader = new FrmUploaderLanguage();
                }
            }

            return langFrmUploader;
        }

        /// <summary>
        /// Defaults are assigned first, so if no language is ever set, or a key has no translation,
        /// these are the texts the properties return. If reading ConfigurationMain or constructing
        /// the manager throws, the exception escapes Instance() and nothing is stored, so the next
        /// call tries again.
        /// </summary>
        private FrmUploaderLanguage()
        {
            //Members init.
            caption = "Uploader Formula";
            gpFiles_GroupTitle = "Files List";
            lvFiles_List_Number = "Number";
            lvFiles_List_Filename = "Filename";
            lvFiles_List_Size = "Size";
            lvFiles_List_Progress = "Progress";
            btnUploader_Text = "Uploader";
            btnResume_Text = "Resume";
            btnExit_Text = "Exit";
            btnCompleted_Text = "Complete";
            lblStart_Text = "Start Date";
            lblEnd_Text = "End Date";

            helpGoUpload_Text = "开始执行上传任务.....";
            helpExporting_Text = "正在导出所需的历史数据......";
            helpExported_Text = "导出所需的历史数据完毕";
            helpConnecting_Text = "正在连接上传服务器......";

            helpSumFileUploader_Text = "共有{0}个文件需要上传";
            helpUnConnect_Text = "本地与远程服务器连接失败";
            helpStartUploader_Text = "开始上传第{0}个文件";
            helpRestartUploader_Text = "重新上传第{0}个文件";
            helpFailedUploader_Text = "上传第{0}个文件失败";
            helpCompletedUploader_Text = "上传第{0}个文件完成";
            helpSucceedUploader_Text = "共成功上传{0}个文件";
            helpOverUploader_Text = "上传文件结束";
            helpAbortUploader_Text = "上传未完成是否要终止";
            helpFailedExport_Text = "导出文件失败,停止上传";
            helpException_Text = "上传过程中出现异常已停止上传,请查看日志";


            // Built once from three ConfigurationMain settings; lan is never reassigned
            // afterwards, so every reload goes through this same manager.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense,
                                        ConfigurationMain.LanguageUnitForm);
        }

        #endregion

        #region Method

        #region LANGUAGE

        /// <summary>
        /// Runs every lookup against the shared manager. It is called only from the LanguageID
        /// setter, which catches anything thrown here.
        /// </summary>
        private void GetInfoForLanguage()
        {
            // Locale and class name are assigned before any key is read, and every key below is
            // looked up under the FORMNAME class.
            lan.LanguageLocaleID = this.languageID;

            //SET CLASS NAME
            lan.ClassName = FrmUploaderLanguage.FORMNAME;

            //VALUE FOR LANGUAGE
            this.GetValueForLanguage(lan, FrmUploaderLanguage.CAPTION, ref this.caption);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.GPFILES_GROUPTITLE, ref this.gpFiles_GroupTitle);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LVFILES_LIST_NUMBER, ref this.lvFiles_List_Number);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LVFILES_LIST_FILENAME, ref this.lvFiles_List_Filename);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LVFILES_LIST_SIZE, ref this.lvFiles_List_Size);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LVFILES_LIST_PROGRESS, ref this.lvFiles_List_Progress);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.BTNUPLOADER_TEXT, ref this.btnUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.BTNRESUME_TEXT, ref this.btnResume_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.BTNEXIT_TEXT, ref this.btnExit_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.BTNCOMPLETED, ref this.btnCompleted_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LBLSTART_TEXT, ref this.lblStart_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.LBLEND_TEXT, ref this.lblEnd_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPSUMFILEUPLOADER_TEXT, ref this.helpSumFileUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HETLPUNCONNECT_TEXT, ref this.helpUnConnect_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPSTARTUPLOADER_TEXT, ref this.helpStartUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPRESTARTUPLOADER_TEXT, ref this.helpRestartUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPFAILEDUPLOADER_TEXT, ref this.helpFailedUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPCOMPLETEDUPLOADER_TEXT, ref this.helpCompletedUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPSUCCEEDUPLOADER_TEXT, ref this.helpSucceedUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPOVERUPLOADER_TEXT, ref this.helpOverUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPABORTUPLOADER_TEXT, ref this.helpAbortUploader_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPFAILEDEXPORT_TEXT, ref this.helpFailedExport_Text);
            this.GetValueForLanguage(lan, FrmUploaderLanguage.HELPEXCEPTION_TEXT, ref this.helpException_Text);

            // These four keys are string literals instead of constants; each literal matches its
            // field name, the same pattern the constants follow.
            this.GetValueForLanguage(lan, "helpGoUpload_Text", ref this.helpGoUpload_Text);
            this.GetValueForLanguage(lan, "helpExporting_Text", ref this.helpExporting_Text);
            this.GetValueForLanguage(lan, "helpExported_Text", ref this.helpExported_Text);
            this.GetValueForLanguage(lan, "helpConnecting_Text", ref this.helpConnecting_Text);
        }

        /// <summary>
        /// Looks up one key and replaces the referenced field only when the result is non-null, so
        /// a missing key keeps the current text (the default or the last translation found). An
        /// empty string is non-null and does overwrite it. The lan parameter shadows the field of
        /// the same name; the only caller passes that field.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            string tmpValue = lan.TranslateClassName(key);
            if (tmpValue != null)
                value = tmpValue;
        }

        #endregion

        #endregion

        #region CONST

        //FORM NAME
        private const string FORMNAME = "FrmUploader";

        //CONTROLS
        private const string CAPTION = "caption";
        /// <summary>
        /// Each control key's value equals the name of the field it fills; for example,
        /// LVFILES_LIST_SIZE fills lvFiles_List_Size.
        /// </summary>
        private const string GPFILES_GROUPTITLE = "gpFiles_GroupTitle";
        private const string LVFILES_LIST_NUMBER = "lvFiles_List_Number";
        private const string LVFILES_LIST_FILENAME = "lvFiles_List_Filename";
        private const string LVFILES_LIST_SIZE = "lvFiles_List_Size";
        private const string LVFILES_LIST_PROGRESS = "lvFiles_List_Progress";
        private const string BTNUPLOADER_TEXT = "btnUploader_Text";
        private const string BTNRESUME_TEXT = "btnResume_Text";
        private const string BTNEXIT_TEXT = "btnExit_Text";
        private const string BTNCOMPLETED = "btnCompleted_Text";
        private const string LBLSTART_TEXT = "lblStart_Text";
        private const string LBLEND_TEXT = "lblEnd_Text";

        /// <summary>
        /// Message keys; unlike the four literal keys in GetInfoForLanguage, these are kept as
        /// constants. Their values again equal the target field names.
        /// </summary>
        private const string HELPSUMFILEUPLOADER_TEXT = "helpSumFileUploader_Text";
        private const string HETLPUNCONNECT_TEXT = "helpUnConnect_Text";
        private const string HELPSTARTUPLOADER_TEXT = "helpStartUploader_Text";
        private const string HELPRESTARTUPLOADER_TEXT = "helpRestartUploader_Text";
        private const string HELPFAILEDUPLOADER_TEXT = "helpFailedUploader_Text";
        private const string HELPCOMPLETEDUPLOADER_TEXT = "helpCompletedUploader_Text";
        private const string HELPSUCCEEDUPLOADER_TEXT = "helpSucceedUploader_Text";
        private const string HELPOVERUPLOADER_TEXT = "helpOverUploader_Text";
        private const string HELPABORTUPLOADER_TEXT = "helpAbortUploader_Text";
        private const string HELPFAILEDEXPORT_TEXT = "helpFailedExport_Text";

        private const string HELPEXCEPTION_TEXT = "helpException_Text";
        #endregion
    }
}
