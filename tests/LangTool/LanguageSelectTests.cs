/*
 * Creates a German (1031) language for the AllotCansColor project under Language, opens the
 * language choice, picks the first list entry and checks the ID it returns. The created file is
 * deleted afterwards, so later runs see only the shipped languages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using langmngr;
using Xunit;
using static SollaTra.Tests.Dialogs;

namespace SollaTra.Tests
{
    /// <summary>006's language choice of a project: its code in the shipped Config\ProjectLanguageConfig.xml,
    /// its languages the files under Language\.</summary>
    public class LanguageSelectTests
    {
        [Fact]
        public void TheLanguageChosenForTheShippedProjectIsReturned()
        {
            Langmngr m = new Langmngr();
            m.AppPath = TestRoot.File("Language");
            m.ProjectName = "AllotCansColor";
            m.CreateNewLanguage(1031);
            try
            {
                LanguageSelect select = new LanguageSelect(1);
                // LanguageSelectShow runs through Post so the test can answer its window. done
                // turns true once the call has returned.
                Func<bool> done = Post(select.LanguageSelectShow);
                Answer<FrmLanguageSelect>(f =>
                {
                    ((ListBox)Ui.Field(f, "listBoxLanguage")).SelectedIndex = 0;
                    Click(f, "btnOK");
                });
                Ui.WaitFor(done, "language chosen");
                Assert.Equal(1031, select.LanguageSelectID);
            }
            finally
            {
                File.Delete(TestRoot.File("Language/AllotCansColor.de-DE.xml"));
            }
        }
    }
}
