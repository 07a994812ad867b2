namespace SollaTra.Drivers
{
    partial class FrmMixerTimes
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbMixerCode;
        private System.Windows.Forms.Label lMixerCode;
        private System.Windows.Forms.Label lbMixerJobID;
        private System.Windows.Forms.Label lMixerJobID;
        private System.Windows.Forms.Label lbMixerWeight;
        private System.Windows.Forms.Label lMixerWeight;
        private System.Windows.Forms.Label lbMixerTimes;
        private System.Windows.Forms.Label lbSeconds;
        private System.Windows.Forms.Label lbRemind;
        internal System.Windows.Forms.TextBox tbTime;
        internal System.Windows.Forms.Label lRemindInfo;
        internal System.Windows.Forms.Button btnOK;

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
            this.lbMixerCode = new System.Windows.Forms.Label();
            this.lMixerCode = new System.Windows.Forms.Label();
            this.lbMixerJobID = new System.Windows.Forms.Label();
            this.lMixerJobID = new System.Windows.Forms.Label();
            this.lbMixerWeight = new System.Windows.Forms.Label();
            this.lMixerWeight = new System.Windows.Forms.Label();
            this.lbMixerTimes = new System.Windows.Forms.Label();
            this.lbSeconds = new System.Windows.Forms.Label();
            this.lbRemind = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.lRemindInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMixerCode
            // 
            this.lbMixerCode.AutoSize = true;
            this.lbMixerCode.Location = new System.Drawing.Point(12, 14);
            this.lbMixerCode.Name = "lbMixerCode";
            this.lbMixerCode.TabIndex = 0;
            this.lbMixerCode.Text = "Mixer Code:";
            // 
            // lMixerCode
            // 
            this.lMixerCode.AutoSize = true;
            this.lMixerCode.Location = new System.Drawing.Point(150, 14);
            this.lMixerCode.Name = "lMixerCode";
            this.lMixerCode.TabIndex = 1;
            this.lMixerCode.Text = "0";
            // 
            // lbMixerJobID
            // 
            this.lbMixerJobID.AutoSize = true;
            this.lbMixerJobID.Location = new System.Drawing.Point(12, 40);
            this.lbMixerJobID.Name = "lbMixerJobID";
            this.lbMixerJobID.TabIndex = 2;
            this.lbMixerJobID.Text = "Mixing Job ID:";
            // 
            // lMixerJobID
            // 
            this.lMixerJobID.AutoSize = true;
            this.lMixerJobID.Location = new System.Drawing.Point(150, 40);
            this.lMixerJobID.Name = "lMixerJobID";
            this.lMixerJobID.TabIndex = 3;
            this.lMixerJobID.Text = "0";
            // 
            // lbMixerWeight
            // 
            this.lbMixerWeight.AutoSize = true;
            this.lbMixerWeight.Location = new System.Drawing.Point(12, 66);
            this.lbMixerWeight.Name = "lbMixerWeight";
            this.lbMixerWeight.TabIndex = 4;
            this.lbMixerWeight.Text = "Mixing Weight:";
            // 
            // lMixerWeight
            // 
            this.lMixerWeight.AutoSize = true;
            this.lMixerWeight.Location = new System.Drawing.Point(150, 66);
            this.lMixerWeight.Name = "lMixerWeight";
            this.lMixerWeight.TabIndex = 5;
            this.lMixerWeight.Text = "0";
            // 
            // lbMixerTimes
            // 
            this.lbMixerTimes.AutoSize = true;
            this.lbMixerTimes.Location = new System.Drawing.Point(12, 94);
            this.lbMixerTimes.Name = "lbMixerTimes";
            this.lbMixerTimes.TabIndex = 6;
            this.lbMixerTimes.Text = "Mixing Time:";
            // 
            // lbSeconds
            // 
            this.lbSeconds.AutoSize = true;
            this.lbSeconds.Location = new System.Drawing.Point(236, 94);
            this.lbSeconds.Name = "lbSeconds";
            this.lbSeconds.TabIndex = 7;
            this.lbSeconds.Text = "s";
            // 
            // lbRemind
            // 
            this.lbRemind.AutoSize = true;
            this.lbRemind.Location = new System.Drawing.Point(12, 128);
            this.lbRemind.Name = "lbRemind";
            this.lbRemind.TabIndex = 8;
            this.lbRemind.Text = "Remind:";
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(150, 91);
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(80, 21);
            this.tbTime.TabIndex = 9;
            this.tbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTime_KeyPress);
            // 
            // lRemindInfo
            // 
            this.lRemindInfo.ForeColor = System.Drawing.Color.Red;
            this.lRemindInfo.Location = new System.Drawing.Point(12, 148);
            this.lRemindInfo.Name = "lRemindInfo";
            this.lRemindInfo.Size = new System.Drawing.Size(200, 40);
            this.lRemindInfo.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(218, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 29);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmMixerTimes
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 196);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lRemindInfo);
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lbMixerCode);
            this.Controls.Add(this.lMixerCode);
            this.Controls.Add(this.lbMixerJobID);
            this.Controls.Add(this.lMixerJobID);
            this.Controls.Add(this.lbMixerWeight);
            this.Controls.Add(this.lMixerWeight);
            this.Controls.Add(this.lbMixerTimes);
            this.Controls.Add(this.lbSeconds);
            this.Controls.Add(this.lbRemind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMixerTimes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMixerTimes";
            this.Load += new System.EventHandler(this.FrmMixerTimes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
