/*
 * Resolves, from an integer system code, which languages a project offers and which language ID
 * starts out selected, then lets the user change that choice in a dialog. The constructor reads a
 * project language config under the parent of the startup folder, looks up the project name and
 * starting ID, and builds ID/name pairs from the Language folder beside it. LanguageSelectShow
 * hands that list to the dialog and keeps the dialog's ID only when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using SollaTra.Systems.Configuration;

namespace langmngr
{
    public class LanguageSelect
    {
        private int softCode;       //系统代号
        private int languageSelectID = 1033;
        private string projectName = "";
        private ProjectLanguage projectLanguage = null;

        private List<StrLauguage> languageList;

        /// <summary>
        /// 用户选择的语言ID
        /// </summary>
        public int LanguageSelectID
        {
            get { return languageSelectID; }
        }   

        public void LanguageSelectShow()
        {
            FrmLanguageSelect DlgFrm = new FrmLanguageSelect(languageList, languageSelectID);
            // Cancelling or closing the dialog leaves the previous ID in place.
            if (DlgFrm.ShowDialog() == DialogResult.OK)
            {
                languageSelectID = DlgFrm.frmlanguageSelectID;
            }
        }

        /// <summary>
        /// 构造函数,用于初始化基本信息
        /// </summary>
        /// <param name="Code">系统代码</param>
        public LanguageSelect(int Code)
        {
            try
            {
                softCode = Code;
                Langmngr langMngr = new Langmngr();
                // Both the Language and Config paths start from the parent of the startup folder,
                // so they are siblings of it.
                langMngr.AppPath = System.IO.Path.GetDirectoryName(Application.StartupPath) + "\\Language";
                ArrayList list = new ArrayList();
                string fileconfig = "\\Config\\ProjectLanguageConfig.xml";
                string path = System.IO.Directory.GetParent(Application.StartupPath).FullName + fileconfig;
                projectLanguage = new ProjectLanguage(path);
                projectName = projectLanguage.GetProjectNameByCode(softCode);
                languageSelectID = projectLanguage.GetSelectIDByCode(softCode);
                langMngr.ProjectName = projectName;
                ArrayList languages = new ArrayList();
                languages = langMngr.ProjectLanguages();
                languageList = new List<StrLauguage>();
                foreach (int iGroupID in languages)
                {
                    StrLauguage lang;
                    lang.LangID = iGroupID;
                    lang.LangName = langMngr.LangNameByLocale(iGroupID);
                    languageList.Add(lang);
                }
            }
            catch (Exception ex)
            {
                // Callers see any failure as a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}
