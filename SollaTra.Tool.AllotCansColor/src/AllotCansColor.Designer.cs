namespace SollaTra.Tool.AllotCansColor
{
    partial class AllotCansColor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllotCansColor));
            this.Menu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu1_text1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu1_text2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu1_text3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem111 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem112 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem113 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem0 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标准配方ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户配方ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.历史配方ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.色浆分配ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.正向依次分配ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.逆向依次分配ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.桶状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.禁止ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开启ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于软件信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.toolButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolButton22 = new System.Windows.Forms.ToolStripButton();
            this.toolButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton31 = new System.Windows.Forms.ToolStripButton();
            this.toolButton32 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton41 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gpBarrel = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.gpColorant = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Menu1.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.gpBarrel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.gpColorant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogonOff
            // 
            this.btnLogonOff.Location = new System.Drawing.Point(551, 7);
            this.btnLogonOff.Size = new System.Drawing.Size(29, 20);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(592, 7);
            this.btnHelp.Size = new System.Drawing.Size(29, 20);
            // 
            // Menu1
            // 
            this.Menu1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu1_text1,
            this.Menu1_text2,
            this.Menu1_text3});
            this.Menu1.Name = "ContMenu";
            this.Menu1.Size = new System.Drawing.Size(125, 70);
            // 
            // Menu1_text1
            // 
            this.Menu1_text1.Name = "Menu1_text1";
            this.Menu1_text1.Size = new System.Drawing.Size(152, 22);
            this.Menu1_text1.Text = "桶禁用";
            this.Menu1_text1.Click += new System.EventHandler(this.此桶禁用ToolStripMenuItem_Click);
            // 
            // Menu1_text2
            // 
            this.Menu1_text2.Name = "Menu1_text2";
            this.Menu1_text2.Size = new System.Drawing.Size(152, 22);
            this.Menu1_text2.Text = "桶启用";
            this.Menu1_text2.Click += new System.EventHandler(this.此桶启用ToolStripMenuItem_Click);
            // 
            // Menu1_text3
            // 
            this.Menu1_text3.Name = "Menu1_text3";
            this.Menu1_text3.Size = new System.Drawing.Size(152, 22);
            this.Menu1_text3.Text = "色浆分配";
            this.Menu1_text3.Click += new System.EventHandler(this.色浆分配ToolStripMenuItem1_Click);
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.menuMain.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem1,
            this.MenuItem2,
            this.MenuItem3,
            this.MenuItem8,
            this.MenuItem4,
            this.MenuItem5});
            this.menuMain.Location = new System.Drawing.Point(3, 45);
            this.menuMain.Name = "menuMain";
            this.menuMain.Padding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.menuMain.Size = new System.Drawing.Size(794, 27);
            this.menuMain.TabIndex = 11;
            this.menuMain.Text = "menuStrip1";
            // 
            // MenuItem1
            // 
            this.MenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem11,
            this.MenuItem12,
            this.MenuItem13,
            this.MenuItem0,
            this.MenuItem14});
            this.MenuItem1.Name = "MenuItem1";
            this.MenuItem1.Size = new System.Drawing.Size(44, 21);
            this.MenuItem1.Text = "文件";
            // 
            // MenuItem11
            // 
            this.MenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem111,
            this.MenuItem112,
            this.MenuItem113});
            this.MenuItem11.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Databases;
            this.MenuItem11.Name = "MenuItem11";
            this.MenuItem11.Size = new System.Drawing.Size(157, 22);
            this.MenuItem11.Text = "数据库";
            // 
            // MenuItem111
            // 
            this.MenuItem111.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Datebase;
            this.MenuItem111.Name = "MenuItem111";
            this.MenuItem111.Size = new System.Drawing.Size(124, 22);
            this.MenuItem111.Text = "标准配方";
            this.MenuItem111.Click += new System.EventHandler(this.标准配方ToolStripMenuItem1_Click);
            // 
            // MenuItem112
            // 
            this.MenuItem112.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem112.Image")));
            this.MenuItem112.Name = "MenuItem112";
            this.MenuItem112.Size = new System.Drawing.Size(124, 22);
            this.MenuItem112.Text = "客户配方";
            this.MenuItem112.Click += new System.EventHandler(this.客户配方ToolStripMenuItem1_Click);
            // 
            // MenuItem113
            // 
            this.MenuItem113.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem113.Image")));
            this.MenuItem113.Name = "MenuItem113";
            this.MenuItem113.Size = new System.Drawing.Size(124, 22);
            this.MenuItem113.Text = "历史配方";
            this.MenuItem113.Click += new System.EventHandler(this.历史配方ToolStripMenuItem1_Click);
            // 
            // MenuItem12
            // 
            this.MenuItem12.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Open;
            this.MenuItem12.Name = "MenuItem12";
            this.MenuItem12.Size = new System.Drawing.Size(157, 22);
            this.MenuItem12.Text = "打开配置文件...";
            this.MenuItem12.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // MenuItem13
            // 
            this.MenuItem13.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Save;
            this.MenuItem13.Name = "MenuItem13";
            this.MenuItem13.Size = new System.Drawing.Size(157, 22);
            this.MenuItem13.Text = "保存";
            this.MenuItem13.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // MenuItem0
            // 
            this.MenuItem0.Name = "MenuItem0";
            this.MenuItem0.Size = new System.Drawing.Size(154, 6);
            // 
            // MenuItem14
            // 
            this.MenuItem14.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Close;
            this.MenuItem14.Name = "MenuItem14";
            this.MenuItem14.Size = new System.Drawing.Size(157, 22);
            this.MenuItem14.Text = "关闭";
            this.MenuItem14.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // MenuItem2
            // 
            this.MenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem21,
            this.MenuItem22,
            this.MenuItem23});
            this.MenuItem2.Name = "MenuItem2";
            this.MenuItem2.Size = new System.Drawing.Size(68, 21);
            this.MenuItem2.Text = "色浆分配";
            // 
            // MenuItem21
            // 
            this.MenuItem21.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Order;
            this.MenuItem21.Name = "MenuItem21";
            this.MenuItem21.Size = new System.Drawing.Size(148, 22);
            this.MenuItem21.Text = "正向依次分配";
            this.MenuItem21.Click += new System.EventHandler(this.正向依次分配ToolStripMenuItem_Click);
            // 
            // MenuItem22
            // 
            this.MenuItem22.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Deorder;
            this.MenuItem22.Name = "MenuItem22";
            this.MenuItem22.Size = new System.Drawing.Size(148, 22);
            this.MenuItem22.Text = "依向依次分配";
            this.MenuItem22.Click += new System.EventHandler(this.逆向依次分配ToolStripMenuItem_Click);
            // 
            // MenuItem23
            // 
            this.MenuItem23.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.hand;
            this.MenuItem23.Name = "MenuItem23";
            this.MenuItem23.Size = new System.Drawing.Size(148, 22);
            this.MenuItem23.Text = "手动分配";
            this.MenuItem23.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // MenuItem3
            // 
            this.MenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem31,
            this.MenuItem32});
            this.MenuItem3.Name = "MenuItem3";
            this.MenuItem3.Size = new System.Drawing.Size(56, 21);
            this.MenuItem3.Text = "桶编辑";
            // 
            // MenuItem31
            // 
            this.MenuItem31.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Disenable;
            this.MenuItem31.Name = "MenuItem31";
            this.MenuItem31.Size = new System.Drawing.Size(100, 22);
            this.MenuItem31.Text = "禁用";
            this.MenuItem31.Click += new System.EventHandler(this.此桶禁用ToolStripMenuItem_Click);
            // 
            // MenuItem32
            // 
            this.MenuItem32.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Enable;
            this.MenuItem32.Name = "MenuItem32";
            this.MenuItem32.Size = new System.Drawing.Size(100, 22);
            this.MenuItem32.Text = "启用";
            this.MenuItem32.Click += new System.EventHandler(this.开启ToolStripMenuItem_Click);
            // 
            // MenuItem8
            // 
            this.MenuItem8.Name = "MenuItem8";
            this.MenuItem8.Size = new System.Drawing.Size(44, 21);
            this.MenuItem8.Text = "设置";
            this.MenuItem8.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // MenuItem4
            // 
            this.MenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem41});
            this.MenuItem4.Name = "MenuItem4";
            this.MenuItem4.Size = new System.Drawing.Size(44, 21);
            this.MenuItem4.Text = "帮助";
            this.MenuItem4.Visible = false;
            // 
            // MenuItem41
            // 
            this.MenuItem41.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Help;
            this.MenuItem41.Name = "MenuItem41";
            this.MenuItem41.Size = new System.Drawing.Size(109, 22);
            this.MenuItem41.Text = "关于...";
            this.MenuItem41.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // MenuItem5
            // 
            this.MenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem51,
            this.MenuItem52});
            this.MenuItem5.Name = "MenuItem5";
            this.MenuItem5.Size = new System.Drawing.Size(68, 21);
            this.MenuItem5.Text = "添加色浆";
            this.MenuItem5.Visible = false;
            // 
            // MenuItem51
            // 
            this.MenuItem51.Checked = true;
            this.MenuItem51.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem51.Name = "MenuItem51";
            this.MenuItem51.Size = new System.Drawing.Size(100, 22);
            this.MenuItem51.Text = "左侧";
            this.MenuItem51.Click += new System.EventHandler(this.MenuItem51_Click);
            // 
            // MenuItem52
            // 
            this.MenuItem52.Name = "MenuItem52";
            this.MenuItem52.Size = new System.Drawing.Size(100, 22);
            this.MenuItem52.Text = "右侧";
            this.MenuItem52.Click += new System.EventHandler(this.MenuItem52_Click);
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 数据库ToolStripMenuItem
            // 
            this.数据库ToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.数据库ToolStripMenuItem.Name = "数据库ToolStripMenuItem";
            this.数据库ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.数据库ToolStripMenuItem.Text = "打开数据库";
            // 
            // 标准配方ToolStripMenuItem
            // 
            this.标准配方ToolStripMenuItem.Name = "标准配方ToolStripMenuItem";
            this.标准配方ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.标准配方ToolStripMenuItem.Text = "标准配方";
            // 
            // 客户配方ToolStripMenuItem
            // 
            this.客户配方ToolStripMenuItem.Name = "客户配方ToolStripMenuItem";
            this.客户配方ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.客户配方ToolStripMenuItem.Text = "客户配方";
            // 
            // 历史配方ToolStripMenuItem
            // 
            this.历史配方ToolStripMenuItem.Name = "历史配方ToolStripMenuItem";
            this.历史配方ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.历史配方ToolStripMenuItem.Text = "调色配方";
            // 
            // 配置文件ToolStripMenuItem
            // 
            this.配置文件ToolStripMenuItem.Name = "配置文件ToolStripMenuItem";
            this.配置文件ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.配置文件ToolStripMenuItem.Text = "打开配置文件...";
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // 色浆分配ToolStripMenuItem
            // 
            this.色浆分配ToolStripMenuItem.Name = "色浆分配ToolStripMenuItem";
            this.色浆分配ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.色浆分配ToolStripMenuItem.Text = "色浆分配";
            // 
            // 正向依次分配ToolStripMenuItem
            // 
            this.正向依次分配ToolStripMenuItem.Name = "正向依次分配ToolStripMenuItem";
            this.正向依次分配ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.正向依次分配ToolStripMenuItem.Text = "正向依次分配";
            this.正向依次分配ToolStripMenuItem.Click += new System.EventHandler(this.正向依次分配ToolStripMenuItem_Click);
            // 
            // 逆向依次分配ToolStripMenuItem
            // 
            this.逆向依次分配ToolStripMenuItem.Name = "逆向依次分配ToolStripMenuItem";
            this.逆向依次分配ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.逆向依次分配ToolStripMenuItem.Text = "逆向依次分配";
            this.逆向依次分配ToolStripMenuItem.Click += new System.EventHandler(this.逆向依次分配ToolStripMenuItem_Click);
            // 
            // 桶状态ToolStripMenuItem
            // 
            this.桶状态ToolStripMenuItem.Name = "桶状态ToolStripMenuItem";
            this.桶状态ToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.桶状态ToolStripMenuItem.Text = "桶编辑";
            // 
            // 禁止ToolStripMenuItem
            // 
            this.禁止ToolStripMenuItem.Name = "禁止ToolStripMenuItem";
            this.禁止ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.禁止ToolStripMenuItem.Text = "禁止";
            this.禁止ToolStripMenuItem.Click += new System.EventHandler(this.禁止ToolStripMenuItem_Click);
            // 
            // 开启ToolStripMenuItem
            // 
            this.开启ToolStripMenuItem.Name = "开启ToolStripMenuItem";
            this.开启ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.开启ToolStripMenuItem.Text = "启用";
            this.开启ToolStripMenuItem.Click += new System.EventHandler(this.开启ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于软件信息ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 关于软件信息ToolStripMenuItem
            // 
            this.关于软件信息ToolStripMenuItem.Name = "关于软件信息ToolStripMenuItem";
            this.关于软件信息ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.关于软件信息ToolStripMenuItem.Text = "关于软件";
            // 
            // toolMain
            // 
            this.toolMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolMain.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.toolMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButton11,
            this.toolButton12,
            this.toolButton13,
            this.toolButton14,
            this.toolButton15,
            this.toolStripSeparator1,
            this.toolButton21,
            this.toolButton22,
            this.toolButton23,
            this.toolStripSeparator2,
            this.toolButton31,
            this.toolButton32,
            this.toolStripSeparator3,
            this.toolButton41});
            this.toolMain.Location = new System.Drawing.Point(3, 72);
            this.toolMain.Margin = new System.Windows.Forms.Padding(3);
            this.toolMain.Name = "toolMain";
            this.toolMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolMain.Size = new System.Drawing.Size(794, 27);
            this.toolMain.TabIndex = 13;
            // 
            // toolButton11
            // 
            this.toolButton11.Checked = true;
            this.toolButton11.CheckOnClick = true;
            this.toolButton11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton11.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Open;
            this.toolButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton11.Name = "toolButton11";
            this.toolButton11.Size = new System.Drawing.Size(24, 24);
            this.toolButton11.Text = "打开配置文件";
            this.toolButton11.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolButton12
            // 
            this.toolButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton12.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Datebase;
            this.toolButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton12.Name = "toolButton12";
            this.toolButton12.Size = new System.Drawing.Size(24, 24);
            this.toolButton12.Text = "标准配方";
            this.toolButton12.Click += new System.EventHandler(this.标准配方ToolStripMenuItem1_Click);
            // 
            // toolButton13
            // 
            this.toolButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton13.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Datebase;
            this.toolButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton13.Name = "toolButton13";
            this.toolButton13.Size = new System.Drawing.Size(24, 24);
            this.toolButton13.Text = "客户配方";
            this.toolButton13.Click += new System.EventHandler(this.客户配方ToolStripMenuItem1_Click);
            // 
            // toolButton14
            // 
            this.toolButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton14.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Datebase;
            this.toolButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton14.Name = "toolButton14";
            this.toolButton14.Size = new System.Drawing.Size(24, 24);
            this.toolButton14.Text = "历史配方";
            this.toolButton14.Click += new System.EventHandler(this.历史配方ToolStripMenuItem1_Click);
            // 
            // toolButton15
            // 
            this.toolButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton15.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Save;
            this.toolButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton15.Name = "toolButton15";
            this.toolButton15.Size = new System.Drawing.Size(24, 24);
            this.toolButton15.Text = "保存";
            this.toolButton15.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolButton21
            // 
            this.toolButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton21.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Order;
            this.toolButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton21.Name = "toolButton21";
            this.toolButton21.Size = new System.Drawing.Size(24, 24);
            this.toolButton21.Text = "正向依次分配";
            this.toolButton21.Click += new System.EventHandler(this.正向依次分配ToolStripMenuItem_Click);
            // 
            // toolButton22
            // 
            this.toolButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton22.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Deorder;
            this.toolButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton22.Name = "toolButton22";
            this.toolButton22.Size = new System.Drawing.Size(24, 24);
            this.toolButton22.Text = "逆向依次分配";
            this.toolButton22.Click += new System.EventHandler(this.逆向依次分配ToolStripMenuItem_Click);
            // 
            // toolButton23
            // 
            this.toolButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton23.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.hand;
            this.toolButton23.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton23.Name = "toolButton23";
            this.toolButton23.Size = new System.Drawing.Size(24, 24);
            this.toolButton23.Text = "手动分配";
            this.toolButton23.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // toolButton31
            // 
            this.toolButton31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton31.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Disenable;
            this.toolButton31.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton31.Name = "toolButton31";
            this.toolButton31.Size = new System.Drawing.Size(24, 24);
            this.toolButton31.Text = "桶禁用";
            this.toolButton31.Click += new System.EventHandler(this.此桶禁用ToolStripMenuItem_Click);
            // 
            // toolButton32
            // 
            this.toolButton32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton32.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Enable;
            this.toolButton32.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton32.Name = "toolButton32";
            this.toolButton32.Size = new System.Drawing.Size(24, 24);
            this.toolButton32.Text = "桶启用";
            this.toolButton32.Click += new System.EventHandler(this.此桶启用ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // toolButton41
            // 
            this.toolButton41.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton41.Image = global::SollaTra.Tool.AllotCansColor.Properties.Resources.Help;
            this.toolButton41.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton41.Name = "toolButton41";
            this.toolButton41.Size = new System.Drawing.Size(24, 24);
            this.toolButton41.Visible = false;
            this.toolButton41.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // gpBarrel
            // 
            this.gpBarrel.BackColor = System.Drawing.Color.Transparent;
            this.gpBarrel.Controls.Add(this.dataGridView1);
            this.gpBarrel.Dock = System.Windows.Forms.DockStyle.Left;
            this.gpBarrel.Location = new System.Drawing.Point(3, 99);
            this.gpBarrel.Margin = new System.Windows.Forms.Padding(6);
            this.gpBarrel.Name = "gpBarrel";
            this.gpBarrel.Padding = new System.Windows.Forms.Padding(3, 6, 3, 2);
            this.gpBarrel.Size = new System.Drawing.Size(349, 498);
            this.gpBarrel.TabIndex = 14;
            this.gpBarrel.TabStop = false;
            this.gpBarrel.Text = "桶信息";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ContextMenuStrip = this.Menu1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 24);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 32;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(343, 472);
            this.dataGridView1.TabIndex = 9;
            // 
            // gpColorant
            // 
            this.gpColorant.BackColor = System.Drawing.Color.Transparent;
            this.gpColorant.Controls.Add(this.dataGridView2);
            this.gpColorant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpColorant.Location = new System.Drawing.Point(352, 99);
            this.gpColorant.Margin = new System.Windows.Forms.Padding(6);
            this.gpColorant.Name = "gpColorant";
            this.gpColorant.Padding = new System.Windows.Forms.Padding(3, 6, 3, 2);
            this.gpColorant.Size = new System.Drawing.Size(445, 498);
            this.gpColorant.TabIndex = 16;
            this.gpColorant.TabStop = false;
            this.gpColorant.Text = "色浆信息";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView2.ColumnHeadersHeight = 32;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 24);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 32;
            this.dataGridView2.Size = new System.Drawing.Size(439, 472);
            this.dataGridView2.TabIndex = 10;
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseDoubleClick);
            this.dataGridView2.ColumnDividerDoubleClick += new System.Windows.Forms.DataGridViewColumnDividerDoubleClickEventHandler(this.dataGridView2_ColumnDividerDoubleClick);
            this.dataGridView2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_ColumnHeaderMouseClick);
            this.dataGridView2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView2_Scroll);
            this.dataGridView2.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView2_Paint);
            // 
            // AllotCansColor
            // 
            this.AllowResize = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.gpColorant);
            this.Controls.Add(this.gpBarrel);
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.menuMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.MaxBox = true;
            this.MaximizeBox = true;
            this.MinBox = true;
            this.MinimizeBox = true;
            this.Name = "AllotCansColor";
            this.Padding = new System.Windows.Forms.Padding(3, 45, 3, 3);
            this.RectBackLight = new System.Drawing.Rectangle(8, 32, 10, 24);
            this.Text = "色浆分配";
            this.TitleColor = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AllotCansColor_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.Controls.SetChildIndex(this.toolMain, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.gpBarrel, 0);
            this.Controls.SetChildIndex(this.gpColorant, 0);
            this.Menu1.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.gpBarrel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.gpColorant.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip Menu1;
        private System.Windows.Forms.ToolStripMenuItem Menu1_text1;
        private System.Windows.Forms.ToolStripMenuItem Menu1_text2;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 标准配方ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户配方ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 历史配方ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 色浆分配ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 正向依次分配ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 逆向依次分配ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 桶状态ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 禁止ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开启ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于软件信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem11;
        private System.Windows.Forms.ToolStripMenuItem MenuItem111;
        private System.Windows.Forms.ToolStripMenuItem MenuItem112;
        private System.Windows.Forms.ToolStripMenuItem MenuItem113;
        private System.Windows.Forms.ToolStripMenuItem MenuItem12;
        private System.Windows.Forms.ToolStripMenuItem MenuItem13;
        private System.Windows.Forms.ToolStripSeparator MenuItem0;
        private System.Windows.Forms.ToolStripMenuItem MenuItem14;
        private System.Windows.Forms.ToolStripMenuItem MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MenuItem21;
        private System.Windows.Forms.ToolStripMenuItem MenuItem22;
        private System.Windows.Forms.ToolStripMenuItem MenuItem3;
        private System.Windows.Forms.ToolStripMenuItem MenuItem31;
        private System.Windows.Forms.ToolStripMenuItem MenuItem32;
        private System.Windows.Forms.ToolStripMenuItem MenuItem4;
        private System.Windows.Forms.ToolStripMenuItem MenuItem41;
        private System.Windows.Forms.ToolStripButton toolButton11;
        private System.Windows.Forms.ToolStripButton toolButton15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolButton21;
        private System.Windows.Forms.ToolStripButton toolButton22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolButton32;
        private System.Windows.Forms.ToolStripButton toolButton31;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolButton41;
        private System.Windows.Forms.ToolStripButton toolButton12;
        private System.Windows.Forms.ToolStripButton toolButton13;
        private System.Windows.Forms.ToolStripButton toolButton14;
        private System.Windows.Forms.ToolStripMenuItem MenuItem23;
        private System.Windows.Forms.ToolStripButton toolButton23;
        private System.Windows.Forms.ToolStripMenuItem Menu1_text3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem5;
        private System.Windows.Forms.ToolStripMenuItem MenuItem51;
        private System.Windows.Forms.ToolStripMenuItem MenuItem52;
        private System.Windows.Forms.ToolStripMenuItem MenuItem8;
        private System.Windows.Forms.GroupBox gpBarrel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox gpColorant;
        private System.Windows.Forms.DataGridView dataGridView2;
    }
}
