/*
 * Holds shared folder and name settings for language files as static fields.
 */
namespace SollaTra.DataConvert.Language
{
    public class LanguageConfig
    {
        public LanguageConfig()
        {
        }

        #region 语言相对文件目录命名

        /// <summary>
        /// Appended directly to Application.StartupPath, so the leading backslash serves as the
        /// path separator.
        /// </summary>
        public static string LanguagePath = "\\Language";
        public static string LanguageProjectDispense = "Dispense";
        public static string LanguageProjectJob = "Job";
        public static string LanguageProjectDriver = "Driver";
        public static string LanguageUnitForm = "Forms";
        public static string LanguageUnitUnit = "Units";

        #endregion 

    }
}
