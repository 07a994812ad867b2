/*
 * Shows a dialog for refilling canisters: it lists each canister in one of two list views, takes a
 * refill amount per row, checks it against capacity and passes it to the dispenser. The caller
 * must set CanisterNum, JobDispatch and ManageFrmShow before calling initColorantInfo, because
 * that method reads all three to build the rows. In every row, column 0 is the canister id, 1 the
 * component name, 2 the amount to add, 3 the current level and 4 the maximum. btnFillAll_Click and
 * btnSure_Click read these rows back by those column positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Drivers;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.SysJob;
using SollaTra.Tint;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
  /// <summary>
  /// Summary description for FrmFillAllBarrel.
  /// </summary>
  public class FrmFillAllBarrel : FrmBaseChild21
  {
    /// <summary>
    /// Stays 0 until CanisterNum is set, in which case initColorantInfo adds no rows.
    /// </summary>
    private int canisterNum = 0;
    /// <summary>
    /// Null until JobDispatch is set; the dispenser reached through it supplies canisters for
    /// listing and refilling.
    /// </summary>
    private SysJobDispatch sysJobDispatch = null;
    /// <summary>
    /// Null until ManageFrmShow is set; it supplies component data and the refill rounding settings
    /// in maintenanceConfig.
    /// </summary>
    private ManageFrm manageFrm = null;
    private FrmFillAllBarrelLanguage jobFrmFillAllBarrelLanguage = null;
    private JobLanguage jobLanguage = null;

    private System.ComponentModel.IContainer components = null;

    private GlowButton btnSureFill;
    private GlowButton btnCancel;
    private ListViewEx listViewEx1;
    private System.Windows.Forms.GroupBox groupBox1;
    private ColumnHeader cHeadCanisterID;
    private ColumnHeader cHeadColorantName;
    private ColumnHeader cHeadAddAmount;
    private ColumnHeader cHeadExitAmount;
    private ColumnHeader cHeadMaxAmount;
    private GlowButton btnFillAll;
    private ImageList imageList1;
    private ListViewEx listViewEx2;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    #region constructor
    /// <summary>
    /// InitLanguage has to run after InitializeComponent, because it overwrites the designer's
    /// default texts on controls that InitializeComponent creates.
    /// </summary>
    public FrmFillAllBarrel(int languageID)
    {
      InitializeComponent();
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
      InitFonts();
      InitLanguage(languageID);
    }
    #endregion
    #region Init Form

    /// <summary>
    /// Initialize the fonts to be used based on the configuration
    /// </summary>
    private void InitFonts()
    {
      // Any failure is swallowed, so the form keeps the designer fonts if the configuration cannot
      // be read.
      try
      {
        ApplicationConfig cnfg = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
        cnfg.GetGeneralConfig();
        Publics.SetFontToControl(this, cnfg.General_App_FontName);
      }
      catch { }
    }
    
    /// <summary>
    /// Initialize the controls in the form to the correct language
    /// </summary>
    /// <param name="languageID"></param>
    private void InitLanguage(int languageID)
    {
      // The column indices set here must match the row layout built in initColorantInfo.
      this.jobFrmFillAllBarrelLanguage = FrmFillAllBarrelLanguage.Instance(languageID);
      this.Text =this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelCaption;
      this.listViewEx1.Columns[0].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelIDText;
      this.listViewEx1.Columns[1].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantNameText;
      this.listViewEx1.Columns[2].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantAddAmount;
      this.listViewEx1.Columns[3].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantCurrentAmount;
      this.listViewEx1.Columns[4].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantMaxAmount;
      this.listViewEx2.Columns[0].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelIDText;
      this.listViewEx2.Columns[1].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantNameText;
      this.listViewEx2.Columns[2].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantAddAmount;
      this.listViewEx2.Columns[3].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantCurrentAmount;
      this.listViewEx2.Columns[4].Text = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelColorantMaxAmount;
      this.btnFillAll.ButtonText = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelBtnAllFill;
      this.btnSureFill.ButtonText = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelBtnFill;
      this.btnCancel.ButtonText = this.jobFrmFillAllBarrelLanguage.FrmFillAllBarrelBtnCancel;
    }

    /// <summary>
    /// 初始化罐的颜色
    /// </summary>
    public void initColorantInfo()
    {
      // Rows are added without clearing the lists, so calling this twice shows every canister
      // twice.
      try
      {
        listViewEx1.IndexDraw = 1;
        listViewEx1.AddSubItem = true;
        // Column 2 is the add amount column; it starts at "0" for each row.
        listViewEx1.AddEditableCell(-1, 2);
        listViewEx2.IndexDraw = 1;
        listViewEx2.AddSubItem = true;
        listViewEx2.AddEditableCell(-1, 2);

        //获取颜色罐的信息--罐ID&组件ID
        for (int i = 0; i < canisterNum; i++)
        {
          // Canisters are split by index parity: with canisterNum 5, indices 0, 2 and 4 go to
          // listViewEx1 and 1 and 3 go to listViewEx2. A null canister is skipped but does not
          // shift the parity of the ones after it.
          ICanister canister = sysJobDispatch.Dispenser.GetCanisterByIndex(i);
          if (canister != null)
          {
            string sComponentId = canister.ComponentId;
            string sComponentName = "";
            int iComponentColor = 0;
            string sComponentFormula = "";

            manageFrm.GetComponentData(sComponentId, ref sComponentName, ref iComponentColor, ref sComponentFormula);

            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Text = canister.Id;
            listViewItem.SubItems.Add(sComponentName);
            listViewItem.SubItems.Add("0");
            // The current level is shown with two decimals, while the maximum uses the default
            // double formatting.
            listViewItem.SubItems.Add(canister.CurrentLevel.ToString("f2"));
            listViewItem.SubItems.Add(canister.MaximumLevel.ToString());
            // The component colour is read as a Win32 colour value, and it tints the whole row.
            listViewItem.BackColor = ColorTranslator.FromWin32(iComponentColor);
            if (i % 2 == 0)
              this.listViewEx1.Items.Add(listViewItem);
            else
              this.listViewEx2.Items.Add(listViewItem);
          }
        }
      }
      catch (Exception ex)
      {
        // Errors such as unset dispatch or manage objects surface here as a message box, leaving
        // whatever rows were already added.
        MessageBox.Show(ex.Message);
      }
    }
    #endregion

    #region Property
    /// <summary>
    /// Write-only settings that have to be assigned before initColorantInfo is called.
    /// </summary>
    public int CanisterNum
    {
      set
      {
        canisterNum = value;
      }
    }

    public SysJobDispatch JobDispatch
    {
      set
      {
        sysJobDispatch = value;
      }
    }

    public ManageFrm ManageFrmShow
    {
      set
      {
        manageFrm = value;
      }
    }
    #endregion

    #region UI事件
    /// <summary>
    /// Validates every row of both lists first and refills only when no row exceeds capacity.
    /// </summary>
    private void btnSure_Click(object sender, System.EventArgs e)
    {
      try
      {
        string strList = string.Empty;
        double amountNeed = 0.0;
        double real_RefillUnitGene = 0.0;
        double maxAmount = 0.0;
        double currentAmount = 0.0;

        for (int i = 0; i < this.listViewEx1.Items.Count; i++)
        {
          maxAmount = Convert.ToDouble(this.listViewEx1.Items[i].SubItems[4].Text);
          currentAmount = Convert.ToDouble(this.listViewEx1.Items[i].SubItems[3].Text);
          // The tolerance is one step at the configured precision divided by the unit factor. With
          // R_RefillPointNum 2 and R_RefillUnitGene 1 it is 0.01, so a row with max 2.00 and
          // current 1.50 passes an add of 0.51 (2.01 is not above 2.01) but fails an add of 0.60
          // (2.10 > 2.01).
          real_RefillUnitGene = System.Math.Pow(10, System.Convert.ToInt32(-manageFrm.maintenanceConfig.R_RefillPointNum)) / manageFrm.maintenanceConfig.R_RefillUnitGene;
          amountNeed = System.Math.Round(Convert.ToDouble(this.listViewEx1.Items[i].SubItems[2].Text) / manageFrm.maintenanceConfig.R_RefillUnitGene, manageFrm.maintenanceConfig.R_RefillPointNum);
          if (amountNeed + currentAmount > maxAmount + real_RefillUnitGene)
          {
            // Each failing row overwrites strList, so the message names the last failing row
            // found, with listViewEx2 checked after listViewEx1.
            strList = this.listViewEx1.Items[i].SubItems[1].Text + jobFrmFillAllBarrelLanguage.FrmFillAllBarrelHintInfo3;
          }
        }
        for (int i = 0; i < this.listViewEx2.Items.Count; i++)
        {
          maxAmount = Convert.ToDouble(this.listViewEx2.Items[i].SubItems[4].Text);
          currentAmount = Convert.ToDouble(this.listViewEx2.Items[i].SubItems[3].Text);
          real_RefillUnitGene = System.Math.Pow(10, System.Convert.ToInt32(-manageFrm.maintenanceConfig.R_RefillPointNum)) / manageFrm.maintenanceConfig.R_RefillUnitGene;
          amountNeed = System.Math.Round(Convert.ToDouble(this.listViewEx2.Items[i].SubItems[2].Text) / manageFrm.maintenanceConfig.R_RefillUnitGene, manageFrm.maintenanceConfig.R_RefillPointNum);
          if (amountNeed + currentAmount > maxAmount + real_RefillUnitGene)
          {
            strList = this.listViewEx2.Items[i].SubItems[1].Text + jobFrmFillAllBarrelLanguage.FrmFillAllBarrelHintInfo3;
          }
        }

        if (strList == string.Empty)
        {
          for (int i = 0; i < this.listViewEx1.Items.Count; i++)
          {
            // The amount passed to Refill is the cell value as entered, not the divided and
            // rounded figure used in the check above.
            double canisterRefillAmount = Convert.ToDouble(this.listViewEx1.Items[i].SubItems[2].Text);
            string canisterId = this.listViewEx1.Items[i].SubItems[0].Text;

            IDispenser iDispenser = sysJobDispatch.Dispenser;
            ICanister canister = iDispenser.GetCanisterById(canisterId);
            int error = 0;
            string s = null;
            canister.Refill(canisterRefillAmount, out error, out s);
            // When Refill reports a non-zero error, the finish step for that canister is skipped
            // and the loop moves on; the dialog still closes with OK.
            if (error == 0)
              iDispenser.StartFinishRefillMult(canisterId);
          }

          for (int i = 0; i < this.listViewEx2.Items.Count; i++)
          {
            double canisterRefillAmount = Convert.ToDouble(this.listViewEx2.Items[i].SubItems[2].Text);
            string canisterId = this.listViewEx2.Items[i].SubItems[0].Text;

            IDispenser iDispenser = sysJobDispatch.Dispenser;
            ICanister canister = iDispenser.GetCanisterById(canisterId);
            int error = 0;
            string s = null;
            canister.Refill(canisterRefillAmount, out error, out s);
            if (error == 0)
              iDispenser.StartFinishRefillMult(canisterId);
          }

          // An exception part way through leaves earlier canisters already refilled, and because
          // DialogResult is not set the form stays open.
          this.DialogResult = DialogResult.OK;
        }
        else
        {
          MessageBox.Show(strList, jobFrmFillAllBarrelLanguage.FrmFillAllBarrelHintInfo4,MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Fills column 2 of every row with max minus current, rounded to R_RefillPointNum digits. For
    /// example, max 5 and current 1.234 with 2 digits gives 3.77. It only edits the grid; nothing
    /// is sent to the dispenser until btnSure_Click runs.
    /// </summary>
    private void btnFillAll_Click(object sender, System.EventArgs e)
    {
      try
      {
        for (int i = 0; i < this.listViewEx1.Items.Count; i++)
        {
          double comAmount = System.Math.Round(Convert.ToDouble(this.listViewEx1.Items[i].SubItems[4].Text) - Convert.ToDouble(this.listViewEx1.Items[i].SubItems[3].Text), manageFrm.maintenanceConfig.R_RefillPointNum);
          this.listViewEx1.Items[i].SubItems[2].Text = comAmount.ToString();
        }
        for (int i = 0; i < this.listViewEx2.Items.Count; i++)
        {
          double comAmount = System.Math.Round(Convert.ToDouble(this.listViewEx2.Items[i].SubItems[4].Text) - Convert.ToDouble(this.listViewEx2.Items[i].SubItems[3].Text), manageFrm.maintenanceConfig.R_RefillPointNum);
          this.listViewEx2.Items[i].SubItems[2].Text = comAmount.ToString();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      // When the form is shown modally, setting DialogResult closes it without any refill.
      this.DialogResult = DialogResult.Cancel;
    }
    #endregion

    #region Windows Form Designer generated code
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Init Components
    /// <summary>
    /// Designer layout: the default captions set here are replaced by InitLanguage. SetChildIndex
    /// also reorders btnLogonOff and btnHelp, which come from the base form.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFillAllBarrel));
      this.btnSureFill = new SollaTra.Systems.Controls.GlowButton();
      this.btnCancel = new SollaTra.Systems.Controls.GlowButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.listViewEx2 = new SollaTra.Systems.Controls.ListViewEx();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.listViewEx1 = new SollaTra.Systems.Controls.ListViewEx();
      this.cHeadCanisterID = new System.Windows.Forms.ColumnHeader();
      this.cHeadColorantName = new System.Windows.Forms.ColumnHeader();
      this.cHeadAddAmount = new System.Windows.Forms.ColumnHeader();
      this.cHeadExitAmount = new System.Windows.Forms.ColumnHeader();
      this.cHeadMaxAmount = new System.Windows.Forms.ColumnHeader();
      this.btnFillAll = new SollaTra.Systems.Controls.GlowButton();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnSureFill
      // 
      this.btnSureFill.BackColor = System.Drawing.Color.Transparent;
      this.btnSureFill.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSureFill.BackImage")));
      this.btnSureFill.ButtonText = "添加";
      this.btnSureFill.ForeColor = System.Drawing.Color.Black;
      this.btnSureFill.GlowColor = System.Drawing.Color.Green;
      this.btnSureFill.HighlightColor = System.Drawing.Color.DodgerBlue;
      this.btnSureFill.ImageMargin = 8;
      this.btnSureFill.Location = new System.Drawing.Point(330, 392);
      this.btnSureFill.Name = "btnSureFill";
      this.btnSureFill.Size = new System.Drawing.Size(111, 32);
      this.btnSureFill.TabIndex = 0;
      this.btnSureFill.Click += new System.EventHandler(this.btnSure_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.Transparent;
      this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
      this.btnCancel.ButtonText = "取消";
      this.btnCancel.ForeColor = System.Drawing.Color.Black;
      this.btnCancel.GlowColor = System.Drawing.Color.Green;
      this.btnCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
      this.btnCancel.ImageMargin = 8;
      this.btnCancel.Location = new System.Drawing.Point(530, 392);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(111, 32);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.Transparent;
      this.groupBox1.Controls.Add(this.listViewEx2);
      this.groupBox1.Controls.Add(this.listViewEx1);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Location = new System.Drawing.Point(6, 40);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
      this.groupBox1.Size = new System.Drawing.Size(773, 330);
      this.groupBox1.TabIndex = 4;
      this.groupBox1.TabStop = false;
      // 
      // listViewEx2
      // 
      this.listViewEx2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
      this.listViewEx2.DecimalSelected = ".";
      this.listViewEx2.Dock = System.Windows.Forms.DockStyle.Right;
      this.listViewEx2.FullRowSelect = true;
      this.listViewEx2.GridLines = true;
      this.listViewEx2.IndexDraw = 0;
      this.listViewEx2.Location = new System.Drawing.Point(390, 17);
      this.listViewEx2.Name = "listViewEx2";
      this.listViewEx2.OwnerDraw = true;
      this.listViewEx2.Precision = 3;
      this.listViewEx2.Scrollable = false;
      this.listViewEx2.Size = new System.Drawing.Size(380, 310);
      this.listViewEx2.SmallImageList = this.imageList1;
      this.listViewEx2.TabIndex = 3;
      this.listViewEx2.UseCompatibleStateImageBehavior = false;
      this.listViewEx2.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "桶ID";
      this.columnHeader1.Width = 47;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "色浆名称";
      this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader2.Width = 100;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "添加量";
      this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader3.Width = 77;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "现存量";
      this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader4.Width = 80;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "最大值";
      this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader5.Width = 70;
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // listViewEx1
      // 
      this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cHeadCanisterID,
            this.cHeadColorantName,
            this.cHeadAddAmount,
            this.cHeadExitAmount,
            this.cHeadMaxAmount});
      this.listViewEx1.DecimalSelected = ".";
      this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Left;
      this.listViewEx1.FullRowSelect = true;
      this.listViewEx1.GridLines = true;
      this.listViewEx1.IndexDraw = 0;
      this.listViewEx1.Location = new System.Drawing.Point(3, 17);
      this.listViewEx1.Name = "listViewEx1";
      this.listViewEx1.OwnerDraw = true;
      this.listViewEx1.Precision = 3;
      this.listViewEx1.Scrollable = false;
      this.listViewEx1.Size = new System.Drawing.Size(380, 310);
      this.listViewEx1.SmallImageList = this.imageList1;
      this.listViewEx1.TabIndex = 2;
      this.listViewEx1.UseCompatibleStateImageBehavior = false;
      this.listViewEx1.View = System.Windows.Forms.View.Details;
      // 
      // cHeadCanisterID
      // 
      this.cHeadCanisterID.Text = "桶ID";
      this.cHeadCanisterID.Width = 47;
      // 
      // cHeadColorantName
      // 
      this.cHeadColorantName.Text = "色浆名称";
      this.cHeadColorantName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.cHeadColorantName.Width = 107;
      // 
      // cHeadAddAmount
      // 
      this.cHeadAddAmount.Text = "添加量";
      this.cHeadAddAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.cHeadAddAmount.Width = 75;
      // 
      // cHeadExitAmount
      // 
      this.cHeadExitAmount.Text = "现存量";
      this.cHeadExitAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.cHeadExitAmount.Width = 78;
      // 
      // cHeadMaxAmount
      // 
      this.cHeadMaxAmount.Text = "最大值";
      this.cHeadMaxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.cHeadMaxAmount.Width = 66;
      // 
      // btnFillAll
      // 
      this.btnFillAll.BackColor = System.Drawing.Color.Transparent;
      this.btnFillAll.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnFillAll.BackImage")));
      this.btnFillAll.ButtonText = "全部加满";
      this.btnFillAll.ForeColor = System.Drawing.Color.Black;
      this.btnFillAll.GlowColor = System.Drawing.Color.Green;
      this.btnFillAll.HighlightColor = System.Drawing.Color.DodgerBlue;
      this.btnFillAll.ImageMargin = 8;
      this.btnFillAll.Location = new System.Drawing.Point(130, 392);
      this.btnFillAll.Name = "btnFillAll";
      this.btnFillAll.Size = new System.Drawing.Size(111, 32);
      this.btnFillAll.TabIndex = 5;
      this.btnFillAll.Click += new System.EventHandler(this.btnFillAll_Click);
      // 
      // FrmFillAllBarrel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(785, 443);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSureFill);
      this.Controls.Add(this.btnFillAll);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinBox = true;
      this.MinimizeBox = true;
      this.Name = "FrmFillAllBarrel";
      this.Padding = new System.Windows.Forms.Padding(6, 40, 6, 6);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "添加色浆";
      this.Controls.SetChildIndex(this.btnFillAll, 0);
      this.Controls.SetChildIndex(this.btnSureFill, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.btnLogonOff, 0);
      this.Controls.SetChildIndex(this.btnHelp, 0);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
