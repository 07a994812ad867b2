/*
 * Checks that the version screen's texts start in English and, once its language ID is set to
 * 2052, come from a Chinese language file written beside the executable, which the test deletes
 * afterwards.
 */
using System.IO;
using System.Windows.Forms;
using SollaTra.DataConvert.Language;
using Xunit;

namespace SollaTra.Tests
{
    public class DataConvertTests
    {
        [Fact]
        public void ScreenTextsComeInEnglishThenFromTheLanguageFile()
        {
            FrmVersionLanguage version = FrmVersionLanguage.Instance();
            Assert.Equal("Hint Info", version.Caption);

            // the data convert screens read <exe folder>\Language\Periphery.<culture>.xml
            string file = Path.Combine(Application.StartupPath, "Language", "Periphery.zh-CN.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file,
                "<languages><all><item name=\"Forms\"><item name=\"FrmVersion\"><item name=\"caption\">版本信息</item></item></item></all></languages>");
            try
            {
                version.LanguageID = 2052;
                Assert.Equal("版本信息", version.Caption);
                // The file gives only the caption, so the label text, which it lacks, keeps its
                // English default.
                Assert.Equal("Hint Info", version.LblCanNum_Text);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
