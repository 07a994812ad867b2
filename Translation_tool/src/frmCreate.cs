using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Creates a language file of the open project, copied from the native file or from another
    /// language, and opens it in the grid.
    /// </summary>
    public partial class frmCreate : Form
    {
        public Langmngr langManager;

        private List<CultureInfo> cultures = new List<CultureInfo>();
        // 0 stands for the native file
        private List<int> sourceLocales = new List<int>();

        public frmCreate()
        {
            InitializeComponent();
        }

        private void frmCreate_Load(object sender, EventArgs e)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                // Cultures without their own locale ID cannot be stored in the file's locale node.
                if (ci.LCID != 4096)
                    cultures.Add(ci);
            }
            cultures.Sort(delegate(CultureInfo a, CultureInfo b) { return string.Compare(a.DisplayName, b.DisplayName); });
            foreach (CultureInfo ci in cultures)
                this.cmbLanguage.Items.Add(ci.DisplayName);

            this.cmbSource.Items.Add("Native");
            sourceLocales.Add(0);
            ArrayList languages = langManager.ProjectLanguages();
            if (languages != null)
            {
                foreach (int locale in languages)
                {
                    this.cmbSource.Items.Add(langManager.LangNameByLocale(locale));
                    sourceLocales.Add(locale);
                }
            }
            this.cmbSource.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cmbLanguage.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select Language!");
                return;
            }
            int newLocale = cultures[this.cmbLanguage.SelectedIndex].LCID;
            if (langManager.CheckLanguageExist(newLocale))
            {
                MessageBox.Show("The language " + langManager.LangNameByLocale(newLocale) + " already exists!");
                return;
            }
            int copyLocale = sourceLocales[this.cmbSource.SelectedIndex];
            bool created;
            if (copyLocale == 0)
                created = langManager.CreateNewLanguage(newLocale);
            else
                created = langManager.CreateNewLanguage(newLocale, copyLocale);
            if (!created)
            {
                MessageBox.Show("Can't Create Language!");
                return;
            }
            // The new language is opened, its column header being the name CloseLanguage and
            // SaveLanguage look for.
            OpendLanguageInfo info = new OpendLanguageInfo();
            info.locale = newLocale;
            info.displayName = langManager.LangNameByLocale(newLocale);
            info.editFlag = false;
            langManager.OpendLanguageList.Add(info);
            this.DialogResult = DialogResult.OK;
        }
    }
}
