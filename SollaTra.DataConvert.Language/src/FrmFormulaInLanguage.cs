/*
 * Holds the display texts for the formula upload window, including its progress, failure and
 * statistics messages, in one shared instance created on first use. The constructor fills every
 * text field with an English default and creates a LanguageManager on the application's Language
 * folder. Setting LanguageID to a different number runs GetInfoForLanguage. That method points the
 * manager at the new language and the FrmFormulaIn class name, then pulls each key through
 * GetValueForLanguage, which overwrites a field only when a non-null translation comes back.
 * Callers read the texts through read-only properties, so LanguageID must be set before reading to
 * get anything other than the defaults or the language loaded last.
 */
using System;
using System.Windows.Forms;

/****
 * 文件名称：FrmFormulaInLanguage.cs
 * 功能描述：数据处理（格式转换、数据加载）界面，数据加载界面，汽配数据加载界面，语言解析类
 **** */
namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// 数据加载界面，汽配数据加载界面，语言解析类
    /// </summary>
    public class FrmFormulaInLanguage
    {
        //定义静态变量
        private static volatile FrmFormulaInLanguage langFrmFormulaIn = null;
        /// <summary>
        /// Lock used only by Instance, so that just one thread runs the private constructor. The
        /// volatile singleton field above makes the unlocked null check in Instance read the
        /// current reference instead of a cached one.
        /// </summary>
        private static Object syncRoot = new Object();

        #region 全局常量
        //窗体CODE
        private const string CAPTION = "caption";

        //窗体名称
        private const string FROMNAME = "FrmFormulaIn";

        //groupBox控件
        private const string GHELP_TEXT = "gHelp_Text";
        /// <summary>
        /// Each constant in this region is a lookup key passed to TranslateClassName. Its text
        /// matches the field it fills: for example, "gFormula_Text" fills gFormula_Text. If the
        /// manager returns null for a key, that field simply keeps its current text.
        /// </summary>
        private const string GFORMULA_TEXT = "gFormula_Text";

        //label控件
        private const string LBLDB_TEXT = "lblDb_Text";
        private const string LBLUPLOAD_TEXT = "lblUpload_Text";
        private const string LBLVERSION_TEXT = "lblVersion_Text";
        private const string LBLDATE_TEXT = "lblDate_Text";
        private const string LBLTYPE_TEXT = "lblType_Text";
        private const string LBLCOMMENT_TEXT = "lblComment_Text";



        //button控件
        private const string BTNCONTROL_START_TEXT = "btnControl_Start_Text";
        /// <summary>
        /// The three button keys are listed Start, Close, Stop, and GetInfoForLanguage looks them
        /// up in that order. Each key writes only its own field, so the order has no effect on the
        /// result.
        /// </summary>
        private const string BTNCONTROL_CLOSE_TEXT = "btnControl_Close_Text";
        private const string BTNCONTROL_STOP_TEXT = "btnControl_Stop_Text";

        //全局处理信息
        private const string COMPLETED_TEXT = "completed_Text";
        //数据加载处理信息
        private const string ONUPLOADDATA_TEXT = "onUploadData_Text";
        /// <summary>
        /// Progress keys for each upload step. ONBASE_TEXT is looked up separately near the end of
        /// GetInfoForLanguage rather than with this group.
        /// </summary>
        private const string ONUNIT_TEXT = "onUnit_Text";
        private const string ONCOLORANT_TEXT = "onColorant_Text";
        private const string ONSYSTEM_TEXT = "onSystem_Text";
        private const string ONCUSTOMER_TEXT = "onCustomer_Text";
        private const string ONPRODUCT_TEXT = "onProduct_Text";
        private const string ONBASE_TEXT = "onBase_Text";
        private const string ONCOLORCARD_TEXT = "onColorcard_Text";
        private const string ONCAN_TEXT = "onCan_Text";
        private const string ONPREFILL_TEXT = "onPreFill_Text";
        private const string ONCANPREFILL_TEXT = "onCanPreFill_Text";
        private const string ONFORMULA_TEXT = "onFormula_Text";
        //导入处理信息
        private const string STARTUPLOAD_TEXT = "startUpload_Text";
        private const string COMPLETEDUPLOAD_TEXT = "completedUpload_Text";
        private const string ERRORLOG_TEXT = "errorLog_Text";
        private const string ERRORFILE_TEXT = "errorFile_Text";
        /// <summary>
        /// CLRERDATABASE_TEXT holds the key "clearDataBase_Text" and fills clearDataBase_Text. The
        /// constant name and the key text differ, so search by key text when matching language
        /// entries.
        /// </summary>
        private const string CLRERDATABASE_TEXT = "clearDataBase_Text";
        /// <summary>
        /// FAILEDFAILEDUNIT_TEXT is the key for failedUnit_Text and is referenced under this name
        /// in GetInfoForLanguage.
        /// </summary>
        private const string FAILEDFAILEDUNIT_TEXT = "failedUnit_Text";
        private const string FAILEDCOLORANT_TEXT = "failedColorant_Text";
        private const string FAILEDSYSTEM_TEXT = "failedSystem_Text";
        private const string FAILEDCUSTOMER_TEXT = "failedCustomer_Text";
        private const string FAILEDPRODUCT_TEXT = "failedProduct_Text";
        private const string FAILEDBASE_TEXT = "failedBase_Text";
        private const string FAILEDCOLORCARD_TEXT = "failedColorcard_Text";
        private const string FAILEDCAN_TEXT = "failedCan_Text";
        private const string FAILEDPREFILL_TEXT = "failedPreFill_Text";
        private const string FAILEDCANPREFILL_TEXT = "failedCanPreFill_Text";

        //版本三次确认
        private const string VERSIONNEW_TEXT = "versionNew_Text";

        //时间
        private const string TOTALTIME_TEXT = "totalTime_Text";
        /// <summary>
        /// Time keys for a total-time message. The parts are exposed separately through
        /// TotalTime_Text, Minutes_Text and Seconds_Text, and callers assemble them.
        /// </summary>
        private const string MINUTES_TEXT = "minutes_Text";
        private const string SECONDS_TEXT = "seconds_Text";

        //处方生成统计结果输出
        private const string TOTALFORMULA_TEXT = "totalFormula_Text";
        /// <summary>
        /// Keys for the formula counters (total, existing, updated, not updated, error, new), one
        /// text per count.
        /// </summary>
        private const string EXISTFORMULA_TEXT = "existFormula_Text";
        private const string UPDATEDFORMULA_TEXT = "updatedFormula_Text";
        private const string UNUPDATEDFORMULA_TEXT = "unUpdatedFormula_Text";
        private const string ERRORFORMULA_TEXT = "errorFormula_Text";
        private const string NEWFORMULA_TEXT = "newFormula_Text";
        #endregion

        #region 变量
        //处理信息，数据加载界面输出
        private string completed_Text;

        //数据加载界面输出
        private string onUploadData_Text;
        /// <summary>
        /// Every message field in this region gets an English literal in the constructor and is
        /// later replaced only by non-null translations. So after construction none of them is
        /// null.
        /// </summary>
        private string onUnit_Text;
        private string onColorant_Text;
        private string onSystem_Text;
        private string onCustomer_Text;
        private string onProduct_Text;
        private string onBase_Text;
        private string onColorcard_Text;
        private string onCan_Text;
        private string onPreFill_Text;
        private string onCanPreFill_Text;
        private string onFormula_Text;

        //数据导入界面输出
        private string startUpload_Text;
        private string completedUpload_Text;
        private string errorLog_Text;
        private string errorFile_Text;

        //还原数据 版本三次确认
        private string versionNew_Text;

        //时间
        private string totalTime_Text;
        private string minutes_Text;
        private string seconds_Text;

        //处方生成统计结果输出
        private string totalFormula_Text;
        private string existFormula_Text;
        private string updatedFormula_Text;
        private string unUpdatedFormula_Text;
        private string errorFormula_Text;
        private string newFormula_Text;

        /// <summary>
        /// Filled by the key "clearDataBase_Text" and exposed through ClearDataBase_Text.
        /// </summary>
        private string clearDataBase_Text;

        //上传失败信息
        private string failedUnit_Text;
        private string failedColorant_Text;
        private string failedSystem_Text;
        private string failedCustomer_Text;
        private string failedProduct_Text;
        private string failedBase_Text;
        private string failedColorcard_Text;
        private string failedCan_Text;
        private string failedPreFill_Text;
        private string failedCanPreFill_Text;
        #endregion

        #region 内部变量
        //初始化变量
        private string caption = null;

        //groupBox控件
        private string gHelp_Text = null;
        private string gFormula_Text = null;

        //label控件
        private string lblDb_Text = null;
        /// <summary>
        /// Label fields start as null here and are set to English text in the constructor. They are
        /// null only while the constructor is still running.
        /// </summary>
        private string lblUpload_Text = null;
        private string lblVersion_Text = null;
        private string lblDate_Text = null;
        private string lblType_Text = null;
        private string lblComment_Text = null;

        //button控件
        private string btnControl_Start_Text = null;
        private string btnControl_Stop_Text = null;
        private string btnControl_Close_Text = null;

        //版本转换类
        private LanguageManager lan = null;

        //当前转换的语言
        private int languageID = 0;
        #endregion
        //私有构造函数，限制外部类被创建
        private FrmFormulaInLanguage()
        {
            //存储路径赋初始值
            string path = Application.StartupPath.ToString();
            // The backslash and folder name are appended directly to StartupPath. For example, a
            // startup folder X becomes X\Language, and that folder is what the LanguageManager
            // below receives.
            path += @"\Language";
            #region 赋初始值
            //给属性赋默认值
            caption = "Upload Of Formula";
            gHelp_Text = "Tooltip";
            gFormula_Text = "Formula Information";
            lblDb_Text = "Formula in DB";
            lblUpload_Text = "Formula Uploading";
            lblVersion_Text = "Version";
            lblDate_Text = "Date";
            lblType_Text = "Type";
            lblComment_Text = "Comment";
            btnControl_Start_Text = "Start";
            btnControl_Stop_Text = "Stop";
            btnControl_Close_Text = "Close";

            completed_Text = "Completed";

            onUploadData_Text = "Uploading Data";
            onUnit_Text = "Uploading Units";
            onColorant_Text = "Uploading Colorants";
            onSystem_Text = "Uploading Systems";
            onCustomer_Text = "Uploading Customers";
            onProduct_Text = "Uploading Products";
            onBase_Text = "Uploading Bases";
            onColorcard_Text = "Uploading Formula Codes";
            onCan_Text = "Uploading Cans";
            onPreFill_Text = "Uploading PreFill Info";
            onCanPreFill_Text = "Uploading PreFill Cans Info";
            onFormula_Text = "Uploading Formula Info";

            startUpload_Text = "Start Upload";
            completedUpload_Text = "Completed Upload";
            errorLog_Text = "Error Log";
            errorFile_Text = "Error in the flv file";
            // This default is phrased as a question. The caller decides how to present it, for
            // example in a confirmation prompt.
            versionNew_Text = "version is old ,are you continue?";
            totalTime_Text = "Total Time";
            minutes_Text = "Minutes";
            seconds_Text = "Seconds";

            totalFormula_Text = "Formula Total  Nums";
            existFormula_Text = "Formula Exists  Nums";
            updatedFormula_Text = "Formula Updated  Nums";
            unUpdatedFormula_Text = "Formula UnUpdated Nums";
            errorFormula_Text = "Formula Error Nums";
            newFormula_Text = "Formula New Nums";

            // Only clearDataBase_Text is set between the counter texts and the failure texts. Its
            // position here has no effect, because each assignment stands alone.
            clearDataBase_Text = "Clearing Database";

            failedUnit_Text = "failed in upload Units";
            failedColorant_Text = "failed in upload Colorants";
            failedSystem_Text = "failed in upload Systems";
            failedCustomer_Text = "failed in upload Customers";
            failedProduct_Text = "failed in upload Products";
            failedBase_Text = "failed in Upload Bases";
            failedColorcard_Text = "failed in upload Formula Code";
            failedCan_Text = "failed in upload Cans";
            failedPreFill_Text = "failed in upload PreFills";
            failedCanPreFill_Text = "failed in upload CanPreFills";
            #endregion
            // Created after every default is in place. The two fixed string arguments are passed
            // as they stand. This instance keeps its own manager and reassigns its ClassName on
            // every language load.
            lan = new LanguageManager(path, "Periphery", "Forms");
        }

        /// <summary>
        /// 获取窗体语言变化对象
        /// </summary>
        /// <returns>窗体实体化的过程</returns>
        public static FrmFormulaInLanguage Instance()
        {
            // The first check runs without the lock, so calls after creation never wait on
            // syncRoot.
            if (langFrmFormulaIn == null)
            {
                // Only threads that saw null take the lock, and they queue here until the creating
                // thread finishes.
                lock (syncRoot)
                {
                    // The second check inside the lock covers the case where two threads both
                    // passed the first check. The second thread finds the instance the first one
                    // built, so the constructor runs once.
                    if (langFrmFormulaIn == null)
                    {
                        langFrmFormulaIn = new FrmFormulaInLanguage();
                    }
                }
            }
            // Every caller receives the same object, so a LanguageID set by one caller changes the
            // texts seen by all.
            return langFrmFormulaIn;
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

            //groupBox控件
            GetValueForLanguage(lan, GHELP_TEXT, ref gHelp_Text);
            // The manager's LanguageLocaleID and ClassName are assigned above, before any lookup,
            // so each TranslateClassName call sees the new language id and this form's class name.
            // If any lookup throws, the sequence stops: earlier fields keep their new text and
            // later fields keep their old text. LanguageID swallows that exception.
            GetValueForLanguage(lan, GFORMULA_TEXT, ref gFormula_Text);

            //label控件
            GetValueForLanguage(lan, LBLDB_TEXT, ref lblDb_Text);
            GetValueForLanguage(lan, LBLUPLOAD_TEXT, ref lblUpload_Text);
            GetValueForLanguage(lan, LBLVERSION_TEXT, ref lblVersion_Text);
            GetValueForLanguage(lan, LBLDATE_TEXT, ref lblDate_Text);
            GetValueForLanguage(lan, LBLTYPE_TEXT, ref lblType_Text);
            GetValueForLanguage(lan, LBLCOMMENT_TEXT, ref lblComment_Text);

            //button控件
            GetValueForLanguage(lan, BTNCONTROL_START_TEXT, ref btnControl_Start_Text);
            GetValueForLanguage(lan, BTNCONTROL_CLOSE_TEXT, ref btnControl_Close_Text);
            GetValueForLanguage(lan, BTNCONTROL_STOP_TEXT, ref btnControl_Stop_Text);

            //处理信息
            GetValueForLanguage(lan, COMPLETED_TEXT, ref completed_Text);

            // Progress texts for the upload steps. Each call writes only its own field, so
            // reordering these lines does not change the result.
            GetValueForLanguage(lan, ONUPLOADDATA_TEXT, ref onUploadData_Text);
            GetValueForLanguage(lan, ONUNIT_TEXT, ref onUnit_Text);
            GetValueForLanguage(lan, ONCOLORANT_TEXT, ref onColorant_Text);
            GetValueForLanguage(lan, ONSYSTEM_TEXT, ref onSystem_Text);
            GetValueForLanguage(lan, ONCUSTOMER_TEXT, ref onCustomer_Text);
            GetValueForLanguage(lan, ONPRODUCT_TEXT, ref onProduct_Text);
            GetValueForLanguage(lan, ONCOLORCARD_TEXT, ref onColorcard_Text);
            GetValueForLanguage(lan, ONCAN_TEXT, ref onCan_Text);
            GetValueForLanguage(lan, ONPREFILL_TEXT, ref onPreFill_Text);
            GetValueForLanguage(lan, ONCANPREFILL_TEXT, ref onCanPreFill_Text);
            GetValueForLanguage(lan, ONFORMULA_TEXT, ref onFormula_Text);

            // Upload start, finish and error-log texts, plus the database-clearing message via
            // CLRERDATABASE_TEXT.
            GetValueForLanguage(lan, STARTUPLOAD_TEXT, ref startUpload_Text);
            GetValueForLanguage(lan, COMPLETEDUPLOAD_TEXT, ref completedUpload_Text);
            GetValueForLanguage(lan, ERRORLOG_TEXT, ref errorLog_Text);
            GetValueForLanguage(lan, CLRERDATABASE_TEXT, ref clearDataBase_Text);

            // Failure texts per step. The base failure text is fetched further down together with
            // onBase_Text.
            GetValueForLanguage(lan, FAILEDFAILEDUNIT_TEXT, ref failedUnit_Text);
            GetValueForLanguage(lan, FAILEDCOLORANT_TEXT, ref failedColorant_Text);
            GetValueForLanguage(lan, FAILEDSYSTEM_TEXT, ref failedSystem_Text);
            GetValueForLanguage(lan, FAILEDCUSTOMER_TEXT, ref failedCustomer_Text);
            GetValueForLanguage(lan, FAILEDPRODUCT_TEXT, ref failedProduct_Text);
            GetValueForLanguage(lan, FAILEDCOLORCARD_TEXT, ref failedColorcard_Text);
            GetValueForLanguage(lan, FAILEDCAN_TEXT, ref failedCan_Text);
            GetValueForLanguage(lan, FAILEDPREFILL_TEXT, ref failedPreFill_Text);
            GetValueForLanguage(lan, FAILEDCANPREFILL_TEXT, ref failedCanPreFill_Text);

            // The base-step progress and failure texts, the file error text and the version
            // question are loaded after the other groups. Their values do not depend on this
            // position.
            GetValueForLanguage(lan, ONBASE_TEXT, ref onBase_Text);
            GetValueForLanguage(lan, FAILEDBASE_TEXT, ref failedBase_Text);
            GetValueForLanguage(lan, ERRORFILE_TEXT, ref errorFile_Text);
            GetValueForLanguage(lan, VERSIONNEW_TEXT, ref versionNew_Text);

            GetValueForLanguage(lan, TOTALTIME_TEXT, ref totalTime_Text);
            GetValueForLanguage(lan, MINUTES_TEXT, ref minutes_Text);
            GetValueForLanguage(lan, SECONDS_TEXT, ref seconds_Text);

            // The counter texts come last, so a throwing lookup earlier in the method leaves all
            // six counter texts unchanged.
            GetValueForLanguage(lan, TOTALFORMULA_TEXT, ref totalFormula_Text);
            GetValueForLanguage(lan, EXISTFORMULA_TEXT, ref existFormula_Text);
            GetValueForLanguage(lan, UPDATEDFORMULA_TEXT, ref updatedFormula_Text);
            GetValueForLanguage(lan, UNUPDATEDFORMULA_TEXT, ref unUpdatedFormula_Text);
            GetValueForLanguage(lan, ERRORFORMULA_TEXT, ref errorFormula_Text);
            GetValueForLanguage(lan, NEWFORMULA_TEXT, ref newFormula_Text);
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
                // Assigned only when a translation exists. A missing key keeps the current value:
                // the English default on the first switch, or the previous language's text if that
                // language had one. For example, switching from language 1 to language 2 when
                // language 2 lacks a key leaves language 1's text in place.
                value = tmp;
            }
        }

        #region 属性
        
        /// <summary>
        /// 全局：回调函数绑定输出 时间含义
        /// </summary>
        public string TotalTime_Text
        {
            // Each property in this region returns its field unchanged. The value reflects the
            // language last loaded through LanguageID and changes only when LanguageID is set to a
            // different number.
            get { return totalTime_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 分钟
        /// </summary>
        public string Minutes_Text
        {
            get { return minutes_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 秒
        /// </summary>
        public string Seconds_Text
        {
            get { return seconds_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方总数
        /// </summary>
        public string TotalFormula_Text
        {
            get { return totalFormula_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方更新数
        /// </summary>
        public string UpdatedFormula_Text
        {
            get { return updatedFormula_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方存在数
        /// </summary>
        public string ExistFormula_Text
        {
            get { return existFormula_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方跳过数
        /// </summary>
        public string UnUpdatedFormula_Text
        {
            get { return unUpdatedFormula_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方错误数
        /// </summary>
        public string ErrorFormula_Text
        {
            get { return errorFormula_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处方新建数
        /// </summary>
        public string NewFormula_Text
        {
            get { return newFormula_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入基础色相关失败界面输出
        /// </summary>
        public string FailedBase_Text
        {
            get { return failedBase_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入基础色相关处理信息
        /// </summary>
        public string OnBase_Text
        {
            // Fed by ONBASE_TEXT. Paired with FailedBase_Text, which is loaded right after it.
            get { return onBase_Text; }
        }

        /// <summary>
        /// 全局：回调函数绑定输出 处理成功
        /// </summary>
        public string Completed_Text
        {
            get { return completed_Text; }
        }

        #region 数据加载界面

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入数据
        /// </summary>
        public string OnUploadData_Text
        {
            get { return onUploadData_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入单位
        /// </summary>
        public string OnUnit_Text
        {
            get { return onUnit_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入调色剂类型
        /// </summary>
        public string OnColorant_Text
        {
            get { return onColorant_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入调色系统
        /// </summary>
        public string OnSystem_Text
        {
            get { return onSystem_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入客户类型
        /// </summary>
        public string OnCustomer_Text
        {
            get { return onCustomer_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入主产品类型
        /// </summary>
        public string OnProduct_Text
        {
            get { return onProduct_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入调色处方编码
        /// </summary>
        public string OnColorcard_Text
        {
            get { return onColorcard_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入罐
        /// </summary>
        public string OnCan_Text
        {
            get { return onCan_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入预填瓶信息
        /// </summary>
        public string OnPreFill_Text
        {
            get { return onPreFill_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入预填瓶对罐一一对应信息
        /// </summary>
        public string OnCanPreFill_Text
        {
            get { return onCanPreFill_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 正在导入处方
        /// </summary>
        public string OnFormula_Text
        {
            get { return onFormula_Text; }
        }
        #endregion

        #region 数据修复界面
        /// <summary>
        /// 数据导入：回调函数绑定输出 导入开始
        /// </summary>
        public string StartUpload_Text
        {
            // The texts in this region come from the upload keys. They share the same
            // null-keeps-current rule as every other property.
            get { return startUpload_Text; }
        }

        /// <summary>
        /// 数据导入：回调函数绑定输出 导入完成
        /// </summary>
        public string CompletedUpload_Text
        {
            get { return completedUpload_Text; }
        }

        /// <summary>
        /// 数据导入：回调函数绑定输出 错误日志输出
        /// </summary>
        public string ErrorLog_Text
        {
            get { return errorLog_Text; }
        }

        /// <summary>
        /// 数据导入：回调函数绑定输出 导入的FLV文件格式错误
        /// </summary>
        public string ErrorFile_Text
        {
            get { return errorFile_Text; }
        }

        /// <summary>
        /// 数据导入：回调函数绑定输出 选择导入旧版本
        /// </summary>
        public string VersionNew_Text
        {
            // Returns versionNew_Text, whose English default asks whether to continue with an old
            // version.
            get { return versionNew_Text; }
        }

        /// <summary>
        /// 数据导入：回调函数绑定输出 正在删除数据库的处理信息
        /// </summary>
        public string ClearDataBase_Text
        {
            get { return clearDataBase_Text; }
        }
        #endregion

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入单位失败界面输出
        /// </summary>
        public string FailedUnit_Text
        {
            // Failure texts for each upload step. Each holds its "failed in upload ..." default
            // until a translation replaces it.
            get { return failedUnit_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入调色剂类型失败界面输出
        /// </summary>
        public string FailedColorant_Text
        {
            get { return failedColorant_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入调色系统失败界面输出
        /// </summary>
        public string FailedSystem_Text
        {
            get { return failedSystem_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入客户类型失败界面输出
        /// </summary>
        public string FailedCustomer_Text
        {
            get { return failedCustomer_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入主产品类型失败界面输出
        /// </summary>
        public string FailedProduct_Text
        {
            get { return failedProduct_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入调色处方编码失败界面输出
        /// </summary>
        public string FailedColorcard_Text
        {
            get { return failedColorcard_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 导入罐失败界面输出
        /// </summary>
        public string FailedCan_Text
        {
            get { return failedCan_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 预填瓶信息失败界面输出
        /// </summary>
        public string FailedPreFill_Text
        {
            get { return failedPreFill_Text; }
        }

        /// <summary>
        /// 数据加载：回调函数绑定输出 预填瓶对罐一一对应信息失败界面输出
        /// </summary>
        public string FailedCanPreFill_Text
        {
            get { return failedCanPreFill_Text; }
        }

        /// <summary>
        /// 窗体标题获取属性
        /// </summary>
        public string Caption
        {
            // Window title. The default is "Upload Of Formula", and it is translated with the key
            // "caption" under the FrmFormulaIn class name.
            get { return caption; }
        }

        #region groupBox控件
        /// <summary>
        /// Group box titles, with defaults "Tooltip" and "Formula Information".
        /// </summary>
        public string GHelp_Text
        {
            get { return gHelp_Text; }
        }

        public string GFormula_Text
        {
            get { return gFormula_Text; }
        }
        #endregion

        #region label控件
        /// <summary>
        /// Label texts, with defaults "Formula in DB", "Formula Uploading", "Version", "Date",
        /// "Type" and "Comment".
        /// </summary>
        public string LblDb_Text
        {
            get { return lblDb_Text; }
        }

        public string LblUpload_Text
        {
            get { return lblUpload_Text; }
        }

        public string LblVersion_Text
        {
            get { return lblVersion_Text; }
        }

        public string LblDate_Text
        {
            get { return lblDate_Text; }
        }

        public string LblType_Text
        {
            get { return lblType_Text; }
        }

        public string LblComment_Text
        {
            get { return lblComment_Text; }
        }
        #endregion

        #region button控件
        /// <summary>
        /// Button captions, with defaults "Start", "Stop" and "Close".
        /// </summary>
        public string BtnControl_Start_Text
        {
            get { return btnControl_Start_Text; }
        }

        public string BtnControl_Stop_Text
        {
            get { return btnControl_Stop_Text; }
        }

        public string BtnControl_Close_Text
        {
            get { return btnControl_Close_Text; }
        }
        #endregion

        /// <summary>
        /// 获取或设置语言类型
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            set
            {
                // Setting the current value does nothing. Because languageID starts at 0, a first
                // set to 0 loads nothing and the English defaults stay. Setting 3 twice in a row
                // loads only once.
                if (languageID != value)
                {
                    // The id is stored before loading. If GetInfoForLanguage throws, LanguageID
                    // already returns the new number, and setting that same number again will not
                    // retry the load.
                    languageID = value;
                    try
                    {
                        // Any exception from loading is discarded. The fields keep whatever mix of
                        // old and new texts had been reached when it was raised.
                        GetInfoForLanguage();
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
    }
}
