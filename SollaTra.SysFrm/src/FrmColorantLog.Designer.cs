namespace SollaTra.SysFrm
{
    partial class FrmColorantLog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private SollaTra.Systems.Controls.GlowButton btnSearchD;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DateTimePicker dTP2;
        private System.Windows.Forms.Label label2;
        private SollaTra.Systems.Controls.GlowButton btnSearchM;
        private System.Windows.Forms.ComboBox cBMonthM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBYearM;
        private System.Windows.Forms.Label label3;
        private SollaTra.Systems.Controls.GlowButton btnSearchY;
        private System.Windows.Forms.ComboBox cBYearY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lVComponent;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DateTimePicker dTP1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColorantLog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dTP1 = new System.Windows.Forms.DateTimePicker();
            this.dTP2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearchD = new SollaTra.Systems.Controls.GlowButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSearchM = new SollaTra.Systems.Controls.GlowButton();
            this.cBMonthM = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBYearM = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnSearchY = new SollaTra.Systems.Controls.GlowButton();
            this.cBYearY = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lVComponent = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(6, 40);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(797, 99);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.dTP1);
            this.tabPage1.Controls.Add(this.dTP2);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnSearchD);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(789, 69);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Daily";
            // 
            // dTP1
            // 
            this.dTP1.CustomFormat = "";
            this.dTP1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP1.Location = new System.Drawing.Point(19, 24);
            this.dTP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dTP1.Name = "dTP1";
            this.dTP1.Size = new System.Drawing.Size(233, 23);
            this.dTP1.TabIndex = 4;
            // 
            // dTP2
            // 
            this.dTP2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTP2.Location = new System.Drawing.Point(373, 23);
            this.dTP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dTP2.Name = "dTP2";
            this.dTP2.Size = new System.Drawing.Size(233, 23);
            this.dTP2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "<< = = >>";
            // 
            // btnSearchD
            // 
            this.btnSearchD.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchD.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSearchD.BackImage")));
            this.btnSearchD.ButtonText = "Search";
            this.btnSearchD.ForeColor = System.Drawing.Color.Black;
            this.btnSearchD.GlowColor = System.Drawing.Color.Green;
            this.btnSearchD.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnSearchD.ImageMargin = 8;
            this.btnSearchD.Location = new System.Drawing.Point(662, 16);
            this.btnSearchD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearchD.Name = "btnSearchD";
            this.btnSearchD.Size = new System.Drawing.Size(80, 32);
            this.btnSearchD.TabIndex = 0;
            this.btnSearchD.Click += new System.EventHandler(this.btnSearchD_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.btnSearchM);
            this.tabPage2.Controls.Add(this.cBMonthM);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cBYearM);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(789, 69);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Monthly";
            // 
            // btnSearchM
            // 
            this.btnSearchM.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchM.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSearchM.BackImage")));
            this.btnSearchM.ButtonText = "Search";
            this.btnSearchM.ForeColor = System.Drawing.Color.Black;
            this.btnSearchM.GlowColor = System.Drawing.Color.Green;
            this.btnSearchM.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnSearchM.ImageMargin = 8;
            this.btnSearchM.Location = new System.Drawing.Point(658, 19);
            this.btnSearchM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearchM.Name = "btnSearchM";
            this.btnSearchM.Size = new System.Drawing.Size(80, 32);
            this.btnSearchM.TabIndex = 4;
            this.btnSearchM.Click += new System.EventHandler(this.btnSearchM_Click);
            // 
            // cBMonthM
            // 
            this.cBMonthM.FormattingEnabled = true;
            this.cBMonthM.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cBMonthM.Location = new System.Drawing.Point(370, 23);
            this.cBMonthM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cBMonthM.Name = "cBMonthM";
            this.cBMonthM.Size = new System.Drawing.Size(207, 25);
            this.cBMonthM.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(318, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "Month";
            // 
            // cBYearM
            // 
            this.cBYearM.FormattingEnabled = true;
            this.cBYearM.Items.AddRange(new object[] {
            "2000",
            "2001"});
            this.cBYearM.Location = new System.Drawing.Point(94, 23);
            this.cBYearM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cBYearM.Name = "cBYearM";
            this.cBYearM.Size = new System.Drawing.Size(200, 25);
            this.cBYearM.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Year";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.btnSearchY);
            this.tabPage3.Controls.Add(this.cBYearY);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Size = new System.Drawing.Size(789, 69);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Yearly";
            // 
            // btnSearchY
            // 
            this.btnSearchY.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchY.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSearchY.BackImage")));
            this.btnSearchY.ButtonText = "Search";
            this.btnSearchY.ForeColor = System.Drawing.Color.Black;
            this.btnSearchY.GlowColor = System.Drawing.Color.Green;
            this.btnSearchY.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnSearchY.ImageMargin = 8;
            this.btnSearchY.Location = new System.Drawing.Point(654, 22);
            this.btnSearchY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearchY.Name = "btnSearchY";
            this.btnSearchY.Size = new System.Drawing.Size(80, 32);
            this.btnSearchY.TabIndex = 5;
            this.btnSearchY.Click += new System.EventHandler(this.btnSearchY_Click);
            // 
            // cBYearY
            // 
            this.cBYearY.FormattingEnabled = true;
            this.cBYearY.Location = new System.Drawing.Point(149, 23);
            this.cBYearY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cBYearY.Name = "cBYearY";
            this.cBYearY.Size = new System.Drawing.Size(200, 25);
            this.cBYearY.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(74, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "Year";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lVComponent);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 139);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(797, 603);
            this.panel2.TabIndex = 2;
            // 
            // lVComponent
            // 
            this.lVComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lVComponent.FullRowSelect = true;
            this.lVComponent.Location = new System.Drawing.Point(0, 0);
            this.lVComponent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lVComponent.MultiSelect = false;
            this.lVComponent.Name = "lVComponent";
            this.lVComponent.OwnerDraw = true;
            this.lVComponent.Size = new System.Drawing.Size(797, 603);
            this.lVComponent.StateImageList = this.imageList1;
            this.lVComponent.TabIndex = 0;
            this.lVComponent.UseCompatibleStateImageBehavior = false;
            this.lVComponent.View = System.Windows.Forms.View.Details;
            this.lVComponent.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lVComponent_DrawColumnHeader);
            this.lVComponent.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lVComponent_DrawSubItem);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "exec.ico");
            // 
            // FrmColorantLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(809, 748);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmColorantLog";
            this.Padding = new System.Windows.Forms.Padding(6, 40, 6, 6);
            this.Text = "Colorant Log";
            this.Load += new System.EventHandler(this.FrmColorantLog_Load);
            this.Shown += new System.EventHandler(this.FrmColorantLog_Shown);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
