/*
 * Shows one canister's component and level data in a dialog and lets the operator refill it. The
 * caller sets the write-only properties before showing the form, and Load copies them into the
 * labels, scaled to display units, and into the barrel drawing, in stored units. Full and Enter in
 * the amount box only change the preview. Add checks the resulting level against the limits, asks
 * the dispatcher's dispenser to refill the canister, and closes with OK on success; a refill error
 * goes to the management window and the dialog stays open. Texts come from the language classes
 * and the font from the application configuration.
 */
using System;
using System.Windows.Forms    ;
using System.Drawing;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Controls;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.SysJob;
using SollaTra.Drivers;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 桶信息窗口
    /// </summary>
    public class FrmBarrelInfo : FrmBaseChild21
    {
        /// <summary>
        /// 管理窗口
        /// </summary>
        private ManageFrm manageFrm;
        /// <summary>
        /// 作业语言实例
        /// </summary>
        private JobLanguage jobLanguage;
        /// <summary>
        /// 语言实例
        /// </summary>
        private JobFrmBarrelInfoLanguage jobFrmBarrelInfoLanguage;
        /// <summary>
        /// 公共语言实例
        /// </summary>
        private PublicLanguage languagePublic;
        /// <summary>
        /// 作业分派实例
        /// </summary>
        private SysJobDispatch sysJobDispatch;
        /// <summary>
        /// 帮助窗口
        /// </summary>
        private FrmMessageText frmMessageText;
        /// <summary>
        /// 当前作业ID
        /// </summary>
        private int jobID;
        /// <summary>
        /// 料桶ID
        /// </summary>
        private string canisterID;
        /// <summary>
        /// 组份编码
        /// </summary>
        private string componetValue;
        /// <summary>
        /// 组份名称
        /// </summary>
        private string componetNameValue;
        /// <summary>
        /// 组份颜色
        /// </summary>
        private int componetRGB;
        /// <summary>
        /// 当前液位
        /// </summary>
        private double currentValue;
        /// <summary>
        /// 最大液位
        /// </summary>
        private double maximumValue;
        /// <summary>
        /// 警告液位
        /// </summary>
        private double warningValue;
        /// <summary>
        /// 最小液位
        /// </summary>
        private double minimumValue;
        /// <summary>
        /// 单位
        /// </summary>
        private string amountUnit;
        /// <summary>
        /// 单位系数
        /// </summary>
        private double unitGene;
        /// <summary>
        /// 添加量
        /// </summary>
        private double refillAmount;
        /// <summary>
        /// 液位小数点后位数
        /// </summary>
        private int refillPointNum;
        /// <summary>
        /// 添加方式
        /// </summary>
        private int refillMode;

        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCanisterID;
        /// <summary>
        /// Barrel drawing; Load and the previews feed it stored units, not the scaled display
        /// values.
        /// </summary>
        private SollaTra.Systems.Controls.Barrel tub;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.GroupBox gBAdd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblAddAmount;
        private SollaTra.Systems.Controls.GlowButton btnFull;
        /// <summary>
        /// Amount to add, typed in display units; Add divides it by the unit factor.
        /// </summary>
        private SollaTra.Forms.NumericText tBAmount;
        private SollaTra.Systems.Controls.GlowButton btnAdd;
        private SollaTra.Systems.Controls.GlowButton btnCancel;
        private System.Windows.Forms.GroupBox gBInfo;
        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.Label lblComponentCode;
        private System.Windows.Forms.Label lblComponetValue;
        private System.Windows.Forms.Label lblMinimum;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblComponentName;
        private System.Windows.Forms.Label lblMinimumValue;
        private System.Windows.Forms.Label lblWarningValue;
        private System.Windows.Forms.Label lblMaximumValue;
        private System.Windows.Forms.Label lblCurrentValue;
        private System.Windows.Forms.Label lblComponentNameValue;

        /// <summary>
        /// 管理窗口
        /// </summary>
        public ManageFrm ManageFrmShow
        {
            // Used only by Add, to pass a refill error code and message on.
            set { manageFrm = value; }
        }
        /// <summary>
        /// 当前作业ID
        /// </summary>
        public int JobID
        {
            // Passed with refill errors so the management window can tie them to the job.
            set { jobID = value; }
        }
        /// <summary>
        /// 料桶ID
        /// </summary>
        public string CanisterID
        {
            // Looked up in the dispenser by Add and shown above the barrel.
            set { canisterID = value; }
        }
        /// <summary>
        /// 组份编码
        /// </summary>
        public string ComponetValue
        {
            set { componetValue = value; }
        }
        /// <summary>
        /// 组份名称
        /// </summary>
        public string ComponetNameValue
        {
            set { componetNameValue = value; }
        }
        /// <summary>
        /// 组份颜色
        /// </summary>
        public int ComponetRGB
        {
            // Win32 colour value, turned into a Color by ColorTranslator.FromWin32 in Load.
            set { componetRGB = value; }
        }
        /// <summary>
        /// 当前液位
        /// </summary>
        public double CurrentValue
        {
            // Stored units; Load multiplies it by UnitGene for the label and passes it unscaled to
            // the barrel.
            set { currentValue = value; }
        }
        /// <summary>
        /// 最大液位
        /// </summary>
        public double MaximumValue
        {
            // Upper limit in stored units; Add allows the new level to exceed it by at most one
            // display step.
            set { maximumValue = value; }
        }
        /// <summary>
        /// 警告液位
        /// </summary>
        public double WarningValue
        {
            set { warningValue = value; }
        }
        /// <summary>
        /// 最小液位
        /// </summary>
        public double MinimumValue
        {
            // Lower limit in stored units; Add rejects a new level more than one display step
            // below it.
            set { minimumValue = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string AmountUnit
        {
            set { amountUnit = value; }
        }
        /// <summary>
        /// 单位系数
        /// </summary>
        public double UnitGene
        {
            // Factor from stored to display units: Load multiplies by it and Add and the preview
            // divide by it.
            set { unitGene = value; }
        }
        /// <summary>
        /// 添加量
        /// </summary>
        public double RefillAmount
        {
            // Default amount in display units: shown in the box at Load and used again by Add if
            // the box is empty.
            set { refillAmount = value; }
        }
        /// <summary>
        /// 液位小数点后位数
        /// </summary>
        public int RefillPointNum
        {
            // Decimals used to round the level labels and to size Add's tolerance.
            set { refillPointNum = value; }
        }
        /// <summary>
        /// 作业分派实例
        /// </summary>
        public SysJobDispatch JobDispatch
        {
            // Must be set before Add is pressed; its Dispenser supplies the canister and the
            // finish step.
            set { sysJobDispatch = value; }
        }
        /// <summary>
        /// 添加方式
        /// </summary>
        public int RefillMode
        {
            // Value 1 closes after a successful refill; any other value also starts the finish
            // step first.
            set { refillMode = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBarrelInfo(int languageID)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            // Controls must exist before InitLanguage writes their texts and InitFonts walks them.
            InitializeComponent();
            InitLanguage(languageID);
            InitFonts();
        }
        /// <summary>
        /// 初始化字体
        /// </summary>
        private void InitFonts()
        {
            // Any failure while reading the configuration is swallowed, so the designer fonts stay
            // in place.
            try
            {
                //获取全局配置文件内容
                ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                // Loads the general section; General_App_FontName is read after it.
                appConfig.GetGeneralConfig();
                //设置控件字体
                Publics.SetFontToControl(this, appConfig.General_App_FontName);
            }
            catch { }
        }
        /// <summary>
        /// 初始化多语言文本
        /// </summary>
        /// <param name="languageID">语言ID</param>
        private void InitLanguage(int languageID)
        {
            languagePublic = PublicLanguage.Instance();
            // Sets the language ID on the object returned by PublicLanguage.Instance().
            languagePublic.LanguageID = languageID;
            // Kept for the refill amount error text that Add shows.
            jobLanguage = new JobLanguage(languageID);
            jobFrmBarrelInfoLanguage = new JobFrmBarrelInfoLanguage(languageID);
            this.Text = jobFrmBarrelInfoLanguage.Caption;
            gBInfo.Text = jobFrmBarrelInfoLanguage.GbInfo_text;
            gBAdd.Text = jobFrmBarrelInfoLanguage.GbAdd_text;
            lblComponentCode.Text = jobFrmBarrelInfoLanguage.LblComponentCode_text;
            lblComponentName.Text = jobFrmBarrelInfoLanguage.LblComponentName_text;
            lblCurrent.Text = jobFrmBarrelInfoLanguage.LblCurrent_text;
            lblMaximum.Text = jobFrmBarrelInfoLanguage.LblMaximun_text;
            lblWarning.Text = jobFrmBarrelInfoLanguage.LblWarning_text;
            lblMinimum.Text = jobFrmBarrelInfoLanguage.LblMinimun_text;
            lblAddAmount.Text = jobFrmBarrelInfoLanguage.LblAddAmount_text;
            btnFull.ButtonText = jobFrmBarrelInfoLanguage.BtnFull_text;
            btnAdd.ButtonText = jobFrmBarrelInfoLanguage.BtnAdd_text;
            btnCancel.ButtonText = jobFrmBarrelInfoLanguage.BtnCancel_text;
            this.Refresh();
        }

        private void FrmBarrelInfo_Load(object sender, EventArgs e)
        {
            lblComponetValue.Text = componetValue;
            lblComponentNameValue.Text = componetNameValue;
            // Example: currentValue 1234.567, unitGene 0.001, refillPointNum 2 gives 1.234567,
            // rounded to 1.23, followed by the unit.
            lblCurrentValue.Text = LanguageConvert.ConvertDouToDisStr(Math.Round(currentValue * unitGene, refillPointNum)) + " " + amountUnit;
            lblMaximumValue.Text = LanguageConvert.ConvertDouToDisStr(Math.Round(maximumValue * unitGene, refillPointNum)) + " " + amountUnit;
            lblWarningValue.Text = LanguageConvert.ConvertDouToDisStr(Math.Round(warningValue * unitGene, refillPointNum)) + " " + amountUnit;
            lblMinimumValue.Text = LanguageConvert.ConvertDouToDisStr(Math.Round(minimumValue * unitGene, refillPointNum)) + " " + amountUnit;
            // The separator comes from configuration and is set before the default amount is
            // written into the box.
            tBAmount.DecimalSelected = Publics.GetDecimal(ConfigurationMain.TypeDecimal);
            // refillAmount is shown without unit scaling, since it is already in display units.
            tBAmount.Text = LanguageConvert.ConvertDouToDisStr(refillAmount);
            lblCanisterID.Text = canisterID;
            // The barrel is given the raw stored-unit limits and level, unrounded, so its scale
            // matches the previews that compute stored units.
            tub.TextComponent = "";
            tub.ColorComponent = ColorTranslator.FromWin32(componetRGB);
            tub.MaxComponent = Convert.ToSingle(maximumValue);
            tub.WarnComponent = Convert.ToSingle(warningValue);
            tub.MinComponent = Convert.ToSingle(minimumValue);
            tub.CurFill = Convert.ToSingle(currentValue);
            this.TopMost = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            // Cancel result tells the caller that no refill was made.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 执行添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only ErrorRefillAmount is caught here; other exceptions leave the handler.
            try
            {
                // An empty box falls back to the default amount rather than zero.
                if (tBAmount.Text == "")
                {
                    tBAmount.Text = Convert.ToString(refillAmount);
                }
                // The typed amount is in display units; dividing by unitGene gives stored units.
                // Example: unitGene 0.5, text "3.3" gives 6.6. unitGene must be nonzero.
                double realAmount = LanguageConvert.ConvertDisStrToDou(tBAmount.Text) / unitGene;
                // One step of the last shown decimal place, in stored units, used as slack on both
                // limits. With refillPointNum 2 and unitGene 1 it is 0.01, so an amount typed from
                // the rounded level labels is still accepted.
                double errorRange = Math.Pow(10, -refillPointNum) / unitGene;
                // Example: current 1800, maximum 2000, errorRange 0.01; a real amount of 200.005
                // passes, 200.02 throws.
                if (realAmount + currentValue > maximumValue + errorRange)
                {
                    throw new ErrorRefillAmount(jobLanguage.ErrorRefillAmount);
                }
                // The box accepts negative values, so this rejects a withdrawal that would leave
                // the level below the minimum.
                if (realAmount + currentValue < minimumValue - errorRange)
                {
                    throw new ErrorRefillAmount(jobLanguage.ErrorRefillAmount);
                }
                //执行添加操作
                IDispenser dispenser = sysJobDispatch.Dispenser;
                //获取料桶实例
                ICanister canister = dispenser.GetCanisterById(canisterID);
                int errorCode = 0;
                string errorMessage = null;
                // The outcome is reported through the out parameters; error code 0 means success.
                canister.Refill(realAmount, out errorCode, out errorMessage);
                //判断添加结果
                if (errorCode == 0)
                {
                    //判断添加方式
                    if (refillMode == 1)
                    {
                        this.Close();
                        // Mode 1 finishes without the finish step.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A refill started from the fill position (mode 0) finishes its job: the
                        // finish step is started before the dialog closes.
                        dispenser.StartFinishRefill(canisterID);
                        this.Close();
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    //作业异常处理
                    manageFrm.ErrorMessageDeal(jobID, errorCode, errorMessage);
                }
            }
            catch (ErrorRefillAmount ex)
            {
                // The dialog stays open so the amount can be corrected.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 添加满
        /// </summary>
        private void btnFull_Click(object sender, EventArgs e)
        {
            // Full fills the whole gap up to the maximum, shown in display units and not rounded,
            // so Add brings the level to the maximum. The barrel preview jumps straight to it.
            tBAmount.Text = LanguageConvert.ConvertDouToDisStr((maximumValue - currentValue) * unitGene);
            // Only the preview changes; nothing is refilled until Add.
            tub.CurFill = Convert.ToSingle(maximumValue);
            tub.Refresh();
        }

        private void FrmBarrelInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Enter previews the typed amount; other keys are filtered to digits, '.' and Backspace.
        /// </summary>
        private void tBAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            //预览结果
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (tBAmount.Text == "")
                {
                    // Writes "0" back into the box so the preview shows the current level.
                    tBAmount.Text = "0";
                }
                // Example: text "200", unitGene 1, current 1800 gives a preview of 2000; the
                // limits are not checked here.
                tub.CurFill = Convert.ToSingle(LanguageConvert.ConvertDisStrToDou(tBAmount.Text) / unitGene + currentValue);
                tub.Refresh();
            }
            else if (Convert.ToInt32(e.KeyChar) < Convert.ToInt32(Keys.D0) || Convert.ToInt32(e.KeyChar) >= Convert.ToInt32(Keys.D0 + 10))
            {
                if (Convert.ToInt32(e.KeyChar) != Convert.ToInt32('.'))
                {
                    if (Convert.ToInt32(e.KeyChar) != Convert.ToInt32(Keys.Back))
                    {
                        // Marking the key handled keeps it out of the box.
                        e.Handled = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: pMain holds the six-row information table and the refill group, and
        /// the right panel holds the canister ID and barrel. The placeholder texts and barrel
        /// values set here are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarrelInfo));
			this.panel1 = new System.Windows.Forms.Panel();
			this.tub = new SollaTra.Systems.Controls.Barrel();
			this.lblCanisterID = new System.Windows.Forms.Label();
			this.pMain = new System.Windows.Forms.Panel();
			this.gBAdd = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblAddAmount = new System.Windows.Forms.Label();
			this.btnFull = new SollaTra.Systems.Controls.GlowButton();
			this.tBAmount = new SollaTra.Forms.NumericText();
			this.btnAdd = new SollaTra.Systems.Controls.GlowButton();
			this.btnCancel = new SollaTra.Systems.Controls.GlowButton();
			this.gBInfo = new System.Windows.Forms.GroupBox();
			this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
			this.lblComponentCode = new System.Windows.Forms.Label();
			this.lblComponetValue = new System.Windows.Forms.Label();
			this.lblMinimum = new System.Windows.Forms.Label();
			this.lblWarning = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.lblComponentName = new System.Windows.Forms.Label();
			this.lblMinimumValue = new System.Windows.Forms.Label();
			this.lblWarningValue = new System.Windows.Forms.Label();
			this.lblMaximumValue = new System.Windows.Forms.Label();
			this.lblCurrentValue = new System.Windows.Forms.Label();
			this.lblComponentNameValue = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.pMain.SuspendLayout();
			this.gBAdd.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gBInfo.SuspendLayout();
			this.tlpInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.Controls.Add(this.tub);
			this.panel1.Controls.Add(this.lblCanisterID);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(322, 40);
			this.panel1.Margin = new System.Windows.Forms.Padding(6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(83, 347);
			this.panel1.TabIndex = 1;
			// 
			// tub
			// 
			this.tub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tub.BarrelShowStyle = SollaTra.Systems.Controls.Barrel.ShowStyle.Fold;
			this.tub.Border = 2F;
			this.tub.CapacityCan = "";
			this.tub.CapacityFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
			this.tub.ColorBorder = System.Drawing.Color.Empty;
			this.tub.ColorComponent = System.Drawing.Color.MistyRose;
			this.tub.ComponentInfo = ((System.Collections.ArrayList)(resources.GetObject("tub.ComponentInfo")));
			this.tub.CurFill = 1800F;
			this.tub.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
			this.tub.HeightTop = 5;
			this.tub.HeightTray = 15;
			this.tub.ImgBack = ((System.Drawing.Image)(resources.GetObject("tub.ImgBack")));
			this.tub.InOut = 0.75F;
			this.tub.Location = new System.Drawing.Point(16, 59);
			this.tub.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.tub.MaxComponent = 2000F;
			this.tub.MinComponent = 250F;
			this.tub.Name = "tub";
			this.tub.Radian = 8F;
			this.tub.RadianTray = 5F;
			this.tub.Size = new System.Drawing.Size(49, 280);
			this.tub.TabIndex = 6;
			this.tub.TextComponent = "";
			this.tub.TextShowStyle = SollaTra.Systems.Controls.Barrel.ShowStyle.Down;
			this.tub.TransparenceComponent = ((byte)(255));
			this.tub.WarnComponent = 300F;
			// 
			// lblCanisterID
			// 
			this.lblCanisterID.BackColor = System.Drawing.Color.Transparent;
			this.lblCanisterID.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.lblCanisterID.ForeColor = System.Drawing.Color.White;
			this.lblCanisterID.Location = new System.Drawing.Point(13, 17);
			this.lblCanisterID.Name = "lblCanisterID";
			this.lblCanisterID.Size = new System.Drawing.Size(54, 20);
			this.lblCanisterID.TabIndex = 5;
			this.lblCanisterID.Text = "1";
			this.lblCanisterID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pMain
			// 
			this.pMain.BackColor = System.Drawing.Color.Transparent;
			this.pMain.Controls.Add(this.gBAdd);
			this.pMain.Controls.Add(this.gBInfo);
			this.pMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pMain.Location = new System.Drawing.Point(6, 40);
			this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pMain.Name = "pMain";
			this.pMain.Size = new System.Drawing.Size(316, 347);
			this.pMain.TabIndex = 9;
			// 
			// gBAdd
			// 
			this.gBAdd.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gBAdd.Controls.Add(this.tableLayoutPanel2);
			this.gBAdd.Controls.Add(this.btnAdd);
			this.gBAdd.Controls.Add(this.btnCancel);
			this.gBAdd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gBAdd.Location = new System.Drawing.Point(0, 204);
			this.gBAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gBAdd.Name = "gBAdd";
			this.gBAdd.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gBAdd.Size = new System.Drawing.Size(316, 143);
			this.gBAdd.TabIndex = 5;
			this.gBAdd.TabStop = false;
			this.gBAdd.Text = "Refill";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.lblAddAmount, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnFull, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.tBAmount, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.61905F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.38095F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(310, 65);
			this.tableLayoutPanel2.TabIndex = 3;
			// 
			// lblAddAmount
			// 
			this.lblAddAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblAddAmount.AutoSize = true;
			this.lblAddAmount.Location = new System.Drawing.Point(5, 7);
			this.lblAddAmount.Name = "lblAddAmount";
			this.lblAddAmount.Size = new System.Drawing.Size(81, 17);
			this.lblAddAmount.TabIndex = 0;
			this.lblAddAmount.Text = "Add Amount";
			// 
			// btnFull
			// 
			this.btnFull.BackColor = System.Drawing.Color.Transparent;
			this.btnFull.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnFull.BackImage")));
			this.btnFull.ButtonText = "Full";
			this.btnFull.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFull.ForeColor = System.Drawing.Color.Black;
			this.btnFull.GlowColor = System.Drawing.Color.Green;
			this.btnFull.HighlightColor = System.Drawing.Color.DodgerBlue;
			this.btnFull.ImageMargin = 8;
			this.btnFull.Location = new System.Drawing.Point(231, 34);
			this.btnFull.Margin = new System.Windows.Forms.Padding(2);
			this.btnFull.Name = "btnFull";
			this.btnFull.Size = new System.Drawing.Size(75, 27);
			this.btnFull.TabIndex = 4;
			this.btnFull.Click += new System.EventHandler(this.btnFull_Click);
			// 
			// tBAmount
			// 
			this.tBAmount.DecimalSelected = ".";
			this.tBAmount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tBAmount.Location = new System.Drawing.Point(146, 4);
			this.tBAmount.Margin = new System.Windows.Forms.Padding(2);
			this.tBAmount.MaxDecNumber = -1;
			this.tBAmount.Name = "tBAmount";
			this.tBAmount.Negative = true;
			this.tBAmount.Size = new System.Drawing.Size(160, 23);
			this.tBAmount.TabIndex = 5;
			this.tBAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBAmount_KeyPress);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAdd.BackImage")));
			this.btnAdd.ButtonText = "Add";
			this.btnAdd.ForeColor = System.Drawing.Color.Black;
			this.btnAdd.GlowColor = System.Drawing.Color.Green;
			this.btnAdd.HighlightColor = System.Drawing.Color.DodgerBlue;
			this.btnAdd.ImageMargin = 8;
			this.btnAdd.Location = new System.Drawing.Point(54, 103);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 32);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
			this.btnCancel.ButtonText = "Cancel";
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.GlowColor = System.Drawing.Color.Green;
			this.btnCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
			this.btnCancel.ImageMargin = 8;
			this.btnCancel.Location = new System.Drawing.Point(181, 103);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gBInfo
			// 
			this.gBInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gBInfo.Controls.Add(this.tlpInfo);
			this.gBInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.gBInfo.Location = new System.Drawing.Point(0, 0);
			this.gBInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gBInfo.Name = "gBInfo";
			this.gBInfo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gBInfo.Size = new System.Drawing.Size(316, 204);
			this.gBInfo.TabIndex = 1;
			this.gBInfo.TabStop = false;
			this.gBInfo.Text = "Information";
			// 
			// tlpInfo
			// 
			this.tlpInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tlpInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
			this.tlpInfo.ColumnCount = 2;
			this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.33028F));
			this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.66972F));
			this.tlpInfo.Controls.Add(this.lblComponentCode, 0, 0);
			this.tlpInfo.Controls.Add(this.lblComponetValue, 1, 0);
			this.tlpInfo.Controls.Add(this.lblMinimum, 0, 5);
			this.tlpInfo.Controls.Add(this.lblWarning, 0, 4);
			this.tlpInfo.Controls.Add(this.lblMaximum, 0, 3);
			this.tlpInfo.Controls.Add(this.lblCurrent, 0, 2);
			this.tlpInfo.Controls.Add(this.lblComponentName, 0, 1);
			this.tlpInfo.Controls.Add(this.lblMinimumValue, 1, 5);
			this.tlpInfo.Controls.Add(this.lblWarningValue, 1, 4);
			this.tlpInfo.Controls.Add(this.lblMaximumValue, 1, 3);
			this.tlpInfo.Controls.Add(this.lblCurrentValue, 1, 2);
			this.tlpInfo.Controls.Add(this.lblComponentNameValue, 1, 1);
			this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpInfo.Location = new System.Drawing.Point(3, 20);
			this.tlpInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tlpInfo.Name = "tlpInfo";
			this.tlpInfo.RowCount = 6;
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpInfo.Size = new System.Drawing.Size(310, 180);
			this.tlpInfo.TabIndex = 1;
			// 
			// lblComponentCode
			// 
			this.lblComponentCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblComponentCode.AutoSize = true;
			this.lblComponentCode.Location = new System.Drawing.Point(5, 7);
			this.lblComponentCode.Name = "lblComponentCode";
			this.lblComponentCode.Size = new System.Drawing.Size(111, 17);
			this.lblComponentCode.TabIndex = 0;
			this.lblComponentCode.Text = "Component Code";
			// 
			// lblComponetValue
			// 
			this.lblComponetValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblComponetValue.AutoSize = true;
			this.lblComponetValue.Location = new System.Drawing.Point(147, 7);
			this.lblComponetValue.Name = "lblComponetValue";
			this.lblComponetValue.Size = new System.Drawing.Size(36, 17);
			this.lblComponetValue.TabIndex = 5;
			this.lblComponetValue.Text = "label";
			// 
			// lblMinimum
			// 
			this.lblMinimum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMinimum.AutoSize = true;
			this.lblMinimum.Location = new System.Drawing.Point(5, 157);
			this.lblMinimum.Name = "lblMinimum";
			this.lblMinimum.Size = new System.Drawing.Size(88, 17);
			this.lblMinimum.TabIndex = 4;
			this.lblMinimum.Text = "Minimun level";
			// 
			// lblWarning
			// 
			this.lblWarning.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblWarning.AutoSize = true;
			this.lblWarning.Location = new System.Drawing.Point(5, 127);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(87, 17);
			this.lblWarning.TabIndex = 3;
			this.lblWarning.Text = "Warning level";
			// 
			// lblMaximum
			// 
			this.lblMaximum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMaximum.AutoSize = true;
			this.lblMaximum.Location = new System.Drawing.Point(5, 97);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Size = new System.Drawing.Size(95, 17);
			this.lblMaximum.TabIndex = 2;
			this.lblMaximum.Text = "Maximum level";
			// 
			// lblCurrent
			// 
			this.lblCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrent.AutoSize = true;
			this.lblCurrent.Location = new System.Drawing.Point(5, 67);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(81, 17);
			this.lblCurrent.TabIndex = 1;
			this.lblCurrent.Text = "Current level";
			// 
			// lblComponentName
			// 
			this.lblComponentName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblComponentName.AutoSize = true;
			this.lblComponentName.Location = new System.Drawing.Point(5, 37);
			this.lblComponentName.Name = "lblComponentName";
			this.lblComponentName.Size = new System.Drawing.Size(115, 17);
			this.lblComponentName.TabIndex = 11;
			this.lblComponentName.Text = "Component Name";
			// 
			// lblMinimumValue
			// 
			this.lblMinimumValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMinimumValue.AutoSize = true;
			this.lblMinimumValue.Location = new System.Drawing.Point(147, 157);
			this.lblMinimumValue.Name = "lblMinimumValue";
			this.lblMinimumValue.Size = new System.Drawing.Size(36, 17);
			this.lblMinimumValue.TabIndex = 9;
			this.lblMinimumValue.Text = "label";
			// 
			// lblWarningValue
			// 
			this.lblWarningValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblWarningValue.AutoSize = true;
			this.lblWarningValue.Location = new System.Drawing.Point(147, 127);
			this.lblWarningValue.Name = "lblWarningValue";
			this.lblWarningValue.Size = new System.Drawing.Size(36, 17);
			this.lblWarningValue.TabIndex = 8;
			this.lblWarningValue.Text = "label";
			// 
			// lblMaximumValue
			// 
			this.lblMaximumValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMaximumValue.AutoSize = true;
			this.lblMaximumValue.Location = new System.Drawing.Point(147, 97);
			this.lblMaximumValue.Name = "lblMaximumValue";
			this.lblMaximumValue.Size = new System.Drawing.Size(36, 17);
			this.lblMaximumValue.TabIndex = 7;
			this.lblMaximumValue.Text = "label";
			// 
			// lblCurrentValue
			// 
			this.lblCurrentValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCurrentValue.AutoSize = true;
			this.lblCurrentValue.Location = new System.Drawing.Point(147, 67);
			this.lblCurrentValue.Name = "lblCurrentValue";
			this.lblCurrentValue.Size = new System.Drawing.Size(36, 17);
			this.lblCurrentValue.TabIndex = 6;
			this.lblCurrentValue.Text = "label";
			// 
			// lblComponentNameValue
			// 
			this.lblComponentNameValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblComponentNameValue.AutoSize = true;
			this.lblComponentNameValue.Location = new System.Drawing.Point(147, 37);
			this.lblComponentNameValue.Name = "lblComponentNameValue";
			this.lblComponentNameValue.Size = new System.Drawing.Size(36, 17);
			this.lblComponentNameValue.TabIndex = 12;
			this.lblComponentNameValue.Text = "label";
			// 
			// FrmBarrelInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSlateGray;
			this.ClientSize = new System.Drawing.Size(411, 393);
			this.Controls.Add(this.pMain);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.Name = "FrmBarrelInfo";
			this.Padding = new System.Windows.Forms.Padding(6, 40, 6, 6);
			this.RectBackLight = new System.Drawing.Rectangle(8, 32, 10, 32);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Canister Refill";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBarrelInfo_FormClosed);
			this.Load += new System.EventHandler(this.FrmBarrelInfo_Load);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.btnLogonOff, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			this.Controls.SetChildIndex(this.pMain, 0);
			this.panel1.ResumeLayout(false);
			this.pMain.ResumeLayout(false);
			this.gBAdd.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.gBInfo.ResumeLayout(false);
			this.tlpInfo.ResumeLayout(false);
			this.tlpInfo.PerformLayout();
			this.ResumeLayout(false);

		}
    }
}
