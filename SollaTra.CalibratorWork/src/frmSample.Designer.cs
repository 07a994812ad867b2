namespace SollaTra.CalibratorWork
{
    partial class frmSample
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSample));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbDensity = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbComponentId = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbChannelId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.SampleId = new System.Windows.Forms.ColumnHeader();
            this.Step = new System.Windows.Forms.ColumnHeader();
            this.Requested = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.dev = new System.Windows.Forms.ColumnHeader();
            this.deva = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSamePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btStart = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btAbort = new System.Windows.Forms.Button();
            this.btnValidateDetails = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SaveCSVDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStripDel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbDensity);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbComponentId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbChannelId);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(14, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(291, 164);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Base Info";
            // 
            // lbDensity
            // 
            this.lbDensity.AutoSize = true;
            this.lbDensity.Location = new System.Drawing.Point(177, 113);
            this.lbDensity.Name = "lbDensity";
            this.lbDensity.Size = new System.Drawing.Size(41, 15);
            this.lbDensity.TabIndex = 5;
            this.lbDensity.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "ComponentDensity";
            // 
            // lbComponentId
            // 
            this.lbComponentId.AutoSize = true;
            this.lbComponentId.Location = new System.Drawing.Point(177, 73);
            this.lbComponentId.Name = "lbComponentId";
            this.lbComponentId.Size = new System.Drawing.Size(41, 15);
            this.lbComponentId.TabIndex = 3;
            this.lbComponentId.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "ComponentId";
            // 
            // lbChannelId
            // 
            this.lbChannelId.AutoSize = true;
            this.lbChannelId.Location = new System.Drawing.Point(177, 33);
            this.lbChannelId.Name = "lbChannelId";
            this.lbChannelId.Size = new System.Drawing.Size(41, 15);
            this.lbChannelId.TabIndex = 1;
            this.lbChannelId.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ChannelID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Location = new System.Drawing.Point(14, 210);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(633, 353);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SampleId,
            this.Step,
            this.Requested,
            this.Amount,
            this.dev,
            this.deva});
            this.listView1.ContextMenuStrip = this.contextMenuStripDel;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 18);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(627, 331);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // SampleId
            // 
            this.SampleId.Text = "SampleID";
            this.SampleId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SampleId.Width = 73;
            // 
            // Step
            // 
            this.Step.Text = "Steps";
            this.Step.Width = 66;
            // 
            // Requested
            // 
            this.Requested.Text = "TargetVolume(ml)";
            this.Requested.Width = 134;
            // 
            // Amount
            // 
            this.Amount.Text = "LastVolume(ml)";
            this.Amount.Width = 125;
            // 
            // dev
            // 
            this.dev.Text = "dev(ml)";
            this.dev.Width = 71;
            // 
            // deva
            // 
            this.deva.Text = "dev(%)";
            this.deva.Width = 71;
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delToolStripMenuItem,
            this.deleteSamePointToolStripMenuItem});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(185, 70);
            // 
            // delToolStripMenuItem
            // 
            this.delToolStripMenuItem.Enabled = false;
            this.delToolStripMenuItem.Image = global::SollaTra.CalibratorWork.Properties.Resources._16;
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.delToolStripMenuItem.Text = "&Delete";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            // 
            // deleteSamePointToolStripMenuItem
            // 
            this.deleteSamePointToolStripMenuItem.Enabled = false;
            this.deleteSamePointToolStripMenuItem.Name = "deleteSamePointToolStripMenuItem";
            this.deleteSamePointToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.deleteSamePointToolStripMenuItem.Text = "Delete Same Points";
            this.deleteSamePointToolStripMenuItem.Visible = false;
            this.deleteSamePointToolStripMenuItem.Click += new System.EventHandler(this.deleteSamePointToolStripMenuItem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btStart);
            this.groupBox3.Controls.Add(this.btOk);
            this.groupBox3.Controls.Add(this.btAbort);
            this.groupBox3.Location = new System.Drawing.Point(311, 7);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(157, 164);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(30, 25);
            this.btStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(87, 29);
            this.btStart.TabIndex = 1;
            this.btStart.Text = "Start";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(30, 107);
            this.btOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(87, 29);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btAbort
            // 
            this.btAbort.Location = new System.Drawing.Point(30, 66);
            this.btAbort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(87, 29);
            this.btAbort.TabIndex = 0;
            this.btAbort.Text = "Abort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // btnValidateDetails
            // 
            this.btnValidateDetails.Location = new System.Drawing.Point(16, 107);
            this.btnValidateDetails.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnValidateDetails.Name = "btnValidateDetails";
            this.btnValidateDetails.Size = new System.Drawing.Size(147, 29);
            this.btnValidateDetails.TabIndex = 4;
            this.btnValidateDetails.Text = "Accuracy Details";
            this.btnValidateDetails.UseVisualStyleBackColor = true;
            this.btnValidateDetails.Click += new System.EventHandler(this.btnValidateDetails_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Location = new System.Drawing.Point(42, 66);
            this.BtnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(87, 29);
            this.BtnExport.TabIndex = 3;
            this.BtnExport.Text = "Export";
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(42, 25);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(87, 29);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 181);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(633, 21);
            this.progressBar1.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnValidateDetails);
            this.groupBox4.Controls.Add(this.btCancel);
            this.groupBox4.Controls.Add(this.BtnExport);
            this.groupBox4.Location = new System.Drawing.Point(474, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(173, 164);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            // 
            // frmSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 576);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmSample";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sample";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSample_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSample_FormClosed);
            this.Load += new System.EventHandler(this.frmSample_Load);
            this.Shown += new System.EventHandler(this.frmSample_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStripDel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label lbDensity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbComponentId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbChannelId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.Button btAbort;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ColumnHeader Step;
        private System.Windows.Forms.ColumnHeader Requested;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.ColumnHeader SampleId;
        private System.Windows.Forms.ColumnHeader dev;
        private System.Windows.Forms.ColumnHeader deva;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.SaveFileDialog SaveCSVDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDel;
        private System.Windows.Forms.ToolStripMenuItem delToolStripMenuItem;
        private System.Windows.Forms.Button btnValidateDetails;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStripMenuItem deleteSamePointToolStripMenuItem;
    }
}
