/*
 * Lets the user choose which colorant each canister of a dispenser holds. Colorants are listed in
 * dataGridView2, taken from Config\ComponentConfig.xml under the startup directory's parent when
 * that file exists and from the standard colorant database otherwise. Opening a .CCA driver file
 * builds the canister and channel objects, fills dataGridView1 with one row per canister and reads
 * the fill-offset settings. The allotment and enable/disable methods change only grid cells,
 * record the affected canister ids in CAN_ID and set SaveConfig. TubColors_Save then copies the
 * grid into the canister objects, rewrites ColorantConfig.xml and applies the pending fill offset
 * and purge interval.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;

using SollaTra.Tint;

namespace SollaTra.Tool.AllotCansColor
{
	public partial class AllotCansColor : FrmBaseChild2
	{
        /// <summary>
        /// Path of the opened driver file, or null when none is open; the fill-side menu items and
        /// viewDelayTime treat null as "no file yet".
        /// </summary>
        private static String pathFile = null;
        /// <summary>
        /// In-memory XML of the driver file, loaded by toolStripButton2_Click and reloaded by
        /// viewDelayTime, and read for the canister count and the FillOffset and PurgeInterVal
        /// nodes.
        /// </summary>
        private static XmlDocument findElement = new XmlDocument();
        /// <summary>
        /// Receives ComponentConfig.xml in Xml_ColorsView and stays bound to dataGridView2 as its
        /// data source.
        /// </summary>
        private DataSet DataColors = new DataSet();

        /// <summary>
        /// Canister count read from DriverInfo/Canisters, the base for leftAddColor and
        /// RightAddColor.
        /// </summary>
        private int canCount = 0;
        
        /// <summary>
        /// Canister ids (1-based) whose CurrentAmount TubColors_Save resets to zero; cleared after
        /// a successful save.
        /// </summary>
        private ArrayList CAN_ID = new System.Collections.ArrayList();
        /// <summary>
        /// Fill-offset values for the left and right fill side, computed when a driver file is
        /// opened and compared with the file's FillOffset to decide which side menu item is
        /// checked.
        /// </summary>
        public static int leftAddColor = 0;
        public static int RightAddColor = 0;
        /// <summary>
        /// Unsaved-changes flag shared by every instance; set by allotment, enable/disable, side
        /// changes and the settings dialog, cleared only by a successful save, and checked when the
        /// form closes.
        /// </summary>
        private static Boolean SaveConfig = false;
        /// <summary>
        /// Canister and channel objects of the opened driver file; static so the static
        /// setDelayTime can apply settings to them.
        /// </summary>
        private static CanisterContorls TubControls = null;
        private static ChannelContorls channels = null;

        /// <summary>
        /// Source of every displayed text; its TubOption and MuItem31_Text values double as the
        /// markers that flag a canister row as disabled.
        /// </summary>
        Language Lang = new Language();

        //初始化
        public AllotCansColor()
        {
            // Set before InitializeComponent so layout is not scaled while the controls are
            // created.
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            // One renderer instance is shared by the menu bar and the tool bar so both draw alike.
            CustomToolStripRenderer render = new CustomToolStripRenderer();
            render.IsDrawBlend = true;
            render.ArrowDirection = CustomToolStripRenderer.State.Left;
            this.menuMain.Renderer = render;
            this.toolMain.Renderer = render;

            ToolTip tp = new ToolTip();
            
            // Applies the configured font before the texts below are assigned.
            this.InitFonts();

            // Replaces the designer's fixed captions with texts from Language; the tool buttons
            // and context items reuse the menu item texts for the same commands.
            this.Text = Lang.MuItem2_Text;
            this.gpBarrel.Text = Lang.GroupBox1_Text;
            this.gpColorant.Text = Lang.GroupBox2_Text;
            
            MenuItem1.Text = Lang.MuItem1_Text;
            MenuItem11.Text = Lang.MuItem11_Text;
            MenuItem111.Text = Lang.MuItem111_Text;
            MenuItem112.Text = Lang.MuItem112_Text;
            MenuItem113.Text = Lang.MuItem113_Text;
            MenuItem12.Text = Lang.MuItem12_Text;
            MenuItem13.Text = Lang.MuItem13_Text;
            MenuItem14.Text = Lang.MuItem14_Text;
            MenuItem2.Text = Lang.MuItem2_Text;
            MenuItem21.Text = Lang.MuItem21_Text;
            MenuItem22.Text = Lang.MuItem22_Text;
            MenuItem23.Text = Lang.MuItem23_Text;
            MenuItem3.Text = Lang.MuItem3_Text;
            MenuItem31.Text = Lang.MuItem31_Text;
            MenuItem32.Text = Lang.MuItem32_Text;
            MenuItem4.Text = Lang.MuItem4_Text;
            MenuItem41.Text = Lang.MuItem41_Text;
            MenuItem5.Text = Lang.MuItem5_Text;
            MenuItem51.Text = Lang.MuItem51_Text;
            MenuItem52.Text = Lang.MuItem52_Text;
            MenuItem8.Text = Lang.Config_Title;
            toolButton11.Text = Lang.ToolButton11_Text;
            toolButton12.Text = Lang.MuItem111_Text;
            toolButton13.Text = Lang.MuItem112_Text;
            toolButton14.Text = Lang.MuItem113_Text;
            toolButton15.Text = Lang.MuItem13_Text;
            toolButton21.Text = Lang.MuItem21_Text;
            toolButton22.Text = Lang.MuItem22_Text;
            toolButton23.Text = Lang.MuItem23_Text;
            toolButton31.Text = Lang.ToolButton31_Text;
            toolButton32.Text = Lang.ToolButton32_Text;
            toolButton41.Text = Lang.MuItem41_Text;
            Menu1_text1.Text = Lang.ToolButton31_Text;
            Menu1_text2.Text = Lang.ToolButton32_Text;
            Menu1_text3.Text = Lang.MuItem2_Text;

            // The designer checks the left side; both are cleared so neither side shows as chosen
            // until iniColorPosition reads an opened driver file.
            this.MenuItem51.Checked = false;
            this.MenuItem52.Checked = false;

        }
        // 初始化窗体字体
        private void InitFonts()
        {
            // Any failure reading the application configuration is ignored and the designer font
            // stays.
            try
            {
                // Reads the general settings and applies the configured font name to this form's
                // controls.
                ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                appConfig.GetGeneralConfig();
                SollaTra.Systems.PublicManager.Publics.SetFontToControl(this, appConfig.General_App_FontName);
            }
            catch { }
        }

		//加载方式-启动程序时
		private void Form1_Load(object sender, System.EventArgs e)
		{
            // Path.GetDirectoryName of the startup path is its parent folder, so the file is
            // looked for in a Config folder beside the program folder.
            if (File.Exists(Path.GetDirectoryName(Application.StartupPath) + "\\Config\\ComponentConfig.xml"))
            {
                // With a colorant file present the database menu and its three tool buttons are
                // hidden, so the list comes only from that file.
                MenuItem11.Visible = false;
                toolButton12.Visible = false;
                toolButton13.Visible = false;
                toolButton14.Visible = false;
                Xml_ColorsView();
            }
            else
            {
               Database_ColorsView(DataBaseType.Standard);// 显示标准色浆库
            }
		}

		//显示色浆信息-database-标准库,客户库,历史库
		private void Database_ColorsView(DataBaseType  Sqlcon)
		{
            // Any failure while loading or configuring the columns ends in the database-connection
            // error message.
            try
            {
                // Clearing the columns first removes the added check column and renamed columns of
                // a previous load before rebinding.
                this.dataGridView2.Columns.Clear();

                //调用色浆数据服务
                ComponentBusiness component = new ComponentBusiness(Sqlcon);
                // Fetches the components whose KIND equals "0" from the chosen database.
                ComponentData componentInfo = component.GetComponentByKey(ComponentBusiness.KeyOfComponent.KIND, "0");
                
                //显示数据
                this.dataGridView2.DataSource = componentInfo;
                this.dataGridView2.DataMember = componentInfo.Tables[0].TableName;

                // All column lookups up to the renaming below use the field names, because once a
                // column is renamed a lookup by its field name no longer finds it.
                this.dataGridView2.Columns[ComponentData.PKID_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.COMPATIBILITY_GROUP_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.COMPONENT_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.KIND_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.NOTE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.PKID_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.PRICE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.PRIORITY_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.PRODUCT_ID_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.PRODUCT_NAME_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.SURCHARGE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD].Visible = false;
                this.dataGridView2.Columns[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD].Visible = false;

                this.dataGridView2.Columns[ComponentData.RGB_FIELD].HeaderText = Lang.DataGridView2_headerText1;
                this.dataGridView2.Columns[ComponentData.CODE_FIELD].HeaderText = Lang.DataGridView2_headerText2;
                this.dataGridView2.Columns[ComponentData.NAME_FIELD].HeaderText = Lang.DataGridView2_headerText3;
                this.dataGridView2.Columns[ComponentData.DENSITY_FIELD].HeaderText = Lang.DataGridView2_headerText4;

                // Unbound check column that Checked_Colors ticks for colorants already placed in a
                // canister.
                DataGridViewCheckBoxColumn dr = new DataGridViewCheckBoxColumn();
                dr.HeaderText = Lang.DataGridView2_headerText5;
                dr.Name = "checked";
                dataGridView2.Columns.Add(dr);

                // Puts the colour swatch column first; DrawCell paints its swatches in the
                // leftmost column of the grid.
                this.dataGridView2.Columns[ComponentData.RGB_FIELD].DisplayIndex = 0;
                this.dataGridView2.Columns[ComponentData.CODE_FIELD].DisplayIndex = 1;
                this.dataGridView2.Columns[ComponentData.NAME_FIELD].DisplayIndex = 2;
                this.dataGridView2.Columns[ComponentData.DENSITY_FIELD].DisplayIndex = 3;
                this.dataGridView2.Columns["checked"].DisplayIndex = 4;

                // Renamed to the same names Xml_ColorsView uses, so DrawCell, Checked_Colors and
                // the allotment methods find RGB, CODE, NAME and DENSITY for either source.
                this.dataGridView2.Columns[ComponentData.RGB_FIELD].Name = "RGB";
                this.dataGridView2.Columns[ComponentData.CODE_FIELD].Name = "CODE";
                this.dataGridView2.Columns[ComponentData.NAME_FIELD].Name = "NAME";
                this.dataGridView2.Columns[ComponentData.DENSITY_FIELD].Name = "DENSITY";

                // Preselects the code cell of the first colorant when the list is not empty.
                if (dataGridView2.Rows.Count > 0)
                {
                    this.dataGridView2["CODE", 0].Selected = true;
                }

                // Ticks colorants already held by a canister row; before a driver file is open
                // dataGridView1 has no rows, so all stay unticked.
                Checked_Colors();
            }
            catch (Exception)
            {
                MessageBox.Show(Lang.DatabaseCon_Error, Lang.Message_Option, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // 显示色浆信息-配置文件-xml
        private void Xml_ColorsView()
        {
            // Any error reading the file or finding an expected column is shown as its raw
            // exception message.
            try
            {
                string path = Path.GetDirectoryName(Application.StartupPath);

                // The file must hold a Component table with columns ComponentCode, ComponentName,
                // Density, RGB, PRI and ComponentIndex, all looked up by name below.
                DataColors.ReadXml(path + "\\Config\\ComponentConfig.xml");

                dataGridView2.Columns.Clear();
                dataGridView2.DataSource = DataColors;
                dataGridView2.DataMember = "Component";

                DataGridViewCheckBoxColumn dr = new DataGridViewCheckBoxColumn();
                dr.HeaderText = Lang.DataGridView2_headerText5;
                dr.Name = "checked";
                dataGridView2.Columns.Add(dr);
                
                // Renamed first, so the later steps use the shared names RGB, CODE, NAME and
                // DENSITY.
                this.dataGridView2.Columns["ComponentCode"].Name = "CODE";
                this.dataGridView2.Columns["ComponentName"].Name = "NAME";
                this.dataGridView2.Columns["Density"].Name = "DENSITY";
                this.dataGridView2.Columns["RGB"].Name = "RGB";

                this.dataGridView2.Columns["PRI"].Visible = false;
                this.dataGridView2.Columns["ComponentIndex"].Visible = false;

                this.dataGridView2.Columns["RGB"].DisplayIndex = 0;
                this.dataGridView2.Columns["CODE"].DisplayIndex = 1;
                this.dataGridView2.Columns["NAME"].DisplayIndex = 2;
                this.dataGridView2.Columns["DENSITY"].DisplayIndex = 3;
                this.dataGridView2.Columns["checked"].DisplayIndex = 4;

                this.dataGridView2.Columns["RGB"].HeaderText = Lang.DataGridView2_headerText1;
                this.dataGridView2.Columns["CODE"].HeaderText = Lang.DataGridView2_headerText2;
                this.dataGridView2.Columns["NAME"].HeaderText = Lang.DataGridView2_headerText3;
                this.dataGridView2.Columns["DENSITY"].HeaderText = Lang.DataGridView2_headerText4;

                if (dataGridView2.Rows.Count > 0)
                {
                    this.dataGridView2["CODE", 0].Selected = true;
                }

                Checked_Colors();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //显示色浆颜色-自绘
        private void DrawCell()
        {
            // Swatches are drawn directly on the grid surface rather than in cell painting, so
            // Paint and Scroll both call this to draw them again.
            try
            {
                // Draws one swatch for each displayed row, counting from the first row scrolled
                // into view; the true argument counts partially visible rows too.
                int num = this.dataGridView2.FirstDisplayedScrollingRowIndex;
                for (int i = 0; i < this.dataGridView2.DisplayedRowCount(true); i++)
                {
                    // A fresh Graphics is created and disposed for each row.
                    Graphics g = this.dataGridView2.CreateGraphics();
                    GraphicsPath gp = new GraphicsPath();

                    // R, G and B stay zero, a black swatch, if the RGB value is missing, not
                    // numeric or its row index is out of range.
                    int R = 0;
                    int G = 0;
                    int B = 0;
                    try
                    {
                        // The integer packs red in the low byte, green in the next and blue above;
                        // for 660510 = 10*65536 + 20*256 + 30 this gives R = 30, B = 10 and G =
                        // (660510 - 655360 - 30) / 256 = 20.
                        R = (Convert.ToInt32(this.dataGridView2["RGB", i + num].Value) % 256);
                        B = Convert.ToInt32(this.dataGridView2["RGB", i + num].Value) / 65536;
                        G = (Convert.ToInt32(this.dataGridView2["RGB", i + num].Value) - (B) * 65536 - R) / 256;
                    }
                    catch (Exception)
                    {
                        
                    }
                    SolidBrush Brush = new SolidBrush(Color.FromArgb(255, R, G, B));


                    // Width, height and X come from the first displayed row's RGB cell, since
                    // every row has the same size.
                    float RectLength = this.dataGridView2["RGB", num].Size.Width;
                    float RectHight = this.dataGridView2["RGB", num].Size.Height;
                    float RectX = this.dataGridView2["RGB", num].ContentBounds.X;
                    // Steps down one row height per row, with (i + 1) skipping a header of the
                    // same height, plus 8 pixels; for i = 0 and a 32-pixel height the swatch
                    // starts about 40 pixels below the cell's content top.
                    float RectY = this.dataGridView2["RGB", num].ContentBounds.Y + (i + 1) * RectHight + 8;
                    // The height is shrunk by one pixel only after Y is computed, so each swatch
                    // ends just above the next row's swatch.
                    RectHight = this.dataGridView2["RGB", num].Size.Height - 1;

                    // The four lines close a rectangle path that FillPath fills with the row's
                    // colour.
                    gp.AddLine(RectX, RectY, RectX + RectLength, RectY);
                    gp.AddLine(RectX + RectLength, RectY, RectX + RectLength, RectY + RectHight);
                    gp.AddLine(RectX + RectLength, RectY + RectHight, RectX, RectY + RectHight);
                    gp.AddLine(RectX, RectY + RectHight, RectX, RectY);

                    g.FillPath(Brush, gp);
                    g.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region 目录菜单
        //菜单目录-打开配置文件
        private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			// Starts in the Dispenser folder beside the program folder and lists only .CCA driver
			// files.
			OpenFileDialog pathDialog=new OpenFileDialog();
			pathDialog.InitialDirectory=Directory.GetParent(Application.StartupPath).ToString()+@"\Dispenser";
			pathDialog.Filter="CCA|*.CCA";
			if(pathDialog.ShowDialog()==DialogResult.OK)
			{
                // Stays zero if opening fails early, so TubColors then builds an empty canister
                // list.
                int TubNum = 0;
                try
                {
                    string filePath = pathDialog.FileName.ToString();

                    DriverFile df = DriverFile.Instance(filePath);
                    // Canister and channel objects are both built from the chosen file and
                    // initialised before CanisterCount is read.
                    TubControls = new CanisterContorls(filePath);
                    channels = new ChannelContorls(filePath);
                    
                    channels.InitChannels();
                    TubControls.InitCanisters();

                    TubNum = TubControls.CanisterCount;
                    pathFile = pathDialog.FileName.ToString();
                    // The same file is also loaded as plain XML for the nodes read here and by
                    // iniColorPosition and viewDelayTime.
                    AllotCansColor.findElement.Load(pathFile);

                    string AddColorPath = "DriverInfo/Canisters";

                    // Throws when the Canisters node is missing or not an integer, which lands in
                    // the read-error message below.
                    canCount = int.Parse(AllotCansColor.findElement.SelectSingleNode(AddColorPath).InnerText.ToString());

                    // Left offset is a quarter of the count and right is the count less the
                    // quarter and the remainder; 16 canisters give 4 and 12, 18 give 4 and 18 - 4
                    // - 2 = 12.
                    leftAddColor = canCount / 4;
                    RightAddColor = canCount - leftAddColor - (canCount % 4);

                    // Checks the side menu item that matches the file's current FillOffset.
                    iniColorPosition();
                }
                catch (Exception)
                {
                    MessageBox.Show(Lang.ConfigRead_Error, Lang.Message_Option, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

			    // Runs even after a read error, with whatever canister count was obtained.
			    TubColors(TubNum);
                // Sorting is switched off so row index i keeps meaning canister i + 1, which
                // TubColors_Allot relies on when it lists canisters holding the same colorant.
                NoTaxis();
                Checked_Colors();
			}
		}
        //桶编辑-根据桶数量生成栏目
        private void TubColors(int TubNum)
        {
            // Builds a fresh table of canister number, colorant code and density, replacing any
            // earlier list.
            DataTable ColorTable = new DataTable("Tub");
            ColorTable.Columns.Add("Tubnumber", typeof(string)).MaxLength = 10;
            ColorTable.Columns.Add("ColorCode", typeof(string)).MaxLength = 50;
            ColorTable.Columns.Add("ColorDensity", typeof(string)).MaxLength = 50;

            DataSet DataTub = new DataSet();
            DataTub.Tables.Add(ColorTable);

            // Rows are numbered 1 to TubNum, matching canister ids that start at 1.
            for (int i = 0; i < TubNum; i++)
            {
                DataRow DR = DataTub.Tables["Tub"].NewRow();
                DR["Tubnumber"] = i + 1;
                DataTub.Tables["Tub"].Rows.Add(DR);
            }

            this.dataGridView1.DataSource = DataTub;
            this.dataGridView1.DataMember = "Tub";
            this.dataGridView1.Columns["Tubnumber"].HeaderText = Lang.DataGridView1_headerText1;
            this.dataGridView1.Columns["ColorCode"].HeaderText = Lang.DataGridView2_headerText2;
            this.dataGridView1.Columns["ColorDensity"].HeaderText = Lang.DataGridView2_headerText4;

            try
            {
                // Each row is matched to the canister with the same id; the first match ends the
                // inner search.
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    foreach (CanisterContorl cc in TubControls)
                    {
                        if (Convert.ToInt32(r.Cells["Tubnumber"].Value) == cc.CanisterId)
                        {
                            // A disabled canister gets the two marker texts that every other
                            // method checks to skip or keep disabled rows.
                            if (cc.Disabled == 1)
                            {
                                r.Cells["ColorCode"].Value = Lang.TubOption;
                                r.Cells["ColorDensity"].Value = Lang.MuItem31_Text;
                            }
                            else
                            {
                                // A canister with no colorant keeps an empty code and a cleared
                                // density.
                                if (cc.ComponentId.Length == 0)
                                {
                                    r.Cells["ColorDensity"].Value = null;
                                }
                                else
                                {
                                    r.Cells["ColorCode"].Value = cc.ComponentId;
                                    r.Cells["ColorDensity"].Value = cc.ComponentDensity;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Lang.ConfigRead_Error, Lang.Message_Option, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //桶编辑-桶启用
        private void Tub_Enabled()
        {
            // Works on every selected canister row; rows that are not disabled are left alone.
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                int r = dataGridView1.SelectedRows[i].Index;
                // Only rows carrying a disabled marker are cleared and marked for saving. Enabled
                // rows keep their colorant and level.
                if (dataGridView1["ColorCode", r].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", r].Value.ToString() == Lang.MuItem31_Text)
                {
                    dataGridView1["ColorCode", r].Value = null;
                    dataGridView1["ColorDensity", r].Value = null;
                    if (!CAN_ID.Contains(Convert.ToInt32(dataGridView1["Tubnumber", r].Value)))
                        CAN_ID.Add(Convert.ToInt32(dataGridView1["Tubnumber", r].Value));
                    SaveConfig = true;
                }
            }

            // Refreshes the colorant ticks, since the cleared rows no longer hold a colorant.
            Checked_Colors();
        }
        //桶编辑-桶禁用
        private void Tub_Disenabled()
        {
            // Overwrites each selected row with the disabled markers, dropping any colorant it
            // held.
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                int r = dataGridView1.SelectedRows[i].Index;


                dataGridView1["ColorCode", r].Value = Lang.TubOption;
                dataGridView1["ColorDensity", r].Value = Lang.MuItem31_Text;

            }

            Checked_Colors();
            // Type 0 records the selected canister ids for a zeroed amount and marks the form
            // unsaved.
            Save_Canid(0);
        }
        //手动分配
        private void TubColors_Allot()
        {
            // Runs only when a colorant is current and a canister row has its current cell
            // selected; deselecting that cell, as dataGridView2_ColumnDividerDoubleClick does,
            // blocks allotment.
            if (this.dataGridView2.CurrentCell != null && this.dataGridView2.SelectedCells != null && (this.dataGridView1.Rows.Count > 0 && this.dataGridView1.CurrentCell.Selected))
            {
                // The colorant to place is taken from the row of dataGridView2's current cell.
                int num = this.dataGridView2.CurrentCell.RowIndex;

                string getColorCode = dataGridView2["CODE", num].Value.ToString();
                string getColorDensity = dataGridView2["DENSITY", num].Value.ToString();

                if (dataGridView1.SelectedRows.Count <= 0)
                {
                    MessageBox.Show(Lang.Message_Text3, Lang.Message_Option);
                }
                else
                {
                    //多行分配
                    if (dataGridView1.SelectedRows.Count > 1)
                    {

                        // Counts disabled rows in the selection; every other selected row gets the
                        // colorant, with no check for the same colorant in other canisters.
                        int i = 0;
                        foreach (DataGridViewRow dgr in dataGridView1.SelectedRows)
                        {
                            if (dgr.Cells["ColorCode"].Value.ToString() == Lang.TubOption || dgr.Cells["ColorDensity"].Value.ToString() == Lang.MuItem31_Text)
                            {
                                i++;
                            }
                            else
                            {
                                dgr.Cells["ColorCode"].Value = getColorCode;
                                dgr.Cells["ColorDensity"].Value = getColorDensity;
                            }
                        }

                        // Only when every selected row is disabled does it warn and stop without
                        // marking anything for saving.
                        if (i == dataGridView1.SelectedRows.Count)
                        {
                            MessageBox.Show(Lang.Message_Text5, Lang.Message_Option);
                            return;
                        }
                    }
                    //单行分配
                    else
                    {
                        // A single selection uses the row of the current cell.
                        int r = dataGridView1.CurrentCell.RowIndex;
                        if (dataGridView1["ColorCode", r].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", r].Value.ToString() == Lang.MuItem31_Text)
                        {
                            MessageBox.Show(Lang.Message_Text5, Lang.Message_Option);
                            return;
                        }
                        else
                        {
                            // Collects 1-based numbers of other canisters already holding this
                            // code; with rows 2 and 5 matching, the question text shows "2 5 " and
                            // Yes still assigns the colorant.
                            List<int> sameValue = new List<int>();
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                if (dataGridView1["ColorCode", i].Value.ToString() == getColorCode && i != r)
                                {
                                    sameValue.Add(i + 1);
                                }
                            }
                            if (sameValue.Count > 0)
                            {
                                string str = "";
                                foreach (int a in sameValue)
                                {
                                    str = str + a.ToString() + " ";
                                }
                                DialogResult result = MessageBox.Show(Lang.Message_Text6 + str + Lang.Message_Text7, Lang.Message_Option, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        dataGridView1["ColorCode", r].Value = getColorCode;
                                        dataGridView1["ColorDensity", r].Value = getColorDensity;
                                        break;
                                    case DialogResult.No:
                                        return;
                                }

                            }
                            else
                            {

                                dataGridView1["ColorCode", r].Value = getColorCode;
                                dataGridView1["ColorDensity", r].Value = getColorDensity;
                            }
                        }
                    }
                }
                // A refused allotment returns above, so the selected canisters are marked for saving
                // only when a colorant was assigned to them.
                Checked_Colors();
                Save_Canid(0);
            }
        }
        //自动分配-正向依次分配
        private void AutoOrder_Allot()
        {
            // Needs a selected canister row like manual allotment, though every non-disabled
            // canister is reassigned, not only the selection.
            if (this.dataGridView2.SelectedCells != null && (this.dataGridView1.Rows.Count > 0 && this.dataGridView1.CurrentCell.Selected))
            {
                int i = 0, r = 0;

                // First empties every canister that is not disabled, so leftovers from an earlier
                // allotment are removed.
                for (r = 0; r < dataGridView1.Rows.Count; r++)
                {
                    if (dataGridView1["ColorCode", r].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", r].Value.ToString() == Lang.MuItem31_Text)
                    {
                        continue;
                    }
                    else
                    {
                        dataGridView1["ColorCode", r].Value = null;
                        dataGridView1["ColorDensity", r].Value = null;
                    }
                }
                // i walks canister rows and r walks colorant rows from the top; a disabled
                // canister advances i while r-- and r++ cancel so the same colorant goes to the
                // next canister.
                r = 0;
                // With 5 canisters, canister 2 disabled and colorants A, B, C, canisters 1, 3 and
                // 4 get A, B and C and the loop stops at r = 3, leaving canister 5 empty.
                while (r < Math.Min(dataGridView1.Rows.Count, dataGridView2.Rows.Count))
                {
                    if (i >= dataGridView1.Rows.Count)
                        break;

                    if (dataGridView1["ColorCode", i].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", i].Value.ToString() == Lang.MuItem31_Text)
                    {
                        i++;
                        r--;
                    }
                    else
                    {
                        dataGridView1["ColorCode", i].Value = dataGridView2["CODE", r].Value;
                        dataGridView1["ColorDensity", i].Value = dataGridView2["DENSITY", r].Value;

                        i++;
                    }
                    r++;
                }
                Checked_Colors();
                // Type 1 marks every canister for a zeroed amount, since all of them may have
                // changed.
                Save_Canid(1);
            }
        }
        //自动分配-逆向依次分配
        private void AutoAntitone_Allot()
        {
            if (dataGridView2.SelectedCells != null && (dataGridView1.Rows.Count > 0 && dataGridView1.CurrentCell.Selected))
            {
                // Same as the forward method except that colorants are taken from the last row
                // upward.
                int i = 0, r = 0;

                for (r = 0; r < dataGridView1.Rows.Count; r++)
                {
                    if (dataGridView1["ColorCode", r].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", r].Value.ToString() == Lang.MuItem31_Text)
                    {
                        continue;
                    }
                    else
                    {
                        dataGridView1["ColorCode", r].Value = null;
                        dataGridView1["ColorDensity", r].Value = null;
                    }
                }
                // r starts at the last colorant; a disabled canister does r++ then r-- so the
                // colorant is kept for the next canister.
                r = dataGridView2.Rows.Count - 1;

                // With colorants A, B, C and four enabled canisters, canisters 1 to 3 get C, B and
                // A, r reaches -1 and canister 4 stays empty.
                while (r >= 0)
                {
                    if (i >= dataGridView1.Rows.Count)
                        break;
                    if (dataGridView1["ColorCode", i].Value.ToString() == Lang.TubOption || dataGridView1["ColorDensity", i].Value.ToString() == Lang.MuItem31_Text)
                    {
                        i++;
                        r++;
                    }
                    else
                    {
                        dataGridView1["ColorCode", i].Value = dataGridView2["CODE", r].Value;
                        dataGridView1["ColorDensity", i].Value = dataGridView2["DENSITY", r].Value;
                        i++;
                    }
                    r--;
                }
                Checked_Colors();
                Save_Canid(1);
            }
        }
        //分配色浆-保存状态
        private void Save_Canid(int type)
        {
            try
            {
                // Type 0 adds the selected canister ids without duplicates; type 1 replaces the
                // list with every id from 1 to CanisterCount.
                switch (type)
                {
                    case 0:
                        foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                        {
                            if (!CAN_ID.Contains(Convert.ToInt32(r.Cells["Tubnumber"].Value)))
                            {
                                CAN_ID.Add(Convert.ToInt32(r.Cells["Tubnumber"].Value));
                            }
                        }
                        break;
                    case 1:
                        CAN_ID.Clear();
                        for (int i = 1; i < TubControls.CanisterCount + 1; i++)
                        {
                            CAN_ID.Add(i);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The unsaved flag is set even when recording the ids failed, and for any other
                // type value.
                SaveConfig = true;
            }
        }
        //保存配色配置文件
        private void TubColors_Save()
        {
            // Nothing is done when no driver file has filled the canister list.
            if (dataGridView1.Rows.Count > 0)
            {
                // Stays true only if both the canister update and the XML write finish; it picks
                // the message and whether CAN_ID and SaveConfig are reset.
                bool b = true;
                try
                {
                    foreach (CanisterContorl cc in TubControls)
                    {
                        // A canister recorded by an edit gets its current amount zeroed, whatever
                        // its row ends up holding.
                        if (CAN_ID.Contains(cc.CanisterId))
                        {
                            cc.CurrentAmount = 0;
                        }
                        foreach (DataGridViewRow r in dataGridView1.Rows)
                        {
                            if (cc.CanisterId == Convert.ToInt32(r.Cells["Tubnumber"].Value))
                            {

                                // An empty code leaves the canister unassigned and enabled with
                                // density 1 and amount 0.
                                if (r.Cells["ColorCode"].Value.ToString().Length == 0)
                                {
                                    cc.ComponentId = null;
                                    cc.ComponentDensity = 1;
                                    cc.CurrentAmount = 0;
                                    cc.Disabled = 0;
                                }
                                else
                                {

                                    // The disabled marker gives a canister with no colorant,
                                    // density 1, amount 0 and Disabled = 1.
                                    if (r.Cells["ColorCode"].Value.ToString() == Lang.TubOption)
                                    {
                                        cc.ComponentId = null; ;
                                        cc.ComponentDensity = 1;
                                        cc.CurrentAmount = 0;
                                        cc.Disabled = 1;
                                    }
                                    else
                                    {
                                        cc.ComponentId = r.Cells["ColorCode"].Value.ToString();

                                        // A density that is not numeric throws here and is
                                        // reported by the outer catch as a configuration edit
                                        // error.
                                        float d = Convert.ToSingle(r.Cells["ColorDensity"].Value.ToString());

                                        // Rounded to three decimals; a cell reading 1.23456 is
                                        // stored as 1.235.
                                        cc.ComponentDensity = Math.Round(d, 3);

                                        cc.Disabled = 0;

                                    }
                                }
                                break;
                            }

                        }       
                    }

                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        DataSet DSColor = new DataSet();

                        // Colorant list written beside ComponentConfig.xml, in the Config folder
                        // of the program folder's parent.
                        string XmlPaths = Directory.GetParent(Application.StartupPath).ToString() + "\\Config\\ColorantConfig.xml";

                        // A missing file is first created with one sample Info row, so reading it
                        // infers the Can, Color and Density columns of the info table.
                        if (!File.Exists(XmlPaths))
                        {
                            xmlDoc.LoadXml("<?xml version='1.0' encoding='utf-8'?><ColorantConfig><Info><Can>1</Can><Color>1</Color><Density>1</Density></Info></ColorantConfig>");
                            xmlDoc.Save(XmlPaths);
                        }

                        DSColor.ReadXml(XmlPaths, XmlReadMode.InferSchema);

                        // Existing rows are dropped; the file is rewritten with one row per
                        // canister in grid order.
                        DSColor.Tables["info"].Clear();


                        foreach (DataGridViewRow r in dataGridView1.Rows)
                        {
                            DataRow DRC = DSColor.Tables["info"].NewRow();

                            DRC["Can"] = r.Cells["Tubnumber"].Value.ToString();

                            // Empty and disabled canisters are both written with an empty colour
                            // and density.
                            if (r.Cells["ColorCode"].Value.ToString() != "" && r.Cells["ColorCode"].Value.ToString() != Lang.TubOption)
                            {
                                DRC["Color"] = r.Cells["ColorCode"].Value.ToString();
                                DRC["Density"] = r.Cells["ColorDensity"].Value.ToString();
                            }
                            else
                            {
                                DRC["Color"] = "";
                                DRC["Density"] = "";
                            }

                            DSColor.Tables["info"].Rows.Add(DRC);
                        }

                        DSColor.WriteXml(XmlPaths);

                        // Pending fill offset and purge interval exist only after a side menu item
                        // or the settings dialog filled Config.configSets; they are applied to the
                        // canister and channel objects here.
                        if (Config.configSets.Count > 0)
                        {
                            setDelayTime(Config.configSets);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A write failure shows its raw message and leaves the unsaved state in
                        // place for another try.
                        b = false;
                        MessageBox.Show(ex.Message);
                    }

                }
                catch (Exception)
                {
                    b = false;
                    MessageBox.Show(Lang.ConfigEdit_Error, Lang.Message_Option, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // On success the recorded ids are cleared and SaveConfig goes false, which
                    // also lets the closing handler proceed.
                    if (b)
                    {
                        MessageBox.Show(Lang.Message_Text1);
                        CAN_ID.Clear();
                        SaveConfig = false;

                    }
                    else
                    {
                        MessageBox.Show(Lang.Message_Text2);
                    }
                }
            }
        }
        #endregion
        //处理单尖一次被选中及同时加点,带滚轴
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click that makes column index 8 current moves the current cell to column 2 of the
            // same row.
            if (dataGridView2.Rows.Count > 0)
            {
                if (this.dataGridView2.CurrentCell.ColumnIndex == 8)
                {
                    int num = this.dataGridView2.CurrentCell.RowIndex;
                    this.dataGridView2.CurrentCell = this.dataGridView2[2, num];
                }
            }
        }

        //产生色浆行的造型
        private void dataGridView2_Paint(object sender, PaintEventArgs e)
        {
            // Drawing here puts back the swatches that every grid repaint erases.
            DrawCell();
        }
        //桶编辑-桶禁用
        private void 此桶禁用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tub_Disenabled();
        }
        //桶编辑-桶启用
        private void 此桶启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tub_Enabled();
        }
        //色浆分配
        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Allotment is deferred to timer1_Tick, so it runs after the double-click has been
            // processed rather than inside the grid's mouse event.
            timer1.Start();
        }
        //桶编辑-桶禁用
        private void 禁止ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tub_Disenabled();
        }
        //桶编辑-桶启用
        private void 开启ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tub_Enabled();
        }
        //色浆分配-正向依次分配
        private void 正向依次分配ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoOrder_Allot();
        }
        //色浆分配-逆向依次分配
        private void 逆向依次分配ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoAntitone_Allot();
        }
        //数据库-标准配方
        private void 标准配方ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Database_ColorsView(DataBaseType.Standard);// 显示标准色浆库
        }
        //数据库-客户配方
        private void 客户配方ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Database_ColorsView(DataBaseType.Customer);// 显示客户色浆库
        }
        //数据库-历史配方
        private void 历史配方ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Database_ColorsView(DataBaseType.Dispensed);// 显示历史色浆库
        }
        //文件-关闭
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //帮助-关于
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help help = new Help();
            help.Show();
        }
        //文件-保存
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            TubColors_Save();
        }
        //色浆分配-手动分配
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            TubColors_Allot();
        }
        //色浆分配-手动分配
        private void 色浆分配ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TubColors_Allot();
        }
        //处理被Scroll激活事件
        private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            DrawCell();
        }
        //抑制单击事件只以弹出
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disposed before allotting so its Tick does not fire again.
            this.timer1.Dispose();
            TubColors_Allot();
        }
        //列被双击时鼠标状态复位
        private void dataGridView2_ColumnDividerDoubleClick(object sender, DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                // Clears the selection of the canister grid's current cell, which the allotment
                // methods require to be selected.
                dataGridView1.CurrentCell.Selected = false;
            }
        }
        //色浆库中列头被单击时选中勾选项
        private void dataGridView2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The check column is unbound, so after a header click the ticks are recomputed from
            // the canister codes.
            Checked_Colors();
        }
        //取消排序功能
        private void NoTaxis()
        {
            // Every canister column is made unsortable so rows stay in canister-number order.
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        //自动勾选已分配的色浆
        private void Checked_Colors()
        {
            // All ticks are cleared first, so colorants removed from every canister lose their
            // mark.
            foreach (DataGridViewRow r in dataGridView2.Rows)
            {
                r.Cells["checked"].Value = false;
            }
            foreach (DataGridViewRow r in dataGridView2.Rows)
            {
                foreach (DataGridViewRow s in dataGridView1.Rows)
                {
                    // A colorant is ticked when its trimmed code equals the trimmed code of any
                    // canister row; the first match is enough.
                    if (r.Cells["CODE"].Value.ToString().Trim() == s.Cells["ColorCode"].Value.ToString().Trim())
                    {
                        r.Cells["checked"].Value = true;
                        break;
                    }
                }
            }
        }
        //初始化颜料添加位置
        public void iniColorPosition()
        {
            // A missing FillOffset node throws and is shown as its raw message.
            try
            {
                String path = "DriverInfo/ChannelDefaults/FillOffset";
                // Compares node text with the decimal text of each offset; a match sets the check
                // marks and Config.rbchecked to 1 for left, 2 for right or 0 for neither.
                if (findElement.SelectSingleNode(path).InnerText == leftAddColor.ToString())
                {
                    this.MenuItem51.Checked = true;
                    this.MenuItem52.Checked = false;
                    Config.rbchecked = 1;
                }
                else if (findElement.SelectSingleNode(path).InnerText == RightAddColor.ToString())
                {
                    this.MenuItem51.Checked = false;
                    this.MenuItem52.Checked = true;
                    Config.rbchecked = 2;
                }
                else
                {
                    this.MenuItem51.Checked = false;
                    this.MenuItem52.Checked = false;
                    Config.rbchecked = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //左右侧添加色浆-左侧菜单
        private void MenuItem51_Click(object sender, EventArgs e)
        {
            // Nothing happens until a driver file is open. The check marks and the unsaved flag
            // change, and Save writes the fill offset.
            if (pathFile != null)
            {
                if (!MenuItem51.Checked)
                {
                    MenuItem51.Checked = true;
                    MenuItem52.Checked = false;
                }
                // Only queues the value in Config.configSets; setDelayTime applies it during the
                // next save.
                applyFillOffset(leftAddColor);
                SaveConfig = true;
            }
        }
        //左右侧添加色浆-右侧菜单
        private void MenuItem52_Click(object sender, EventArgs e)
        {
            // Same as the left item but queues the right-side offset.
            if (pathFile != null)
            {
                if (!MenuItem52.Checked)
                {
                    MenuItem51.Checked = false;
                    MenuItem52.Checked = true;
                }
                applyFillOffset(RightAddColor);
                SaveConfig = true;
            }
        }
        //添加色浆位置,保存时写入桶及通道
        private void applyFillOffset(int position)
        {
            // On first use the list is seeded from the driver file: viewDelayTime loads the purge
            // interval, then index 0 gets the offset and index 1 the interval, the layout
            // setDelayTime expects.
            if (Config.configSets.Count == 0)
            {
                viewDelayTime();
                Config.configSets.Add(position.ToString());
                Config.configSets.Add(Config.PurgeInterVal.ToString());
            }
            // Every later call replaces only the fill offset and keeps the stored purge interval.
            Config.configSets[0] = position.ToString();
        }
        //添加色浆位置
        private void addColorPosition(int position)
        {
            try
            {
                // Writes the offset into the in-memory XML, first the channel default and then the
                // FillOffset of Canister1, Canister2 and so on until a numbered node is missing.
                String fillOffsetPath = "DriverInfo/ChannelDefaults/FillOffset";
                findElement.SelectSingleNode(fillOffsetPath).InnerText = position.ToString();
                String canisterFillOffsetPath = "DriverInfo/Canister{0}/FillOffset";
                int i = 1;
                while (findElement.SelectSingleNode(string.Format(canisterFillOffsetPath, i)) != null)
                {
                    findElement.SelectSingleNode(string.Format(canisterFillOffsetPath, i)).InnerText = position.ToString();
                    i++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //读取设置的添加时间
        public static void viewDelayTime()
        {
            // Without an open driver file only Config.readfile is set to false.
            if (pathFile != null)
            {
                try
                {
                    // Reloads the file, replacing any in-memory changes to findElement with the
                    // saved content.
                    AllotCansColor.findElement.Load(pathFile);

                    string fillOffsetPath = "DriverInfo/ChannelDefaults/FillOffset";
                    XmlNode fillOffsetNode = findElement.SelectSingleNode(fillOffsetPath);
                    // Unlike iniColorPosition this compares integers, and sets Config.rbchecked to
                    // 1 for left, 2 for right and 0 otherwise.
                    int fillOffset = Convert.ToInt32(fillOffsetNode.InnerText);

                    if (fillOffset == leftAddColor)
                    {
                        Config.rbchecked = 1;
                    }
                    else if (fillOffset == RightAddColor)
                    {
                        Config.rbchecked = 2;
                    }
                    else
                    {
                        Config.rbchecked = 0;
                    }

                    //读取FC1通道添加间隔时间
                    string purgeIntervalPath = "DriverInfo/Channel1/PurgeInterVal";
                    // The purge interval is read from the first channel only.
                    XmlNode purgeIntervalNode = findElement.SelectSingleNode(purgeIntervalPath);
                    int purgeInterval = Convert.ToInt32(purgeIntervalNode.InnerText);

                    // Only values from 1 to 240 are taken; anything else keeps the earlier
                    // Config.PurgeInterVal.
                    if (purgeInterval > 0 && purgeInterval <= 240)
                    {
                        Config.PurgeInterVal = purgeInterval;
                    }

                    // Set true only when both nodes were read; any missing node or bad number sets
                    // it false.
                    Config.readfile = true;
                }
                catch (Exception)
                {
                    Config.readfile = false;
                }
            }
            else
            {
                Config.readfile = false;
            }
        }
        //设置通道及计算机参数添加时间
        public static void setDelayTime(List<string> configSets)
        {
            // configSets[0] is the fill offset and configSets[1] the purge interval, as laid out
            // by applyFillOffset; a missing entry or non-integer text is shown as its exception
            // message.
            try
            {
                //通道参数应用到所有桶
                foreach (CanisterContorl cc in TubControls)
                {
                    // One fill offset goes to every canister and to the channel set, and one purge
                    // interval to every channel.
                    cc.FillOffset = Convert.ToInt32(configSets[0]);
                }

                foreach (ChannelContorl cc in channels)
                {
                    cc.PurgeInterval = int.Parse(configSets[1]);
                }
                //通道参数应用到计算机参数
                channels.FillOffset = Convert.ToInt32(configSets[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //高级设置
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only OK from the settings dialog marks the form unsaved; any values it stores are
            // applied on the next save.
            Form config = new Config();
            if (config.ShowDialog() == DialogResult.OK)
                SaveConfig = true;
        }
		//关闭系统前的询问
		private void AllotCansColor_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// The question is asked only while changes are pending; with nothing unsaved the
				// form closes without asking.
				if(SaveConfig==true)
				{
					// Yes saves and lets the form close only if the save succeeds. No disposes the form without saving.
					switch(MessageBox.Show(Lang.Message_Text8,Lang.Message_Option,MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						case DialogResult.Yes:
							TubColors_Save();
							e.Cancel = SaveConfig;
							break;
						case DialogResult.No:
							this.Dispose();
							break;
					}
				}
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}
		
	}
}
