/*
 * Confirmation dialog that shows a caller-supplied message with OK and Cancel buttons. The
 * constructor builds the controls, applies the configured application font, and then replaces the
 * caption and button texts with strings for the given language ID. The caller sets MessageText
 * before showing the form, and the Load handler copies it into the label. OK sets DialogResult.OK
 * and Cancel sets DialogResult.Cancel, which closes the form when it was opened with ShowDialog.
 */
namespace SollaTra.SysFrm
{
    using SollaTra.Language;
    using SollaTra.Systems.Configuration;
    using SollaTra.Systems.Controls;
    using SollaTra.Systems.PublicManager;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class FrmMixerMessageText : FrmBaseChild21
    {
        private JobLanguage jobLanguage;
        private PublicLanguage languagePublic;
        private JobFrmMessageLanguage jobFrmMessageLanguage;
        private string messageText;
        private IContainer components;
        private GlowButton btnOK;
        private PictureBox pictureBox2;
        private Label lblMessageText;
        private GlowButton btnCancel;

        public FrmMixerMessageText(int languageID)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();
            // Runs after InitializeComponent so the controls exist when the configured font is
            // applied; InitLanguage then overwrites the designer button texts.
            this.InitFonts();
            this.InitLanguage(languageID);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnGoOn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The setter only stores the text and the label is filled here, so MessageText must be set
        /// before the form loads; setting it later leaves the label unchanged.
        /// </summary>
        private void FrmMessageText_Load(object sender, EventArgs e)
        {
            this.lblMessageText.Text = this.messageText;
        }

        /// <summary>
        /// Lays out a 400x180 client area with the icon at (22,41), the message label beside it, OK
        /// at (124,139) and Cancel at (268,139). btnLogonOff and btnHelp come from FrmBaseChild21
        /// and are only reordered here.
        /// </summary>
        private new void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMixerMessageText));
            this.btnOK = new GlowButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblMessageText = new System.Windows.Forms.Label();
            this.btnCancel = new GlowButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnOK.BackImage")));
            this.btnOK.ButtonText = "OK";
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GlowColor = System.Drawing.Color.Green;
            this.btnOK.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.ImageMargin = 8;
            this.btnOK.Location = new System.Drawing.Point(124, 139);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 33);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnGoOn_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(22, 41);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // lblMessageText
            // 
            this.lblMessageText.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMessageText.Location = new System.Drawing.Point(76, 41);
            this.lblMessageText.Name = "lblMessageText";
            this.lblMessageText.Size = new System.Drawing.Size(309, 78);
            this.lblMessageText.TabIndex = 12;
            this.lblMessageText.Text = "MessageText";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GlowColor = System.Drawing.Color.Green;
            this.btnCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnCancel.ImageMargin = 8;
            this.btnCancel.Location = new System.Drawing.Point(268, 139);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 33);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmMixerMessageText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessageText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pictureBox2);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmMixerMessageText";
            this.Padding = new System.Windows.Forms.Padding(3, 57, 3, 4);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMessageText_Load);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.lblMessageText, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads the general section of the application configuration and passes its font name to
        /// Publics.SetFontToControl for this form; any exception is swallowed, so the dialog still
        /// opens with the fonts it already has.
        /// </summary>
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
        /// Also writes languageID into the object returned by PublicLanguage.Instance(), so opening
        /// this dialog changes the language ID held there, not just this form's texts.
        /// </summary>
        private void InitLanguage(int languageID)
        {
            this.languagePublic = PublicLanguage.Instance();
            this.languagePublic.LanguageID = languageID;
            this.jobLanguage = new JobLanguage(languageID);
            this.jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
            this.Text = this.jobFrmMessageLanguage.Caption;
            this.btnOK.ButtonText = this.jobFrmMessageLanguage.BtnOK_text;
            this.btnCancel.ButtonText = this.jobFrmMessageLanguage.BtnCancel_text;
            this.Refresh();
        }

        private void lblMessageText_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Write-only; the value is read only by the Load handler.
        /// </summary>
        public string MessageText
        {
            set
            {
                this.messageText = value;
            }
        }
    }
}
