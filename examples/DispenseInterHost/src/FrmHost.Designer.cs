namespace DispenseInterHost
{
    partial class FrmHost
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
            this.lblDriver = new System.Windows.Forms.Label();
            this.grpFormula = new System.Windows.Forms.GroupBox();
            this.lblColorCode = new System.Windows.Forms.Label();
            this.txtColorCode = new System.Windows.Forms.TextBox();
            this.lblColorName = new System.Windows.Forms.Label();
            this.txtColorName = new System.Windows.Forms.TextBox();
            this.lblCanSize = new System.Windows.Forms.Label();
            this.txtCanSize = new System.Windows.Forms.TextBox();
            this.lblComponents = new System.Windows.Forms.Label();
            this.txtComponents = new System.Windows.Forms.TextBox();
            this.lblAmounts = new System.Windows.Forms.Label();
            this.txtAmounts = new System.Windows.Forms.TextBox();
            this.btnTint = new System.Windows.Forms.Button();
            this.btnJobStatus = new System.Windows.Forms.Button();
            this.btnMaintenance = new System.Windows.Forms.Button();
            this.btnPurgeAll = new System.Windows.Forms.Button();
            this.btnSmartPurge = new System.Windows.Forms.Button();
            this.btnShutDown = new System.Windows.Forms.Button();
            this.lstEvents = new System.Windows.Forms.ListBox();
            this.grpFormula.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDriver
            // 
            this.lblDriver.Location = new System.Drawing.Point(12, 9);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(496, 20);
            this.lblDriver.TabIndex = 0;
            // 
            // grpFormula
            // 
            this.grpFormula.Controls.Add(this.lblColorCode);
            this.grpFormula.Controls.Add(this.txtColorCode);
            this.grpFormula.Controls.Add(this.lblColorName);
            this.grpFormula.Controls.Add(this.txtColorName);
            this.grpFormula.Controls.Add(this.lblCanSize);
            this.grpFormula.Controls.Add(this.txtCanSize);
            this.grpFormula.Controls.Add(this.lblComponents);
            this.grpFormula.Controls.Add(this.txtComponents);
            this.grpFormula.Controls.Add(this.lblAmounts);
            this.grpFormula.Controls.Add(this.txtAmounts);
            this.grpFormula.Location = new System.Drawing.Point(12, 32);
            this.grpFormula.Name = "grpFormula";
            this.grpFormula.Size = new System.Drawing.Size(330, 160);
            this.grpFormula.TabIndex = 1;
            this.grpFormula.TabStop = false;
            this.grpFormula.Text = "Formula";
            // 
            // lblColorCode
            // 
            this.lblColorCode.Location = new System.Drawing.Point(10, 25);
            this.lblColorCode.Name = "lblColorCode";
            this.lblColorCode.Size = new System.Drawing.Size(90, 20);
            this.lblColorCode.TabIndex = 0;
            this.lblColorCode.Text = "Colour code";
            // 
            // txtColorCode
            // 
            this.txtColorCode.Location = new System.Drawing.Point(104, 22);
            this.txtColorCode.Name = "txtColorCode";
            this.txtColorCode.Size = new System.Drawing.Size(214, 20);
            this.txtColorCode.TabIndex = 1;
            this.txtColorCode.Text = "DEMO-01";
            // 
            // lblColorName
            // 
            this.lblColorName.Location = new System.Drawing.Point(10, 52);
            this.lblColorName.Name = "lblColorName";
            this.lblColorName.Size = new System.Drawing.Size(90, 20);
            this.lblColorName.TabIndex = 2;
            this.lblColorName.Text = "Colour name";
            // 
            // txtColorName
            // 
            this.txtColorName.Location = new System.Drawing.Point(104, 49);
            this.txtColorName.Name = "txtColorName";
            this.txtColorName.Size = new System.Drawing.Size(214, 20);
            this.txtColorName.TabIndex = 3;
            this.txtColorName.Text = "Demo grey";
            // 
            // lblCanSize
            // 
            this.lblCanSize.Location = new System.Drawing.Point(10, 79);
            this.lblCanSize.Name = "lblCanSize";
            this.lblCanSize.Size = new System.Drawing.Size(90, 20);
            this.lblCanSize.TabIndex = 4;
            this.lblCanSize.Text = "Can size";
            // 
            // txtCanSize
            // 
            this.txtCanSize.Location = new System.Drawing.Point(104, 76);
            this.txtCanSize.Name = "txtCanSize";
            this.txtCanSize.Size = new System.Drawing.Size(214, 20);
            this.txtCanSize.TabIndex = 5;
            this.txtCanSize.Text = "1L";
            // 
            // lblComponents
            // 
            this.lblComponents.Location = new System.Drawing.Point(10, 106);
            this.lblComponents.Name = "lblComponents";
            this.lblComponents.Size = new System.Drawing.Size(90, 20);
            this.lblComponents.TabIndex = 6;
            this.lblComponents.Text = "Components";
            // 
            // txtComponents
            // 
            this.txtComponents.Location = new System.Drawing.Point(104, 103);
            this.txtComponents.Name = "txtComponents";
            this.txtComponents.Size = new System.Drawing.Size(214, 20);
            this.txtComponents.TabIndex = 7;
            this.txtComponents.Text = "WH;BK;RD";
            // 
            // lblAmounts
            // 
            this.lblAmounts.Location = new System.Drawing.Point(10, 133);
            this.lblAmounts.Name = "lblAmounts";
            this.lblAmounts.Size = new System.Drawing.Size(90, 20);
            this.lblAmounts.TabIndex = 8;
            this.lblAmounts.Text = "Amounts";
            // 
            // txtAmounts
            // 
            this.txtAmounts.Location = new System.Drawing.Point(104, 130);
            this.txtAmounts.Name = "txtAmounts";
            this.txtAmounts.Size = new System.Drawing.Size(214, 20);
            this.txtAmounts.TabIndex = 9;
            // 
            // btnTint
            // 
            this.btnTint.Enabled = false;
            this.btnTint.Location = new System.Drawing.Point(356, 38);
            this.btnTint.Name = "btnTint";
            this.btnTint.Size = new System.Drawing.Size(152, 23);
            this.btnTint.TabIndex = 2;
            this.btnTint.Text = "Add tint job";
            this.btnTint.Click += new System.EventHandler(this.btnTint_Click);
            // 
            // btnJobStatus
            // 
            this.btnJobStatus.Enabled = false;
            this.btnJobStatus.Location = new System.Drawing.Point(356, 64);
            this.btnJobStatus.Name = "btnJobStatus";
            this.btnJobStatus.Size = new System.Drawing.Size(152, 23);
            this.btnJobStatus.TabIndex = 3;
            this.btnJobStatus.Text = "Job status";
            this.btnJobStatus.Click += new System.EventHandler(this.btnJobStatus_Click);
            // 
            // btnMaintenance
            // 
            this.btnMaintenance.Enabled = false;
            this.btnMaintenance.Location = new System.Drawing.Point(356, 90);
            this.btnMaintenance.Name = "btnMaintenance";
            this.btnMaintenance.Size = new System.Drawing.Size(152, 23);
            this.btnMaintenance.TabIndex = 4;
            this.btnMaintenance.Text = "Maintenance";
            this.btnMaintenance.Click += new System.EventHandler(this.btnMaintenance_Click);
            // 
            // btnPurgeAll
            // 
            this.btnPurgeAll.Enabled = false;
            this.btnPurgeAll.Location = new System.Drawing.Point(356, 116);
            this.btnPurgeAll.Name = "btnPurgeAll";
            this.btnPurgeAll.Size = new System.Drawing.Size(152, 23);
            this.btnPurgeAll.TabIndex = 5;
            this.btnPurgeAll.Text = "Purge all";
            this.btnPurgeAll.Click += new System.EventHandler(this.btnPurgeAll_Click);
            // 
            // btnSmartPurge
            // 
            this.btnSmartPurge.Enabled = false;
            this.btnSmartPurge.Location = new System.Drawing.Point(356, 142);
            this.btnSmartPurge.Name = "btnSmartPurge";
            this.btnSmartPurge.Size = new System.Drawing.Size(152, 23);
            this.btnSmartPurge.TabIndex = 6;
            this.btnSmartPurge.Text = "Smart purge";
            this.btnSmartPurge.Click += new System.EventHandler(this.btnSmartPurge_Click);
            // 
            // btnShutDown
            // 
            this.btnShutDown.Enabled = false;
            this.btnShutDown.Location = new System.Drawing.Point(356, 168);
            this.btnShutDown.Name = "btnShutDown";
            this.btnShutDown.Size = new System.Drawing.Size(152, 23);
            this.btnShutDown.TabIndex = 7;
            this.btnShutDown.Text = "Shut down";
            this.btnShutDown.Click += new System.EventHandler(this.btnShutDown_Click);
            // 
            // lstEvents
            // 
            this.lstEvents.Location = new System.Drawing.Point(12, 200);
            this.lstEvents.Name = "lstEvents";
            this.lstEvents.Size = new System.Drawing.Size(496, 160);
            this.lstEvents.TabIndex = 8;
            // 
            // FrmHost
            // 
            this.ClientSize = new System.Drawing.Size(520, 372);
            this.Controls.Add(this.lblDriver);
            this.Controls.Add(this.grpFormula);
            this.Controls.Add(this.btnTint);
            this.Controls.Add(this.btnJobStatus);
            this.Controls.Add(this.btnMaintenance);
            this.Controls.Add(this.btnPurgeAll);
            this.Controls.Add(this.btnSmartPurge);
            this.Controls.Add(this.btnShutDown);
            this.Controls.Add(this.lstEvents);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmHost";
            this.Text = "Tinting program (DispenseInter host)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHost_FormClosing);
            this.Shown += new System.EventHandler(this.FrmHost_Shown);
            this.grpFormula.ResumeLayout(false);
            this.grpFormula.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblDriver;
        private System.Windows.Forms.GroupBox grpFormula;
        private System.Windows.Forms.Label lblColorCode;
        private System.Windows.Forms.TextBox txtColorCode;
        private System.Windows.Forms.Label lblColorName;
        private System.Windows.Forms.TextBox txtColorName;
        private System.Windows.Forms.Label lblCanSize;
        private System.Windows.Forms.TextBox txtCanSize;
        private System.Windows.Forms.Label lblComponents;
        private System.Windows.Forms.TextBox txtComponents;
        private System.Windows.Forms.Label lblAmounts;
        private System.Windows.Forms.TextBox txtAmounts;
        private System.Windows.Forms.Button btnTint;
        private System.Windows.Forms.Button btnJobStatus;
        private System.Windows.Forms.Button btnMaintenance;
        private System.Windows.Forms.Button btnPurgeAll;
        private System.Windows.Forms.Button btnSmartPurge;
        private System.Windows.Forms.Button btnShutDown;
        private System.Windows.Forms.ListBox lstEvents;
    }
}
