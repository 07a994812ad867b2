namespace Translation_tool
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.createNewLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFormsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addComponetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addConstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addExternalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewLangStr = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxSNL = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxTree1 = new Verlinea.ComboBoxTree.ComboBoxTree();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLangStr)).BeginInit();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(626, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProjectToolStripMenuItem,
            this.closeProjectToolStripMenuItem,
            this.toolStripMenuItem1,
            this.createNewLanguageToolStripMenuItem,
            this.openLanguageToolStripMenuItem,
            this.saveLanguageToolStripMenuItem,
            this.closeLanguageToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // closeProjectToolStripMenuItem
            // 
            this.closeProjectToolStripMenuItem.Enabled = false;
            this.closeProjectToolStripMenuItem.Name = "closeProjectToolStripMenuItem";
            this.closeProjectToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.closeProjectToolStripMenuItem.Text = "Close Project";
            this.closeProjectToolStripMenuItem.Click += new System.EventHandler(this.closeProjectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
            // 
            // createNewLanguageToolStripMenuItem
            // 
            this.createNewLanguageToolStripMenuItem.Enabled = false;
            this.createNewLanguageToolStripMenuItem.Name = "createNewLanguageToolStripMenuItem";
            this.createNewLanguageToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.createNewLanguageToolStripMenuItem.Text = "Create New Language...";
            this.createNewLanguageToolStripMenuItem.Click += new System.EventHandler(this.createNewLanguageToolStripMenuItem_Click);
            // 
            // openLanguageToolStripMenuItem
            // 
            this.openLanguageToolStripMenuItem.Enabled = false;
            this.openLanguageToolStripMenuItem.Name = "openLanguageToolStripMenuItem";
            this.openLanguageToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.openLanguageToolStripMenuItem.Text = "Open Language";
            this.openLanguageToolStripMenuItem.Click += new System.EventHandler(this.openLanguageToolStripMenuItem_Click);
            // 
            // saveLanguageToolStripMenuItem
            // 
            this.saveLanguageToolStripMenuItem.Enabled = false;
            this.saveLanguageToolStripMenuItem.Name = "saveLanguageToolStripMenuItem";
            this.saveLanguageToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.saveLanguageToolStripMenuItem.Text = "Save Language";
            this.saveLanguageToolStripMenuItem.Click += new System.EventHandler(this.saveLanguageToolStripMenuItem_Click);
            // 
            // closeLanguageToolStripMenuItem
            // 
            this.closeLanguageToolStripMenuItem.Enabled = false;
            this.closeLanguageToolStripMenuItem.Name = "closeLanguageToolStripMenuItem";
            this.closeLanguageToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.closeLanguageToolStripMenuItem.Text = "Close Language";
            this.closeLanguageToolStripMenuItem.Click += new System.EventHandler(this.closeLanguageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFormsToolStripMenuItem,
            this.addUnitsToolStripMenuItem,
            this.addExternalToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.languageToolStripMenuItem.Text = "Language";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // addFormsToolStripMenuItem
            // 
            this.addFormsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComponetToolStripMenuItem});
            this.addFormsToolStripMenuItem.Enabled = false;
            this.addFormsToolStripMenuItem.Name = "addFormsToolStripMenuItem";
            this.addFormsToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.addFormsToolStripMenuItem.Text = "Form";
            this.addFormsToolStripMenuItem.Click += new System.EventHandler(this.addFormsToolStripMenuItem_Click);
            // 
            // addComponetToolStripMenuItem
            // 
            this.addComponetToolStripMenuItem.Name = "addComponetToolStripMenuItem";
            this.addComponetToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.addComponetToolStripMenuItem.Text = "Component";
            this.addComponetToolStripMenuItem.Click += new System.EventHandler(this.addComponetToolStripMenuItem_Click);
            // 
            // addUnitsToolStripMenuItem
            // 
            this.addUnitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addConstToolStripMenuItem});
            this.addUnitsToolStripMenuItem.Enabled = false;
            this.addUnitsToolStripMenuItem.Name = "addUnitsToolStripMenuItem";
            this.addUnitsToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.addUnitsToolStripMenuItem.Text = "Unit";
            this.addUnitsToolStripMenuItem.Click += new System.EventHandler(this.addUnitsToolStripMenuItem_Click);
            // 
            // addConstToolStripMenuItem
            // 
            this.addConstToolStripMenuItem.Name = "addConstToolStripMenuItem";
            this.addConstToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.addConstToolStripMenuItem.Text = "Const";
            this.addConstToolStripMenuItem.Click += new System.EventHandler(this.addConstToolStripMenuItem_Click);
            // 
            // addExternalToolStripMenuItem
            // 
            this.addExternalToolStripMenuItem.Enabled = false;
            this.addExternalToolStripMenuItem.Name = "addExternalToolStripMenuItem";
            this.addExternalToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.addExternalToolStripMenuItem.Text = "External";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // dataGridViewLangStr
            // 
            this.dataGridViewLangStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLangStr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLangStr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLangStr.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLangStr.Location = new System.Drawing.Point(0, 55);
            this.dataGridViewLangStr.Name = "dataGridViewLangStr";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLangStr.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLangStr.RowHeadersVisible = false;
            this.dataGridViewLangStr.RowHeadersWidth = 100;
            this.dataGridViewLangStr.RowTemplate.Height = 23;
            this.dataGridViewLangStr.Size = new System.Drawing.Size(626, 265);
            this.dataGridViewLangStr.TabIndex = 3;
            this.dataGridViewLangStr.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewLangStr_CellBeginEdit);
            this.dataGridViewLangStr.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLangStr_CellClick);
            this.dataGridViewLangStr.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLangStr_CellEndEdit);
            this.dataGridViewLangStr.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLangStr_CellValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxSNL);
            this.panel1.Controls.Add(this.comboBoxTree1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 32);
            this.panel1.TabIndex = 5;
            // 
            // checkBoxSNL
            // 
            this.checkBoxSNL.AutoSize = true;
            this.checkBoxSNL.Checked = true;
            this.checkBoxSNL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSNL.Location = new System.Drawing.Point(321, 5);
            this.checkBoxSNL.Name = "checkBoxSNL";
            this.checkBoxSNL.Size = new System.Drawing.Size(144, 16);
            this.checkBoxSNL.TabIndex = 1;
            this.checkBoxSNL.Text = "Show Native Language";
            this.checkBoxSNL.UseVisualStyleBackColor = true;
            this.checkBoxSNL.Visible = false;
            this.checkBoxSNL.CheckedChanged += new System.EventHandler(this.checkBoxSNL_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 323);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(626, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(80, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(381, 17);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // comboBoxTree1
            // 
            this.comboBoxTree1.AbsoluteChildrenSelectableOnly = true;
            this.comboBoxTree1.BranchSeparator = ".";
            this.comboBoxTree1.Imagelist = null;
            this.comboBoxTree1.Location = new System.Drawing.Point(3, 3);
            this.comboBoxTree1.Name = "comboBoxTree1";
            this.comboBoxTree1.Size = new System.Drawing.Size(300, 22);
            this.comboBoxTree1.TabIndex = 0;
            this.comboBoxTree1.Visible = false;
            this.comboBoxTree1.Load += new System.EventHandler(this.comboBoxTree1_Load);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 345);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridViewLangStr);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Language Manager";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLangStr)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.DataGridView dataGridViewLangStr;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createNewLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private Verlinea.ComboBoxTree.ComboBoxTree comboBoxTree1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxSNL;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFormsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addUnitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addExternalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addComponetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addConstToolStripMenuItem;
    }
}
