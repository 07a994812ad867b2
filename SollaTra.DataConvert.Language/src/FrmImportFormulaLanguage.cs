/*
 * Holds the translated texts of the formula-import form in one shared object. The private
 * constructor sets every text to an English default and creates a LanguageManager over the
 * Language folder beside the executable. Callers get the object through Instance and read the
 * texts through read-only properties. Setting LanguageID to a new value points the manager at that
 * locale and at the section name FrmFormulaIn. It then looks up each key constant and overwrites
 * the matching field only when a non-null translation comes back, so a key with no entry keeps
 * whatever text the field already held. Exceptions raised during that lookup are discarded, which
 * leaves the fields that were filled before the failure.
 */
using System;
using System.Windows.Forms;

namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// 配方导入窗体语言信息类
    /// </summary>
    public class  FrmImportFormulaLanguage
    {
        /// <summary>
        /// 唯一实例
        /// </summary>
        private static volatile FrmImportFormulaLanguage langFrmImportFormula = null;
        /// <summary>
        /// 简单线程同步
        /// </summary>
        private static object syncRoot = new object();


        /// <summary>
        /// Key of the window title. This and every other *_TEXT constant is passed to
        /// LanguageManager.TranslateClassName in GetInfoForLanguage, and each key string equals the
        /// name of the field it fills, so a new text needs a constant, a field, a default in the
        /// constructor and a lookup call that all match.
        /// </summary>
        private const string CAPTION = "caption";

        /// <summary>
        /// Assigned to lan.ClassName in GetInfoForLanguage before any key is translated. The
        /// lookups therefore run under this section name, which is not the same as the class's own
        /// name, and the language data must use it for the keys to be found.
        /// </summary>
        private const string FROMNAME = "FrmFormulaIn";

        /// <summary>
        /// Keys for the fixed controls of the form: the two group boxes, six labels and the Start,
        /// Close and Stop buttons. They fill the fields in the block that follows the message
        /// properties.
        /// </summary>
        private const string GHELP_TEXT				=	"gHelp_Text";
        private const string GFORMULA_TEXT			=	"gFormula_Text";
        private const string LBLDB_TEXT				=	"lblDb_Text";
        private const string LBLUPLOAD_TEXT			=	"lblUpload_Text";
        private const string LBLVERSION_TEXT		=	"lblVersion_Text";
        private const string LBLDATE_TEXT			=	"lblDate_Text";
        private const string LBLTYPE_TEXT			=	"lblType_Text";
        private const string LBLCOMMENT_TEXT		=	"lblComment_Text";
        private const string BTNCONTROL_START_TEXT	=	"btnControl_Start_Text";
        private const string BTNCONTROL_CLOSE_TEXT  =	"btnControl_Close_Text";
        private const string BTNCONTROL_STOP_TEXT	=	"btnControl_Stop_Text";

        /// <summary>
        /// Keys for the progress messages shown while each kind of data is uploaded, and for the
        /// start, end and error-log texts of a run.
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
        private const string STARTUPLOAD_TEXT = "startUpload_Text";
        private const string COMPLETEDUPLOAD_TEXT = "completedUpload_Text";
        private const string ERRORLOG_TEXT = "errorLog_Text";
        private const string ERRORFILE_TEXT = "errorFile_Text";
        
        /// <summary>
        /// Keys for the failure message of each upload step and the formula-processing steps.
        /// FAILEDFAILEDUNIT_TEXT holds the key "failedUnit_Text" and CLRERDATABASE_TEXT holds
        /// "clearDataBase_Text", so search by the string value when matching a key to the language
        /// data.
        /// </summary>
        private const string CLRERDATABASE_TEXT = "clearDataBase_Text";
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
        /// Keys for the version prompt and the summary labels for time and formula counts.
        /// </summary>
        private const string VERSIONNEW_TEXT = "versionNew_Text";
        private const string TOTALTIME_TEXT = "totalTime_Text";
        private const string MINUTES_TEXT = "minutes_Text";
        private const string SECONDS_TEXT = "seconds_Text";
        private const string TOTALFORMULA_TEXT = "totalFormula_Text";
        private const string EXISTFORMULA_TEXT = "existFormula_Text";
        private const string UPDATEDFORMULA_TEXT = "updatedFormula_Text";
        private const string UNUPDATEDFORMULA_TEXT = "unUpdatedFormula_Text";
        private const string ERRORFORMULA_TEXT = "errorFormula_Text";
        private const string NEWFORMULA_TEXT = "newFormula_Text";
       /// <summary>
       /// 导入公式失败
       /// </summary>
        private const string FAILEDIMPORTFORMULA_TEXT = "failedImportFormula_Text";
       /// <summary>
       /// 替换公式中罐的ID失败
       /// </summary>
        private const string FAILEDREPLACECANINFORMATION_TEXT = "failedReplaceCanFormation_Text";
       /// <summary>
       /// 重组Prefill的信息失败
       /// </summary>
        private const string FAILEDRECOMBINPREFILLINFO_TEXT = "failedRecombinPrefillInfo_Text";
       /// <summary>
       /// 重组Prefill的can信息失败
       /// </summary>
        private const string FAILEDRECOMBINPREFILLCAN_TEXT = "failedRecombinPrefillCan_Text";
       /// <summary>
       /// 重组公式信息失败
       /// </summary>
        private const string FAILEDRECOMBINFORMULA_TEXT = "failedRecombinFormula_Text";
       /// <summary>
       /// 导入公式的相关关系失败
       /// </summary>
        private const string FAILEDIMPORTRELATION_TEXT = "failedImportRelation_Text";
       /// <summary>
       /// 添加Recipe ID失败
       /// </summary>
        private const string FAILEDADDRECIPEID_TEXT = "failedAddRecipeID_Text";
       /// <summary>
       /// 替换ID失败
       /// </summary>
        private const string FAILEDREPLACEID_TEXT = "failedReplaceID_Text";
        /// <summary>
        /// Keys for the database-connection, file-reading, customer and price input texts and for
        /// the input-mode names. Like every other key, they change a field only when the language
        /// data returns a value for them.
        /// </summary>
        private const string FAILEDCONDB_TEXT = "failedConDB_Text";
        private const string STARTREADFILE_TEXT = "startReadFile_Text";
        private const string FAILEDDECOMFILE_TEXT = "failedDecomFile_Text";
        private const string NOSTANDFORMULAFILE_TEXT = "noStandFormulaFile_Text";
        /// <summary>
        /// 输入顾客信息失败
        /// </summary>
        private const string FAILEDIMPORTCUSTOMER_TEXT = "failedImportCustomer_Text";
        /// <summary>
        /// 输入价格信息失败
        /// </summary>
        private const string FAILEDIMPORTPRICE_TEXT = "failedImportPrice_Text";
        /// <summary>
        /// 输入的模式
        /// </summary>
        private const string IMPORTMODE_TEXT = "importMode_Text";
        /// <summary>
        /// 清空输入模式
        /// </summary>
        private const string CLEARIMPORT_TEXT = "clearImport_Text"; 
        /// <summary>
        /// 增量输入模式
        /// </summary>
        private const string ADDIMPORT_TEXT = "addImport_Text";
        /// <summary>
        /// 替换单位为正确的单位失败
        /// </summary>
        private const string FAILEDREPLACEUNIT_TEXT = "failedReplaceUnit_Text";


        /// <summary>
        /// Texts for progress, summary and error messages. Each starts as null here, is set to
        /// English in the constructor and may then be replaced by GetInfoForLanguage. No property
        /// has a setter, so those two methods are the only places that write these fields.
        /// </summary>
        private string completed_Text = null;
        private string onUploadData_Text = null;
        private string onUnit_Text = null;
        private string onColorant_Text = null;
        private string onSystem_Text =null;
        private string onCustomer_Text =null;
        private string onProduct_Text =null;
        private string onBase_Text =null;
        private string onColorcard_Text =null;
        private string onCan_Text =null;
        private string onPreFill_Text = null;
        private string onCanPreFill_Text = null;
        private string onFormula_Text = null;
        private string startUpload_Text = null;
        private string completedUpload_Text = null;
        private string errorLog_Text = null;
        private string errorFile_Text = null;
        /// <summary>
        /// Unlike the other texts, the English default of this one is worded as a yes-or-no
        /// question about continuing with an older version.
        /// </summary>
        private string versionNew_Text = null;
        /// <summary>
        /// The time texts are stored as separate words (total, minutes, seconds) and not as a
        /// template. No number is formatted anywhere in this class.
        /// </summary>
        private string totalTime_Text = null;
        private string minutes_Text = null;
        private string seconds_Text = null;
        /// <summary>
        /// Labels for the formula counts shown in the summary. The class holds only the label words
        /// and never holds the counts.
        /// </summary>
        private string totalFormula_Text = null;
        private string existFormula_Text = null;
        private string updatedFormula_Text = null;
        private string unUpdatedFormula_Text = null;
        private string errorFormula_Text = null;
        private string newFormula_Text = null;
        /// <summary>
        /// Text shown while the database is cleared. Its key constant is named CLRERDATABASE_TEXT.
        /// </summary>
        private string clearDataBase_Text = null;
        private string failedUnit_Text = null;
        private string failedColorant_Text = null;
        private string failedSystem_Text = null;
        private string failedCustomer_Text = null;
        private string failedProduct_Text = null;
        private string failedBase_Text=null;
        private string failedColorcard_Text = null;
        private string failedCan_Text = null;
        private string failedPreFill_Text = null;
        private string failedCanPreFill_Text = null;
        /// <summary>
        /// Texts for failures of the formula-processing steps that follow the raw upload: import,
        /// can and unit replacement, PreFill and formula restructuring, relations and IDs.
        /// </summary>
        private string failedImportFormula_Text = null;
        private string failedReplaceCanFormation_Text = null;
        private string failedRecombinPrefillInfo_Text = null;
        private string failedRecombinPrefillCan_Text = null;
        private string failedRecombinFormula_Text = null;
        private string failedImportRelation_Text = null;
        private string failedAddRecipeID_Text = null;
        private string failedReplaceID_Text = null;
        private string failedConDB_Text = null;
        private string startReadFile_Text = null;
        private string failedDecomFile_Text = null;
        private string noStandFormulaFile_Text = null;
        private string failedImportCustomer_Text = null;
        private string failedImportPrice_Text = null;
        /// <summary>
        /// Input-mode texts: importMode_Text is the heading word, and clearImport_Text and
        /// addImport_Text name the two modes.
        /// </summary>
        private string importMode_Text = null;
        private string clearImport_Text = null;
        private string addImport_Text = null;
        private string failedReplaceUnit_Text = null;

        /// <summary>
        /// 总共消耗时间
        /// </summary>
        public string TotalTime_Text
        {
            // Returns whatever the field holds at that moment, so a read made after LanguageID
            // changes gives the new language's text. A string copied out earlier keeps the old
            // wording until the caller reads the property again.
            get
            {
                return this.totalTime_Text;
            }
        }
        /// <summary>
        /// 分钟
        /// </summary>
        public string Minutes_Text
        {
            get
            {
                return this.minutes_Text;
            }
        }
        /// <summary>
        /// 秒
        /// </summary>
        public string Seconds_Text
        {
            get
            {
                return this.seconds_Text;
            }
        }
        /// <summary>
        /// 公式总数
        /// </summary>
        public string TotalFormula_Text
        {
            get
            {
                return this.totalFormula_Text;
            }
        }
        
        /// <summary>
        /// 更新公式数
        /// </summary>
        public string UpdatedFormula_Text
        {
            get 
            {
                // Like every getter here, this one has no logic of its own; which language it
                // returns depends only on the last successful lookup of its key.
                return this.updatedFormula_Text;
            }
        }

        /// <summary>
        /// 存在的公式数
        /// </summary>
        public string ExistFormula_Text
        {
            get
            {
                return this.existFormula_Text;
            }
        }
        /// <summary>
        /// 未更新公式数
        /// </summary>
        public string UnUpdatedFormula_Text
        {
            get
            {
                return this.unUpdatedFormula_Text;
            }
        }
        /// <summary>
        /// 错误公式数
        /// </summary>
        public string ErrorFormula_Text
        {
            get
            {
                return this.errorFormula_Text;
            }
        }
        /// <summary>
        /// 新输入公式数
        /// </summary>
        public string NewFormula_Text
        {
            get
            {
                return this.newFormula_Text;
            }
        }
        /// <summary>
        /// 上传基料文件失败
        /// </summary>
        public string FailedBase_Text
        {
            // The base texts are looked up after the PreFill can texts in GetInfoForLanguage and
            // not beside the other upload steps. This position matters only if a lookup throws,
            // because the later keys are then skipped.
            get
            {
                return this.failedBase_Text;
            }
        }
        /// <summary>
        /// 上传基料文件
        /// </summary>
        public string OnBase_Text
        {
            get
            {
                return this.onBase_Text;
            }
        }
        /// <summary>
        /// 全部完成
        /// </summary>
        public string Completed_Text
        {
            // Default "Completed". This text has a separate key and field from
            // CompletedUpload_Text, whose default is "Completed Upload", so each can be translated
            // on its own.
            get
            {
                return this.completed_Text;
            }
        }
        /// <summary>
        /// 正在上传数据
        /// </summary>
        public string OnUploadData_Text
        {
            get
            {
                return this.onUploadData_Text;
                
            }
        }
        /// <summary>
        /// 上传单位数据
        /// </summary>
        public string OnUnit_Text
        {
            get
            {
                return this.onUnit_Text;
            }
           
        }
        /// <summary>
        /// 上传色母数据
        /// </summary>
        public string OnColorant_Text
        {
            get
            {
                return this.onColorant_Text;
            }
        }
        /// <summary>
        /// 上传系统数据
        /// </summary>
        public string OnSystem_Text
        {
            get
            {
                return this.onSystem_Text;
            }
        }
        /// <summary>
        /// 上传顾客数据
        /// </summary>
        public string OnCustomer_Text
        {
            get
            {
                return this.onCustomer_Text;
            }
        }
        /// <summary>
        /// 上传产品数据
        /// </summary>
        public string OnProduct_Text 
        {
            get
            {
                return this.onProduct_Text;
            }
        }


        /// <summary>
        /// 上传配方编码数据
        /// </summary>
        public string OnColorcard_Text
        {
            get
            {
                // Default "Uploading Formula Codes". The word colorcard appears only in the key
                // and field names.
                return this.onColorcard_Text;
            }
        }
        /// <summary>
        /// 上传罐数据
        /// </summary>
        public string OnCan_Text
        {
            get
            {
                return this.onCan_Text;
            }
        }
            /// <summary>
            /// 上传PreFill信息
            /// </summary>
        public string OnPreFill_Text
        {
            get
            {
                return this.onPreFill_Text;
            }
        }
            /// <summary>
            /// 上传Pre fill罐信息
            /// </summary>
        public string OnCanPreFill_Text
        {
            get
            {
                return this.onCanPreFill_Text;
            }
        }

            /// <summary>
            /// 正在上传配方数据
            /// </summary>
        public string OnFormula_Text
        {
            get
            {
                return this.onFormula_Text;
            }
        }
            /// <summary>
            /// 开始上传
            /// </summary>
        public string StartUpload_Text
        {
            get
            {
                return this.startUpload_Text;
            }
        }
            /// <summary>
            /// 上传完成
            /// </summary>
        public string CompletedUpload_Text
        {
            get
            {
                return this.completedUpload_Text;
            }
        }
            /// <summary>
            /// 错误日志
            /// </summary>
        public string ErrorLog_Text
        {
            get
            {
                return this.errorLog_Text;
            }
        }
            /// <summary>
            /// flv文件中的错误
            /// </summary>
        public string ErrorFile_Text
        {
            // Default "Error in the flv file"; it is looked up under its own key, separately from
            // ErrorLog_Text.
            get
            {
                return this.errorFile_Text;
            }
        }
            /// <summary>
            /// 版本较旧，是否继续
            /// </summary>
        public string VersionNew_Text
        {
            // The question text is returned as it is, and the class gives no way to fill in a
            // version number.
            get
            {
                return this.versionNew_Text;
            }
        }
            /// <summary>
            /// 清空数据库
            /// </summary>
        public string   ClearDataBase_Text
        {
            // Filled from the key "clearDataBase_Text", which is held in the constant
            // CLRERDATABASE_TEXT.
            get
            {
                return this.clearDataBase_Text;
            }
        }
            /// <summary>
            /// 上传单位失败
            /// </summary>
        public string FailedUnit_Text
        {
            get
            {
                // Filled from the key "failedUnit_Text", which is held in the constant
                // FAILEDFAILEDUNIT_TEXT.
                return this.failedUnit_Text;
            }
        }
            /// <summary>
            /// 上传色母失败
            /// </summary>
        public string FailedColorant_Text
        {
            get
            {
                return this.failedColorant_Text;
            }
        }
            /// <summary>
            /// 上传系统数据失败
            /// </summary>
        public string FailedSystem_Text
        {
            get
            {
                return this.failedSystem_Text;
            }
        }
            /// <summary>
            /// 上传顾客数据失败
            /// </summary>
        public string FailedCustomer_Text
        {
            get
            {
                return this.failedCustomer_Text;
            }
        }
            /// <summary>
            /// 上传产品数据失败
            /// </summary>
        public string FailedProduct_Text
        {
            get
            {
                return this.failedProduct_Text;
            }
            
        }
            /// <summary>
            /// 上传配方编码失败
            /// </summary>
        public string FailedColorcard_Text
        {
            get
            {
               // Default "failed in upload Formula Code", which matches OnColorcard_Text for the
               // same step.
               return this.failedColorcard_Text;
            }
        }
            /// <summary>
            /// 上传罐数据失败
            /// </summary>
        public string FailedCan_Text
        {
            get
            {
                return this.failedCan_Text;
            }
        }
            /// <summary>
            /// 上传prefill数据失败
            /// </summary>
        public string FailedPreFill_Text
        {
            get
            {
                return this.failedPreFill_Text;
            }
            
        }
            /// <summary>
            /// 上传prefill罐数据失败
            /// </summary>
        public string FailedCanPreFill_Text
        {
            get
            {
                return this.failedCanPreFill_Text;
            }
            
        }


        /// <summary>
        /// 导入公式失败
        /// </summary>
        public string FailedImportFormula_Text
        {
            get
            {
               return this.failedImportFormula_Text;
            }
        }
        /// <summary>
        /// 更换公式中的罐信息失败
        /// </summary>
        public string FailedReplaceCanFormation_Text
        {
            get
            {
                // Default "Error when replacing can info (unit)". It differs from
                // FailedReplaceUnit_Text, which has its own key and default.
                return this.failedReplaceCanFormation_Text;
            }
        }
        /// <summary>
        /// 重组Prefill基本信息失败
        /// </summary>
        public string FailedRecombinPrefillInfo_Text
        {
            get
            {
                return this.failedRecombinPrefillInfo_Text;
                
                
            }
        }
        /// <summary>
        /// 重组Prefill罐的信息失败
        /// </summary>
        public string FailedRecombinPrefillCan_Text
        {
            get
            {
                return this.failedRecombinPrefillCan_Text;

            }
        }
        /// <summary>
        /// 重 组公式信息失败
        /// </summary>
        public string FailedRecombinFormula_Text
        {
            get
            {
                return this.failedRecombinFormula_Text;
                
            }
        }
        /// <summary>
        /// 导入公式相关关系失败
        /// </summary>
        public string FailedImportRelation_Text
        {
            get
            {
                // The English default reads "Error when importing formula form" even though the
                // key and the name refer to relations. Only the language data can give it other
                // wording.
                return this.failedImportRelation_Text;
            }

        }
        /// <summary>
        /// 添加Recipe ID失败
        /// </summary>
        public string FailedAddRecipeID_Text
        {
            get
            {
                return this.failedAddRecipeID_Text;
            }
        }
        /// <summary>
        /// 替换ID失败
        /// </summary>
        public string FailedReplaceID_Text
        {
            get 
            {
                return this.failedReplaceID_Text;
                
             }
            
        }
        /// <summary>
        /// 连接数据库失败
        /// </summary>
        public string FailedConDB_Text
        {
            get
            {
                // Default "Datebase connect failed", kept exactly as written in the constructor
                // unless a translation replaces it.
                return this.failedConDB_Text;
            }

        }
        /// <summary>
        /// 开始读取配方文件
        /// </summary>
        public string StartReadFile_Text
        {
            get
            {
                return this.startReadFile_Text;
            }
        }
        /// <summary>
        /// 解压文件失败
        /// </summary>
        public string FailedDecomFile_Text
        {
            get
            {
                return this.failedDecomFile_Text;
            }

        }
        /// <summary>
        /// 不是标准的配方文件
        /// </summary>
        public string NoStandFormulaFile_Text
        {
            get
            {
                // Default "Not formula file"; FailedDecomFile_Text is the separate text used for
                // the uncompress step.
                return this.noStandFormulaFile_Text;
            }
        }
        /// <summary>
        /// 输入顾客信息失败
        /// </summary>
        public string FailedImportCustomer_Text
        {
            get
            {
                return this.failedImportCustomer_Text;
            }
        }
        /// <summary>
        /// 输入价格信息失败
        /// </summary>
        public string FailedImportPrice_Text
        {
            get
            {
                return this.failedImportPrice_Text;
            }
            
        }
        /// <summary>
        /// 输入模式
        /// </summary>
        public string ImportMode_Text
        {
            get
            {
                // Heading word for the input-mode choice. Its two options are ClearImport_Text and
                // AddImport_Text, with the defaults "Clear Import" and "Additional Import".
                return this.importMode_Text;
            }
        }
        /// <summary>
        /// 清除输入
        /// </summary>
        public string ClearImport_Text
        {
            get
            {
               return this.clearImport_Text;
            }
        }

        /// <summary>
        /// 增量输入
        /// </summary>
        public string AddImport_Text
        {
            get
            {
                return this.addImport_Text;
            }
        }
        /// <summary>
        /// 替换单位为真实的单位失败
        /// </summary>
        public string FailedReplaceUnit_Text
        {
            get
            {
                // Default "Replace unit information failed". This is the last key that
                // GetInfoForLanguage looks up, so it is also the first text left untranslated if
                // any earlier lookup throws.
                return this.failedReplaceUnit_Text;
            }
        }







        /// <summary>
        /// 公共部分
        /// </summary>
        private string caption					=	null;
        /// <summary>
        /// Texts of the form's fixed controls. The constructor gives them defaults before the
        /// message texts, and GetInfoForLanguage looks them up first as well.
        /// </summary>
        private string gHelp_Text				=	null; 
        private string gFormula_Text			=	null;
        private string lblDb_Text				=	null;
        private string lblUpload_Text			=	null;
        private string lblVersion_Text			=	null;
        private string lblDate_Text				=	null;
        private string lblType_Text				=	null;
        private string lblComment_Text			=	null;
        private string btnControl_Start_Text	=	null;
        private string btnControl_Stop_Text     =   null;
        private string btnControl_Close_Text	=	null;

        /// <summary>
        /// Created once in the constructor and reused for every language switch. GetInfoForLanguage
        /// changes its LanguageLocaleID and ClassName before each batch of lookups, so this one
        /// object holds the current locale.
        /// </summary>
        private LanguageManager lan = null;
        /// <summary>
        /// Starts at 0. Assigning 0 to LanguageID is therefore treated as no change and leaves the
        /// English defaults in place; any other value triggers a load.
        /// </summary>
        private int languageID = 0;

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // Default "Upload Of Formula". This is the only control text whose key, "caption",
                // has no _Text suffix.
                return this.caption;
            }
        }
        /// <summary>
        /// //GroupBox;"Tooltip"(提示)
        /// </summary>
        public string GHelp_Text
        {
            get
            {
                return this.gHelp_Text;
            }
        }
        /// <summary>
        /// //GroupBox;"Formula Information"(配方信息)
        /// </summary>
        public string GFormula_Text
        {
            get
            {
                return this.gFormula_Text;
            }
        }
        /// <summary>
        /// //Label;"Formula in DB"(数据库配方)
        /// </summary>
        public string LblDb_Text
        {
            get
            {
                return this.lblDb_Text;
            }
        }
        /// <summary>
        /// Label;  "Formula Uploading" (正在上传配方)
        /// </summary>
        public string LblUpload_Text
        {
            get
            {
                return this.lblUpload_Text;
            }
        }
        /// <summary>
        /// //Label;"Version"(版本号)
        /// </summary>
        public string LblVersion_Text
        {
            get
            {
                return this.lblVersion_Text;
            }
        }
        /// <summary>
        /// //Label;"Date"  (日期)
        /// </summary>
        public string LblDate_Text
        {
            get
            {
                return this.lblDate_Text;
            }
        }
        /// <summary>
        /// //Label;"Type" (类型)
        /// </summary>
        public string LblType_Text
        {
            get
            {
                return this.lblType_Text;
            }
        }
        /// <summary>
        /// //Label;"Comment" (说明)
        /// </summary>
        public string LblComment_Text
        {
            get
            {
                return this.lblComment_Text;
            }
        }
        /// <summary>
        /// //Button; "Start"  (开始)
        /// </summary>
        public string BtnControl_Start_Text
        {
            get
            {
                // The button texts are looked up in the order Start, Close, Stop. Each lookup
                // stands alone, so this order changes nothing unless one of them throws.
                return this.btnControl_Start_Text;
            }
        }
        /// <summary>
        /// //Button;"Stop" （停止）
        /// </summary>
        public string BtnControl_Stop_Text
        {
             get
            {
                return this.btnControl_Stop_Text;
             }
        }
        /// <summary>
        /// //Button;"Close" （结束）
        /// </summary>
        public string BtnControl_Close_Text
        {
            get
            {
                return this.btnControl_Close_Text;
            }
        }
       /// <summary>
       /// 语言ID
       /// </summary>
        public int LanguageID
        {
            get
            {
                // Returns the last value assigned, even when loading that language failed partway
                // through.
                return this.languageID;
            }
            set
            {
                // Assigning the current value returns at once without any lookup. After a failed
                // load, assigning the same ID again does not retry; only a switch to another ID
                // and back loads again.
                if (this.languageID != value)
                {
                    // Stored before the load because GetInfoForLanguage reads the ID from this
                    // field when it sets lan.LanguageLocaleID.
                    this.languageID = value;
                    // Any exception from the lookups is discarded. Fields translated before the
                    // failure keep their new text and the rest keep their earlier text, so the
                    // form can show a mix of two languages while LanguageID reports the new one.
                    try
                    {
                        // Example: when the field is 0 and 5 is assigned, the field becomes 5, lan
                        // gets locale 5 and the class name FrmFormulaIn, and every key is looked
                        // up; any key with no entry for locale 5 keeps its English default.
                        this.GetInfoForLanguage();
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        /// <returns></returns>
        public static FrmImportFormulaLanguage Instance()
        {
            
            // This first check runs without the lock, so calls made after the object exists never
            // wait. Because the field is volatile, the reference written under the lock is seen by
            // threads that read it here.
            if (langFrmImportFormula == null)
            {
                // Only callers that found null here reach the lock, and they enter it one at a
                // time.
                lock (syncRoot)
                {
                    // Checked again inside the lock because another thread may have created the
                    // instance between the outer check and taking the lock. Without this check two
                    // instances could be built and one of them lost.
                    if (langFrmImportFormula == null)
                    {
                        // The constructor loads only the English defaults. Translated text appears
                        // only after some caller assigns a nonzero LanguageID.
                        langFrmImportFormula = new FrmImportFormulaLanguage();
                    }
                }
            }
            // Every caller receives this same object, so a LanguageID set by one form or thread
            // changes the texts that all readers see.
            return langFrmImportFormula;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        private FrmImportFormulaLanguage()
        {
            // The language files are expected in a Language folder beside the executable. The path
            // is built by appending a backslash and the folder name to the startup path.
            string languagePath = Application.StartupPath.ToString();
            languagePath += "\\Language";

            // English defaults for every field, so each property returns a non-null value even if
            // no language is ever loaded or a key is missing from the language data.
            // GetValueForLanguage never writes null over these.
            this.caption					=	"Upload Of Formula";
            this.gHelp_Text			    	=	"Tooltip"  ; 
            this.gFormula_Text			    =	"Formula Information"  ;
            this.lblDb_Text			    	=	"Formula in DB";
            this.lblUpload_Text			    =	"Formula Uploading";
            this.lblVersion_Text		    =	"Version";
            this.lblDate_Text			    =	"Date";
            this.lblType_Text				=	"Type";
            this.lblComment_Text			=	"Comment";
            this.btnControl_Start_Text	    =	"Start";
            this.btnControl_Stop_Text	    =	"Stop";
            this.btnControl_Close_Text	    =	"Close";
            // Message defaults. A new text needs its default here and a lookup in
            // GetInfoForLanguage; if it has no default and its key is missing, its property
            // returns null.
            this.completed_Text = "Completed";
            this.onUploadData_Text = "Uploading Data";
            this.onUnit_Text = "Uploading Units";
            this.onColorant_Text = "Uploading Colorants";
            this.onSystem_Text = "Uploading Systems";
            this.onCustomer_Text = "Uploading Customers";
            this.onProduct_Text = "Uploading Products";
            this.onBase_Text = "Uploading Bases";
            this.onColorcard_Text = "Uploading Formula Codes";
            this.onCan_Text = "Uploading Cans";
            this.onPreFill_Text = "Uploading PreFill Info";
            this.onCanPreFill_Text = "Uploading PreFill Cans Info";
            this.onFormula_Text = "Uploading Formula Info";
            this.startUpload_Text = "Start Upload";
            this.completedUpload_Text = "Completed Upload";
            this.errorLog_Text = "Error Log";
            this.errorFile_Text = "Error in the flv file";
            this.versionNew_Text = "version is old ,are you continue?";
            this.totalTime_Text="Total Time";
            this.minutes_Text="Minutes";
            this.seconds_Text="Seconds";
            this.totalFormula_Text ="Formula Total  Nums";
            this.existFormula_Text="Formula Exists  Nums";
            this.updatedFormula_Text="Formula Updated  Nums";
            this.unUpdatedFormula_Text="Formula UnUpdated Nums";
            this.errorFormula_Text="Formula Error Nums";
            this.newFormula_Text="Formula New Nums";
            this.clearDataBase_Text = "Clearing Database";
            this.failedUnit_Text = "failed in upload Units";
            this.failedColorant_Text = "failed in upload Colorants";
            this.failedSystem_Text = "failed in upload Systems";
            this.failedCustomer_Text = "failed in upload Customers";
            this.failedProduct_Text = "failed in upload Products";
            this.failedBase_Text = "failed in Upload Bases";
            this.failedColorcard_Text = "failed in upload Formula Code";
            this.failedCan_Text = "failed in upload Cans";
            this.failedPreFill_Text = "failed in upload PreFills";
            this.failedCanPreFill_Text = "failed in upload CanPreFills";
            
            // Defaults for the formula-processing and file-reading errors and for the input-mode
            // texts.
            this.failedImportFormula_Text = "Error when importing formula";
            this.failedReplaceCanFormation_Text = "Error when replacing can info (unit)";
            this.failedRecombinPrefillInfo_Text = "Error when restructuring prifilled info form";
            this.failedRecombinPrefillCan_Text = "Error when restructuring prifilled can form";
            this.failedRecombinFormula_Text = "Error when restructuring formula form";
            this.failedImportRelation_Text = "Error when importing formula form";
            this.failedAddRecipeID_Text = "Error when adding Recipe ID";
            this.failedReplaceID_Text = "Error when replacing ID";
            this.failedConDB_Text = "Datebase connect failed";
            this.startReadFile_Text = "Starting reading formula file";
            this.failedDecomFile_Text = "Error when uncompress formula  file";
            this.noStandFormulaFile_Text = "Not formula file";
            this.failedImportCustomer_Text = "Input customer information  failed";
            this.failedImportPrice_Text = "Input price information  failed";
            this.importMode_Text = "Input mode";
            this.clearImport_Text = "Clear Import";
            this.addImport_Text = "Additional Import";
            this.failedReplaceUnit_Text = "Replace unit information failed";



            

            // Created last, and the constructor sets no locale on it, so nothing is translated
            // here. If this constructor throws, the exception leaves Instance, the shared field
            // stays null and the next call to Instance tries again.
            this.lan = new LanguageManager(languagePath, "Periphery", "Forms");
                
        }
        /// <summary>
        /// 得到此类中所有控件的caption
        /// </summary>
        private void GetInfoForLanguage()
        {
            // The locale and the class name are set on the shared manager before the lookups
            // because TranslateClassName receives only the key. These two assignments must come
            // before the first lookup.
            this.lan.LanguageLocaleID = this.languageID;
            this.lan.ClassName = FROMNAME;
            
            // Each call below fills one field by reference. The order of the calls matters only
            // when one of them throws, because the calls before it have already overwritten their
            // fields and the ones after it never run.
            this.GetValueForLanguage(this.lan, CAPTION , ref this.caption);
            this.GetValueForLanguage(this.lan, GHELP_TEXT, ref this.gHelp_Text);
            this.GetValueForLanguage(this.lan, GFORMULA_TEXT, ref this.gFormula_Text);
            this.GetValueForLanguage(this.lan, LBLDB_TEXT , ref this.lblDb_Text);
            this.GetValueForLanguage(this.lan, LBLUPLOAD_TEXT, ref this.lblUpload_Text);
            this.GetValueForLanguage(this.lan, LBLVERSION_TEXT, ref this.lblVersion_Text);
            this.GetValueForLanguage(this.lan, LBLDATE_TEXT, ref this.lblDate_Text);
            this.GetValueForLanguage(this.lan, LBLTYPE_TEXT, ref this.lblType_Text);
            this.GetValueForLanguage(this.lan, LBLCOMMENT_TEXT, ref this.lblComment_Text);
            this.GetValueForLanguage(this.lan, BTNCONTROL_START_TEXT, ref this.btnControl_Start_Text); 
            this.GetValueForLanguage(this.lan, BTNCONTROL_CLOSE_TEXT, ref this.btnControl_Close_Text);
            this.GetValueForLanguage(this.lan, BTNCONTROL_STOP_TEXT, ref this.btnControl_Stop_Text);

            // Progress-message texts. OnBase_Text is not among them; it is looked up further down,
            // together with FailedBase_Text.
            this.GetValueForLanguage(this.lan,COMPLETED_TEXT, ref this.completed_Text);
            this.GetValueForLanguage(this.lan,ONUPLOADDATA_TEXT,ref this.onUploadData_Text);
            this.GetValueForLanguage(this.lan,ONUNIT_TEXT,ref this.onUnit_Text);
            this.GetValueForLanguage(this.lan, ONCOLORANT_TEXT, ref this.onColorant_Text);
            this.GetValueForLanguage(this.lan, ONSYSTEM_TEXT, ref this.onSystem_Text);
            this.GetValueForLanguage(this.lan, ONCUSTOMER_TEXT, ref this.onCustomer_Text);
            this.GetValueForLanguage(this.lan, ONPRODUCT_TEXT, ref this.onProduct_Text);

            this.GetValueForLanguage(this.lan, ONCOLORCARD_TEXT, ref this.onColorcard_Text);
            this.GetValueForLanguage(this.lan, ONCAN_TEXT, ref this.onCan_Text);
            this.GetValueForLanguage(this.lan, ONPREFILL_TEXT, ref this.onPreFill_Text);
            this.GetValueForLanguage(this.lan, ONCANPREFILL_TEXT, ref this.onCanPreFill_Text);
            this.GetValueForLanguage(this.lan, ONFORMULA_TEXT, ref this.onFormula_Text);

            this.GetValueForLanguage(this.lan, STARTUPLOAD_TEXT, ref this.startUpload_Text);
            this.GetValueForLanguage(this.lan, COMPLETEDUPLOAD_TEXT, ref this.completedUpload_Text);
            this.GetValueForLanguage(this.lan, ERRORLOG_TEXT, ref this.errorLog_Text);

            // Failure texts for each upload step, followed by the base texts.
            this.GetValueForLanguage(this.lan, CLRERDATABASE_TEXT, ref this.clearDataBase_Text);
            this.GetValueForLanguage(this.lan, FAILEDFAILEDUNIT_TEXT, ref this.failedUnit_Text);
            this.GetValueForLanguage(this.lan, FAILEDCOLORANT_TEXT, ref this.failedColorant_Text);
            this.GetValueForLanguage(this.lan, FAILEDSYSTEM_TEXT, ref this.failedSystem_Text);
            this.GetValueForLanguage(this.lan, FAILEDCUSTOMER_TEXT, ref this.failedCustomer_Text);
            this.GetValueForLanguage(this.lan, FAILEDPRODUCT_TEXT, ref this.failedProduct_Text);
            this.GetValueForLanguage(this.lan, FAILEDCOLORCARD_TEXT, ref this.failedColorcard_Text);
            this.GetValueForLanguage(this.lan, FAILEDCAN_TEXT, ref this.failedCan_Text);
            this.GetValueForLanguage(this.lan, FAILEDPREFILL_TEXT, ref this.failedPreFill_Text);
            this.GetValueForLanguage(this.lan, FAILEDCANPREFILL_TEXT, ref this.failedCanPreFill_Text);
            this.GetValueForLanguage(this.lan, ONBASE_TEXT, ref this.onBase_Text);
            this.GetValueForLanguage(this.lan, FAILEDBASE_TEXT, ref this.failedBase_Text);

            // The flv-file error and the version prompt are looked up here, apart from the other
            // error texts.
            this.GetValueForLanguage(this.lan, ERRORFILE_TEXT, ref this.errorFile_Text); 
            this.GetValueForLanguage(this.lan, VERSIONNEW_TEXT, ref this.versionNew_Text);

            // Time labels, then the formula-count labels of the summary.
            this.GetValueForLanguage(this.lan, TOTALTIME_TEXT, ref this.totalTime_Text);
            this.GetValueForLanguage(this.lan, MINUTES_TEXT, ref this.minutes_Text);
            this.GetValueForLanguage(this.lan, SECONDS_TEXT, ref this.seconds_Text);
            
            this.GetValueForLanguage(this.lan, TOTALFORMULA_TEXT, ref this.totalFormula_Text);
            this.GetValueForLanguage(this.lan, EXISTFORMULA_TEXT, ref this.existFormula_Text);
            this.GetValueForLanguage(this.lan, UPDATEDFORMULA_TEXT, ref this.updatedFormula_Text);
            this.GetValueForLanguage(this.lan, UNUPDATEDFORMULA_TEXT, ref this.unUpdatedFormula_Text);
            this.GetValueForLanguage(this.lan, ERRORFORMULA_TEXT, ref this.errorFormula_Text);
            this.GetValueForLanguage(this.lan, NEWFORMULA_TEXT, ref this.newFormula_Text); 

            // Formula-processing errors, file and database texts, and input-mode texts.
            // FAILEDREPLACECANINFORMATION_TEXT holds the key "failedReplaceCanFormation_Text".
            this.GetValueForLanguage(this.lan,FAILEDIMPORTFORMULA_TEXT,ref this.failedImportFormula_Text);
            this.GetValueForLanguage(this.lan,FAILEDREPLACECANINFORMATION_TEXT,ref this.failedReplaceCanFormation_Text);
            this.GetValueForLanguage(this.lan,FAILEDRECOMBINPREFILLINFO_TEXT,ref this.failedRecombinPrefillInfo_Text);
            this.GetValueForLanguage(this.lan,FAILEDRECOMBINPREFILLCAN_TEXT,ref this.failedRecombinPrefillCan_Text);
            this.GetValueForLanguage(this.lan,FAILEDRECOMBINFORMULA_TEXT,ref this.failedRecombinFormula_Text);
            this.GetValueForLanguage(this.lan,FAILEDIMPORTRELATION_TEXT,ref this.failedImportRelation_Text);
            this.GetValueForLanguage(this.lan,FAILEDADDRECIPEID_TEXT,ref this.failedAddRecipeID_Text);
            this.GetValueForLanguage(this.lan,FAILEDREPLACEID_TEXT,ref this.failedReplaceID_Text);
            this.GetValueForLanguage(this.lan,FAILEDCONDB_TEXT,ref this.failedConDB_Text);
            this.GetValueForLanguage(this.lan,STARTREADFILE_TEXT,ref this.startReadFile_Text);
            this.GetValueForLanguage(this.lan,FAILEDDECOMFILE_TEXT,ref this.failedDecomFile_Text);
            this.GetValueForLanguage(this.lan,NOSTANDFORMULAFILE_TEXT,ref this.noStandFormulaFile_Text);
            this.GetValueForLanguage(this.lan,FAILEDIMPORTCUSTOMER_TEXT,ref this.failedImportCustomer_Text);
            this.GetValueForLanguage(this.lan,FAILEDIMPORTPRICE_TEXT,ref this.failedImportPrice_Text);
            this.GetValueForLanguage(this.lan,IMPORTMODE_TEXT,ref this.importMode_Text);
            this.GetValueForLanguage(this.lan,CLEARIMPORT_TEXT,ref	this.clearImport_Text);
            this.GetValueForLanguage(this.lan,ADDIMPORT_TEXT,ref this.addImport_Text);
            // This is the final lookup. Once it returns, every field holds either a translation
            // for the current locale or the text it held before the call.
            this.GetValueForLanguage(this.lan,FAILEDREPLACEUNIT_TEXT,ref this.failedReplaceUnit_Text);





        }
        /// <summary>
        /// 根据键取得值的方法
        /// </summary>
        /// <param name="lan"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // Only a non-null result is written. On null the field keeps the text it already held:
            // the English default on the first load, or the previous language's text after a later
            // switch. Example: a switch from ID 5 to ID 6, where only locale 5 defines
            // startUpload_Text, keeps the locale-5 wording.
            string temp = lan.TranslateClassName(key);
            if (temp != null)
            {
                // Written through the reference straight into the class's own field, so the
                // matching property returns the new text from this point on.
                value = temp;
            }
        }
    }
}
