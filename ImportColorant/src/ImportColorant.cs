/*
 * Loads a colorant list from an Excel workbook into a grid, lets the user add, edit or delete
 * rows, checks them, and writes them as ComponentConfig.xml in a Config folder beside the
 * program's folder. Reading goes through ExcelToDS: the open button picks a connection string by
 * file extension and calls GetDataSetFromExcel, and the loaded DataSet arrives in
 * ets_dataCompleted. That handler keeps only the table named COLORANT$, reshapes its columns
 * according to PublicValue.RgbColumn and binds it to the grid. The field ds holds that DataSet and
 * every later handler uses it, so the import button and menu items are disabled until a load binds
 * a table. Import runs CheckColorant, copies the rows into a six-column table with AddColumns and
 * serializes it with writeXMLFile, and errors are appended to Log\LogError.txt under the startup
 * folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using Microsoft.Win32;
using SollaTra.ExcelToDS;



namespace ImportColorant
{
    /// <summary>
    /// Main window; its handlers share ets and ds and switch the import button and context menu on
    /// and off as the loading state changes.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Container for designer components such as the context menu; Dispose releases it.
        /// </summary>
        private IContainer components;
        private Button btnReadExcel;
        private DataGridView dataGridView1;
        private Button btnImportDB;
        private GroupBox groupBox2;
        private OpenFileDialog openExcelDlg;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addColorantToolStripMenuItem;
        private ToolStripMenuItem updateColorantToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private SaveFileDialog saveXmlDialog;
        private DataGridViewTextBoxColumn ColorantCode;
        private DataGridViewTextBoxColumn ColorantName;
        private DataGridViewTextBoxColumn Density;
        private DataGridViewTextBoxColumn RGB;

        /// <summary>
        /// 解析Excel文件
        /// </summary>
        private ExcelToDS ets = null;
        /// <summary>
        /// Excel数据集
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// When called from Dispose(), releases the designer container, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: open button, read-only grid with a context menu inside a
        /// group box, and import button. The four grid columns bind by DataPropertyName to
        /// ColorantCode, ColorantName, Density and RGB, the names ets_dataCompleted gives the
        /// table's first four columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnReadExcel = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColorantCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Density = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RGB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addColorantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateColorantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImportDB = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.openExcelDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveXmlDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReadExcel
            // 
            this.btnReadExcel.Location = new System.Drawing.Point(15, 21);
            this.btnReadExcel.Name = "btnReadExcel";
            this.btnReadExcel.Size = new System.Drawing.Size(487, 37);
            this.btnReadExcel.TabIndex = 0;
            this.btnReadExcel.Text = "Open Excel File";
            this.btnReadExcel.UseVisualStyleBackColor = true;
            this.btnReadExcel.Click += new System.EventHandler(this.btnReadExcel_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColorantCode,
            this.ColorantName,
            this.Density,
            this.RGB});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(492, 206);
            this.dataGridView1.TabIndex = 3;
            // 
            // ColorantCode
            // 
            this.ColorantCode.DataPropertyName = "ColorantCode";
            this.ColorantCode.HeaderText = "ColorantCode";
            this.ColorantCode.Name = "ColorantCode";
            this.ColorantCode.ReadOnly = true;
            this.ColorantCode.Width = 120;
            // 
            // ColorantName
            // 
            this.ColorantName.DataPropertyName = "ColorantName";
            this.ColorantName.HeaderText = "ColorantName";
            this.ColorantName.Name = "ColorantName";
            this.ColorantName.ReadOnly = true;
            this.ColorantName.Width = 120;
            // 
            // Density
            // 
            this.Density.DataPropertyName = "Density";
            this.Density.HeaderText = "Density";
            this.Density.Name = "Density";
            this.Density.ReadOnly = true;
            this.Density.Width = 70;
            // 
            // RGB
            // 
            this.RGB.DataPropertyName = "RGB";
            this.RGB.HeaderText = "RGB";
            this.RGB.Name = "RGB";
            this.RGB.ReadOnly = true;
            this.RGB.Width = 120;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addColorantToolStripMenuItem,
            this.updateColorantToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 70);
            // 
            // addColorantToolStripMenuItem
            // 
            this.addColorantToolStripMenuItem.Name = "addColorantToolStripMenuItem";
            this.addColorantToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.addColorantToolStripMenuItem.Text = "&Add Colorant";
            this.addColorantToolStripMenuItem.Click += new System.EventHandler(this.addColorantToolStripMenuItem_Click);
            // 
            // updateColorantToolStripMenuItem
            // 
            this.updateColorantToolStripMenuItem.Name = "updateColorantToolStripMenuItem";
            this.updateColorantToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.updateColorantToolStripMenuItem.Text = "&Update Colorant";
            this.updateColorantToolStripMenuItem.Click += new System.EventHandler(this.updateColorantToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deleteToolStripMenuItem.Text = "&Delete Colorant";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // btnImportDB
            // 
            this.btnImportDB.Location = new System.Drawing.Point(15, 320);
            this.btnImportDB.Name = "btnImportDB";
            this.btnImportDB.Size = new System.Drawing.Size(492, 35);
            this.btnImportDB.TabIndex = 4;
            this.btnImportDB.Text = "Import Colorant";
            this.btnImportDB.UseVisualStyleBackColor = true;
            this.btnImportDB.Click += new System.EventHandler(this.btnImportDB_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Location = new System.Drawing.Point(12, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(498, 226);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Colorant Info";
            // 
            // openExcelDlg
            // 
            this.openExcelDlg.FileName = "openFileDialog1";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 365);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnImportDB);
            this.Controls.Add(this.btnReadExcel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Colorant";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmMain()
        {
            // InitializeComponent must run first because init and the next line touch controls it
            // creates.
            InitializeComponent();
            // Turned off so the grid shows only the four designed columns; otherwise any other
            // column in the bound table would be added too.
            dataGridView1.AutoGenerateColumns = false;
            //通过自定义控件读取Excel表格数据                                   
            init();
            //初始化日志文件夹
            InitLog();
            //初始化配色公共变量
            PublicValue.Ci = new ColorantInfo();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // Import and the three context menu items stay off until ets_dataCompleted binds a
            // table, because their handlers use ds without checking it for null.
            btnImportDB.Enabled = false;
            ets = new ExcelToDS();
            contextMenuStrip1.Items[0].Enabled = false;
            contextMenuStrip1.Items[1].Enabled = false;
            contextMenuStrip1.Items[2].Enabled = false;
            // Both handlers check InvokeRequired and re-invoke themselves on the UI thread when it
            // is true.
            ets.errorMessage += new ExcelToDS.ErrorHandler(ets_errorMessage);
            ets.dataCompleted += new ExcelToDS.DataCompletedHandler(ets_dataCompleted);
        }

        /// <summary>
        /// 创建日志文件夹
        /// </summary>
        private void InitLog()
        {
            // Creates the Log folder under the startup folder if it is missing; writeLog only
            // appends to a file inside it, and File.AppendAllText does not create folders, so the
            // constructor runs this before any logging.
            string ppath = null;
            ppath = Application.StartupPath + "\\Log";
            if (!Directory.Exists(ppath))
            {
                Directory.CreateDirectory(ppath);
            }
        }

        /// <summary>
        /// 写日志记录方法
        /// </summary>
        /// <param name="errorstring">该次需要写入的记录<</param>
        private void writeLog(string errorstring)
        {
            // Each entry is prefixed with the local time in yy-MM-dd HH:mm:ss form inside brackets
            // and ends with CRLF; AppendAllText creates the file on first use.
            string path = null;
            path = Application.StartupPath + "\\Log\\LogError.txt";
            errorstring = "[" + System.DateTime.Now.ToString("yy-MM-dd HH:mm:ss") + "] " + errorstring + "\r\n";
            File.AppendAllText(path, errorstring);
        }
        #endregion

        #region 控件事件处理
        /// <summary>
        /// Read Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadExcel_Click(object sender, EventArgs e)
        {
            // Any exception in the dialogs or connection setup is shown as three message boxes in
            // turn: source, stack trace, then message.
            try
            {
                //选择RGB列数
                FrmRGB frmrgb = new FrmRGB();
                // FrmRGB is shown first and cancelling it aborts before any file is chosen;
                // ets_dataCompleted later reads PublicValue.RgbColumn to decide the column layout.
                if (frmrgb.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                openExcelDlg.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
                if (openExcelDlg.ShowDialog() == DialogResult.OK)
                {
                    // Clears every table's rows from the previous load; the grid, bound to one of
                    // those tables, empties too.
                    if (ds != null)
                    {
                        ds.Clear();
                    }
                    string fileType = Path.GetExtension(openExcelDlg.FileName);
                    // The extension is compared lowercased, so .XLS and .Xlsx are accepted; any
                    // other extension only shows a hint.
                    switch (fileType.ToLower())
                    {
                        case ".xls":
                            {
                                // For .xls, IsRegeditExit looks for this exact key name among the
                                // top-level keys of HKEY_CLASSES_ROOT.
                                string xlsRegeditname = "Microsoft.Jet.OLEDB.4.0";
                                //判断是否已经安装Microsoft.Jet.OLEDB.4.0控件
                                if (IsRegeditExit(xlsRegeditname))
                                {
                                    //更新操作系统注册表
                                    UpdateRegedit();
                                    ets.xlsFileName = openExcelDlg.FileName;
                                    // HDR=YES makes the first sheet row the column headers and
                                    // IMEX=1 reads mixed-type columns as text.
                                    ets.ConString = "Provider=Microsoft.Jet.OleDb.4.0;data source=" + openExcelDlg.FileName + ";" + "Extended Properties='Excel 8.0; HDR=YES; IMEX=1'";
                                    ets.GetDataSetFromExcel();
                                }
                                else
                                {
                                    MessageBox.Show("Microsoft.Jet.OLEDB.4.0 Component not exist! Please Install Component or Excel 2003", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            break;
                        case ".xlsx":
                            {
                                // For .xlsx, IsRegeditExits decides by probing the Office 12.0
                                // Excel engine key under HKEY_LOCAL_MACHINE.
                                string xlsxRegeditName = "Microsoft.Access.OLEDB.10.0";//判断Excel2007组件是否已经安装                       
                                if (IsRegeditExits(xlsxRegeditName))
                                {
                                    UpdateRegedit();//更新OS注册表
                                    ets.xlsFileName = openExcelDlg.FileName;
                                    // Uses the ACE 12.0 provider with Excel 12.0 properties; HDR
                                    // and IMEX match the .xls branch.
                                    ets.ConString = "Provider=Microsoft.ACE.OleDb.12.0;Data Source=" + openExcelDlg.FileName + ";" + "Extended Properties='Excel 12.0;HDR=YES; IMEX=1'";
                                    ets.GetDataSetFromExcel();
                                }
                                else
                                {
                                    MessageBox.Show("Microsoft.Access.OLEDB.10.0 component not exist!Please Install Componet or Excel2007", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            break;
                        default:
                            {
                                MessageBox.Show("Please choose excel file", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                    }
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Source);
                MessageBox.Show(ex.StackTrace);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Turns the loaded DataSet into one bound table named Colorant. It requires exactly one
        /// table named COLORANT$ and drops every other table. It renames the survivor, trims or
        /// rejects columns according to PublicValue.RgbColumn and strips blank rows from the end,
        /// then binds the table and enables the controls. Any early return leaves the controls
        /// disabled, and an exception is logged and reported in one message box.
        /// </summary>
        private void ets_dataCompleted(DataSet data)
        {
            try
            {
                // Calls itself again on the UI thread through Invoke, because the grid and buttons
                // belong to that thread.
                if (this.InvokeRequired)
                {
                    ExcelToDS.DataCompletedHandler dc = new ExcelToDS.DataCompletedHandler(ets_dataCompleted);
                    this.Invoke(dc, new object[] { data });
                }
                else
                {
                    int colorantCount = 0;
                    // The controls are disabled first, so every early return below leaves them
                    // off.
                    btnImportDB.Enabled = false;
                    contextMenuStrip1.Items[0].Enabled = false;
                    contextMenuStrip1.Items[1].Enabled = false;
                    contextMenuStrip1.Items[2].Enabled = false;
                    // From here ds and data refer to the same DataSet, so the code below uses
                    // either name for the same tables.
                    ds = data;
                    for (int m = 0; m < ds.Tables.Count; m++)
                    {
                        // Names are trimmed and uppercased before comparing, so a table named
                        // 'colorant$' also counts; zero matches and two matches both fail the
                        // check below.
                        if (ds.Tables[m].TableName.Trim().ToUpper() == "COLORANT$")
                        {
                            colorantCount++;
                        }
                    }
                    if (colorantCount != 1)
                    {
                        MessageBox.Show("Colorant list not exist!", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (ds.Tables.Count == 1)
                    {
                        if (ds.Tables[0].TableName.Trim().ToUpper() != "COLORANT$")
                        {
                            MessageBox.Show("Colorant list name must 'Colorant'", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // Walks index i, removing each non-matching table in place and stepping
                        // past the match, until one table remains. For tables Sheet1$, COLORANT$,
                        // Sheet2$: Sheet1$ is removed at i=0, COLORANT$ then sits at 0 so i
                        // becomes 1, and Sheet2$ is removed, leaving COLORANT$ at index 0.
                        int i = 0;
                        while (ds.Tables.Count > 1)
                        {
                            if (ds.Tables[i].TableName.Trim().ToUpper() != "COLORANT$")
                            {
                                ds.Tables.Remove(ds.Tables[i]);
                            }
                            else
                            {
                                i += 1;
                            }
                        }
                    }
                    // The survivor is now at index 0, so after this rename Tables["Colorant"] and
                    // Tables[0] name the same table.
                    data.Tables[0].TableName = "Colorant";
                    // Layout 1 is code, name, density and a single RGB column. Fewer than four
                    // columns is rejected, and extra columns are cut from index 4 on: with 7
                    // columns, whatever sits at index 4 is removed three times.
                    if (PublicValue.RgbColumn == 1)
                    {
                        if (ds.Tables["Colorant"].Columns.Count < 4)
                        {
                            MessageBox.Show("The colorant list format error!", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (ds.Tables["Colorant"].Columns.Count > 4)
                        {
                            int remove_col = ds.Tables["Colorant"].Columns.Count - 4;
                            for (int j = 0; j < remove_col; j++)
                            {
                                ds.Tables["Colorant"].Columns.Remove(ds.Tables["Colorant"].Columns[4]);
                            }
                        }
                        // Renaming by position gives the names the grid columns bind to and that
                        // CheckColorant and the add handler look up.
                        data.Tables[0].Columns[0].ColumnName = "ColorantCode";
                        data.Tables[0].Columns[1].ColumnName = "ColorantName";
                        data.Tables[0].Columns[2].ColumnName = "Density";
                        data.Tables[0].Columns[3].ColumnName = "RGB";
                    }
                    // Layout 3 is code, name and density followed by three channel columns at
                    // indexes 3, 4 and 5; columns past index 5 are dropped the same way.
                    if (PublicValue.RgbColumn == 3)
                    {
                        if (ds.Tables["Colorant"].Columns.Count < 6)
                        {
                            MessageBox.Show("The colorant list format error!", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (ds.Tables["Colorant"].Columns.Count > 6)
                        {
                            int remove_col = ds.Tables["Colorant"].Columns.Count - 6;
                            for (int j = 0; j < remove_col; j++)
                            {
                                ds.Tables["Colorant"].Columns.Remove(ds.Tables["Colorant"].Columns[6]);
                            }
                        }
                        data.Tables[0].Columns[0].ColumnName = "ColorantCode";
                        data.Tables[0].Columns[1].ColumnName = "ColorantName";
                        data.Tables[0].Columns[2].ColumnName = "Density";
                        data.Tables[0].Columns[3].ColumnName = "RGB";

                        string value1 = string.Empty, value2 = string.Empty, value3 = string.Empty, tempconvert = string.Empty;
                        // Rows with any blank channel keep column 3 as read. Rows with all three
                        // channels filled must parse as int, or the whole load stops with a hint
                        // and the controls stay off.
                        for (int m = 0; m < ds.Tables["Colorant"].Rows.Count; m++)
                        {
                            value1 = ds.Tables["Colorant"].Rows[m][3].ToString();
                            value2 = ds.Tables["Colorant"].Rows[m][4].ToString();
                            value3 = ds.Tables["Colorant"].Rows[m][5].ToString();
                            if (value1.ToString().Trim() != string.Empty && value2.ToString().Trim() != string.Empty && value3.ToString().Trim() != string.Empty)
                            {
                                if (!isNumber(value1.ToString()) || !isNumber(value2.ToString()) || !isNumber(value3.ToString()))
                                {
                                    MessageBox.Show("RGB not number!", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                // Packs the three channels into one integer with the first channel
                                // lowest: value1 + value2*256 + value3*65536. For example 10, 20,
                                // 30 gives 10 + 5120 + 1966080 = 1971210. The result is stored as
                                // text in column 3.
                                tempconvert = Convert.ToString(int.Parse(value1) + int.Parse(value2) * 256 + int.Parse(value3) * 256 * 256);
                                ds.Tables["Colorant"].Rows[m][3] = tempconvert;
                            }
                        }
                        // Removing index 4 twice drops the second and third channel columns,
                        // because the first removal shifts the third channel into index 4; the
                        // packed value remains in RGB.
                        ds.Tables["Colorant"].Columns.Remove(ds.Tables["Colorant"].Columns[4]);
                        ds.Tables["Colorant"].Columns.Remove(ds.Tables["Colorant"].Columns[4]);
                    }

                    // Deletes blank rows from the bottom up and stops at the first row that has
                    // any non-blank cell, so blank rows in the middle stay. The loop ends at i >
                    // 0, so row 0 is kept even when blank.
                    for (int i = data.Tables[0].Rows.Count - 1; i > 0; i--)
                    {
                        string temp = string.Empty;
                        for (int j = 0; j < data.Tables[0].Columns.Count; j++)
                        {
                            temp = data.Tables[0].Rows[i][j].ToString().Trim() + temp;
                        }
                        if (temp.Trim() == string.Empty)
                        {
                            data.Tables[0].Rows[i].Delete();
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Commits the deletions so the marked rows leave the table before it is bound.
                    data.Tables[0].AcceptChanges();
                    dataGridView1.DataSource = data.Tables[0];
                    btnImportDB.Enabled = true;
                    contextMenuStrip1.Items[0].Enabled = true;
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                writeLog("First Read Excel:" + ex.Message);
                MessageBox.Show("Load excel file error!");
            }


        }

        /// <summary>
        /// Shows error reports from ExcelToDS. Off the UI thread it re-invokes itself there, and
        /// logs and reports if Invoke throws; on the UI thread it logs the message with the same
        /// prefix and shows a generic box.
        /// </summary>
        private void ets_errorMessage(string errorMessage)
        {
            if (this.InvokeRequired)
            {
                ExcelToDS.ErrorHandler eh = new ExcelToDS.ErrorHandler(ets_errorMessage);
                try
                {
                    this.Invoke(eh, new object[] { errorMessage });
                }
                catch (Exception e)
                {
                    writeLog("First Read Excel:" + e.Message);
                    MessageBox.Show("load excel file error!");
                }
            }
            else
            {
                writeLog("First Read Excel:" + errorMessage);
                MessageBox.Show("Load excel file error!");
            }
        }
        /// <summary>
        /// 判断原来是否安装了Microsoft.Jet.OLEDB.4.0控件
        /// </summary>
        /// <param name="name"></param>
        /// <returns>true ：已经安装 false:尚未安装</returns>
        private bool IsRegeditExit(string name)
        {
            // Scans only the top-level subkey names of HKEY_CLASSES_ROOT and returns true on the
            // first exact, case-sensitive match; no match gives false.
            bool isExit = false;
            string[] sSubKeys;
            RegistryKey vLocalKey = Microsoft.Win32.Registry.ClassesRoot;
            sSubKeys = vLocalKey.GetSubKeyNames();
            foreach (string keyName in sSubKeys)
            {
                if (keyName == name)
                {
                    isExit = true;
                    return isExit;
                }
            }
            return isExit;

        }
        /// <summary>
        /// 判断是否安装Excel2007组件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsRegeditExits(string name)
        {

            // Opens the Excel engine key under the Office 12.0 Access Connectivity Engine path. If
            // the key is missing, OpenSubKey returns null and GetSubKeyNames throws, which the
            // catch turns into false; the subkey names read are not used.
            RegistryKey rk = Registry.LocalMachine;

            try
            {
                rk = rk.OpenSubKey(@"SOFTWARE\Microsoft\Office\12.0\Access Connectivity Engine\Engines\Excel");
                string[] strs = rk.GetSubKeyNames();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }


        }
        /// <summary>
        /// 更新注册表，预防出现OLE DB错误，原因是遇到了一个未知错误。
        /// </summary>
        /// <returns>ture:更新成功，false:更新失败</returns>
        private bool UpdateRegedit()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        //判断是否是整型
        private bool isNumber(string value)
        {
            // int.Parse accepts surrounding whitespace and a leading sign but not decimals or
            // values outside the Int32 range, so "12.0" and "3000000000" both give false.
            try
            {
                int.Parse(value);
                return true;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Import path: check, convert, then write the XML. All check messages appear together in
        /// one box and stop the import before any file is touched.
        /// </summary>
        private void btnImportDB_Click(object sender, EventArgs e)
        {
            string msg=CheckColorant();
            if (msg!=string.Empty)
            {
                MessageBox.Show(msg, "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // AddColumns reads Tables[0], the same table CheckColorant just checked as
            // Tables["Colorant"].
            DataTable dtColorant = AddColumns(ds.Tables[0]);
            string ppath = System.Windows.Forms.Application.StartupPath.ToString();
            // Cuts the last segment from the startup folder, so Config is looked up beside it: a
            // program in ...\Tool\bin writes ...\Tool\Config\ComponentConfig.xml. writeXMLFile
            // computes the same path again.
            ppath = ppath.Substring(0, ppath.LastIndexOf(Path.DirectorySeparatorChar));
            //判断Config文件是否存在
            string dirPath=ppath + "\\Config";
            ppath = ppath + "\\Config\\ComponentConfig.xml";
            // The Config folder must already exist, because XmlDocument.Save does not create
            // folders.
            if (!Directory.Exists(dirPath))
            {
                MessageBox.Show("Directory 'Config' not exist", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (File.Exists(ppath))
            {
                // The old file is removed first, and writeXMLFile writes a new document from the
                // table alone, so no earlier entries carry over.
                File.Delete(ppath);
                if (writeXMLFile(dtColorant))
                {
                    MessageBox.Show("Import colorant info successfully", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    MessageBox.Show("Import colorant info error", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (writeXMLFile(dtColorant))
                {
                    MessageBox.Show("Import colorant info successfully", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Write colorant info error", "Hint Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 生成组件数据表
        /// </summary>
        /// <returns></returns>
        private DataTable AddColumns(DataTable dt)
        {
            // Converts the bound table into the six string columns written to XML. It reads
            // columns 0 to 3 by position, so it depends on the layout ets_dataCompleted produced.
            // ComponentIndex counts 1, 2, 3 in row order; a blank density or RGB becomes "0", and
            // PRI is always "0". For example the row (A1, Red, blank, 255) becomes (1, A1, Red, 0,
            // 255, 0).
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add("ComponentIndex", typeof(string));
            dtNew.Columns.Add("ComponentCode", typeof(string));
            dtNew.Columns.Add("ComponentName", typeof(string));
            dtNew.Columns.Add("Density", typeof(string));
            dtNew.Columns.Add("RGB", typeof(string));
            dtNew.Columns.Add("PRI", typeof(string));
            int index = 1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dtNew.NewRow();
                dr[0] = index.ToString();
                dr[1] = dt.Rows[i][0].ToString().Trim();
                dr[2] = dt.Rows[i][1].ToString().Trim();
                if (dt.Rows[i][2].ToString().Trim() == string.Empty)
                {
                    dr[3] = "0";
                }
                else
                {
                    dr[3] = dt.Rows[i][2].ToString().Trim();
                }
                if (dt.Rows[i][3].ToString().Trim() == string.Empty)
                {
                    dr[4] = "0";
                }
                else
                {
                    dr[4] = dt.Rows[i][3].ToString().Trim();
                }
                dr[5] = "0";
                dtNew.Rows.Add(dr);
                index++;
            }
            return dtNew;
        }
        /// <summary>
        /// 写入XML文件
        /// </summary>
        /// <param name="dtT"></param>
        /// <returns></returns>
        private bool writeXMLFile(DataTable dtT)
        {
            // Builds the document in memory: an XML 1.0 declaration, a ComponentConfig root, one
            // Components child, and one Component element per row whose six attributes copy the
            // table's columns in order. Any exception, whether from building or from Save, is
            // logged and reported as false.
            try
            {
                string ppath = System.Windows.Forms.Application.StartupPath.ToString();
                ppath = ppath.Substring(0, ppath.LastIndexOf(Path.DirectorySeparatorChar));
                ppath = ppath + "\\Config\\ComponentConfig.xml";
                XmlDocument doc = new XmlDocument();
                XmlNode xNode = doc.CreateElement("ComponentConfig");
                doc.AppendChild(xNode);
                // The declaration is created after the root and inserted before it, so it ends up
                // as the document's first node.
                XmlDeclaration xnode = doc.CreateXmlDeclaration("1.0", null, null);
                doc.InsertBefore(xnode, xNode);
               
                xNode = doc.CreateElement("Components");
                doc.DocumentElement.AppendChild(xNode);
                for (int i = 0; i < dtT.Rows.Count; i++)
                {
                    XmlNode x_node = doc.CreateElement("Component");
                    XmlAttribute x_index = doc.CreateAttribute("ComponentIndex");
                    x_index.Value = dtT.Rows[i][0].ToString().Trim();
                    x_node.Attributes.Append(x_index);
                    XmlAttribute x_code = doc.CreateAttribute("ComponentCode");
                    x_code.Value = dtT.Rows[i][1].ToString().Trim();
                    x_node.Attributes.Append(x_code);
                    XmlAttribute x_name = doc.CreateAttribute("ComponentName");
                    x_name.Value = dtT.Rows[i][2].ToString().Trim();
                    x_node.Attributes.Append(x_name);
                    XmlAttribute x_density = doc.CreateAttribute("Density");
                    x_density.Value = dtT.Rows[i][3].ToString().Trim();
                    x_node.Attributes.Append(x_density);
                    XmlAttribute x_rgb = doc.CreateAttribute("RGB");
                    x_rgb.Value = dtT.Rows[i][4].ToString().Trim();
                    x_node.Attributes.Append(x_rgb);
                    XmlAttribute x_pri = doc.CreateAttribute("PRI");
                    x_pri.Value = dtT.Rows[i][5].ToString().Trim();
                    x_node.Attributes.Append(x_pri);
                    // Looks up the Components element by name under the root on every pass; it is
                    // the root's only child with that name.
                    doc.DocumentElement["Components"].AppendChild(x_node);
                }
                doc.Save(ppath);
                return true;
            }
            catch (Exception m)
            {
                writeLog(m.Message.ToString());
                return false;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting the current row's DataRow removes it from the bound grid, and
                // AcceptChanges commits that. Any exception, such as no current row, is ignored.
                ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row.Delete();
                ds.Tables["Colorant"].AcceptChanges();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens FrmModifyColorant with 0 and, on OK, copies the values from PublicValue.Ci into a
        /// new row. A blank RGB is stored as 0, and Price and Surcharge are filled only when the
        /// table has a Price column. The row is committed with AcceptChanges and the table is bound
        /// to the grid again.
        /// </summary>
        private void addColorantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmModifyColorant frmModify = new FrmModifyColorant(0);
            if (frmModify.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = ds.Tables["Colorant"].NewRow();
                dr["ColorantCode"] = PublicValue.Ci.ColorantCode;
                dr["ColorantName"] = PublicValue.Ci.ColorantName;
                dr["Density"] = PublicValue.Ci.Dentity;
                if (PublicValue.Ci.Rgb.Trim() == string.Empty)
                {
                    dr["RGB"] = 0;
                }
                else
                {
                    dr["RGB"] = PublicValue.Ci.Rgb;
                }
                if (ds.Tables["Colorant"].Columns.Contains("Price"))
                {
                    dr["Price"] = 0;
                    dr["Surcharge"] = 0;
                }
                ds.Tables["Colorant"].Rows.Add(dr);
                ds.Tables["Colorant"].AcceptChanges();
                dataGridView1.DataSource = ds.Tables["Colorant"];
            }
        }

        /// <summary>
        /// Copies the current row's four cells by position into a new ColorantInfo and opens the
        /// dialog with it and 1. On OK it writes the values from PublicValue.Ci back into the same
        /// cells, which updates the bound row, and AcceptChanges commits the edit. With no current
        /// row nothing happens.
        /// </summary>
        private void updateColorantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            ColorantInfo ci = new ColorantInfo();
            ci.ColorantCode = dataGridView1.CurrentRow.Cells[0].Value.ToString().Trim();
            ci.ColorantName = dataGridView1.CurrentRow.Cells[1].Value.ToString().Trim();
            ci.Dentity = dataGridView1.CurrentRow.Cells[2].Value.ToString().Trim();
            ci.Rgb = dataGridView1.CurrentRow.Cells[3].Value.ToString().Trim();
            FrmModifyColorant frmModify = new FrmModifyColorant(ci, 1);
            if (frmModify.ShowDialog() == DialogResult.OK)
            {
                dataGridView1.CurrentRow.Cells[0].Value = PublicValue.Ci.ColorantCode;
                dataGridView1.CurrentRow.Cells[1].Value = PublicValue.Ci.ColorantName;
                dataGridView1.CurrentRow.Cells[2].Value = PublicValue.Ci.Dentity;
                dataGridView1.CurrentRow.Cells[3].Value = PublicValue.Ci.Rgb;
                ds.Tables[0].AcceptChanges();
            }
        }

        /// <summary>
        /// 检查颜色源数据
        /// </summary>
        private string CheckColorant()
        {
            // Collects every problem as CRLF-separated text, and an empty string means the table
            // may be imported. The checks add up, so one row can produce several lines.
            string msg=string.Empty;
            DataView dv = ds.Tables["Colorant"].DefaultView;
            string[] fileds = new string[] { "ColorantCode", "ColorantName" };
            // ToTable with distinct set to true keeps one row per (code, name) pair, so a result
            // with fewer rows than the table means some pair appears twice.
            DataTable dtDistinct = dv.ToTable(true, fileds);
            if (ds.Tables["Colorant"].Rows.Count != dtDistinct.Rows.Count)
            {
                msg=msg+"Colorant list has same colorant\r\n";
            }
            DataTable dtTmp = new DataTable();
            DataTable dtwx = new DataTable();
            DataTable dtwl = new DataTable();
            Hashtable ht = new Hashtable();
            dv = ds.Tables["Colorant"].DefaultView;
            fileds = new string[] { "ColorantCode", "ColorantName" };
            dtTmp = dv.ToTable("Colorant_Info", true, fileds);
            dv = dtTmp.DefaultView;
            string[] wl = new string[] { "ColorantName" };
            DataTable dtwl1 = dv.ToTable("ColorantName", true, wl);
            string[] wx = new string[] { "ColorantCode" };
            dtwx = dv.ToTable("ColorantCode", true, wx);
            // Fewer distinct codes than distinct pairs means one code carries different names.
            // Hashtable.Add then throws on each repeat after the first, so the pairs (A, Red), (A,
            // Blue), (A, Green) report A twice.
            if (dtwx.Rows.Count != dtTmp.Rows.Count)
            {
                for (int i = 0; i < dtTmp.Rows.Count; i++)
                {
                    try
                    {
                        ht.Add(dtTmp.Rows[i]["ColorantCode"], 1);
                    }
                    catch (Exception ex)
                    {
                        msg = msg + "Colorant Code [" + dtTmp.Rows[i]["ColorantCode"].ToString() + "] is repeat\r\n";
                    }
                }
            }
            //判断Density
            for (int i = 0; i < ds.Tables["Colorant"].Rows.Count; i++)
            {
                // A blank density is allowed, and AddColumns turns it into "0"; any other value
                // must parse as double in the current culture.
                if (ds.Tables["Colorant"].Rows[i]["Density"].ToString() != string.Empty && !isNumberDouble(ds.Tables["Colorant"].Rows[i]["Density"].ToString()))
                {
                    msg = msg + ds.Tables["Colorant"].Rows[i]["ColorantCode"].ToString() + " Density is not number\r\n";
                }
            }
            //判断RGB
            for (int i = 0; i < ds.Tables["Colorant"].Rows.Count; i++)
            {
                // RGB gets the same test: blank is allowed, otherwise double.Parse must succeed,
                // and each message names the row by its colorant code.
                if (ds.Tables["Colorant"].Rows[i]["RGB"].ToString() != string.Empty && !isNumberDouble(ds.Tables["Colorant"].Rows[i]["RGB"].ToString()))
                {
                    msg = msg + ds.Tables["Colorant"].Rows[i]["ColorantCode"].ToString() + " RGB is not number\r\n";
                }
            }
            return msg;
        }

        /// <summary>
        /// 判断是否是double类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool isNumberDouble(string value)
        {
            // Returns whether double.Parse succeeds; null input also gives false, because the
            // ArgumentNullException is caught.
            try
            {
                double.Parse(value);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion
    }

    #region 颜色源信息类
    /// <summary>
    /// Holds one colorant's code, name, Dentity and Rgb as strings. The update handler passes it to
    /// FrmModifyColorant, and the add and update handlers read results back from PublicValue.Ci.
    /// </summary>
    public class ColorantInfo
    {
        private string colorantCode;

        public string ColorantCode
        {
            get { return colorantCode; }
            set { colorantCode = value; }
        }
        private string colorantName;

        public string ColorantName
        {
            get { return colorantName; }
            set { colorantName = value; }
        }
        private string dentity;

        public string Dentity
        {
            get { return dentity; }
            set { dentity = value; }
        }
        private string rgb;

        public string Rgb
        {
            get { return rgb; }
            set { rgb = value; }
        }
    }
    #endregion
}
