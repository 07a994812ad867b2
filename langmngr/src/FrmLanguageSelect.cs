using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace langmngr
{
    /// <summary>
    /// Lets the user pick one of the project's languages; LanguageSelect reads frmlanguageSelectID
    /// after OK.
    /// </summary>
    public partial class FrmLanguageSelect : Form
    {
        /// <summary>
        /// 用户选择的语言ID
        /// </summary>
        public int frmlanguageSelectID;

        private List<StrLauguage> languageList;

        public FrmLanguageSelect(List<StrLauguage> languageList, int languageSelectID)
        {
            InitializeComponent();
            this.languageList = languageList;
            this.frmlanguageSelectID = languageSelectID;
            // Items are added in languageList order, so a list box index is also an index into
            // languageList, which btnOK_Click relies on. If no entry matches languageSelectID,
            // nothing starts selected.
            foreach (StrLauguage lang in languageList)
            {
                this.listBoxLanguage.Items.Add(lang.LangName);
                if (lang.LangID == languageSelectID)
                    this.listBoxLanguage.SelectedIndex = this.listBoxLanguage.Items.Count - 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open, and frmlanguageSelectID keeps the ID it
            // was given.
            if (this.listBoxLanguage.SelectedIndex < 0)
                return;
            this.frmlanguageSelectID = this.languageList[this.listBoxLanguage.SelectedIndex].LangID;
            this.DialogResult = DialogResult.OK;
        }
    }
}
