/*
 * Holds the display text for the formula-import window in one shared, lazily created object. Its
 * strings start as built-in English and can be replaced from a language source. Callers get the
 * object through Instance and then set LanguageID. A changed ID runs GetInfoForLanguage, which
 * points the shared LanguageManager at that locale and the FrmFormulaIn section and asks it for
 * each key constant in turn. GetValueForLanguage overwrites a field only when the lookup returns
 * non-null, so a missing key keeps its English default or the text from the last language loaded.
 * The read-only properties hand out whatever each field holds when they are read.
 */
#region Using directives
using System.Windows.Forms;
using SollaTra.Systems.PublicManager;
#endregion
namespace SollaTra.Language
{
    /// <summary>
    /// 从Can中导入配方语言包类
    /// </summary>
    public class FrmImportFormulaLanguage
    {
        /// <summary>
        /// class实体
        /// </summary>
        private static volatile FrmImportFormulaLanguage langFrmFormulaIn = null;
        /// <summary>
        /// Lock object used only by Instance while it creates the object. The LanguageID setter,
        /// GetInfoForLanguage and the property getters run without it.
        /// </summary>
        private static object syncRoot = new object();

        #region 常量
        /// <summary>
        /// 窗体名称
        /// </summary>
        private const string FROMNAME = "FrmFormulaIn";
        /// <summary>
        /// Lookup keys passed to LanguageManager.TranslateClassName within the section named by
        /// FROMNAME. Each constant is paired with one field in GetInfoForLanguage. The language
        /// source must contain the string value, not the constant's name.
        /// </summary>
        private const string CAPTION = "caption";
        private const string GHELP_TEXT = "gHelp_Text";
        private const string GFORMULA_TEXT = "gFormula_Text";
        private const string LBLDB_TEXT = "lblDb_Text";
        private const string LBLUPLOAD_TEXT = "lblUpload_Text";
        private const string LBLVERSION_TEXT = "lblVersion_Text";
        private const string LBLDATE_TEXT = "lblDate_Text";
        private const string LBLTYPE_TEXT = "lblType_Text";
        private const string LBLCOMMENT_TEXT = "lblComment_Text";
        /// <summary>
        /// The Start, Close and Stop button keys share the btnControl_ prefix. They are declared
        /// Start, Close, Stop, while their fields are declared Start, Stop, Close; pairing is by
        /// explicit argument, so the order does not matter.
        /// </summary>
        private const string BTNCONTROL_START_TEXT = "btnControl_Start_Text";
        private const string BTNCONTROL_CLOSE_TEXT = "btnControl_Close_Text";
        private const string BTNCONTROL_STOP_TEXT = "btnControl_Stop_Text";
        /// <summary>
        /// Keys from here to ONFORMULA_TEXT name the stage messages shown while an upload runs.
        /// Each on... key has a matching failed... key further down, except for ONUPLOADDATA_TEXT
        /// and ONFORMULA_TEXT.
        /// </summary>
        private const string COMPLETED_TEXT = "completed_Text";
        private const string ONUPLOADDATA_TEXT = "onUploadData_Text";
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
        /// <summary>
        /// Keys for the start and finish notices and for the error-log and bad-file messages.
        /// ERRORFILE_TEXT fills errorFile_Text, whose English default mentions an flv file.
        /// </summary>
        private const string STARTUPLOAD_TEXT = "startUpload_Text";
        private const string COMPLETEDUPLOAD_TEXT = "completedUpload_Text";
        private const string ERRORLOG_TEXT = "errorLog_Text";
        private const string ERRORFILE_TEXT = "errorFile_Text";
        /// <summary>
        /// The constant CLRERDATABASE_TEXT carries the key "clearDataBase_Text". Its name differs
        /// from the key and the field, but lookups use only the value.
        /// </summary>
        private const string CLRERDATABASE_TEXT = "clearDataBase_Text";
        /// <summary>
        /// FAILEDFAILEDUNIT_TEXT carries the key "failedUnit_Text" and fills failedUnit_Text. The
        /// doubled word exists only in the constant's name.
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
        /// <summary>
        /// Key for the prompt asking whether to continue with an older version.
        /// </summary>
        private const string VERSIONNEW_TEXT = "versionNew_Text";
        /// <summary>
        /// TOTALTIME_TEXT, MINUTES_TEXT and SECONDS_TEXT are separate keys. A caller composing an
        /// elapsed-time line reads the three properties and joins them itself.
        /// </summary>
        private const string TOTALTIME_TEXT = "totalTime_Text";
        private const string MINUTES_TEXT = "minutes_Text";
        private const string SECONDS_TEXT = "seconds_Text";
        /// <summary>
        /// The next six keys label the result counters: total, existing, updated, not updated,
        /// failed and new formulas. Each is exposed through its own property.
        /// </summary>
        private const string TOTALFORMULA_TEXT = "totalFormula_Text";
        private const string EXISTFORMULA_TEXT = "existFormula_Text";
        private const string UPDATEDFORMULA_TEXT = "updatedFormula_Text";
        private const string UNUPDATEDFORMULA_TEXT = "unUpdatedFormula_Text";
        private const string ERRORFORMULA_TEXT = "errorFormula_Text";
        private const string NEWFORMULA_TEXT = "newFormula_Text";
        /// <summary>
        /// Keys from here to FAILEDREPLACEID_TEXT name failures during later import steps, after
        /// the basic tables. They fill the failedImport..., failedReplace..., failedRecombin... and
        /// failedAdd... fields.
        /// </summary>
        private const string FAILEDIMPORTFORMULA_TEXT = "failedImportFormula_Text";
        /// <summary>
        /// The key value is "failedReplaceCanFormation_Text", spelled "Formation", while the
        /// constant says INFORMATION. A language source must use the value as written here.
        /// </summary>
        private const string FAILEDREPLACECANINFORMATION_TEXT = "failedReplaceCanFormation_Text";
        private const string FAILEDRECOMBINPREFILLINFO_TEXT = "failedRecombinPrefillInfo_Text";
        private const string FAILEDRECOMBINPREFILLCAN_TEXT = "failedRecombinPrefillCan_Text";
        private const string FAILEDRECOMBINFORMULA_TEXT = "failedRecombinFormula_Text";
        private const string FAILEDIMPORTRELATION_TEXT = "failedImportRelation_Text";
        private const string FAILEDADDRECIPEID_TEXT = "failedAddRecipeID_Text";
        private const string FAILEDREPLACEID_TEXT = "failedReplaceID_Text";
        /// <summary>
        /// Keys for the database-connection failure and for the file-reading stage. These cover
        /// starting to read, failing to uncompress and a file that is not a formula file.
        /// </summary>
        private const string FAILEDCONDB_TEXT = "failedConDB_Text";
        private const string STARTREADFILE_TEXT = "startReadFile_Text";
        private const string FAILEDDECOMFILE_TEXT = "failedDecomFile_Text";
        private const string NOSTANDFORMULAFILE_TEXT = "noStandFormulaFile_Text";
        /// <summary>
        /// Keys for failures importing customer and price information.
        /// </summary>
        private const string FAILEDIMPORTCUSTOMER_TEXT = "failedImportCustomer_Text";
        private const string FAILEDIMPORTPRICE_TEXT = "failedImportPrice_Text";
        /// <summary>
        /// Import-mode keys: the mode label and the two mode names, clear import and additional
        /// import.
        /// </summary>
        private const string IMPORTMODE_TEXT = "importMode_Text";
        private const string CLEARIMPORT_TEXT = "clearImport_Text";
        private const string ADDIMPORT_TEXT = "addImport_Text";
        /// <summary>
        /// FAILEDREPLACEUNIT_TEXT is the last key. Adding a new text needs a constant here, a
        /// field, an English default in the constructor, a call in GetInfoForLanguage and a
        /// property. Without the call it is never translated; without the property no caller can
        /// read it.
        /// </summary>
        private const string FAILEDREPLACEUNIT_TEXT = "failedReplaceUnit_Text";
        #endregion

        #region 变量
        /// <summary>
        /// 窗体标题
        /// </summary>
        private string caption;
        /// <summary>
        /// 图层辅助说明文本
        /// </summary>
        private string gHelp_Text;
        /// <summary>
        /// 配方信息图层功能文本
        /// </summary>
        private string gFormula_Text;
        /// <summary>
        /// 数据库配方标签文本
        /// </summary>
        private string lblDb_Text;
        /// <summary>
        /// 配方上传标签文本
        /// </summary>
        private string lblUpload_Text;
        /// <summary>
        /// 版本标签文本
        /// </summary>
        private string lblVersion_Text;
        /// <summary>
        /// 日期标签文本
        /// </summary>
        private string lblDate_Text;
        /// <summary>
        /// 类型标签文本
        /// </summary>
        private string lblType_Text;
        /// <summary>
        /// 说明标签文本
        /// </summary>
        private string lblComment_Text;
        /// <summary>
        /// 开始按钮文本
        /// </summary>
        private string btnControl_Start_Text;
        /// <summary>
        /// 停止按钮文本
        /// </summary>
        private string btnControl_Stop_Text;
        /// <summary>
        /// 关闭按钮文本
        /// </summary>
        private string btnControl_Close_Text;
        /// <summary>
        /// 完成标签文本
        /// </summary>
        private string completed_Text;
        /// <summary>
        /// 上传数据文本
        /// </summary>
        private string onUploadData_Text;
        /// <summary>
        /// 上传单位信息文本
        /// </summary>
        private string onUnit_Text;
        /// <summary>
        /// 上传色种信息文本
        /// </summary>
        private string onColorant_Text;
        /// <summary>
        /// 上传系统信息文本
        /// </summary>
        private string onSystem_Text;
        /// <summary>
        /// 上传客户信息文本
        /// </summary>
        private string onCustomer_Text;
        /// <summary>
        /// 上传产品文本
        /// </summary>
        private string onProduct_Text;
        /// <summary>
        /// 上传色母信息文本
        /// </summary>
        private string onBase_Text;
        /// <summary>
        /// 上传色卡信息文本
        /// </summary>
        private string onColorcard_Text;
        /// <summary>
        /// 上传包类型信息文本
        /// </summary>
        private string onCan_Text;
        /// <summary>
        /// 上传包累倍色 base信息文本
        /// </summary>
        private string onPreFill_Text;
        /// <summary>
        /// 上传累倍包类型信息文本
        /// </summary>
        private string onCanPreFill_Text;
        /// <summary>
        /// 上传配方文本
        /// </summary>
        private string onFormula_Text;
        /// <summary>
        /// 开始上传文本
        /// </summary>
        private string startUpload_Text;
        /// <summary>
        /// 完成上传文本
        /// </summary>
        private string completedUpload_Text;
        /// <summary>
        /// 错误日志文本
        /// </summary>
        private string errorLog_Text;
        /// <summary>
        /// 上传文件错误文本
        /// </summary>
        private string errorFile_Text;
        /// <summary>
        /// 上传文件版本提示文本
        /// </summary>
        private string versionNew_Text;
        /// <summary>
        /// 上传时间标签文本
        /// </summary>
        private string totalTime_Text;
        /// <summary>
        /// 分钟标签文本
        /// </summary>
        private string minutes_Text;
        /// <summary>
        /// 秒标签文本
        /// </summary>
        private string seconds_Text;
        /// <summary>
        /// 配方总数文本
        /// </summary>
        private string totalFormula_Text;
        /// <summary>
        /// 已存在配方文本
        /// </summary>
        private string existFormula_Text;
        /// <summary>
        /// 已更新配方数文本
        /// </summary>
        private string updatedFormula_Text;
        /// <summary>
        /// 已存在未更新配方数文本
        /// </summary>
        private string unUpdatedFormula_Text;
        /// <summary>
        /// 导入配方失败数文本
        /// </summary>
        private string errorFormula_Text;
        /// <summary>
        /// 新增配方数文本
        /// </summary>
        private string newFormula_Text;
        /// <summary>
        /// 清空数据库文本
        /// </summary>
        private string clearDataBase_Text;
        /// <summary>
        /// 上传单位信息失败文本
        /// </summary>
        private string failedUnit_Text;
        /// <summary>
        /// 上传色种信息文本
        /// </summary>
        private string failedColorant_Text;
        /// <summary>
        /// 上传系统信息文本
        /// </summary>
        private string failedSystem_Text;
        /// <summary>
        /// 上传客户信息文本
        /// </summary>
        private string failedCustomer_Text;
        /// <summary>
        /// 上传产品文本
        /// </summary>
        private string failedProduct_Text;
        /// <summary>
        /// 上传色母信息失败文本
        /// </summary>
        private string failedBase_Text;
        /// <summary>
        /// 上传色卡信息文本
        /// </summary>
        private string failedColorcard_Text;
        /// <summary>
        /// 上传包类型信息文本
        /// </summary>
        private string failedCan_Text;
        /// <summary>
        /// 上传包累倍色 base信息文本
        /// </summary>
        private string failedPreFill_Text;
        /// <summary>
        /// 上传累倍包类型信息文本
        /// </summary>
        private string failedCanPreFill_Text;
        /// <summary>
        /// 上传配方失败文本
        /// </summary>
        private string failedImportFormula_Text;
        /// <summary>
        /// 更新can包信息失败文本
        /// </summary>
        private string failedReplaceCanFormation_Text;
        /// <summary>
        /// 重新组合预配方 base信息失败文本
        /// </summary>
        private string failedRecombinPrefillInfo_Text;
        /// <summary>
        /// 重新组合预配方can信息失败文本
        /// </summary>
        private string failedRecombinPrefillCan_Text;
        /// <summary>
        /// 重新组合配方信息文本
        /// </summary>
        private string failedRecombinFormula_Text;
        /// <summary>
        /// 导入配方关联失败文本
        /// </summary>
        private string failedImportRelation_Text;
        /// <summary>
        /// 增加配方ID失败文本
        /// </summary>
        private string failedAddRecipeID_Text;
        /// <summary>
        /// 更新数据库标识失败文本
        /// </summary>
        private string failedReplaceID_Text;
        /// <summary>
        /// 数据库连接失败文本
        /// </summary>
        private string failedConDB_Text;
        /// <summary>
        /// 开始读文件文本
        /// </summary>
        private string startReadFile_Text;
        /// <summary>
        /// 解文件文本
        /// </summary>
        private string failedDecomFile_Text;
        /// <summary>
        /// 选择非配方文件文本
        /// </summary>
        private string noStandFormulaFile_Text;
        /// <summary>
        /// 导入客户信息文本
        /// </summary>
        private string failedImportCustomer_Text;
        /// <summary>
        /// 导入价格信息失败文本
        /// </summary>
        private string failedImportPrice_Text;
        /// <summary>
        /// 导入模式文本
        /// </summary>
        private string importMode_Text;
        /// <summary>
        /// 清空导入文本
        /// </summary>
        private string clearImport_Text;
        /// <summary>
        /// 追加导入文本
        /// </summary>
        private string addImport_Text;
        /// <summary>
        /// 替换单位信息失败
        /// </summary>
        private string failedReplaceUnit_Text;
        #endregion

        /// <summary>
        /// Write接口
        /// </summary>
        public string TotalTime_Text { get { return totalTime_Text; } }
        /// <summary>
        /// 分Write接口
        /// </summary>
        public string Minutes_Text { get { return minutes_Text; } }
        /// <summary>
        /// 秒Write接口
        /// </summary>
        public string Seconds_Text { get { return seconds_Text; } }
        /// <summary>
        /// 配方总数Write接口
        /// </summary>
        public string TotalFormula_Text { get { return totalFormula_Text; } }
        /// <summary>
        /// 已更新配方数Write接口
        /// </summary>
        public string UpdatedFormula_Text { get { return updatedFormula_Text; } }
        /// <summary>
        /// 已存在配方Write接口
        /// </summary>
        public string ExistFormula_Text { get { return existFormula_Text; } }
        /// <summary>
        /// 已存在未更新配方数Write接口
        /// </summary>
        public string UnUpdatedFormula_Text { get { return unUpdatedFormula_Text; } }
        /// <summary>
        /// 导入配方失败数Write接口
        /// </summary>
        public string ErrorFormula_Text { get { return errorFormula_Text; } }
        /// <summary>
        /// 新增配方数Write接口
        /// </summary>
        public string NewFormula_Text { get { return newFormula_Text; } }
        /// <summary>
        /// 上传色母信息失败
        /// </summary>
        public string FailedBase_Text { get { return failedBase_Text; } }
        /// <summary>
        /// 上传色母信息
        /// </summary>
        public string OnBase_Text { get { return onBase_Text; } }
        /// <summary>
        /// 完成导入
        /// </summary>
        public string Completed_Text { get { return completed_Text; } }
        /// <summary>
        /// 上传数据
        /// </summary>
        public string OnUploadData_Text { get { return onUploadData_Text; } }
        /// <summary>
        /// 上传单位信息
        /// </summary>
        public string OnUnit_Text { get { return onUnit_Text; } }
        /// <summary>
        /// 上传色种信息
        /// </summary>
        public string OnColorant_Text { get { return onColorant_Text; } }
        /// <summary>
        /// 上传系统信息
        /// </summary>
        public string OnSystem_Text { get { return onSystem_Text; } }
        /// <summary>
        /// 上传客户信息
        /// </summary>
        public string OnCustomer_Text { get { return onCustomer_Text; } }
        /// <summary>
        /// 上传产品信息
        /// </summary>
        public string OnProduct_Text { get { return onProduct_Text; } }
        /// <summary>
        /// 上传色卡信息
        /// </summary>
        public string OnColorcard_Text { get { return onColorcard_Text; } }
        /// <summary>
        /// 上传色罐信息
        /// </summary>
        public string OnCan_Text { get { return onCan_Text; } }
        /// <summary>
        /// 上传预配方类型
        /// </summary>
        public string OnPreFill_Text { get { return onPreFill_Text; } }
        /// <summary>
        /// 上传预配方色罐类型
        /// </summary>
        public string OnCanPreFill_Text { get { return onCanPreFill_Text; } }
        /// <summary>
        /// 上传配方信息
        /// </summary>
        public string OnFormula_Text { get { return onFormula_Text; } }
        /// <summary>
        /// 开始上传信息
        /// </summary>
        public string StartUpload_Text { get { return startUpload_Text; } }
        /// <summary>
        /// 完成上载信息
        /// </summary>
        public string CompletedUpload_Text { get { return completedUpload_Text; } }
        /// <summary>
        /// 上传文件错误提示
        /// </summary>
        public string ErrorLog_Text { get { return errorLog_Text; } }
        /// <summary>
        /// 上传文件错误提示
        /// </summary>
        public string ErrorFile_Text { get { return errorFile_Text; } }
        /// <summary>
        /// 上传文件版本提示
        /// </summary>
        public string VersionNew_Text { get { return versionNew_Text; } }
        /// <summary>
        /// 清除数据库提示
        /// </summary>
        public string ClearDataBase_Text { get { return clearDataBase_Text; } }
        /// <summary>
        /// 上传单位信息失败
        /// </summary>
        public string FailedUnit_Text { get { return failedUnit_Text; } }
        /// <summary>
        /// 上传色种信息
        /// </summary>
        public string FailedColorant_Text { get { return failedColorant_Text; } }
        /// <summary>
        /// 上传系统信息
        /// </summary>
        public string FailedSystem_Text { get { return failedSystem_Text; } }
        /// <summary>
        /// 上传客户信息
        /// </summary>
        public string FailedCustomer_Text { get { return failedCustomer_Text; } }
        /// <summary>
        /// 上传产品信息
        /// </summary>
        public string FailedProduct_Text { get { return failedProduct_Text; } }
        /// <summary>
        /// 上传色卡信息
        /// </summary>
        public string FailedColorcard_Text { get { return failedColorcard_Text; } }
        /// <summary>
        /// 上传色罐信息
        /// </summary>
        public string FailedCan_Text { get { return failedCan_Text; } }
        /// <summary>
        /// 上传预配方类型
        /// </summary>
        public string FailedPreFill_Text { get { return failedPreFill_Text; } }
        /// <summary>
        /// 上传预配方色罐类型
        /// </summary>
        public string FailedCanPreFill_Text { get { return failedCanPreFill_Text; } }
        /// <summary>
        /// 上传配方失败文本
        /// </summary>
        public string FailedImportFormula_Text { get { return failedImportFormula_Text; } }
        /// <summary>
        /// 更新can包信息失败文本
        /// </summary>
        public string FailedReplaceCanFormation_Text { get { return failedReplaceCanFormation_Text; } }
        /// <summary>
        /// 重新组合预配方 base信息失败文本
        /// </summary>
        public string FailedRecombinPrefillInfo_Text { get { return failedRecombinPrefillInfo_Text; } }
        /// <summary>
        /// 重新组合预配方can信息失败文本
        /// </summary>
        public string FailedRecombinPrefillCan_Text { get { return failedRecombinPrefillCan_Text; } }
        /// <summary>
        /// 重新组合配方信息文本
        /// </summary>
        public string FailedRecombinFormula_Text { get { return failedRecombinFormula_Text; } }
        /// <summary>
        /// 导入配方关联失败文本
        /// </summary>
        public string FailedImportRelation_Text { get { return failedImportRelation_Text; } }
        /// <summary>
        /// 增加配方ID失败文本
        /// </summary>
        public string FailedAddRecipeID_Text { get { return failedAddRecipeID_Text; } }
        /// <summary>
        /// 更新数据库标识失败文本
        /// </summary>
        public string FailedReplaceID_Text { get { return failedReplaceID_Text; } }
        /// <summary>
        /// 数据库连接失败文本
        /// </summary>
        public string FailedConDB_Text { get { return failedConDB_Text; } }
        /// <summary>
        /// 开始读文件文本
        /// </summary>
        public string StartReadFile_Text { get { return startReadFile_Text; } }
        /// <summary>
        /// 解文件文本
        /// </summary>
        public string FailedDecomFile_Text { get { return failedDecomFile_Text; } }
        /// <summary>
        /// 选择非配方文件文本
        /// </summary>
        public string NoStandFormulaFile_Text { get { return noStandFormulaFile_Text; } }
        /// <summary>
        /// 导入客户信息文本
        /// </summary>
        public string FailedImportCustomer_Text { get { return failedImportCustomer_Text; } }
        /// <summary>
        /// 导入价格信息失败文本
        /// </summary>
        public string FailedImportPrice_Text { get { return failedImportPrice_Text; } }
        /// <summary>
        /// 导入模式文本
        /// </summary>
        public string ImportMode_Text { get { return importMode_Text; } }
        /// <summary>
        /// 清空导入文本
        /// </summary>
        public string ClearImport_Text { get { return clearImport_Text; } }
        /// <summary>
        /// 追加导入文本
        /// </summary>
        public string AddImport_Text { get { return addImport_Text; } }
        /// <summary>
        /// 替换单位信息失败
        /// </summary>
        public string FailedReplaceUnit_Text { get { return failedReplaceUnit_Text; } }

        #region 窗体项目语言接口
        /// <summary>
        /// 窗体标题Write接口
        /// </summary>
        public string Caption { get { return caption; } }
        /// <summary>
        /// 图层辅助说明文本Write接口
        /// </summary>
        public string GHelp_Text { get { return gHelp_Text; } }
        /// <summary>
        /// 配方信息图层功能文本Write接口
        /// </summary>
        public string GFormula_Text { get { return gFormula_Text; } }
        /// <summary>
        /// 数据库配方标签文本Write接口
        /// </summary>
        public string LblDb_Text { get { return lblDb_Text; } }
        /// <summary>
        /// 配方上传标签文本Write接口
        /// </summary>
        public string LblUpload_Text { get { return lblUpload_Text; } }
        /// <summary>
        /// 版本标签文本Write接口
        /// </summary>
        public string LblVersion_Text { get { return lblVersion_Text; } }
        /// <summary>
        /// 日期标签文本Write接口
        /// </summary>
        public string LblDate_Text { get { return lblDate_Text; } }
        /// <summary>
        /// 类型标签文本Write接口
        /// </summary>
        public string LblType_Text { get { return lblType_Text; } }
        /// <summary>
        /// 说明标签文本Write接口
        /// </summary>
        public string LblComment_Text { get { return lblComment_Text; } }
        /// <summary>
        /// 开始按钮文本Write接口
        /// </summary>
        public string BtnControl_Start_Text { get { return btnControl_Start_Text; } }
        /// <summary>
        /// 停止按钮文本Write接口
        /// </summary>
        public string BtnControl_Stop_Text { get { return btnControl_Stop_Text; } }
        /// <summary>
        /// 关闭按钮文本Write接口
        /// </summary>
        public string BtnControl_Close_Text { get { return btnControl_Close_Text; } }
        #endregion

        /// <summary>
        /// 语言ID
        /// </summary>
        private int languageID;
        /// <summary>
        /// 语言ID接口
        /// </summary>
        public int LanguageID
        {
            // Returns the last assigned ID, or 0 before any assignment, since the field is never
            // initialised otherwise.
            get { return languageID; }
            set
            {
                // Only a change triggers a reload. The field starts at 0, so assigning 0 to a
                // fresh instance loads nothing and the English defaults stay. Assigning 7 loads
                // that locale, and assigning 7 again does nothing.
                if (languageID != value)
                {
                    // The ID is stored before loading so that GetInfoForLanguage reads the new
                    // value. As a result, if the load throws, setting the same ID again does not
                    // retry, because the comparison above no longer sees a change.
                    languageID = value;
                    // Any exception raised while loading is caught and dropped, so assigning
                    // LanguageID never throws to the caller.
                    try
                    {
                        // Fields are written one at a time as each lookup returns. If a lookup
                        // throws partway, fields handled before it hold the new language's text
                        // and the rest keep their earlier text.
                        GetInfoForLanguage();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 语言操作实体
        /// </summary>
        private LanguageManager lan;

        /// <summary>
        /// 获取对象实体，并初始化实体对象
        /// </summary>
        public static FrmImportFormulaLanguage Instance()
        {
            // First check, without the lock. Once the object exists every call returns here
            // without waiting on syncRoot.
            if (langFrmFormulaIn == null)
            {
                // Only callers that saw null while no object existed reach the lock, and they
                // enter it one at a time.
                lock (syncRoot)
                {
                    // Second check, inside the lock. A thread that waited while another created
                    // the object finds it set here and does not build a second one. A second one
                    // would have its own LanguageManager and its own loaded strings.
                    if (langFrmFormulaIn == null)
                    {
                        // The field is volatile, so other threads' unlocked check at the top sees
                        // this reference only after the constructor's writes are visible. Creation
                        // sets English defaults only and loads no language.
                        langFrmFormulaIn = new FrmImportFormulaLanguage();
                    }
                }
            }
            // Every caller receives this same object. A LanguageID set by one part of the program
            // therefore changes the text every other part reads.
            return langFrmFormulaIn;
        }
       
        /// <summary>
        /// 构造函数
        /// </summary>
        private FrmImportFormulaLanguage()
        {
            string binPath = Application.StartupPath.ToString();
            binPath += "\\Language";

            #region 变量及初始语言包信息
            // English defaults are given to every text field before any lookup. Each property
            // therefore returns usable text when LanguageID is never set, is set only to 0, or
            // names a locale whose source lacks some keys.
            caption = "Upload Of Formula";
            gHelp_Text = "Tooltip";
            gFormula_Text = "Formula Information";
            lblDb_Text = "Formula in DB";
            lblUpload_Text = "Formula Uploading";
            lblVersion_Text = "Version";
            lblDate_Text = "Date";
            lblType_Text = "Type";
            lblComment_Text = "Comment";
            // The three button captions are set here in Start, Stop, Close order.
            btnControl_Start_Text = "Start";
            btnControl_Stop_Text = "Stop";
            btnControl_Close_Text = "Close";
            // The completed text and the uploading stage messages come next. Each default follows
            // the pattern "Uploading" plus the item being sent.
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
            // Defaults for the start, finish, error-log, bad-file and old-version notices.
            // versionNew_Text is written as a question for a confirmation prompt.
            startUpload_Text = "Start Upload";
            completedUpload_Text = "Completed Upload";
            errorLog_Text = "Error Log";
            errorFile_Text = "Error in the flv file";
            versionNew_Text = "version is old ,are you continue?";
            // Defaults for the elapsed-time words and the six result-counter labels.
            totalTime_Text = "Total Time";
            minutes_Text = "Minutes";
            seconds_Text = "Seconds";
            totalFormula_Text = "Formula Total  Nums";
            existFormula_Text = "Formula Exists  Nums";
            updatedFormula_Text = "Formula Updated  Nums";
            unUpdatedFormula_Text = "Formula UnUpdated Nums";
            errorFormula_Text = "Formula Error Nums";
            newFormula_Text = "Formula New Nums";
            // The clearing-database notice, then the failure message for each upload stage, in the
            // same order as the on... defaults above.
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
            // Defaults for failures in the later import steps and for the file-reading and
            // database messages. Their English wording is kept exactly as written here.
            failedImportFormula_Text = "Error when importing formula";
            failedReplaceCanFormation_Text = "Error when replacing can info (unit)";
            failedRecombinPrefillInfo_Text = "Error when restructuring prifilled info form";
            failedRecombinPrefillCan_Text = "Error when restructuring prifilled can form";
            failedRecombinFormula_Text = "Error when restructuring formula form";
            failedImportRelation_Text = "Error when importing formula form";
            failedAddRecipeID_Text = "Error when adding Recipe ID";
            failedReplaceID_Text = "Error when replacing ID";
            failedConDB_Text = "Datebase connect failed";
            startReadFile_Text = "Starting reading formula file";
            failedDecomFile_Text = "Error when uncompress formula  file";
            noStandFormulaFile_Text = "Not formula file";
            failedImportCustomer_Text = "Input customer information  failed";
            failedImportPrice_Text = "Input price information  failed";
            // Defaults for the import-mode label and its two mode names, then the unit-replacement
            // failure.
            importMode_Text = "Input mode";
            clearImport_Text = "Clear Import";
            addImport_Text = "Additional Import";
            failedReplaceUnit_Text = "Replace unit information failed";
            #endregion

            // The manager is created last, once per instance, from three ConfigurationMain values
            // read at this moment. GetInfoForLanguage reuses it and changes only its locale and
            // class name.
            lan = new LanguageManager(ConfigurationMain.LanguagePath, ConfigurationMain.LanguageProjectDispense, ConfigurationMain.LanguageUnitForm);
        }

        /// <summary>
        /// 获取语言内容
        /// </summary>
        private void GetInfoForLanguage()
        {          
            // The shared manager's locale and class name are set before any lookup. The
            // TranslateClassName calls below pass only a key, so these two settings are the only
            // other inputs this method supplies to them.
            lan.LanguageLocaleID = languageID;
            // FROMNAME holds "FrmFormulaIn" and names the section the keys are read from. It
            // differs from this type's own name, so renaming the class does not change the section
            // read.
            lan.ClassName = FROMNAME;

            #region 图画项目
            // Each call pairs one key constant with its field by reference. The calls do not
            // depend on each other, so their order matters only when one throws. For example, if
            // the GFORMULA_TEXT lookup threw, caption and gHelp_Text would already hold new text
            // while gFormula_Text and every field below it stayed as before.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, GHELP_TEXT, ref gHelp_Text);
            GetValueForLanguage(lan, GFORMULA_TEXT, ref gFormula_Text);
            GetValueForLanguage(lan, LBLDB_TEXT, ref lblDb_Text);
            GetValueForLanguage(lan, LBLUPLOAD_TEXT, ref lblUpload_Text);
            GetValueForLanguage(lan, LBLVERSION_TEXT, ref lblVersion_Text);
            GetValueForLanguage(lan, LBLDATE_TEXT, ref lblDate_Text);
            GetValueForLanguage(lan, LBLTYPE_TEXT, ref lblType_Text);
            GetValueForLanguage(lan, LBLCOMMENT_TEXT, ref lblComment_Text);
            // Start, Close and Stop are loaded in this order, and each call names its own field.
            // Reordering them changes nothing unless a lookup throws.
            GetValueForLanguage(lan, BTNCONTROL_START_TEXT, ref btnControl_Start_Text);
            GetValueForLanguage(lan, BTNCONTROL_CLOSE_TEXT, ref btnControl_Close_Text);
            GetValueForLanguage(lan, BTNCONTROL_STOP_TEXT, ref btnControl_Stop_Text);
            // The completed text and the uploading stage messages are loaded next. onBase_Text is
            // left out here and read later with failedBase_Text.
            GetValueForLanguage(lan, COMPLETED_TEXT, ref completed_Text);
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
            // The start and finish notices and the error-log text. errorFile_Text is read further
            // down, next to the version prompt.
            GetValueForLanguage(lan, STARTUPLOAD_TEXT, ref startUpload_Text);
            GetValueForLanguage(lan, COMPLETEDUPLOAD_TEXT, ref completedUpload_Text);
            GetValueForLanguage(lan, ERRORLOG_TEXT, ref errorLog_Text);
            // clearDataBase_Text is filled through CLRERDATABASE_TEXT and failedUnit_Text through
            // FAILEDFAILEDUNIT_TEXT. Both constants hold the keys "clearDataBase_Text" and
            // "failedUnit_Text".
            GetValueForLanguage(lan, CLRERDATABASE_TEXT, ref clearDataBase_Text);
            GetValueForLanguage(lan, FAILEDFAILEDUNIT_TEXT, ref failedUnit_Text);
            // The remaining upload-stage failure texts follow, in the same order as their on...
            // counterparts above.
            GetValueForLanguage(lan, FAILEDCOLORANT_TEXT, ref failedColorant_Text);
            GetValueForLanguage(lan, FAILEDSYSTEM_TEXT, ref failedSystem_Text);
            GetValueForLanguage(lan, FAILEDCUSTOMER_TEXT, ref failedCustomer_Text);
            GetValueForLanguage(lan, FAILEDPRODUCT_TEXT, ref failedProduct_Text);
            GetValueForLanguage(lan, FAILEDCOLORCARD_TEXT, ref failedColorcard_Text);
            GetValueForLanguage(lan, FAILEDCAN_TEXT, ref failedCan_Text);
            GetValueForLanguage(lan, FAILEDPREFILL_TEXT, ref failedPreFill_Text);
            GetValueForLanguage(lan, FAILEDCANPREFILL_TEXT, ref failedCanPreFill_Text);
            // The base pair is read after the can-prefill failures rather than beside the other
            // stage texts. Moving it changes the result only when an earlier or later lookup
            // throws.
            GetValueForLanguage(lan, ONBASE_TEXT, ref onBase_Text);
            GetValueForLanguage(lan, FAILEDBASE_TEXT, ref failedBase_Text);
            // The bad-file message and the old-version prompt are read together here.
            GetValueForLanguage(lan, ERRORFILE_TEXT, ref errorFile_Text);
            GetValueForLanguage(lan, VERSIONNEW_TEXT, ref versionNew_Text);
            // The three time words are loaded separately, so a locale may translate some of them
            // and leave the others in English.
            GetValueForLanguage(lan, TOTALTIME_TEXT, ref totalTime_Text);
            GetValueForLanguage(lan, MINUTES_TEXT, ref minutes_Text);
            GetValueForLanguage(lan, SECONDS_TEXT, ref seconds_Text);
            // The six counter labels are loaded in declaration order.
            GetValueForLanguage(lan, TOTALFORMULA_TEXT, ref totalFormula_Text);
            GetValueForLanguage(lan, EXISTFORMULA_TEXT, ref existFormula_Text);
            GetValueForLanguage(lan, UPDATEDFORMULA_TEXT, ref updatedFormula_Text);
            GetValueForLanguage(lan, UNUPDATEDFORMULA_TEXT, ref unUpdatedFormula_Text);
            GetValueForLanguage(lan, ERRORFORMULA_TEXT, ref errorFormula_Text);
            GetValueForLanguage(lan, NEWFORMULA_TEXT, ref newFormula_Text);
            // Failure texts for the later import steps. FAILEDREPLACECANINFORMATION_TEXT supplies
            // the key "failedReplaceCanFormation_Text" for failedReplaceCanFormation_Text.
            GetValueForLanguage(lan, FAILEDIMPORTFORMULA_TEXT, ref failedImportFormula_Text);
            GetValueForLanguage(lan, FAILEDREPLACECANINFORMATION_TEXT, ref failedReplaceCanFormation_Text);
            GetValueForLanguage(lan, FAILEDRECOMBINPREFILLINFO_TEXT, ref failedRecombinPrefillInfo_Text);
            GetValueForLanguage(lan, FAILEDRECOMBINPREFILLCAN_TEXT, ref failedRecombinPrefillCan_Text);
            GetValueForLanguage(lan, FAILEDRECOMBINFORMULA_TEXT, ref failedRecombinFormula_Text);
            GetValueForLanguage(lan, FAILEDIMPORTRELATION_TEXT, ref failedImportRelation_Text);
            GetValueForLanguage(lan, FAILEDADDRECIPEID_TEXT, ref failedAddRecipeID_Text);
            GetValueForLanguage(lan, FAILEDREPLACEID_TEXT, ref failedReplaceID_Text);
            // The database-connection failure, then the three file-reading messages.
            GetValueForLanguage(lan, FAILEDCONDB_TEXT, ref failedConDB_Text);
            GetValueForLanguage(lan, STARTREADFILE_TEXT, ref startReadFile_Text);
            GetValueForLanguage(lan, FAILEDDECOMFILE_TEXT, ref failedDecomFile_Text);
            GetValueForLanguage(lan, NOSTANDFORMULAFILE_TEXT, ref noStandFormulaFile_Text);
            // The customer and price import failures, then the import-mode label and both mode
            // names.
            GetValueForLanguage(lan, FAILEDIMPORTCUSTOMER_TEXT, ref failedImportCustomer_Text);
            GetValueForLanguage(lan, FAILEDIMPORTPRICE_TEXT, ref failedImportPrice_Text);
            GetValueForLanguage(lan, IMPORTMODE_TEXT, ref importMode_Text);
            GetValueForLanguage(lan, CLEARIMPORT_TEXT, ref clearImport_Text);
            GetValueForLanguage(lan, ADDIMPORT_TEXT, ref addImport_Text);
            // This is the last lookup. A field with no call in this method keeps its English
            // default in every language.
            GetValueForLanguage(lan, FAILEDREPLACEUNIT_TEXT, ref failedReplaceUnit_Text);
            #endregion
        }

        /// <summary>
        /// 用于更新变量实体
        /// </summary>
        /// <param name="lan">语言实体对象</param>
        /// <param name="key">Key值</param>
        /// <param name="value">变量实体</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // The lan parameter shadows the field of the same name. Every caller passes the field,
            // so both refer to the same manager, whose locale and class name GetInfoForLanguage
            // sets before its first call.
            string temp = lan.TranslateClassName(key);
            // A null result means no text came back, and the field keeps its current value: the
            // constructor's English default or the text from an earlier load. Any non-null result
            // replaces the field exactly as returned, with no trimming or check.
            if (temp != null)
                value = temp;
        }
    }
}
