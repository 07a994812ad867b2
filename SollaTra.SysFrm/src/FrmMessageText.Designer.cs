namespace SollaTra.SysFrm
{
    partial class FrmMessageText
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessageText;
        private SollaTra.Systems.Controls.GlowButton btnOK;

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
            this.lblMessageText = new System.Windows.Forms.Label();
            this.btnOK = new SollaTra.Systems.Controls.GlowButton();
            this.SuspendLayout();
            // 
            // lblMessageText
            // 
            this.lblMessageText.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMessageText.Location = new System.Drawing.Point(22, 45);
            this.lblMessageText.Name = "lblMessageText";
            this.lblMessageText.Size = new System.Drawing.Size(360, 80);
            this.lblMessageText.TabIndex = 1;
            this.lblMessageText.Text = "MessageText";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonText = "OK";
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GlowColor = System.Drawing.Color.Green;
            this.btnOK.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.Location = new System.Drawing.Point(141, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 33);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmMessageText
            // 
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.lblMessageText);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmMessageText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMessageText_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblMessageText, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
