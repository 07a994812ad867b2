namespace SollaTra.Drivers
{
    partial class ResumeConfig
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button btConfig;
        internal System.Windows.Forms.Button btLevel;
        internal System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.Button btClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btConfig = new System.Windows.Forms.Button();
            this.btLevel = new System.Windows.Forms.Button();
            this.lbResult = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btConfig
            // 
            this.btConfig.Location = new System.Drawing.Point(12, 12);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(220, 29);
            this.btConfig.TabIndex = 0;
            this.btConfig.Text = "Restore configuration";
            this.btConfig.UseVisualStyleBackColor = true;
            this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // btLevel
            // 
            this.btLevel.Location = new System.Drawing.Point(12, 47);
            this.btLevel.Name = "btLevel";
            this.btLevel.Size = new System.Drawing.Size(220, 29);
            this.btLevel.TabIndex = 1;
            this.btLevel.Text = "Restore canister levels";
            this.btLevel.UseVisualStyleBackColor = true;
            this.btLevel.Click += new System.EventHandler(this.btLevel_Click);
            // 
            // lbResult
            // 
            this.lbResult.Location = new System.Drawing.Point(12, 86);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(220, 20);
            this.lbResult.TabIndex = 2;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(157, 112);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 27);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // ResumeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(244, 151);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbResult);
            this.Controls.Add(this.btLevel);
            this.Controls.Add(this.btConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResumeConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restore driver files";
            this.ResumeLayout(false);
        }
    }
}
