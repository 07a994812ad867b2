/*
 * Dialog that chooses a project and the languages to open. Choosing a project writes its name into
 * langManager.ProjectName at once, and the project's languages not yet in OpendLanguageList fill
 * the check list. OK appends one entry per checked language. The closing handler puts the old
 * project name back whenever the result is Abort, and it forces that result when no button closed
 * the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using langmngr;

namespace Translation_tool
{
    /// <summary>
    /// Picks the project (when none is open) and the languages to open.
    /// OK opens the checked languages, Cancel keeps the project with no further language, and
    /// Abort (also closing the window) leaves everything as it was.
    /// </summary>
    public partial class frmOpen : Form
    {
        public Langmngr langManager;

        private string oldProjectName;
        /// <summary>
        /// Each button handler sets this, so the closing handler can tell a button close from the
        /// title-bar close; without it, closing the window would keep the Cancel result WinForms
        /// gives it and skip the restore.
        /// </summary>
        private bool buttonClicked = false;
        /// <summary>
        /// Holds the locales of the check list items in the same order, so a checked index maps
        /// straight to its locale.
        /// </summary>
        private List<int> locales = new List<int>();

        public frmOpen()
        {
            InitializeComponent();
        }

        private void frmOpen_Load(object sender, EventArgs e)
        {
            oldProjectName = langManager.ProjectName;
            if (oldProjectName == "")
            {
                ArrayList projects = langManager.Projects();
                if (projects != null)
                {
                    foreach (string project in projects)
                        this.cmbProject.Items.Add(project);
                }
            }
            else
            {
                // A project is open: only more of its languages can be opened.
                this.cmbProject.Items.Add(oldProjectName);
                this.cmbProject.Enabled = false;
            }
            // Selecting index 0 fires SelectedIndexChanged, which fills the language list; with no
            // projects nothing is selected, and OK and Cancel then refuse.
            if (this.cmbProject.Items.Count > 0)
                this.cmbProject.SelectedIndex = 0;
        }

        private void cmbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ProjectLanguages lists the files of the project named in ProjectName.
            langManager.ProjectName = this.cmbProject.SelectedItem.ToString();
            this.checkedListBoxLanguage.Items.Clear();
            locales.Clear();
            ArrayList languages = langManager.ProjectLanguages();
            if (languages == null)
                return;
            // Languages already open are left out, so OK never adds a second entry for the same
            // locale.
            foreach (int locale in languages)
            {
                bool opened = false;
                foreach (OpendLanguageInfo info in langManager.OpendLanguageList)
                {
                    if (info.locale == locale)
                    {
                        opened = true;
                        break;
                    }
                }
                if (opened)
                    continue;
                locales.Add(locale);
                this.checkedListBoxLanguage.Items.Add(langManager.LangNameByLocale(locale));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cmbProject.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select Project!");
                return;
            }
            // With nothing checked, OK still closes with the project selected and no entry added.
            foreach (int index in this.checkedListBoxLanguage.CheckedIndices)
            {
                OpendLanguageInfo info = new OpendLanguageInfo();
                info.locale = locales[index];
                // The column header: CloseLanguage removes the column by the culture's DisplayName.
                info.displayName = langManager.LangNameByLocale(locales[index]);
                info.editFlag = false;
                langManager.OpendLanguageList.Add(info);
            }
            buttonClicked = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.cmbProject.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select Project!");
                return;
            }
            buttonClicked = true;
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            buttonClicked = true;
            this.DialogResult = DialogResult.Abort;
        }

        private void frmOpen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!buttonClicked)
                this.DialogResult = DialogResult.Abort;
            if (this.DialogResult == DialogResult.Abort)
                langManager.ProjectName = oldProjectName;
        }
    }
}
