using System;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// Error dialog of a job. OK (DialogResult.OK) gives the job up, Cancel (DialogResult.Cancel)
    /// lets the dispenser continue. Button picks the buttons: 0 OK only, 3 the nozzle choice
    /// (Clean = OK, No clean = Cancel), any other value Abort (OK) and Go on (Cancel).
    /// </summary>
    public partial class FrmErrorText : FrmBaseChild21
    {
        protected JobFrmMessageLanguage jobFrmMessageLanguage;
        private string errorText;
        private int button = 1;

        public FrmErrorText(int languageID)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            InitFonts();
            jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
            this.Text = jobFrmMessageLanguage.Caption;
        }

        public string ErrorText
        {
            set { errorText = value; }
        }

        public int Button
        {
            set { button = value; }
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

        /// <summary>
        /// Puts the text and the buttons in place; Load calls it, so ErrorText and Button are set
        /// before the dialog is shown.
        /// </summary>
        protected void InitButtons()
        {
            this.lblErrorText.Text = errorText;
            switch (button)
            {
                case 0:
                    this.btnOK.ButtonText = jobFrmMessageLanguage.BtnOK_text;
                    this.btnCancel.Visible = false;
                    break;
                case 3:
                    this.btnOK.ButtonText = jobFrmMessageLanguage.BtnClean_text;
                    this.btnCancel.ButtonText = jobFrmMessageLanguage.BtnNoClean_text;
                    this.btnCancel.Visible = true;
                    break;
                default:
                    this.btnOK.ButtonText = jobFrmMessageLanguage.BtnAbort_text;
                    this.btnCancel.ButtonText = jobFrmMessageLanguage.BtnGoOn_text;
                    this.btnCancel.Visible = true;
                    break;
            }
        }

        private void FrmErrorText_Load(object sender, EventArgs e)
        {
            InitButtons();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
