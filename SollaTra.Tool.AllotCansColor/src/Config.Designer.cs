namespace SollaTra.Tool.AllotCansColor
{
    partial class Config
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.gpSide = new System.Windows.Forms.GroupBox();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.gpDelayTime = new System.Windows.Forms.GroupBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.numPurgeInterVal = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSide.SuspendLayout();
            this.gpDelayTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPurgeInterVal)).BeginInit();
            this.SuspendLayout();
            // 
            // gpSide
            // 
            this.gpSide.Controls.Add(this.rbLeft);
            this.gpSide.Controls.Add(this.rbRight);
            this.gpSide.Location = new System.Drawing.Point(12, 12);
            this.gpSide.Name = "gpSide";
            this.gpSide.Size = new System.Drawing.Size(300, 60);
            this.gpSide.TabIndex = 0;
            this.gpSide.TabStop = false;
            this.gpSide.Text = "添加色浆";
            // 
            // rbLeft
            // 
            this.rbLeft.Location = new System.Drawing.Point(20, 24);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(120, 24);
            this.rbLeft.TabIndex = 0;
            this.rbLeft.Text = "左侧";
            this.rbLeft.CheckedChanged += new System.EventHandler(this.rbSide_CheckedChanged);
            // 
            // rbRight
            // 
            this.rbRight.Location = new System.Drawing.Point(160, 24);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(120, 24);
            this.rbRight.TabIndex = 1;
            this.rbRight.Text = "右侧";
            this.rbRight.CheckedChanged += new System.EventHandler(this.rbSide_CheckedChanged);
            // 
            // gpDelayTime
            // 
            this.gpDelayTime.Controls.Add(this.lblTime);
            this.gpDelayTime.Controls.Add(this.numPurgeInterVal);
            this.gpDelayTime.Controls.Add(this.lblHour);
            this.gpDelayTime.Location = new System.Drawing.Point(12, 80);
            this.gpDelayTime.Name = "gpDelayTime";
            this.gpDelayTime.Size = new System.Drawing.Size(300, 60);
            this.gpDelayTime.TabIndex = 1;
            this.gpDelayTime.TabStop = false;
            this.gpDelayTime.Text = "小清洗间隔时间";
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(20, 26);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(70, 20);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "时间 : ";
            // 
            // numPurgeInterVal
            // 
            this.numPurgeInterVal.Location = new System.Drawing.Point(95, 24);
            this.numPurgeInterVal.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.numPurgeInterVal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPurgeInterVal.Name = "numPurgeInterVal";
            this.numPurgeInterVal.Size = new System.Drawing.Size(80, 21);
            this.numPurgeInterVal.TabIndex = 1;
            this.numPurgeInterVal.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // lblHour
            // 
            this.lblHour.Location = new System.Drawing.Point(185, 26);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(90, 20);
            this.lblHour.TabIndex = 2;
            this.lblHour.Text = "小时";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(232, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Config
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 190);
            this.Controls.Add(this.gpSide);
            this.Controls.Add(this.gpDelayTime);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Config_Load);
            this.gpSide.ResumeLayout(false);
            this.gpDelayTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPurgeInterVal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpSide;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.GroupBox gpDelayTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.NumericUpDown numPurgeInterVal;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
