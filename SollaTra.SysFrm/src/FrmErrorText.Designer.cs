namespace SollaTra.SysFrm
{
    partial class FrmErrorText
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblErrorText;
        protected SollaTra.Systems.Controls.GlowButton btnOK;
        protected SollaTra.Systems.Controls.GlowButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private new void InitializeComponent()
        {
            this.lblErrorText = new System.Windows.Forms.Label();
            this.btnOK = new SollaTra.Systems.Controls.GlowButton();
            this.btnCancel = new SollaTra.Systems.Controls.GlowButton();
            this.SuspendLayout();
            // 
            // lblErrorText
            // 
            this.lblErrorText.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblErrorText.ForeColor = System.Drawing.Color.DarkRed;
            this.lblErrorText.Location = new System.Drawing.Point(22, 45);
            this.lblErrorText.Name = "lblErrorText";
            this.lblErrorText.Size = new System.Drawing.Size(396, 80);
            this.lblErrorText.TabIndex = 2;
            this.lblErrorText.Text = "ErrorText";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonText = "OK";
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GlowColor = System.Drawing.Color.Green;
            this.btnOK.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.Location = new System.Drawing.Point(90, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 33);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GlowColor = System.Drawing.Color.Green;
            this.btnCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnCancel.Location = new System.Drawing.Point(233, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmErrorText
            // 
            this.ClientSize = new System.Drawing.Size(440, 180);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.lblErrorText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmErrorText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmErrorText_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblErrorText, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
