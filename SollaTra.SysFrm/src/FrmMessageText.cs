/*
 * Shows one operator message with a single OK button. The constructor sets fonts and the localized
 * caption and button text, and Load copies the message into the label, so MessageText must be set
 * before the form is shown.
 */
using System;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// Modal message for the operator with one OK button (DialogResult.OK).
    /// </summary>
    public partial class FrmMessageText : FrmBaseChild21
    {
        private JobFrmMessageLanguage jobFrmMessageLanguage;
        private string messageText;

        public FrmMessageText(int languageID)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            InitFonts();
            // Runs after InitializeComponent because it writes to btnOK, which that call creates.
            InitLanguage(languageID);
        }

        /// <summary>
        /// Write-only; copied into the label on Load, so it is set before the dialog is shown.
        /// </summary>
        public string MessageText
        {
            set { messageText = value; }
        }

        private void InitFonts()
        {
            // Any failure while reading the configured font is swallowed, leaving the designer
            // font in place.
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

        private void InitLanguage(int languageID)
        {
            jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
            this.Text = jobFrmMessageLanguage.Caption;
            this.btnOK.ButtonText = jobFrmMessageLanguage.BtnOK_text;
        }

        private void FrmMessageText_Load(object sender, EventArgs e)
        {
            this.lblMessageText.Text = messageText;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form and hands OK back to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
