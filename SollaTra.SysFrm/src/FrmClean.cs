using System;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// Shown while the dispenser waits at the cleaning position of a nozzle-clean job. Clean
    /// (DialogResult.OK) tells that the nozzle is clean; No clean (DialogResult.Cancel) closes it
    /// without that.
    /// </summary>
    public partial class FrmClean : FrmBaseChild21
    {
        private int jobID;

        public FrmClean(int languageID)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            InitFonts();
            JobFrmMessageLanguage jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
            this.Text = jobFrmMessageLanguage.Caption;
            this.btnClean.ButtonText = jobFrmMessageLanguage.BtnClean_text;
            this.btnNoClean.ButtonText = jobFrmMessageLanguage.BtnNoClean_text;
            this.lblCleanHint.Text = new JobLanguage(languageID).CleanHint;
        }

        /// <summary>
        /// The nozzle-clean job this dialog belongs to.
        /// </summary>
        public int JobID
        {
            get { return jobID; }
            set { jobID = value; }
        }

        private void InitFonts()
        {
            try
            {
                ApplicationConfig config = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                config.GetGeneralConfig();
                Publics.SetFontToControl(this, config.General_App_FontName);
            }
            catch
            {
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnNoClean_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
