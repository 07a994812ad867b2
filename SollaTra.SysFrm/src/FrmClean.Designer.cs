namespace SollaTra.SysFrm
{
    partial class FrmClean
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCleanHint;
        private SollaTra.Systems.Controls.GlowButton btnClean;
        private SollaTra.Systems.Controls.GlowButton btnNoClean;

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
            this.lblCleanHint = new System.Windows.Forms.Label();
            this.btnClean = new SollaTra.Systems.Controls.GlowButton();
            this.btnNoClean = new SollaTra.Systems.Controls.GlowButton();
            this.SuspendLayout();
            // 
            // lblCleanHint
            // 
            this.lblCleanHint.BackColor = System.Drawing.Color.Transparent;
            this.lblCleanHint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblCleanHint.Location = new System.Drawing.Point(22, 45);
            this.lblCleanHint.Name = "lblCleanHint";
            this.lblCleanHint.Size = new System.Drawing.Size(360, 80);
            this.lblCleanHint.TabIndex = 2;
            this.lblCleanHint.Text = "Please Clean !";
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.Transparent;
            this.btnClean.ButtonText = "Clean";
            this.btnClean.ForeColor = System.Drawing.Color.Black;
            this.btnClean.GlowColor = System.Drawing.Color.Green;
            this.btnClean.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnClean.Location = new System.Drawing.Point(70, 135);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(117, 33);
            this.btnClean.TabIndex = 0;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnNoClean
            // 
            this.btnNoClean.BackColor = System.Drawing.Color.Transparent;
            this.btnNoClean.ButtonText = "No Clean";
            this.btnNoClean.ForeColor = System.Drawing.Color.Black;
            this.btnNoClean.GlowColor = System.Drawing.Color.Green;
            this.btnNoClean.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnNoClean.Location = new System.Drawing.Point(213, 135);
            this.btnNoClean.Name = "btnNoClean";
            this.btnNoClean.Size = new System.Drawing.Size(117, 33);
            this.btnNoClean.TabIndex = 1;
            this.btnNoClean.Click += new System.EventHandler(this.btnNoClean_Click);
            // 
            // FrmClean
            // 
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.lblCleanHint);
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.btnNoClean);
            this.Name = "FrmClean";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.btnNoClean, 0);
            this.Controls.SetChildIndex(this.btnClean, 0);
            this.Controls.SetChildIndex(this.lblCleanHint, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
