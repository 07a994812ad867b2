/*
 * Static names of the language root folder, projects and units handed to the language managers;
 * JobLanguage reads LanguageProjectJob and LanguageUnitUnit from here.
 */
namespace SollaTra.Language
{
    /// <summary>
    /// 语言的应用程序集以及文件名列表
    /// </summary>
    public class LanguageConfig
    {
        /// <summary>
        /// 存放语言文件的根目录
        /// </summary>
        public static string LanguagePath = @"\Language";

        //凡有新的应用程序模块，请按以下格式自行添加项目名
        public static string LanguageProjectDispense = "Dispense";
        public static string LanguageProjectJob = "Job";
        public static string LanguageProjectSCMParam = "SCMParam";
        public static string LanguageClassUserManage = "UserManage";
        public static string LanguageClassHistoryStatistics = "HistoryStatistics";
        public static string LanguageProjectDriver = "Driver";
        public static string LanguageUnitForm = "Forms";
        public static string LanguageUnitUnit = "Units";
    }
}
