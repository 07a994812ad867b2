namespace SollaTra.CalibratorWork
{
    partial class FrmValidateDetails
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbChannelId = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbComponentId = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbPumpType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbProfile = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Requested = new System.Windows.Forms.ColumnHeader();
            this.Offset = new System.Windows.Forms.ColumnHeader();
            this.Variability = new System.Windows.Forms.ColumnHeader();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "ChannelId";
            // 
            // lbChannelId
            // 
            this.lbChannelId.AutoSize = true;
            this.lbChannelId.Location = new System.Drawing.Point(110, 12);
            this.lbChannelId.Name = "lbChannelId";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Text = "ComponentId";
            // 
            // lbComponentId
            // 
            this.lbComponentId.AutoSize = true;
            this.lbComponentId.Location = new System.Drawing.Point(110, 36);
            this.lbComponentId.Name = "lbComponentId";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 12);
            this.label3.Name = "label3";
            this.label3.Text = "PumpType";
            // 
            // lbPumpType
            // 
            this.lbPumpType.AutoSize = true;
            this.lbPumpType.Location = new System.Drawing.Point(350, 12);
            this.lbPumpType.Name = "lbPumpType";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 36);
            this.label4.Name = "label4";
            this.label4.Text = "Profile";
            // 
            // lbProfile
            // 
            this.lbProfile.AutoSize = true;
            this.lbProfile.Location = new System.Drawing.Point(350, 36);
            this.lbProfile.Name = "lbProfile";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Requested,
            this.Offset,
            this.Variability});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 64);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(600, 260);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Requested
            // 
            this.Requested.Text = "Target Volume(ml)";
            this.Requested.Width = 120;
            // 
            // Offset
            // 
            this.Offset.Text = "Tolerance%";
            this.Offset.Width = 80;
            // 
            // Variability
            // 
            this.Variability.Text = "Variability";
            this.Variability.Width = 80;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(512, 334);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(100, 30);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Close";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // FrmValidateDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 376);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbChannelId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbComponentId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbPumpType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbProfile);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmValidateDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate Details";
            this.Load += new System.EventHandler(this.FrmValidateDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbChannelId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbComponentId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbPumpType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbProfile;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Requested;
        private System.Windows.Forms.ColumnHeader Offset;
        private System.Windows.Forms.ColumnHeader Variability;
        private System.Windows.Forms.Button btClose;
    }
}
