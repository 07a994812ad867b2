/*
 * Maintenance window for a colorant dispenser: one Barrel control per canister, a label row
 * beneath it, and menu, toolbar, double-click and context-menu actions that become jobs on the
 * injected SysJobDispatch. The owner sets ManageFrmShow, MaintenanceConfig and JobDispatch before
 * the form loads or InitFrom runs, since both dereference them. InitFrom copies canister data into
 * myCaniserlistAll and builds the grid with DrawCanister, then CaniserDisplay sorts the list and
 * ReDrawCanister fills the barrels. Barrel clicks build the selection in myTubList, and
 * per-canister actions take canister IDs from the selected barrels' Name. Closing only hides the
 * form.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.SysJob;
using SollaTra.Drivers;
using SollaTra.Systems.Controls;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// Description of FrmMaintenance.
    /// </summary>
    public partial class FrmMaintenance : FrmBaseChild21
	{
        /// <summary>
        /// Message shown by the per-canister actions when nothing is selected; filled from
        /// JobLanguage.CanisterSelect in InitLanguage.
        /// </summary>
        private string langCanisterSelect;
		private SysJobDispatch sysJobDispatch;
		private MaintenanceConfig maintenanceConfig;
		private JobLanguage jobLanguage;
		private PublicLanguage languagePublic;
		private JobFrmMaintenanceLanguage jobFrmMaintenanceLanguage;
        /// <summary>
        /// Ctrl-click toggles entries in click order, Shift-click rebuilds the list in column
        /// order, and FillInCaniserList and CaniserDisplay empty it.
        /// </summary>
        private List<Barrel> myTubList = new List<Barrel>(); //用来保存桶的序列，点击第一个桶，添加到这个列里面，点击最后以后，添加色浆或者清洗操作
        /// <summary>
        /// A barrel's index here equals its grid column, and the Shift-click range selection relies
        /// on that to pick a contiguous run; DrawCanister rebuilds it.
        /// </summary>
        private List<Barrel> myTubListAll = new List<Barrel>(); //保存所有桶的序列
        /// <summary>
        /// Canister data in display order: FillInCaniserList fills it in dispenser slot order,
        /// CaniserDisplay re-sorts it, and entry i is drawn into column i.
        /// </summary>
        private List<StructCanister> myCaniserlistAll = new List<StructCanister>();//保存所有 罐 的序列
        /// <summary>
        /// Host form used by the action handlers for messages, the job status view and canister and
        /// component lookups, so it must be set through ManageFrmShow before any action runs.
        /// </summary>
        private ManageFrm manageFrm;

		private List<ISysIngredient> sysIngredients;
		private SysIngredient sysIngredient;
		/// <summary>
		/// Number of canister slots reported by the dispenser, read in InitFrom; FillInCaniserList
		/// probes slots 0 to caniserNum − 1, and the all-canister refill dialog receives it.
		/// </summary>
		private int caniserNum;
        private FrmJobStatus frmJobStatus;
        /// <summary>
        /// Most recent single-canister refill dialog; it is disposed here only when it closes with
        /// Cancel.
        /// </summary>
        private FrmBarrelInfo frmBarrelInfo;
        /// <summary>
        /// Reset to 0 each time a PistonPump agitation start or stop job is queued.
        /// </summary>
        private int currentAgitionIndex;

        public ManageFrm ManageFrmShow
        {
            set { manageFrm = value; }
        }

        /// <summary>
        /// Write-only; the form reads display flags, sort order and refill units from this object
        /// and writes the menu choices back into it.
        /// </summary>
        public MaintenanceConfig MaintenanceConfig
        {
            set { maintenanceConfig = value; }
        }

		/// <summary>
		/// Write-only; supplies the dispenser, its protocol, the locale and the methods that queue
		/// jobs.
		/// </summary>
		public SollaTra.SysJob.SysJobDispatch JobDispatch
		{
			set { sysJobDispatch = value; }
		}
        public FrmMaintenance(int languageID)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
            this.AutoScaleMode = AutoScaleMode.None;
			// InitializeComponent must run first, because InitFonts and InitLanguage write into
			// the controls it creates.
			InitializeComponent();
            this.InitFonts();
			this.InitLanguage(languageID);
            // Both strips share one renderer with blend drawing turned on.
            CustomToolStripRenderer cr = new CustomToolStripRenderer();
            cr.IsDrawBlend = true;
            this.mS.Renderer = cr;
            this.tS.Renderer = cr;
		}

        private void InitFonts()
        {
            try
            {
                // Reads the general section of the application config and applies its font name to
                // this form's controls; any failure is swallowed, so the designer fonts stay in
                // place.
                ApplicationConfig conf = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                conf.GetGeneralConfig();
                Publics.SetFontToControl(this, conf.General_App_FontName);
            }
            catch
            {

            }
        }
		#region 初始化语言
		public void InitLanguage(int languageID)
		{
			// PublicLanguage is a shared instance, so setting LanguageID here changes it for every
			// other holder of that instance too; FrmFillAllBarrel is later created with this same
			// LanguageID.
			languagePublic = PublicLanguage.Instance();
			languagePublic.LanguageID = languageID;
			jobLanguage = new JobLanguage(languageID);
			jobFrmMaintenanceLanguage = new JobFrmMaintenanceLanguage(languageID);
			// Texts come from JobFrmMaintenanceLanguage. Entries that trigger the same action take
			// the same string, for example the refill menu item, toolbar button and context entry.
			this.Text = jobFrmMaintenanceLanguage.Caption;
			this.tSMIFile.Text = jobFrmMaintenanceLanguage.TSMIFile_text;
			this.tSMIMaintenance.Text = jobFrmMaintenanceLanguage.TSMIMaintenance_text;
			this.tSMIView.Text = jobFrmMaintenanceLanguage.TSMIView_text;
			this.tSMIConfiguration.Text = jobFrmMaintenanceLanguage.TSMIConfiguration_text;
			this.tSMIHide.Text = jobFrmMaintenanceLanguage.BtnHide_text;
			this.tSMIRefill.Text = jobFrmMaintenanceLanguage.TSBtnRefill_text;
			this.tSMIPurge.Text = jobFrmMaintenanceLanguage.TSBtnPurge_text;
			this.tSMIPurgeAll.Text = jobFrmMaintenanceLanguage.TSBtnPurgeAll_text;
			this.tSMISmartPurge.Text = jobFrmMaintenanceLanguage.TSBtnSmartPurge_text;
			this.tSMIStartAgitation.Text = jobFrmMaintenanceLanguage.TSMIStartAgitation_text;
			this.tSMIStopAgitation.Text = jobFrmMaintenanceLanguage.TSMIStopAgitation_text;
            this.tSMIColorantLog.Text = jobFrmMaintenanceLanguage.TSMIColorantLog_text;
            this.tSBtnColorantLog.Text = jobFrmMaintenanceLanguage.TSMIColorantLog_text;
			this.tSBtnStartAgitation.Text = jobFrmMaintenanceLanguage.TSMIStartAgitation_text;
			this.tSBtnStopAgitation.Text = jobFrmMaintenanceLanguage.TSMIStopAgitation_text;
			this.tSBtnRefill.Text = jobFrmMaintenanceLanguage.TSBtnRefill_text;
			this.tSBtnPurge.Text = jobFrmMaintenanceLanguage.TSBtnPurge_text;
			this.tSBtnPurgeAll.Text = jobFrmMaintenanceLanguage.TSBtnPurgeAll_text;
			this.tSBtnSmartPurge.Text = jobFrmMaintenanceLanguage.TSBtnSmartPurge_text;
			this.tSBtnClean.Text = jobFrmMaintenanceLanguage.TSBtnClean_text;
			this.tSBtnCaniserSequence.Text = jobFrmMaintenanceLanguage.TSBtnCaniserSequence_text;
			this.tSBtnColorVolume.Text = jobFrmMaintenanceLanguage.TSBtnColorVolume_text;
			this.tSMIBarrel.Text = jobFrmMaintenanceLanguage.TSMIBarrel_text;
			this.tSMIColor.Text = jobFrmMaintenanceLanguage.TSMIColor_text;
			this.tSMIVolume.Text = jobFrmMaintenanceLanguage.TSMIVolume_text;
			this.tSMIComponentCode.Text = jobFrmMaintenanceLanguage.TSMIComponentCode_text;
			this.tSMIComponentName.Text = jobFrmMaintenanceLanguage.TSMIComponentName_text;
			this.tSMIAmount.Text = jobFrmMaintenanceLanguage.TSMIAmount_text;
			this.tSMIPercent.Text = jobFrmMaintenanceLanguage.TSMIPercent_text;
			this.tSMICMSRefill.Text = jobFrmMaintenanceLanguage.TSBtnRefill_text;
			this.tSMICMSPurge.Text = jobFrmMaintenanceLanguage.TSBtnPurge_text;
			this.btnHide.ButtonText = jobFrmMaintenanceLanguage.BtnHide_text;
			langCanisterSelect = jobLanguage.CanisterSelect;
            this.tSMIMSBackflow.Text = jobFrmMaintenanceLanguage.TSMIMBackFlow_text;
            this.tSMIMSAgitation.Text = jobFrmMaintenanceLanguage.TSBtnAgitation_text;
            tsmBackflow.Text = jobFrmMaintenanceLanguage.TSMIMBackFlow_text;
			// Repaints so the new texts show at once when the form is already visible.
			this.Refresh();
		}
		#endregion
		
		#region 根据罐内色浆情况 设置各个桶的位置
        private void DrawCanister()
        {
            // Builds the empty grid from myCaniserlistAll, so the list must already be filled: row
            // 0 gets one Barrel per entry and row 1 a label under each. Barrels are named by index
            // here; ReDrawCanister renames them to canister IDs and gives them their colours and
            // text.
            this.tlpBarrels.ColumnCount = myCaniserlistAll.Count + 1;
            this.tlpBarrels.RowCount = 2;
            this.tlpBarrels.Controls.Clear();
            myTubListAll.Clear();
            for (int i = 0; i < myCaniserlistAll.Count; i++)
            {
                Barrel tub = new Barrel();
                tub.Anchor = AnchorStyles.Bottom;
                tub.Name = Convert.ToString(i);
                // Each barrel is 36 by 240 pixels and anchored to the bottom of its cell, so all
                // barrels line up at the bottom; each column gets a fixed 56-pixel width.
                tub.Height = 240;
                tub.Width = 36;
                tub.Border = 3;
                tub.TextShowStyle = Barrel.ShowStyle.produceReserve; //TEXT在桶里垂直显示
                tub.ColorBorder = Color.Transparent;//边框颜色
                // Handlers are attached to each newly created barrel, so a rebuilt grid has fresh
                // barrels with their own handlers.
                tub.MouseClick += new MouseEventHandler(tub_MouseClick);
                tub.DoubleClick += new EventHandler(tub_DoubleClick);
                tlpBarrels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
                // Column i holds myTubListAll[i]; ReDrawCanister and the Shift-click range both
                // depend on this pairing.
                tlpBarrels.Controls.Add(tub, i, 0);
                myTubListAll.Add(tub);
            }

            for (int i = 0; i < myCaniserlistAll.Count; i++)
            {
                Label lbl = new Label();
                lbl.Name = Convert.ToString(i);
                // Labels hang from the top of row 1 and stay blank until ReDrawCanister writes the
                // canister ID into them.
                lbl.Anchor = AnchorStyles.Top;
                lbl.AutoSize = true;
                lbl.Size = new Size(36, 16);
                lbl.Font = new Font(lbl.Font, FontStyle.Bold);
                tlpBarrels.Controls.Add(lbl, i, 1);
            }
            this.tlpBarrels.AutoScrollMinSize = new Size(0, 0);
        }
		void tub_MouseClick(object sender, MouseEventArgs e)
		{
			// Barrels with empty text are ignored. After ReDrawCanister that means a canister with
			// no component ID, or any barrel when all four display flags are off. Modifier checks
			// use equality, so Ctrl+Shift falls through to a plain click.
			Barrel tub = (Barrel)sender;
            if (tub.TextComponent != "")
            {
                bool canAdd;
                //鼠标左键，允许多选
                if (e.Button == MouseButtons.Left)
                {
                    // Ctrl-click toggles the barrel: it is added with a black border if absent, or
                    // removed and its border cleared if already selected.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        canAdd = true;
                        foreach (Barrel t in myTubList)
                        {
                            //如果之前选择过，再次点击则变无色
                            if (t == tub)
                            {
                                canAdd = false;
                                break;
                            }
                        }
                        if (canAdd == true)
                        {
                            myTubList.Add(tub);
                            tub.ColorBorder = Color.Black;
                        }
                        else
                        {
                            tub.ColorBorder = Color.Transparent;
                            myTubList.Remove(tub);
                        }
                    }
                    else if (Control.ModifierKeys == Keys.Shift)
                    {
                        // With an existing selection, the clicked barrel is added, the lowest and
                        // highest columns among all selected barrels are found, and the selection
                        // becomes every barrel between them. Example: columns 2 and 5 selected,
                        // Shift-click on 7 gives fIndex 2 and lIndex 7, so six barrels, columns 2
                        // to 7, end up selected and bordered.
                        if (myTubList.Count != 0)
                        {
                            myTubList.Add(tub);
                            int fIndex = this.myTubListAll.Count - 1;
                            int lIndex = 0, tmpIndex = 0;
                            foreach (Barrel t in myTubList)
                            {
                                tmpIndex = myTubListAll.IndexOf(t);
                                if (fIndex > tmpIndex)
                                {
                                    fIndex = tmpIndex;
                                }
                                if (lIndex < tmpIndex)
                                {
                                    lIndex = tmpIndex;
                                }
                            }
                            myTubList.Clear();
                            for (int i = fIndex; i < lIndex + 1; i++)
                            {
                                this.myTubListAll[i].ColorBorder = Color.Black;
                                this.myTubList.Add(myTubListAll[i]);
                            }
                        }
                        else
                        {
                            // With nothing selected, Shift-click acts like a first plain click.
                            tub.ColorBorder = Color.Black;
                            myTubList.Add(tub);
                        }
                    }
                    else
                    {
                        // A plain click clears every selected border and leaves only the clicked
                        // barrel selected.
                        if (myTubList.Count != 0)
                        {
                            for (int i = 0; i < myTubList.Count; i++)
                            {
                                myTubList[i].ColorBorder = Color.Transparent;
                            }
                            myTubList.Clear();
                        }
                        tub.ColorBorder = Color.Black;
                        myTubList.Add(tub);
                    }
                }
                if (e.Button == MouseButtons.Right)
                {
                    // A right-click on a barrel already in the selection keeps the whole
                    // selection, so context actions apply to all of it; a right-click outside the
                    // selection replaces it with this barrel. Either way the selection holds at
                    // least this barrel when the menu opens.
                    if (myTubList.Count != 0)
                    {
                        canAdd = true;
                        foreach (Barrel t in myTubList)
                        {
                            if (t == tub)
                            {
                                canAdd = false;
                                break;
                            }
                        }
                        if (canAdd)
                        {
                            for (int i = 0; i < myTubList.Count; i++)
                            {
                                myTubList[i].ColorBorder = Color.Transparent;
                            }
                            myTubList.Clear();
                            tub.ColorBorder = Color.Black;
                            myTubList.Add(tub);
                        }
                    }
                    else
                    {
                        tub.ColorBorder = Color.Black;
                        myTubList.Add(tub);
                    }
                    // The context menu opens at the click point, relative to the barrel.
                    contextMenuStrip1.Show(tub, e.X, e.Y);
                }
            }

		}
        void tub_DoubleClick(object sender, EventArgs e)
        {
			// Double-click acts on the clicked barrel only, using its Name as the canister ID,
			// whatever the current selection holds.
			Barrel btn = (Barrel)sender;
			try
			{
				if(btn.TextComponent != "")
				{
				    string canaName = btn.Name;
				    // PistonPump and PistonPumpAndInjected dispensers open the detail dialog for this canister. Other
				    // dispensers queue a refill job for it at once.
				    if(sysJobDispatch.DispenserProto == DispenserProtocol.PistonPump || sysJobDispatch.DispenserProto == DispenserProtocol.PistonPumpAndInjected)
				    {
                        IDispenser dispenser = sysJobDispatch.Dispenser;
                        ICanister canister = manageFrm.GetCanisterById(dispenser, canaName);
                        string componerid = canister.ComponentId;
                        string componername = "";
                        int rgb = 0;
                        // The component name and colour are looked up by the canister's component
                        // ID and passed, with its levels and the refill settings from
                        // maintenanceConfig, to the detail dialog.
                        manageFrm.GetComponentData(componerid, ref componername, ref rgb);
		                frmBarrelInfo = new FrmBarrelInfo(sysJobDispatch.LocaleID);
		                frmBarrelInfo.RefillMode = 1;
		                frmBarrelInfo.CanisterID = canaName;
		                frmBarrelInfo.CurrentValue = canister.CurrentLevel;
		                frmBarrelInfo.MaximumValue = canister.MaximumLevel;
		                frmBarrelInfo.MinimumValue = canister.MinimumLevel;
		                frmBarrelInfo.WarningValue = canister.WarningLevel;
		                frmBarrelInfo.RefillAmount = maintenanceConfig.R_RefillAmount;
		                frmBarrelInfo.AmountUnit = maintenanceConfig.R_RefillAmountUnit;
		                frmBarrelInfo.UnitGene = maintenanceConfig.R_RefillUnitGene;
		                frmBarrelInfo.RefillPointNum = maintenanceConfig.R_RefillPointNum;
		                frmBarrelInfo.ComponetValue = componerid;
		                frmBarrelInfo.ComponetNameValue = componername;
		                frmBarrelInfo.ComponetRGB = rgb;
		                frmBarrelInfo.JobDispatch = sysJobDispatch;
		                // Shown modally with this form as owner. On OK the canister data is read
		                // again from the dispenser and redrawn, so the new level shows; on Cancel
		                // the dialog is disposed.
		                DialogResult resule = frmBarrelInfo.ShowDialog(this);
                        if (resule == DialogResult.OK)
                        {

                            this.FillInCaniserList();
                            this.CaniserDisplay();
                        }
                        if (resule == DialogResult.Cancel)
                        {
                            frmBarrelInfo.Dispose();
                        }
				    }
                    else
                    {
                        canaName = btn.Name;
                        // The job is only queued and the status view shown; the barrel display is
                        // not refreshed here.
                        sysJobDispatch.AddRefillCanisterJob(canaName);
                        manageFrm.JobStatusShow();
                    }
				}
			}
			catch(UnInitilizedException ue)
			{
				// UnInitilizedException shows its own message; any other exception is prefixed
				// with the generic unknown-error text and the failing method.
				manageFrm.MessageShow(ue.Message);
			}
			catch(Exception ex)
			{
				manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
			}
        }

        public void FillInCaniserList()
        {
            // Clears the selection and the data list, then asks the dispenser for slots 0 to
            // caniserNum − 1. Null slots are skipped, so the list can be shorter than caniserNum,
            // and its order follows slot indexes. The grid is not touched; callers follow with
            // CaniserDisplay, which redraws and resets the selection borders.
            myTubList.Clear();
            myCaniserlistAll.Clear();
            //读取桶罐信息			
            for (int i = 0; i < caniserNum; i++)
            {
                StructCanister caniser = new StructCanister();
                ICanister canister = this.sysJobDispatch.Dispenser.GetCanisterByIndex(i);
                if (canister != null)//点击DISPLAY 实时显示
                {
                    {
                        string componentId = canister.ComponentId;
                        caniser.CanisterID = canister.Id;
                        caniser.ComponentID = componentId;
                        caniser.MaximumLevel = canister.MaximumLevel;
                        caniser.MinimumLevel = canister.MinimumLevel;
                        caniser.WarningLevel = canister.WarningLevel;
                        caniser.CurrentLevel = canister.CurrentLevel;
                        string componentName = "";
                        int componentRGB = 0;
                        string componentPriority = "";
                        // This overload also returns the component priority, which is stored with
                        // the other fields.
                        manageFrm.GetComponentData(componentId, ref componentName, ref componentRGB, ref componentPriority);
                        caniser.ComponentName = componentName;
                        caniser.ComponentRGB = componentRGB;
                        caniser.ComponentPriority = componentPriority;
                        myCaniserlistAll.Add(caniser);
                    }
                }
            }
        }

        /// <summary>
        /// 填色桶，显示颜色信息
        /// </summary>
        private void ReDrawCanister()
        {
            // Writes entry i of myCaniserlistAll into column i: the barrel's Name becomes the
            // canister ID, its colour comes from the Win32 RGB value, and its text is built from
            // the display flags that equal 1. Any exception ends the loop silently, so later
            // columns keep their previous content.
            try
            {
                
                int canisterColorCodeDisplay = maintenanceConfig.G_ColorCodeDisplay;   //编码
                int canisterColorNameDisplay = maintenanceConfig.G_ColorNameDisplay;   //名称
                int canisterColorAmountDisplay = maintenanceConfig.G_ColorAmountDisplay;  //存量显示
                int canisterColorPercentDisplay = maintenanceConfig.G_ColorPercentDisplay;//百分比显示
                // unitGene converts stored levels into the displayed unit vUnit, and vDarecimal
                // sets the number of decimals the amount is rounded to.
                double unitGene = maintenanceConfig.R_RefillUnitGene;
                string vUnit = maintenanceConfig.R_RefillAmountUnit;
                int vDarecimal = maintenanceConfig.R_RefillPointNum;
                for (int i = 0; i < myCaniserlistAll.Count; i++)
                {
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).Name = myCaniserlistAll[i].CanisterID;
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).ColorComponent = ColorTranslator.FromWin32(myCaniserlistAll[i].ComponentRGB);
                    string txtComponentColor = "";

                    double dMax = myCaniserlistAll[i].MaximumLevel;
                    double dCur = myCaniserlistAll[i].CurrentLevel;
                    // Every part is skipped for a canister with an empty component ID, which
                    // leaves its text empty and makes the click handlers ignore that barrel.
                    if (canisterColorCodeDisplay == 1 && myCaniserlistAll[i].ComponentID != "")
                    {
                        txtComponentColor = txtComponentColor + myCaniserlistAll[i].ComponentID + "  ";
                    }
                    if (canisterColorNameDisplay == 1 && myCaniserlistAll[i].ComponentID != "")
                    {
                        txtComponentColor = txtComponentColor + myCaniserlistAll[i].ComponentName + "  ";
                    }
                    if (canisterColorAmountDisplay == 1 && myCaniserlistAll[i].ComponentID != "")
                    {
                        // Example: CurrentLevel 250.37, unitGene 2 and 1 decimal give
                        // Math.Round(500.74, 1) = 500.7, which LanguageConvert.ConvertDouToDisStr
                        // formats before the unit is added inside parentheses.
                        txtComponentColor = txtComponentColor +
                                            "(" + LanguageConvert.ConvertDouToDisStr(Math.Round(dCur * unitGene, vDarecimal))
                                            + vUnit + ")";
                    }
                    if (canisterColorPercentDisplay == 1 && myCaniserlistAll[i].ComponentID != "")
                    {
                        // Share of the maximum rounded to a whole number: 250.37 of 1000 gives
                        // 25.037, which is shown as [25%].
                        txtComponentColor = txtComponentColor + "[" + (Math.Round(100 * dCur / dMax, 0)).ToString() + "%]";
                    }
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).TextComponent = txtComponentColor;
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).MaxComponent = Convert.ToSingle(dMax);
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).MinComponent = Convert.ToSingle(myCaniserlistAll[i].MinimumLevel);
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).WarnComponent = Convert.ToSingle(myCaniserlistAll[i].WarningLevel);
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).CurFill = Convert.ToSingle(dCur);
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).Border = 3;
                    (tlpBarrels.GetControlFromPosition(i, 0) as Barrel).ColorBorder = Color.Transparent;
                    (tlpBarrels.GetControlFromPosition(i, 1) as Label).Text = myCaniserlistAll[i].CanisterID;
                    (tlpBarrels.GetControlFromPosition(i, 1) as Label).Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 按照配置文件指定的方式进行排序操作
        /// </summary>
        public void CaniserDisplay()
        {
            // Sorts with CanisterComparer according to G_CaniserSequence (1 canister ID, 2
            // component name, 3 current level) and redraws, which also resets every barrel border.
            // Any other value skips both the sort and the redraw.
            myTubList.Clear();
            int displayType = maintenanceConfig.G_CaniserSequence;
            switch (displayType)
            {
                case 1:
                    myCaniserlistAll.Sort(new CanisterComparer(CanisterComparer.CompareType.CanisterID));
                    this.ReDrawCanister();
                    break;
                case 2:
                    myCaniserlistAll.Sort(new CanisterComparer(CanisterComparer.CompareType.ComponentName));
                    this.ReDrawCanister();
                    break;
                case 3:
                    myCaniserlistAll.Sort(new CanisterComparer(CanisterComparer.CompareType.CurrentLevel));
                    this.ReDrawCanister();
                    break;
                default:
                    break;
            }
        }
		#endregion

		private void FrmMaintenance_Load(object sender, EventArgs e)
		{
            // Hides actions by DispenserType on first load. ReversiblePumpAndInjected loses
            // whole-machine backflow, the clean menu item, and the context backflow and agitation
            // entries; PistonPump loses the clean menu item, the clean button and its separator;
            // other types keep the designer visibility.
            switch (sysJobDispatch.Dispenser.DispenserType)
            {
                case DispenserProtocol.ReversiblePumpAndInjected:
                    tsmBackflow.Visible = false;
                    tSMIClean.Visible = false;
                    this.tSMIMSBackflow.Visible = false;
                    this.tSMIMSAgitation.Visible = false;
                    break;
                case DispenserProtocol.PistonPump:
                    this.tSMIClean.Visible = false;
                    this.tSBtnClean.Visible = false;
                    this.toolStripSeparator3.Visible = false;
                    break;
                case DispenserProtocol.PistonPumpAndInjected:
                    break;
                default:
                    break;
            }
		}
        #region Maintenance 界面事件
		public void InitFrom()
		{
			// A G_ColorantLogDisplay of 0 hides the View menu and the colorant log button.
			if(this.maintenanceConfig.G_ColorantLogDisplay == 0)
			{
				this.tSMIView.Visible = false;
				this.tSBtnColorantLog.Visible = false;
			}
            // The order matters: caniserNum must be read before FillInCaniserList probes the
            // slots, the list must be filled before DrawCanister sizes the grid from it, and the
            // grid must exist before CaniserDisplay writes into it.
            caniserNum = sysJobDispatch.Dispenser.CanisterCount;
            ReadConfig();
            FillInCaniserList();
            //填色桶，显示颜色信息
            DrawCanister();
            CaniserDisplay();
		}
        public void ReadConfig()
        {
            // Syncs the menu checks with maintenanceConfig without redrawing. The sequence item
            // whose Tag matches G_CaniserSequence is checked; for example, 3 unchecks the colour
            // item and checks the volume item. When the barrel item matches, the other two are
            // left unchanged.
            int canisterColor = maintenanceConfig.G_CaniserSequence;           //色浆显示顺序
            int canisterColorCodeDisplay = maintenanceConfig.G_ColorCodeDisplay;   //编码
            int canisterColorNameDisplay = maintenanceConfig.G_ColorNameDisplay;   //名称
            int canisterColorAmountDisplay = maintenanceConfig.G_ColorAmountDisplay;  //存量显示
            int canisterColorPercentDisplay = maintenanceConfig.G_ColorPercentDisplay;//百分比显示
            if (tSMIBarrel.Tag.ToString() == canisterColor.ToString())
            {
                tSMIBarrel.CheckState = CheckState.Checked;
            }
            else
            {
                tSMIColor.CheckState = CheckState.Unchecked;
                if (tSMIColor.Tag.ToString() == canisterColor.ToString())
                {
                    tSMIColor.CheckState = CheckState.Checked;
                }
                else
                {
                    tSMIColor.CheckState = CheckState.Unchecked;
                    if (tSMIVolume.Tag.ToString() == canisterColor.ToString())
                    {
                        tSMIVolume.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        tSMIVolume.CheckState = CheckState.Unchecked;
                    }
                }
            }
            // Each display flag checks its menu item only when it equals 1; any other value
            // unchecks it.
            if (canisterColorCodeDisplay == 1)
            {
                tSMIComponentCode.Checked = true;
            }
            else
            {
                tSMIComponentCode.Checked = false;
            }
            if (canisterColorNameDisplay == 1)
            {
                tSMIComponentName.Checked = true;
            }
            else
            {
                tSMIComponentName.Checked = false;
            }
            if (canisterColorAmountDisplay == 1)
            {
                tSMIAmount.Checked = true;
            }
            else
            {
                tSMIAmount.Checked = false;
            }
            if (canisterColorPercentDisplay == 1)
            {
                tSMIPercent.Checked = true;
            }
            else
            {
                tSMIPercent.Checked = false;
            }
        }

		
		private void tSBSmartPurge_Click(object sender, EventArgs e)
		{
			try
			{
				// One machine-wide small purge job, whatever is selected, followed by the job
				// status view.
				this.sysJobDispatch.AddPurgeSmartJob();
                this.manageFrm.JobStatusShow();
			}
		    catch(UnInitilizedException ue)
		    {
		    	// UnInitilizedException and JobException show their own messages; anything else
		    	// gets the generic unknown-error prefix.
		    	manageFrm.MessageShow(ue.Message);
		    }
		    catch(JobException je)
		    {
		    	manageFrm.MessageShow(je.Message);
		    }
			catch(Exception ex)
			{
				manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
			}
		}
		private void tSBPurge_Click(object sender, EventArgs e)
        {
            // Needs a selection. This handler also serves the purge menu item and the context
            // menu's nozzle entry.
            if (this.myTubList.Count == 0)
            {
                MessageBox.Show(langCanisterSelect);
                return;
            }
			try
			{
                // One purge job per selected canister, in selection order, each followed by
                // JobStatusShow. An exception ends the loop, and jobs already queued stay queued.
                for (int i = 0; i < myTubList.Count; i++)
                {
                    string canisterId = myTubList[i].Name;
                    this.sysJobDispatch.AddPurgeSingleJob(canisterId);
                    this.manageFrm.JobStatusShow();
                }
			}
		    catch(UnInitilizedException ue)
		    {
		    	manageFrm.MessageShow(ue.Message);
		    }
		    catch(JobException je)
		    {
		    	manageFrm.MessageShow(je.Message);
		    }
			catch(Exception ex)
			{
				manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
			}
		}
		private void tSBPurgeAll_Click(object sender, EventArgs e)
		{
			try
			{
				// One machine-wide purge job, whatever is selected.
				this.sysJobDispatch.AddPurgeAllJob();
                this.manageFrm.JobStatusShow();
			}
		    catch(UnInitilizedException ue)
		    {
		    	manageFrm.MessageShow(ue.Message);
		    }
		    catch(JobException je)
		    {
		    	manageFrm.MessageShow(je.Message);
		    }
			catch(Exception ex)
			{
				manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
			}
		}
		/// <summary>
		/// PistonPump and PistonPumpAndInjected dispensers open the refill dialog for all canisters and ignore the selection.
		/// Other dispensers need a selection and get one refill job per selected canister.
		/// </summary>
		private void tSBRefill_Click(object sender, EventArgs e)
        {
            if (sysJobDispatch.DispenserProto == DispenserProtocol.PistonPump || sysJobDispatch.DispenserProto == DispenserProtocol.PistonPumpAndInjected)
		    {
		    	// The all-canister dialog gets the slot count, the dispatcher and the host, loads
		    	// colorant info, and is shown modally without an owner.
		    	FrmFillAllBarrel frm = new FrmFillAllBarrel(languagePublic.LanguageID);
		    	frm.CanisterNum = caniserNum;
		    	frm.JobDispatch = sysJobDispatch;
		    	frm.ManageFrmShow = this.manageFrm;
		    	frm.initColorantInfo();
		    	DialogResult dr = frm.ShowDialog();
		    	if(dr == DialogResult.OK)
		    	{
                    this.FillInCaniserList();//重新加载色浆库存信息
                    this.CaniserDisplay();
		    	}
		    }
		    else
		    {
                if (this.myTubList.Count == 0)
                {
                    MessageBox.Show(langCanisterSelect);
                    return;
                }
                try
                {
                    // One refill job per selected canister; an exception ends the loop after the
                    // jobs already queued.
                    for (int i = 0; i < myTubList.Count; i++)
                    {
                        string canaName = myTubList[i].Name;
                        sysJobDispatch.AddRefillCanisterJob(canaName);
                        manageFrm.JobStatusShow();
                    }
                }
                catch (UnInitilizedException ue)
                {
                    manageFrm.MessageShow(ue.Message);
                }
                catch (JobException je)
                {
                    manageFrm.MessageShow(je.Message);
                }
                catch (Exception ex)
                {
                    manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
                }
		    }
		}
       
		/// <summary>
		/// For PistonPump and PistonPumpAndInjected dispensers, exactly one selected canister opens its detail dialog. Any
		/// other count opens the dialog for all canisters.
		/// </summary>
		private void tSMICMSRefill_Click(object sender, EventArgs e)
        {
            if (sysJobDispatch.DispenserProto == DispenserProtocol.PistonPump || sysJobDispatch.DispenserProto == DispenserProtocol.PistonPumpAndInjected)
            {
                if (myTubList.Count == 1)
                {
                    // The single barrel must have non-empty text; the dialog is then set up
                    // exactly as in tub_DoubleClick.
                    Barrel btn = myTubList[0];
                    try
                    {
                        if (btn.TextComponent != "")
                        {
                            string canaName = btn.Name;
                            if (sysJobDispatch.DispenserProto == DispenserProtocol.PistonPump || sysJobDispatch.DispenserProto == DispenserProtocol.PistonPumpAndInjected)
                            {
                                IDispenser dispenser = sysJobDispatch.Dispenser;
                                ICanister canister = manageFrm.GetCanisterById(dispenser, canaName);
                                string componerid = canister.ComponentId;
                                string componername = "";
                                int rgb = 0;
                                manageFrm.GetComponentData(componerid, ref componername, ref rgb);
                                frmBarrelInfo = new FrmBarrelInfo(sysJobDispatch.LocaleID);
                                frmBarrelInfo.RefillMode = 1;
                                frmBarrelInfo.CanisterID = canaName;
                                frmBarrelInfo.CurrentValue = canister.CurrentLevel;
                                frmBarrelInfo.MaximumValue = canister.MaximumLevel;
                                frmBarrelInfo.MinimumValue = canister.MinimumLevel;
                                frmBarrelInfo.WarningValue = canister.WarningLevel;
                                frmBarrelInfo.RefillAmount = maintenanceConfig.R_RefillAmount;
                                frmBarrelInfo.AmountUnit = maintenanceConfig.R_RefillAmountUnit;
                                frmBarrelInfo.UnitGene = maintenanceConfig.R_RefillUnitGene;
                                frmBarrelInfo.RefillPointNum = maintenanceConfig.R_RefillPointNum;
                                frmBarrelInfo.ComponetValue = componerid;
                                frmBarrelInfo.ComponetNameValue = componername;
                                frmBarrelInfo.ComponetRGB = rgb;
                                frmBarrelInfo.JobDispatch = sysJobDispatch;
                                DialogResult resule = frmBarrelInfo.ShowDialog(this);
                                if (resule == DialogResult.OK)
                                {

                                    this.FillInCaniserList();
                                    this.CaniserDisplay();
                                }
                                if (resule == DialogResult.Cancel)
                                {
                                    frmBarrelInfo.Dispose();
                                }
                            }
                            else
                            {
                                canaName = btn.Name;
                                sysJobDispatch.AddRefillCanisterJob(canaName);
                                manageFrm.JobStatusShow();
                            }
                        }
                    }
                    catch (UnInitilizedException ue)
                    {
                        manageFrm.MessageShow(ue.Message);
                    }
                    catch (Exception ex)
                    {
                        manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
                    }
                }
                else
                {
                    // Zero or several selected barrels fall back to the all-canister dialog, and
                    // an OK result reloads and redraws the data.
                    FrmFillAllBarrel frm = new FrmFillAllBarrel(languagePublic.LanguageID);
                    frm.CanisterNum = caniserNum;
                    frm.JobDispatch = sysJobDispatch;
                    frm.ManageFrmShow = this.manageFrm;
                    frm.initColorantInfo();
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        this.FillInCaniserList();//重新加载色浆库存信息
                        this.CaniserDisplay();
                    }
                }
            }
            else
            {
                // Other dispensers behave as the toolbar refill does: a selection is required and
                // each selected canister gets a refill job.
                if (this.myTubList.Count == 0)
                {
                    MessageBox.Show(langCanisterSelect);
                    return;
                }
                try
                {
                    for (int i = 0; i < myTubList.Count; i++)
                    {
                        string canaName = myTubList[i].Name;
                        sysJobDispatch.AddRefillCanisterJob(canaName);
                        manageFrm.JobStatusShow();
                    }
                }
                catch (UnInitilizedException ue)
                {
                    manageFrm.MessageShow(ue.Message);
                }
                catch (JobException je)
                {
                    manageFrm.MessageShow(je.Message);
                }
                catch (Exception ex)
                {
                    manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
                }
            }
		}

		void tSMI1_Click(object sender, EventArgs e)
		{
			// Each sequence item checks itself and unchecks the other two, stores its number in
			// maintenanceConfig (1 barrel, 2 colour, 3 volume, matching the items' Tags) and
			// redraws in the new order, which also drops the current selection.
			tSMIBarrel.Checked = true;
			tSMIColor.Checked = false;
			tSMIVolume.Checked = false;
			this.maintenanceConfig.G_CaniserSequence = 1;
			CaniserDisplay();
		}
		void tSMI2_Click(object sender, EventArgs e)
		{
			tSMIBarrel.Checked = false;
			tSMIColor.Checked = true;
			tSMIVolume.Checked = false;
			this.maintenanceConfig.G_CaniserSequence = 2;
			CaniserDisplay();
		}
		void tSMI3_Click(object sender, EventArgs e)
		{
			tSMIBarrel.Checked = false;
			tSMIColor.Checked = false;
			tSMIVolume.Checked = true;
			this.maintenanceConfig.G_CaniserSequence = 3;
			CaniserDisplay();
		}

		void btnHide_Click(object sender, EventArgs e)
		{
			// Hides the form; the instance keeps its barrels, data and configuration and can be
			// shown again.
			this.Hide();
		}
		void FrmMaintenance_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close is cancelled and turned into Hide, so the instance and its state
			// survive.
			e.Cancel = true;
			this.Hide();
		}

        /// <summary>
        /// ReversiblePumpAndInjected dispensers get one job with no IDs. PistonPump dispensers get the IDs of every listed
        /// canister, in display order. PistonPumpAndInjected dispensers get nothing.
        /// </summary>
        private void TSMIStartAgitation_Click(object sender, EventArgs e)
        {
            try
            {
                // PistonPump IDs are taken from myCaniserlistAll, so they follow the current sort
                // order and include every listed canister, selected or not; an empty list sends a
                // zero-length array. The type comes from Dispenser.DispenserType here, not from
                // DispenserProto.
                switch (sysJobDispatch.Dispenser.DispenserType)
                {
                    case DispenserProtocol.ReversiblePumpAndInjected:
                        sysJobDispatch.AddStartAgitationJob();
                        break;
                    case DispenserProtocol.PistonPump:
                        this.currentAgitionIndex = 0;
                        string[] canaName = new string[this.myCaniserlistAll.Count];
                        if (myCaniserlistAll.Count > 0)
                        {
                            for (int i = 0; i < myCaniserlistAll.Count; i++)
                            {
                                canaName[i] = myCaniserlistAll[i].CanisterID;
                            }
                        }
                        sysJobDispatch.AddStartAgitationJob(canaName);
                        break;
                    case DispenserProtocol.PistonPumpAndInjected:
                        break;
                    default:
                        break;
                }
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
        }

        private void TSMIStopAgitation_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors TSMIStartAgitation_Click case by case, queuing stop jobs instead.
                switch (sysJobDispatch.Dispenser.DispenserType)
                {
                    case DispenserProtocol.ReversiblePumpAndInjected:
                        sysJobDispatch.AddStopAgitationJob();
                        break;
                    case DispenserProtocol.PistonPump:
                        this.currentAgitionIndex = 0;
                        string[] canaName = new string[this.myCaniserlistAll.Count];
                        if (myCaniserlistAll.Count > 0)
                        {
                            for (int i = 0; i < myCaniserlistAll.Count; i++)
                            {
                                canaName[i] = myCaniserlistAll[i].CanisterID;
                            }
                        }
                        sysJobDispatch.AddStopAgitationJob(canaName);
                        break;
                    case DispenserProtocol.PistonPumpAndInjected:
                        break;
                    default:
                        break;
                }
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
        }

        private void TSMIAmount_Click(object sender, EventArgs e)
        {
            // Each display toggle flips its menu check and the matching flag (1 shown, 0 hidden)
            // in maintenanceConfig, then CaniserDisplay rebuilds the barrel text and clears the
            // selection. With a G_CaniserSequence outside 1 to 3, no redraw happens.
            if (this.tSMIAmount.Checked)
            {
                this.tSMIAmount.Checked = false;
                this.maintenanceConfig.G_ColorAmountDisplay = 0;
            }
            else
            {
                this.tSMIAmount.Checked = true;
                this.maintenanceConfig.G_ColorAmountDisplay = 1;
            }
            this.CaniserDisplay();
        }

        private void TSMIPercent_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, for the percentage part of the barrel text.
            if (this.tSMIPercent.Checked)
            {
                this.tSMIPercent.Checked = false;
                this.maintenanceConfig.G_ColorPercentDisplay = 0;
            }
            else
            {
                this.tSMIPercent.Checked = true;
                this.maintenanceConfig.G_ColorPercentDisplay = 1;
            }
            this.CaniserDisplay();
        }

        private void TSMIComponentName_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, for the component name part of the barrel text.
            if (this.tSMIComponentName.Checked)
            {
                this.tSMIComponentName.Checked = false;
                this.maintenanceConfig.G_ColorNameDisplay = 0;
            }
            else
            {
                this.tSMIComponentName.Checked = true;
                this.maintenanceConfig.G_ColorNameDisplay = 1;
            }
            this.CaniserDisplay();
        }

        private void TSMIComponentCode_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, for the component code part of the barrel text.
            if (this.tSMIComponentCode.Checked)
            {
                this.tSMIComponentCode.Checked = false;
                this.maintenanceConfig.G_ColorCodeDisplay = 0;
            }
            else
            {
                this.tSMIComponentCode.Checked = true;
                this.maintenanceConfig.G_ColorCodeDisplay = 1;
            }
            this.CaniserDisplay();
        }

		private void tSBtnColorantLog_Click(object sender, EventArgs e)
		{
            // ListViewColumnHeader runs before ListViewInit, and the log is shown modally without
            // an owner.
            FrmColorantLog frmColorantLog = new FrmColorantLog();
			frmColorantLog.ManageFrmShow = manageFrm;
			frmColorantLog.ListViewColumnHeader();
			frmColorantLog.ListViewInit();
			frmColorantLog.ShowDialog();
		}

		private void tSMIColorantLog_Click(object sender, EventArgs e)
		{
			// Same steps as tSBtnColorantLog_Click, for the View menu entry.
			FrmColorantLog frm = new FrmColorantLog();
			frm.ManageFrmShow = manageFrm;
			frm.ListViewColumnHeader();
			frm.ListViewInit();
			frm.ShowDialog();
		}

		private void tSBtnClean_Click(object sender, EventArgs e)
        {
            // Needs a selection, then queues one nozzle clean job per selected canister; an
            // exception ends the loop after the jobs already queued.
            if (this.myTubList.Count == 0)
            {
                MessageBox.Show(langCanisterSelect);
                return;
            }
            try
            {
                for (int i = 0; i < myTubList.Count; i++)
                {
                    string canisterId = myTubList[i].Name;
                    this.sysJobDispatch.AddNozzlesCleanJob(canisterId);
                    this.manageFrm.JobStatusShow();
                }
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
		}

        #endregion
        /// <summary>
        /// 关闭MAINTENANCE界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSMIHide_Click(object sender, EventArgs e)
        {
            // Same as btnHide_Click: the form is hidden, not closed.
            this.Hide();
        }
        #region backflow 回流
        private void tSMIMSBackflow_Click(object sender, EventArgs e)
        {
            // Needs a selection, then queues one backflow job per selected canister, each with a
            // single ID.
            if (this.myTubList.Count == 0)
            {
                MessageBox.Show(langCanisterSelect);
                return;
            }
            try
            {
                for (int i = 0; i < myTubList.Count; i++)
                {
                    string canisterId = myTubList[i].Name;
                    this.sysJobDispatch.AddBackFlowJob(canisterId);
                    this.manageFrm.JobStatusShow();
                }
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
        }
        #endregion
        #region 搅拌
        private void tSMIMSAgitation_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected barrel is agitated, passed as a one-element array. From
                // the context menu the selection is never empty, because a right-click always
                // leaves the clicked barrel selected; any exception is shown through the host.
                string[] canaName = new string[1];
                canaName[0] = this.myTubList[0].Name;
                sysJobDispatch.AddStartAgitationJob(canaName);
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
        }
        #endregion
        #region 全机回流
        private void tsmBackflow_Click(object sender, EventArgs e)
        {
            // Whole-machine backflow in batches of up to four canister IDs joined by commas,
            // walking dispenser slots 0 to CanisterCount − 1. Null slots and canisters with an
            // empty component ID are skipped and not counted. j is the batch position the next ID
            // takes: positions 1 to 3 append the ID and a comma, and position 4 appends the bare
            // ID, queues the batch and starts a new one.
            int j = 1; string cannistId = "";
            try
            {
                // An uninitialised dispenser returns without any message or job.
                if (!sysJobDispatch.Dispenser.IsInitialized) return;
                for (int i = 0; i < sysJobDispatch.Dispenser.CanisterCount; i++)
                {
                    if (sysJobDispatch.Dispenser.GetCanisterByIndex(i)==null)
                    {
                        continue;
                    }
                    // Example with loaded canisters A to E: A, B and C build "A,B,C," and raise j
                    // to 4; D completes "A,B,C,D", which is queued; E starts "E," with j at 2.
                    if (j == 4)
                    {
                        if (sysJobDispatch.Dispenser.GetCanisterByIndex(i).ComponentId != "")
                        {
                            j = 1;
                            cannistId = cannistId + sysJobDispatch.Dispenser.GetCanisterByIndex(i).Id;
                            this.sysJobDispatch.AddBackFlowJob(cannistId);
                            this.manageFrm.JobStatusShow();
                            cannistId = "";
                        }
                    }
                    else
                    {
                        if (sysJobDispatch.Dispenser.GetCanisterByIndex(i).ComponentId != "")
                        {
                            cannistId = cannistId + sysJobDispatch.Dispenser.GetCanisterByIndex(i).Id + ",";
                            j++;
                        }
                    }
                }
                // A partial batch left after the loop is queued as is, trailing comma included,
                // such as "E," in the example above.
                if (cannistId != "")
                {
                    this.sysJobDispatch.AddBackFlowJob(cannistId);
                    this.manageFrm.JobStatusShow();
                }
            }
            catch (UnInitilizedException ue)
            {
                manageFrm.MessageShow(ue.Message);
            }
            catch (JobException je)
            {
                manageFrm.MessageShow(je.Message);
            }
            catch (Exception ex)
            {
                manageFrm.MessageShow(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message);
            }
        }
        #endregion
	}
}
