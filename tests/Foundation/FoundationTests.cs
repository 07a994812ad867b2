/*
 * Covers the shared foundation code: screen-text and message lookups from XML language files,
 * fixed and display number and date conversions with their error codes, paths resolved under the
 * test root, and the step, error and colorant logs. WriteLanguageFile writes the smallest language
 * file that the lookups read. Tests that change static separator settings restore them, and tests
 * that add folders delete them, in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using SollaTra.Language;
using SollaTra.Systems.Log;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    public class FoundationTests
    {
        /// <summary>A language file in the format LanguageManager.Translate walks: languages/all, then one
        /// child per key segment, matched by its name attribute.</summary>
        internal static void WriteLanguageFile(string path, int locale, string section, string form, string key, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The values are inserted without escaping, so they must not contain XML special
            // characters.
            File.WriteAllText(path,
                "<languages><Info><locale>" + locale + "</locale><version>1</version><date>1/1/2024</date><author>t</author></Info>" +
                "<all><item name=\"" + section + "\"><item name=\"" + form + "\"><item name=\"" + key + "\">" + text +
                "</item></item></item></all></languages>");
        }

        [Fact]
        public void ScreenTextsComeInEnglishThenFromTheLanguageFile()
        {
            FrmLoginLanguage login = FrmLoginLanguage.Instance();
            Assert.Equal("User name", login.LblName_Text);
            Assert.Equal("Log On", login.BtnOK_Text);

            // The file holds only lblName_Text under Forms/FrmLogin for locale 2052.
            WriteLanguageFile(TestRoot.File(@"Language\Dispense.zh-CN.xml"), 2052, "Forms", "FrmLogin", "lblName_Text", "用户名");
            login.LanguageID = 2052;
            Assert.Equal("用户名", login.LblName_Text);
            // keys missing from the file keep the English default
            Assert.Equal("Log On", login.BtnOK_Text);
        }

        [Fact]
        public void PublicMessagesReadTheFileNamedByTheLanguageEnums()
        {
            // PublicLanguage builds the file and section names from LanguageProject.PublicDll and
            // LanguageUnit.DefaultLanguage.
            WriteLanguageFile(TestRoot.File(@"Language\PublicDll.de-DE.xml"), 1031, "DefaultLanguage", "Public", "checkMixerInfo", "Mischer prüfen...");
            PublicLanguage pub = PublicLanguage.Instance();
            pub.LanguageID = 1031;
            Assert.Equal("Mischer prüfen...", pub.CheckMixerInfo);
        }

        [Fact]
        public void ConfigTextsUseFixedFormats()
        {
            Assert.Equal(1234.5, LanguageConvert.ConvertConfigStrToDou("1234.5"));
            // An empty string gives 0, whereas null throws, as the theory below shows.
            Assert.Equal(0.0, LanguageConvert.ConvertConfigStrToDou(""));
            Assert.Equal("0.25", LanguageConvert.ConvertDouToConfigStr(0.25));
            // Only the date is kept, in month/day/year order and without leading zeros.
            Assert.Equal("3/5/2024", LanguageConvert.ConvertDateStrToConfigDateStr(new DateTime(2024, 3, 5, 13, 2, 3)));
            // Reads a 12-hour time with AM/PM, so 1:02:03 PM becomes 13:02:03.
            Assert.Equal(new DateTime(2024, 3, 5, 13, 2, 3), LanguageConvert.ConvertConfigStrToDate("3/5/2024 1:02:03 PM"));
        }

        [Fact]
        public void DisplayNumbersAndPricesFollowTheSeparatorSetting()
        {
            try
            {
                // These separator settings are static, so the finally block puts back the Windows
                // defaults and an empty currency format for the other tests.
                LanguageConvert.DecimalSeparator = DecimalType.Comma;
                Assert.Equal("3,5", LanguageConvert.ConvertDouToDisStr(3.5));
                Assert.Equal(3.5, LanguageConvert.ConvertDisStrToDou("3,5"));

                // a decimal comma drops the group comma so the two cannot be confused
                LanguageConvert.CurrencySeparator = DecimalType.Comma;
                LanguageConvert.CurrencyFormat = "EUR";
                // 1234.5 is shown with two decimals and no group separator, directly after the
                // currency text.
                Assert.Equal("EUR1234,50", LanguageConvert.ConvertCurrencyToDisStr(1234.5));
            }
            finally
            {
                LanguageConvert.DecimalSeparator = DecimalType.Windows;
                LanguageConvert.CurrencySeparator = DecimalType.Windows;
                LanguageConvert.CurrencyFormat = "";
            }
        }

        [Theory]
        [InlineData("abc", "3911:")]
        [InlineData("1e400", "3910:")]
        [InlineData(null, "2501:")]
        public void BadNumbersGiveTheirErrorCodes(string text, string code)
        {
            LanguageException e = Assert.Throws<LanguageException>(() => LanguageConvert.ConvertConfigStrToDou(text));
            Assert.StartsWith(code, e.Message);
        }

        [Fact]
        public void BadDatesGiveTheirErrorCode()
        {
            // An empty date and an out-of-range time each give their own code.
            Assert.StartsWith("3921:", Assert.Throws<LanguageException>(() => LanguageConvert.ConvertConfigStrToDate("")).Message);
            Assert.StartsWith("3931:", Assert.Throws<LanguageException>(() => LanguageConvert.ConvertConfigStrToTime("25:61")).Message);
        }

        [Fact]
        public void PathsResolveUnderTheParentOfTheExecutableFolder()
        {
            string root = TestRoot.Path;
            // All paths hang off the test root, with fixed subfolder names.
            Assert.Equal(root, ConfigurationMain.AppStartPath);
            Assert.Equal(root + @"\Config\Application.xml", ConfigurationMain.ApplicationSetPath);
            Assert.Equal(root + @"\Language", ConfigurationMain.LanguagePath);
            Assert.Equal(root + @"\log", ConfigurationMain.LogPath);

            // a dispenser model is a folder holding <model>\<model>.CCA
            string model = TestRoot.File(@"Dispenser\ZzTestModel");
            string other = TestRoot.File(@"Dispenser\ZzNoDriver");
            Directory.CreateDirectory(model);
            Directory.CreateDirectory(other);
            // An empty .CCA file is enough for the model folder to be listed.
            File.WriteAllText(Path.Combine(model, "ZzTestModel.CCA"), "");
            try
            {
                var list = ConfigurationMain.GetDispenseModleList();
                Assert.Contains("ZzTestModel", list.ToArray());
                Assert.DoesNotContain("ZzNoDriver", list.ToArray());
            }
            finally
            {
                Directory.Delete(model, true);
                Directory.Delete(other, true);
            }
        }

        [Fact]
        public void StepAndErrorLogsAppendLines()
        {
            string logDir = TestRoot.File("log");
            // Removes earlier log folders under both spellings so that the file holds only the
            // lines written below.
            foreach (string dir in new[] { logDir, TestRoot.File("Log") })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            string step = ConfigurationMain.LogPath + @"\Step.log";
            Assert.True(ApplicationLog.WriteStep(step, "t1", "src", "site", "first"));
            Assert.True(ApplicationLog.WriteStep(step, "t2", "src", "site", "second"));
            // Each WriteStep appends one line of its fields joined by commas, in call order.
            Assert.Equal(new[] { "t1,src,site,first", "t2,src,site,second" }, File.ReadAllLines(Path.Combine(logDir, "Step.log")));

            Assert.True(ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, "t3", "drv", "Open", "timeout"));
            // The driver error log takes the day in its file name and separates its fields with
            // tabs.
            string err = Path.Combine(logDir, "CCAErr" + DateTime.Now.ToString("yy-MM-dd") + ".log");
            Assert.Equal(new[] { "t3\tdrv\tOpen\ttimeout" }, File.ReadAllLines(err));

            // a file in a missing folder other than the log folder is reported, not thrown
            Assert.False(ApplicationLog.WriteLog(TestRoot.File(@"nofolder\x.log"), "t", "m"));
        }

        [Fact]
        public void ColorantUseMergesIntoItsFile()
        {
            Directory.CreateDirectory(TestRoot.File("Config"));
            string file = TestRoot.File(@"Config\ColorantDispensed.log");
            // Deleting the file first makes the merge start from an empty table.
            if (File.Exists(file)) File.Delete(file);
            ColorantLog log = new ColorantLog();
            log.WriteColorant(new List<string> { "B1", "R2" }, new List<string> { "Black", "Red" });
            // R2 comes twice, so the second write renames it instead of adding a row, which leaves
            // three rows: B1, R2 and Y3.
            log.WriteColorant(new List<string> { "R2", "Y3" }, new List<string> { "Red oxide", "Yellow" });

            ColorantLogData data = new ColorantLogData();
            data.ReadXml(file);
            DataTable table = data.Tables[ColorantLogData.COLORANT_TABLE];
            Assert.Equal(3, table.Rows.Count);
            // Rows.Find looks the row up by the table's primary key, the colorant code.
            Assert.Equal("Red oxide", table.Rows.Find("R2")[ColorantLogData.NAME_FIELD]);
            Assert.Equal("Black", table.Rows.Find("B1")[ColorantLogData.NAME_FIELD]);
        }
    }
}
