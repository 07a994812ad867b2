#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;


using SollaTra.Systems.Configuration;
using SollaTra.Language;
using SollaTra.SysJob;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Controls;
using SollaTra.Tint;
using SollaTra.Drivers;

#endregion

namespace SollaTra.SysFrm
{
	/// <summary>
	/// Summary description for FrmJobStatus.
	/// </summary>
	public class FrmJobStatus : SollaTra.Systems.Controls.FrmBaseChild21
	{
		#region 变量声明
		private SysJobDispatch sysJobDispatch;

        /// <summary>
        /// This is the signature used to post InvokeDrawColorBar onto the UI thread.
        /// </summary>
        private delegate void DrawColorCans(ISysJobInfo sysJobInfo, bool flag);
        
        private ManageFrm manageFrm;
        private FrmMessageText frmMessageText;
        private PublicLanguage languagePublic;     
        private JobLanguage jobLanguage;
        private JobFrmJobStatusLanguage jobFrmJobStatusLanguage;
        private SysJobInfo sysJobInfo;
        private int jobOnProcessingID;

        private AviPlay.AviPlayControl PlayAvi;
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox gBJobQueue;
        private GlowButton btnHide;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Timer timer1;
        private int completedPercentage = 0;
        private System.Windows.Forms.GroupBox gBAvi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblComponentValue;
        private System.Windows.Forms.Label lblDispensed;
        private System.Windows.Forms.Label lblWanted;
        private System.Windows.Forms.Label lblComponent;
        private System.Windows.Forms.Label lblWantedValue;
        private System.Windows.Forms.Label lblDispensedValue;
        private System.Windows.Forms.Label lblCanisterValue;
        private System.Windows.Forms.Label lblCanister;
        private SollaTra.Tint.BaseCan baseCan1;
        private SollaTra.Systems.Controls.GlowButton btnSuspend;
        private System.Windows.Forms.ProgressBar progressBar1;
        bool controlTime = false;
        private SollaTra.Systems.Controls.Barrel barrel;
        private System.Windows.Forms.WebBrowser pBAviPlay;
        private System.Windows.Forms.GroupBox gbMixerInfo;
        private GlowButton btnMixerJobSuspend;
        private Label lMixingJobList;
        private Label lMixerJobInfo;
        private Label lRemind;
        private Label lNoMixerInfo;
        private ListView lvMixerInfo;
        private Label lMixerList;
        
        private string baseCode;
        private string canSize;

        // 各Job类型的显示名称
        private string jtDispense_Name;
        private string jtMultiDispense_Name;
        private string jtRefillCanister_Name;
        private string jtPurgeAllChannels_Name;
        private string jtPurgeSingleChannels_Name;
        private string jtPurgeSmartChannels_Name;
        private string jtDispenserReset_Name;
        private string jtStartAgitate_Name;
        private string jtStartCirculate_Name;
        private string jtJobTypeNotSet_Name;
        private string jtCleanALLChannels_Name;
        private string jtCleanSingleChannels_Name;
        private string jtBackFlowChannels_Name;
        private string jtMixing_Name;

        private TabControl tabControlQueue;
        private TabPage tabPageDispenser;
        private GlowButton btnDown;
        private GlowButton btnUp;
        private GlowButton btnDelete;
        private ListView listViewJobQueue;
        private TabPage tabPageMixer;
        private GlowButton btnMixerDown;
        private GlowButton btnMixerUp;
        private GlowButton btnMixerDel;
        private ListView lvMixerJobQueue;

        //设置当前正在执行的JOBID
        public int JobOnProcessingID
        {
            get { return jobOnProcessingID; }
            set { jobOnProcessingID = value; }
        }

      
        /// <summary>
        /// 罐号显示
        /// </summary>
        public string CanisterID
        {        
            set 
            {
                    lblCanisterValue.Text = value ;
            }
        }

        /// <summary>
        /// 体素品牌号
        /// </summary>
        public string ComponetValue
        {        
            set { lblComponentValue.Text = value; }                                   
        }

        public string WantedValue
        {        
            set { lblWantedValue.Text = value; }        
        }

        public string DispensedValue
        {        
            set{ lblDispensedValue.Text = value; }  
        }

        /// <summary>
        /// Setting true starts the auto-hide countdown, and timer1_Tick hides the form once.
        /// Setting false stops a pending hide.
        /// </summary>
        public bool ControlTime
        {
            set
            {
                controlTime = value;
                timer1.Enabled = controlTime;
            }            
        }

        /// <summary>
        /// The value is in milliseconds. The designer default is 8000, which is 8 seconds.
        /// </summary>
        public int TimerInterval
        {
            set { timer1.Interval = value; }
        } 

        public int ComponetRGB
        {
            set 
            { 
                // The value is a Win32 COLORREF, laid out as 0x00BBGGRR. For example, 0x0000FF is
                // red.
                barrel.ColorComponent = ColorTranslator.FromWin32(value);
                barrel.Refresh(); 
            }
        }

        public string BaseCode 
        {
            set { baseCode = value; }
        }

        public string CanSize 
        {
            set { canSize = value; }
        }

        /// <summary>
        /// Values above 100 are clipped, for example 130 shows as 100. Nothing clips values below
        /// 0, and ProgressBar throws ArgumentOutOfRangeException for values under its Minimum.
        /// </summary>
        public int CompletedPercentage 
        {
            set 
            {
                completedPercentage = value;
                if (completedPercentage >= 100)
                {
                    completedPercentage = 100;
                }
                progressBar1.Value = completedPercentage;
            }
        }

        /// <summary>
        /// Only the canister and component lines and the barrel are shown. The wanted and dispensed
        /// lines stay hidden in both cases.
        /// </summary>
        public bool TubShow
        {
            set 
            {
                if (value == true)
                {
                    lblCanister.Visible = true;
                    lblCanisterValue.Visible = true;
                    lblComponent.Visible = true;
                    lblComponentValue.Visible = true;
                    lblWanted.Visible = false;
                    lblWantedValue.Visible = false;
                    lblDispensed.Visible = false;
                    lblDispensedValue.Visible = false;
                    barrel.Visible = true;
                }
                else
                {
                    lblCanister.Visible = false;
                    lblCanisterValue.Visible = false;
                    lblComponent.Visible = false;
                    lblComponentValue.Visible = false;
                    lblWanted.Visible = false;
                    lblWantedValue.Visible = false;
                    lblDispensed.Visible = false;
                    lblDispensedValue.Visible = false;
                    barrel.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// All four label pairs and the barrel are shown together or hidden together.
        /// </summary>
        public bool DispenseTubShow
        {
            set 
            {
                if (value == true)
                {
                    lblCanister.Visible = true;
                    lblCanisterValue.Visible = true;
                    lblComponent.Visible = true;
                    lblComponentValue.Visible = true;
                    lblWanted.Visible = true;
                    lblWantedValue.Visible = true;
                    lblDispensed.Visible = true;
                    lblDispensedValue.Visible = true;
                    barrel.Visible = true;
                }
                else
                {
                    lblCanister.Visible = false;
                    lblCanisterValue.Visible = false;
                    lblComponent.Visible = false;
                    lblComponentValue.Visible = false;
                    lblWanted.Visible = false;
                    lblWantedValue.Visible = false;
                    lblDispensed.Visible = false;
                    lblDispensedValue.Visible = false;
                    barrel.Visible = false;
                }
            }
        }

        /// <summary>
        /// This must be set before the form loads. FrmJobStatus_Load and InitFrom read the
        /// dispenser through it.
        /// </summary>
        public SysJobDispatch JobDispatch
        {
            set { sysJobDispatch = value; }
        }

        /// <summary>
        /// This must be set before any drawing, deleting or hiding, because those paths read
        /// component data and maintenance settings through it.
        /// </summary>
        public ManageFrm ManageFrmShow
        {
            set { manageFrm = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 窗体构造方法
        /// </summary>
        public FrmJobStatus(int languageID)
		{
            // InitializeComponent sets None as well. Both must agree, or the designer layout is
            // scaled.
            this.AutoScaleMode = AutoScaleMode.None;    //解决传统的从1024 切换到 1600 时,界面感觉尺寸不对的问题

            InitializeComponent();
            // The font is applied after InitializeComponent so that every control already exists
            // to receive it.
            this.InitFonts();

            // 初始化窗体Listview
            ListViewColumnHeader();

            // 初始化窗体Listview
            MixerListViewColumnHeader();

            // 初始化窗体Listview
            lvMixerInfo.Columns.Clear();
            lvMixerInfo.View = View.Details;
            lvMixerInfo.Columns.Add("MixerIndex", 100, HorizontalAlignment.Left);
            lvMixerInfo.Columns.Add("MixerCode", 100, HorizontalAlignment.Left);
            lvMixerInfo.Columns.Add("MixerName", 100, HorizontalAlignment.Left);
            lvMixerInfo.Columns.Add("MaxWeight", 100, HorizontalAlignment.Left);
            lvMixerInfo.Columns.Add("IsBusy", 100, HorizontalAlignment.Left);
            lvMixerInfo.FullRowSelect = true;

            InitLanguage(languageID);                   //多语言初始化
		}

        /// <summary>
        /// Any failure to read the configuration is swallowed, and the designer fonts stay in
        /// place.
        /// </summary>
        private void InitFonts()
        {
            try
            {
                ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                appConfig.GetGeneralConfig();
                Publics.SetFontToControl(this, appConfig.General_App_FontName);
            }
            catch{}
        }

        /// <summary>
        /// 对每一控件及static标签进行多语言初始化
        /// </summary>
        public void InitLanguage(int languageID)
        {
            // PublicLanguage is a shared instance, so this language ID changes it for every other
            // user too.
            languagePublic = PublicLanguage.Instance();            
            languagePublic.LanguageID = languageID;
            
            jobLanguage = new JobLanguage(languageID);                  // Job类语言对象
            jobFrmJobStatusLanguage = new JobFrmJobStatusLanguage(languageID);    // JobFrmJobStatus类语言对象
            
            this.Text = jobFrmJobStatusLanguage.Caption;
            this.lblCanister.Text = jobFrmJobStatusLanguage.LblCanister_text;
            this.lblComponent.Text = jobFrmJobStatusLanguage.LblComponent_text;
            this.lblWanted.Text = jobFrmJobStatusLanguage.LblWanted_text;
            this.lblDispensed.Text = jobFrmJobStatusLanguage.LblDispensed_text;

            this.btnHide.ButtonText = jobFrmJobStatusLanguage.BtnHide_text;

            this.listViewJobQueue.Columns[0].Text = jobFrmJobStatusLanguage.ListViewJobQueue_ID;
		    this.listViewJobQueue.Columns[1].Text = jobFrmJobStatusLanguage.ListViewJobQueue_JobName;
		    this.listViewJobQueue.Columns[2].Text = jobFrmJobStatusLanguage.ListViewJobQueue_Base;
		    this.listViewJobQueue.Columns[3].Text = jobFrmJobStatusLanguage.ListViewJobQueue_Product;
            this.listViewJobQueue.Columns[4].Text = jobFrmJobStatusLanguage.ListViewJobQueue_CanSize;
		    this.listViewJobQueue.Columns[5].Text = jobFrmJobStatusLanguage.ListViewJobQueue_Color;

            // The MixerJobID column may already have been removed by FrmJobStatus_Load. The key
            // check lets InitLanguage run again without indexing past the last column.
            if(listViewJobQueue.Columns.ContainsKey("MixerJobID"))
            {
                this.listViewJobQueue.Columns[6].Text = jobFrmJobStatusLanguage.ListViewJobQueue_MixingJobID;
		    }

            this.jtDispense_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_Dispense;
            this.jtMultiDispense_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_MultiDispense;
            this.jtRefillCanister_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_RefillCanister;
            this.jtPurgeAllChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_PurgeAllChannels;
            this.jtPurgeSingleChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_PurgeSingleChannels;
            this.jtPurgeSmartChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_PurgeSmartChannels;
            this.jtDispenserReset_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_DispenserReset;
            this.jtStartAgitate_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_StartAgitate;
            this.jtStartCirculate_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_StartCirculate;
            this.jtJobTypeNotSet_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_JobTypeNotSet;
            this.jtCleanALLChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_CleanALLChannels;
            this.jtCleanSingleChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_CleanSingleChannels;
            this.jtBackFlowChannels_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_BackFlowChannels;
            this.jtMixing_Name = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_Mixing;

            this.lvMixerJobQueue.Columns[0].Text = jobFrmJobStatusLanguage.ListViewMixerJobQueue_ID;
            this.lvMixerJobQueue.Columns[1].Text = jobFrmJobStatusLanguage.ListViewMixerJobQueue_JobName;
            this.lvMixerJobQueue.Columns[2].Text = jobFrmJobStatusLanguage.ListViewMixerJobQueue_MixerCode;
            this.lvMixerJobQueue.Columns[3].Text = jobFrmJobStatusLanguage.ListViewMixerJobQueue_Weight;
            this.lvMixerJobQueue.Columns[4].Text = jobFrmJobStatusLanguage.ListViewMixerJobQueue_Time;

            this.tabPageMixer.Text = jobFrmJobStatusLanguage.TabControlJobQueue_Mixer;
            this.tabPageDispenser.Text = jobFrmJobStatusLanguage.TabControlJobQueue_Dispenser;

            lRemind.Text = jobFrmJobStatusLanguage.LbRemind_Text; 
            lMixerJobInfo.Text = jobFrmJobStatusLanguage.LbMixerJobInfo_Text;
            lMixerList.Text = jobFrmJobStatusLanguage.LbMixerList_text;
            
            this.lvMixerInfo.Columns[0].Text = jobFrmJobStatusLanguage.LvMixerIndex_Text;
            this.lvMixerInfo.Columns[1].Text = jobFrmJobStatusLanguage.LvMixerCode_Text;
            this.lvMixerInfo.Columns[2].Text = jobFrmJobStatusLanguage.LvMixerName_Text;
            this.lvMixerInfo.Columns[3].Text = jobFrmJobStatusLanguage.LvMixerMaxWeight_Text;
            this.lvMixerInfo.Columns[4].Text = jobFrmJobStatusLanguage.LvMixerBusy_Text;

            this.listViewJobQueue.Refresh();
            this.lvMixerJobQueue.Refresh();
            this.Refresh();
        }
        #endregion

        #region 窗体事件
        private void FrmJobStatus_Load(object sender, System.EventArgs e)
        {
            // Mixing support depends on IntegratedControl == 1. Without it, the mixer tab and the
            // MixerJobID column are removed and the dispatcher callbacks are never registered.
            // Every later mixer check therefore tests the same flag.
            if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl != 1)
            {
                //没开启混色控制器
                this.tabControlQueue.Controls.Remove(this.tabPageMixer);
                // Removing only the last column keeps the indexes 0 to 5 that InitLanguage and the
                // row builders use.
                listViewJobQueue.Columns.RemoveByKey("MixerJobID");
                this.gbMixerInfo.Visible = false;
                return;
            }
            else
            {
                // The mixer panel stays hidden until the mixer tab is selected.
                this.gbMixerInfo.Visible = false;
                // These callbacks let the dispatcher read the dispenser row count and set or clear
                // the no-mixer text.
                sysJobDispatch.GetViewItemCountCallBack = GetDispenserItemCount;
                sysJobDispatch.SetMixerGroupInfoCallBack = SetMixerGroupInfo;
                sysJobDispatch.SetMixerRemindInfoNullCallBack = SetMixerRemindInfoNull;
            }

        }
        #endregion

        #region 程序设定代码--初始化窗体
        /// <summary>
        /// 初始化窗体显示
        /// </summary>
        public void InitFrom()
        {
            // AviPlay runs before the list is refilled, so its empty-list test sees the rows left
            // from the previous fill.
            AviPlay();
            FillInLVJobQueue();
            TubShow = false;
            switch (sysJobDispatch.Dispenser.DispenserType)
            {
                case DispenserProtocol.PistonPumpAndInjected:
                    progressBar1.Visible = false;
                    btnSuspend.Visible = false;
                    break;
                case DispenserProtocol.PistonPump:
                    break;
                case DispenserProtocol.ReversiblePumpAndInjected:
                    break;
            }
            // PistonPumpAndInjected and ReversiblePumpAndInjected lose the progress bar here; the
            // former also loses the suspend button above.
            if ((sysJobDispatch.Dispenser.DispenserType == DispenserProtocol.PistonPumpAndInjected)||
                (sysJobDispatch.Dispenser.DispenserType == DispenserProtocol.ReversiblePumpAndInjected))
            {
                progressBar1.Visible = false;
            }
        }

        //绘制色柱
        private void InvokeDrawColorBar(ISysJobInfo sysJobInfo, bool flag)
        {
            if (flag)
            {
                // One row more than ingredients is reserved at 30 px each. For example, 3
                // ingredients give 4 rows and a height of 120 px, and the last row stays empty.
                int barrelCount = sysJobInfo.Ingredients.Count + 1;
                tableLayoutPanel2.Height = barrelCount * 30;
                tableLayoutPanel2.RowCount = barrelCount;
                tableLayoutPanel2.Controls.Clear();
                for (int i = 0; i < sysJobInfo.Ingredients.Count; i++)
                {
                    Barrel bar = new Barrel();

                    bar.Font = this.Font;
                    bar.BarrelShowStyle = Barrel.ShowStyle.TextNoneScroll;
                    bar.TextShowStyle = Barrel.ShowStyle.BarrelNoneText;

                    bar.Dock = DockStyle.Top;
                    bar.Anchor = AnchorStyles.Left;

                    string componet = sysJobInfo.Ingredients[i].ComponentID;
                    // The component ID becomes the control name. ReDrawSingleBar finds the bar by
                    // this name.
                    bar.Name = componet;
                    bar.MaxComponent = Convert.ToSingle(bar.Tag);

                    string name = "";
                    int rgb = 0;
                    manageFrm.GetComponentData(componet, ref name, ref rgb);
                    bar.TextComponent = name;
                    bar.ColorComponent = ColorTranslator.FromWin32(rgb);
                    bar.ImgBack = null;
                    bar.ColorBorder = Color.Gray;

                    bar.Height = 20;
                    bar.Width = 121;
                    // MaxComponent and Tag are both set to 120, so a new bar starts full and
                    // ReDrawSingleBar scales from 120.
                    bar.MaxComponent = 120;
                    bar.Tag = 120;
                    tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24));
                    tableLayoutPanel2.Controls.Add(bar, 0, i);
                }
            }
            else
            {
                tableLayoutPanel2.Controls.Clear();
            }
        }

        /// <summary>
        /// BeginInvoke posts the redraw to the UI thread and returns at once, so this may be called
        /// from a worker thread. The window handle must already exist, or BeginInvoke throws
        /// InvalidOperationException.
        /// </summary>
        public void ReDrawColorBar(ISysJobInfo sysJobInfo, bool flag)
        {
            DrawColorCans b = new DrawColorCans(InvokeDrawColorBar);
            this.BeginInvoke(b, new object[] { sysJobInfo, flag });
        }

        /// <summary>
        /// This touches the bars directly, so it must run on the UI thread after the posted
        /// ReDrawColorBar has built them. Only the first bar named after componetID changes.
        /// </summary>
        public void ReDrawSingleBar(ISysJobInfo sysJobInfo, string componetID, double percent)
        {
            for(int i=0;i<sysJobInfo.Ingredients.Count;i++)
            {
                // Rows that hold no bar return null and are skipped.
                Barrel bar = (Barrel) tableLayoutPanel2.GetControlFromPosition(0,i);
                if(bar!=null)
                {
                    if(bar.Name == componetID)
                    {
                        // Tag holds the full length of 120, and percent scales it: 0.5 gives 60.
                        // Results under 1 are raised to 1 so the bar stays visible, for example
                        // 0.005 gives 0.6, raised to 1.
                        float componentTemp = Convert.ToSingle(Convert.ToSingle(bar.Tag) * percent );
                        if(componentTemp < 1)
                        {
                            componentTemp = 1;
                        }
                        bar.MaxComponent = componentTemp;
                        bar.Refresh();    
                        break;
                    }
                }
            }

           
        }

        public void ReBaseCanADD(string componetID,float amount)
        {
            baseCan1.AddColor(componetID,amount);
        }

        public void ReDrawBaseCan(ISysJobInfo sysJobInfo, bool flag)
        {

            if(flag)
            {
                baseCan1.TextComponent = sysJobInfo.GetAttribute("BaseCode");
                // CanSize may carry extra data after a ';'. Only the text before the first ';' is
                // shown, so "1L;x" gives "1L". A ';' at position 0 is not > 0, and such a string
                // is shown whole.
                if (sysJobInfo.GetAttribute("CanSize").IndexOf(";") > 0)
                {
                    baseCan1.CapacityCan = sysJobInfo.GetAttribute("CanSize").Substring(0,sysJobInfo.GetAttribute("CanSize").IndexOf(";"));
                }
                else
                {            
                    baseCan1.CapacityCan = sysJobInfo.GetAttribute("CanSize");
                }

                // 计算定向量
                ArrayList componetInfo = new System.Collections.ArrayList();
                InfoComponent comInfo = new InfoComponent();
           
                string componentID;
                string name = null;
                int rgb = 0;
            
                for(int i=0;i<sysJobInfo.IngredientCount;i++)
                {
                    componentID = sysJobInfo.Ingredients[i].ComponentID;
                    manageFrm.GetComponentData(componentID,ref name,ref rgb);
                
                    comInfo.Code = componentID;
                    comInfo.Rgb = rgb;
                    comInfo.Amount = Convert.ToSingle(sysJobInfo.Ingredients[i].PreferredAmount);
                    componetInfo.Add(comInfo);
               
                }
            
                // The can is cleared before the new component list is assigned, so colours of the
                // previous job are not kept.
                baseCan1.Clear();
                baseCan1.ComponentInfo = componetInfo;
            }
            else
            {
                baseCan1.TextComponent = "";
                baseCan1.CapacityCan = "";
                baseCan1.Clear();
            }
        }

        //更新job队列
        public void UpdateJobQueue()
        {
            // Only the last queue entry is examined, so call this right after a job is appended.
            // Entries that are neither queued nor executing add no row.
            int index = sysJobDispatch.JobQueue.Count - 1;

            if ((sysJobDispatch.JobQueue[index].State == EnumJobState.jsPending) || 
                (sysJobDispatch.JobQueue[index].State == EnumJobState.jsProcessing))
            {
                ListViewItem newItem = new ListViewItem();                                //初始化 ListViewItem 实例
			    newItem.Text = Convert.ToString(sysJobDispatch.JobQueue[index].JobID);      //ID
                // Rows added here are named by job ID. Rows rebuilt by FillInLVJobQueue are not.
                newItem.Name = newItem.Text;
                string sJobName = "";
                // Job types without a case, such as mixing, get an empty name.
                switch (sysJobDispatch.JobQueue[index].JobType)
                {
                    case EnumJobType.jtDispense:
                        sJobName = jtDispense_Name;
                        break;
                    case EnumJobType.jtMultiDispense:
                        sJobName = jtMultiDispense_Name;
                        break;
                    case EnumJobType.jtRefillCanister:
                        sJobName = jtRefillCanister_Name;
                        break;
                    case EnumJobType.jtPurgeAllChannels:
                        sJobName = jtPurgeAllChannels_Name;
                        break;
                    case EnumJobType.jtPurgeSingleChannels:
                         sJobName = jtPurgeSingleChannels_Name;
                    break;
                    case EnumJobType.jtPurgeSmartChannels:
                        sJobName = jtPurgeSmartChannels_Name;
                        break;
                    case EnumJobType.jtDispenserReset:
                        sJobName = jtDispenserReset_Name;
                        break;
                    case EnumJobType.jtStartAgitate:
                        sJobName = jtStartAgitate_Name;
                        break;
                    case EnumJobType.jtStartCirculate:
                        sJobName = jtStartCirculate_Name;
                        break;
                    case EnumJobType.jtJobTypeNotSet:
                        sJobName = jtJobTypeNotSet_Name;
                        break;
                    case EnumJobType.jtCleanALLChannels:
                        sJobName = jtCleanALLChannels_Name;
                        break;
                    case EnumJobType.jtCleanSingleChannels:
                        sJobName = jtCleanSingleChannels_Name;
                        break;
                    case EnumJobType.jtBackFlow:
                        sJobName = jtBackFlowChannels_Name;
                        break;
                }
                ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();
		        item.Text = sJobName;                                            //JobName
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                item.Text = Convert.ToString(sysJobDispatch.JobQueue[index].GetAttribute("BaseName"));     //Base
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                item.Text = Convert.ToString(sysJobDispatch.JobQueue[index].GetAttribute("ProdName"));     //Product
		        newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                if (sysJobDispatch.JobQueue[index].GetAttribute("CanSize").IndexOf(";") > 0)
                {
                    item.Text = sysJobDispatch.JobQueue[index].GetAttribute("CanSize").Substring(0,sysJobDispatch.JobQueue[index].GetAttribute("CanSize").IndexOf(";"));   //CanSize
                }
                else
                {
                    item.Text = sysJobDispatch.JobQueue[index].GetAttribute("CanSize");   //CanSize
                }                    
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                item.Text = Convert.ToString(sysJobDispatch.JobQueue[index].GetAttribute("ColorName"));   //Color
		        newItem.SubItems.Add(item);             
                this.listViewJobQueue.Items.Add(newItem);                                 //添加到列表中
            }
        }

        //删除执行完毕的job队列
        public void DelJobQueue(int jobID)
        {
            for (int i = 0; i < this.listViewJobQueue.Items.Count; i++)
            {
                if (this.listViewJobQueue.Items[i].Text == Convert.ToString(jobID))
                {
                    this.listViewJobQueue.Items[i].Remove();
                    break;
                }
            }
            if (listViewJobQueue.Items.Count == 0 && manageFrm.maintenanceConfig.J_HideAfterLastJob == 1)
            {
                // While the mixer tab is still present, the form hides only when the mixer queue
                // is empty too.
                if (tabControlQueue.Controls.Count > 1)
                {
                    if (lvMixerJobQueue.Items.Count == 0)
                    {
                        this.Hide();
                    }
                }
                else
                {
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// 根据Job动作显示或隐藏面板
        /// </summary>
        public void AviPlay()
        {
            PlayPreparingAvi();
        }

        /// <summary>
        /// 更新ListViewComponet
        /// </summary>
        public void FillInListViewComponet()
        {
            try
            {
                this.listViewJobQueue.Items.Clear();
                this.listViewJobQueue.BeginUpdate();
                this.listViewJobQueue.EndUpdate();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error:" + err.Message);
            }
        }

        /// <summary>
        /// 窗体listView 显示
        /// </summary>
        private void FillInLVJobQueue()
        {
            try
            {                
                this.listViewJobQueue.Items.Clear();		        //这里据说会門烁  配合this.listViewJobQueue.BeginUpdate();可避免
  
                this.listViewJobQueue.BeginUpdate();            //数据更新 暂停UI 重画 直到EndUpdate 调用 (BeginUpdate 和 EndUpdate 之间的内容不会调用Refresh 进行迅速加载----法一)     

                // Rebuilt rows carry six columns. The mixer job ID column is added only later, by
                // UpdateMixerJobQueue.
                for (int i = 0; i < sysJobDispatch.JobQueue.Count; i++)
                {
                    if ((sysJobDispatch.JobQueue[i].State == EnumJobState.jsPending) ||
                        (sysJobDispatch.JobQueue[i].State == EnumJobState.jsProcessing))
                    {
                        ListViewItem newItem = new ListViewItem();                                      //初始化 ListViewItem 实例
                        newItem.Text = Convert.ToString(sysJobDispatch.JobQueue[i].JobID);              //ID
                        string sJobName = "";
                        switch (sysJobDispatch.JobQueue[i].JobType)
                        {
                            case EnumJobType.jtDispense:
                                sJobName = jtDispense_Name;
                                break;
                            case EnumJobType.jtMultiDispense:
                                sJobName = jtMultiDispense_Name;
                                break;
                            case EnumJobType.jtRefillCanister:
                                sJobName = jtRefillCanister_Name;
                                break;
                            case EnumJobType.jtPurgeAllChannels:
                                sJobName = jtPurgeAllChannels_Name;
                                break;
                            case EnumJobType.jtPurgeSingleChannels:
                                sJobName = jtPurgeSingleChannels_Name;
                                break;
                            case EnumJobType.jtPurgeSmartChannels:
                                sJobName = jtPurgeSmartChannels_Name;
                                break;
                            case EnumJobType.jtDispenserReset:
                                sJobName = jtDispenserReset_Name;
                                break;
                            case EnumJobType.jtStartAgitate:
                                sJobName = jtStartAgitate_Name;
                                break;
                            case EnumJobType.jtStartCirculate:
                                sJobName = jtStartCirculate_Name;
                                break;
                            case EnumJobType.jtJobTypeNotSet:
                                sJobName = jtJobTypeNotSet_Name;
                                break;
                            case EnumJobType.jtCleanALLChannels:
                                sJobName = jtCleanALLChannels_Name;
                                break;
                            case EnumJobType.jtCleanSingleChannels:
                                sJobName = jtCleanSingleChannels_Name;
                                break;
                            case EnumJobType.jtBackFlow:
                                sJobName = jtBackFlowChannels_Name;
                                break;
                        }                       
                        ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();
                        item.Text = sJobName;                                                                   //JobName
                        newItem.SubItems.Add(item);
                        item = new ListViewItem.ListViewSubItem();
                        item.Text = Convert.ToString(sysJobDispatch.JobQueue[i].GetAttribute("BaseName")); //Base
                        newItem.SubItems.Add(item);                        
                        item = new ListViewItem.ListViewSubItem();
                        item.Text = Convert.ToString(sysJobDispatch.JobQueue[i].GetAttribute("ProdName"));   //Product
                        newItem.SubItems.Add(item);
                        item = new ListViewItem.ListViewSubItem();
                        if (sysJobDispatch.JobQueue[i].GetAttribute("CanSize").IndexOf(";") > 0)
                        {
                            item.Text = sysJobDispatch.JobQueue[i].GetAttribute("CanSize").Substring(0, sysJobDispatch.JobQueue[i].GetAttribute("CanSize").IndexOf(";"));   //CanSize
                        }
                        else
                        {
                            item.Text = sysJobDispatch.JobQueue[i].GetAttribute("CanSize");   //CanSize
                        }   
                        newItem.SubItems.Add(item);
                        item = new ListViewItem.ListViewSubItem();
                        item.Text = Convert.ToString(sysJobDispatch.JobQueue[i].GetAttribute("ColorName"));   //Color
                        newItem.SubItems.Add(item);                    

                        this.listViewJobQueue.Items.Add(newItem);										//添加到列表中
                    }
                }

                for(int i = 0;i < listViewJobQueue.Items.Count;i++)
                {
                    // Rows 0, 2, 4 and so on are shaded.
                    if(i % 2 == 0)
                    {
                        listViewJobQueue.Items[i].BackColor = Color.WhiteSmoke;
                    }
                }

                //用ImageList作为行隔符
                ImageList il = new ImageList();
                // In Details view the row height follows the small image height. A 1 x 20 image
                // list therefore gives 20 px rows without visible icons.
                il.ImageSize = new Size(1,20); // 行高为20
                listViewJobQueue.SmallImageList=il; 

                this.listViewJobQueue.EndUpdate();                                             //结束数据更新 UI可重画
            }
            catch (Exception err)
            {
                MessageBox.Show("Error:" + err.Message);
            }
        }
        #endregion
        /// <summary>
        /// The seven headers follow the subitem order of the row builders. Only "MixerJobID" is
        /// given a Name, so that it can be looked up and removed by key.
        /// </summary>
        private void ListViewColumnHeader()
        {
            listViewJobQueue.Columns.Clear();
            // The first Collection
            ColumnHeader Head1 = new ColumnHeader();
            Head1.Text = "ID";               // Head Text
            Head1.Width = 50;                // Head GridLine Width
            Head1.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head1);
            // The second Collection
            ColumnHeader Head2 = new ColumnHeader();
            Head2.Text = "JobName";
            Head2.Width = 100;
            Head2.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head2);
            // The third Collection
            ColumnHeader Head3 = new ColumnHeader();
            Head3.Text = "Base";
            Head3.Width = 70;
            Head3.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head3);
            // The fourth Collection
            ColumnHeader Head4 = new ColumnHeader();
            Head4.Text = "Product";
            Head4.Width = 70;
            Head4.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head4);
            // The fifth Collection
            ColumnHeader Head5 = new ColumnHeader();
            Head5.Text = "CanSize";
            Head5.Width = 70;
            Head5.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head5);
            // The sixth Collection
            ColumnHeader Head6 = new ColumnHeader();
            Head6.Text = "Color";
            Head6.Width = 60;
            Head6.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head6);

            ColumnHeader Head7 = new ColumnHeader();
            Head7.Text = "MixerJobID";
            Head7.Name = "MixerJobID";
            Head7.Width = 50;
            Head7.TextAlign = HorizontalAlignment.Center;
            listViewJobQueue.Columns.Add(Head7);
        }

        /// <summary>
        /// 隐藏当前窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHide_Click(object sender, System.EventArgs e)
        {
            // IsJobStateHide tells the manager that the form was hidden on purpose.
            manageFrm.IsJobStateHide = true;
            this.Hide();
        }

        /// <summary>
        /// 取消指定的JOB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (this.listViewJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int jobID = Convert.ToInt32(listViewItem.Text);
                    ISysJobInfo sysjob = sysJobDispatch.JobQueue.JobByID(jobID);
                    if (sysjob == null)
                    {
                        return;
                    }
                    if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                    {
                        if (sysjob.JobType == EnumJobType.jtMultiDispense || sysjob.JobType == EnumJobType.jtDispense)
                        {
                            if (listViewItem.SubItems.Count > 6)
                            {
                                // The dispenser's own MixerJobID marks the mixer job it is
                                // distributing now. A dispense row linked to that job is refused
                                // before the executing check is reached.
                                if (listViewItem.SubItems[6].Text == sysJobDispatch.Dispenser.MixerJobID.ToString())
                                {
                                    MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorDispenserMixingDestribute);
                                    return;
                                }
                            }
                        }
                    }

                    // An executing job cannot be cancelled from the queue list.
                    if (sysjob.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }

                    string TitleText = "SollaTra Confirm";
                    string promptText = jobLanguage.LVJobQueueCancelJob;
                    MessageBoxButtons MessageBoxButtons = MessageBoxButtons.OKCancel;

                    // The flag stays true for the whole confirm dialog and the abort. It is reset
                    // below whatever the operator answers.
                    sysJobDispatch.delDispenserJob = true;
                    DialogResult dr = MessageBox.Show(this, promptText, TitleText, MessageBoxButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (dr == DialogResult.OK)
                    {
                        // JOB queue refresh trigger, do not set resequence == true!
                        sysJobDispatch.JobQueue.JobByID(jobID).State = EnumJobState.jsSuspended;
                        this.listViewJobQueue.SelectedItems[0].Remove();
                        if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                        {
                            if (sysjob.JobType == EnumJobType.jtDispense || sysjob.JobType == EnumJobType.jtMultiDispense)
                            {
                                // Only RelationJobID values above 100 are treated as links to a
                                // mixer job. The mixer job is aborted only while it is still
                                // queued. An executing mixer job, and its row, are left to
                                // btnMixerDel.
                                if (sysjob.RelationJobID > 100)
                                {
                                    ISysJobInfo sysMixingjob = sysJobDispatch.MixerJobQueue.JobByID(sysjob.RelationJobID);
                                    if (sysMixingjob == null || sysMixingjob.State != EnumJobState.jsProcessing)
                                    {
                                        DelMixerJobQueue(sysjob.RelationJobID);
                                    }
                                    if (sysMixingjob != null && sysMixingjob.State == EnumJobState.jsPending)
                                    {
                                        sysMixingjob.State = EnumJobState.jsSuspended;
                                    }
                                }

                            }
                        }
                    }
                    sysJobDispatch.delDispenserJob = false;
                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
                MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmJobStatus_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is turned into hiding, so this instance and the callbacks registered with
            // the dispatcher stay valid for the next show.
            manageFrm.IsJobStateHide = true;
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// 上移 JOB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            if (this.listViewJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int index = listViewItem.Index;
                    int jobID1 = Convert.ToInt32(this.listViewJobQueue.Items[index].Text);

                    // 修改从JOB队列的序号 上移一位
                    ISysJobInfo JobLayer1 = sysJobDispatch.JobQueue.JobByID(jobID1);

                    // Executing jobs and split jobs can neither be moved nor be passed by another
                    // job.
                    if (JobLayer1.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    if (JobLayer1.SplitJob)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueSplitJob);
                        return;
                    }

                    // The top row cannot move up. It returns without a message.
                    if (index - 1 < 0)
                    {
                        return;
                    }

                    int jobID2 = Convert.ToInt32(this.listViewJobQueue.Items[index - 1].Text);
                    
                    // 修改从JOB队列的序号 上移一位
                    ISysJobInfo JobLayer2 = sysJobDispatch.JobQueue.JobByID(jobID2);

                    if (JobLayer2.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    if (JobLayer2.SplitJob)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueSplitJob);
                        return;
                    }
                    // With integrated mixing, a job may not be moved into the top row while the
                    // current top row carries a mixer job ID. The top row is the target when index
                    // - 1 == 0.
                    if (index - 1 == 0 && sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                    {
                        if (listViewJobQueue.Items[index-1].SubItems.Count > 6 && !string.IsNullOrEmpty(listViewJobQueue.Items[index-1].SubItems[6].Text))
                        {
                            MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorNoMove_Text);
                            return;
                        }
                    }
                    //数据库序号交换
                    int temp = JobLayer1.Sequence;
                    JobLayer1.Sequence = JobLayer2.Sequence;
                    JobLayer2.Sequence = temp;

                    sysJobDispatch.JobQueue.Resequencing = true;

                    //list交换
                    ListViewItem moveItem = this.listViewJobQueue.Items[index];
                    this.listViewJobQueue.Items.Remove(moveItem);
                    this.listViewJobQueue.Items.Insert(index - 1, moveItem);

                    this.listViewJobQueue.Items[index - 1].Selected = true;
                    this.listViewJobQueue.Items[index - 1].Focused = true;
                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
                MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        /// <summary>
        /// 下移 JOB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            if (this.listViewJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.listViewJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int index = listViewItem.Index;
                    int jobID1 = Convert.ToInt32(this.listViewJobQueue.Items[index].Text);

                    // 修改从JOB队列的序号 下移一位
                    ISysJobInfo JobLayer1 = sysJobDispatch.JobQueue.JobByID(jobID1);

                    if (JobLayer1.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    if (JobLayer1.SplitJob)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueSplitJob);
                        return;
                    }
                    if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                    {
                        // A dispenser row tied to a mixer job cannot be moved down from any
                        // position. The up check only guards the top row.
                        if (listViewJobQueue.Items[index].SubItems.Count > 6 && !string.IsNullOrEmpty(listViewJobQueue.Items[index].SubItems[6].Text))
                        {
                            MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorNoMove_Text);
                            return;
                        }
                    }
                    // The bottom row cannot move down. It returns without a message.
                    if (index + 1 >= listViewJobQueue.Items.Count)
                    {
                        return;
                    }

                    int jobID2 = Convert.ToInt32(this.listViewJobQueue.Items[index + 1].Text);
                    
                    // 修改从JOB队列的序号 下移一位
                    ISysJobInfo JobLayer2 = sysJobDispatch.JobQueue.JobByID(jobID2);

                    if (JobLayer2.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    if (JobLayer2.SplitJob)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueSplitJob);
                        return;
                    }

                    //数据库序号交换
                    int temp = JobLayer1.Sequence;
                    JobLayer1.Sequence = JobLayer2.Sequence;
                    JobLayer2.Sequence = temp;

                    sysJobDispatch.JobQueue.Resequencing = true;

                    //list交换
                    ListViewItem moveItem = this.listViewJobQueue.Items[index];
                    this.listViewJobQueue.Items.Remove(moveItem);
                    this.listViewJobQueue.Items.Insert(index + 1, moveItem);
                    
                    this.listViewJobQueue.Items[index + 1].Selected = true;
                    this.listViewJobQueue.Items[index + 1].Focused = true;

                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
                MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        /// <summary>
        /// 根据顺序播放动画
        /// </summary>
        public void PlayPreparingAvi()
        {
            if (listViewJobQueue.Items.Count == 0)
            {
                // The animation is only prepared while no job is listed. For PistonPump the
                // preparing animation is loaded but kept hidden. PistonPumpAndInjected just hides the
                // browser, and other types are left as they are.
                switch (sysJobDispatch.Dispenser.DispenserType)
                {
                    case DispenserProtocol.PistonPump:
                        // All animation paths start from the parent of the startup folder.
                        string webPath = Directory.GetParent(Application.StartupPath).FullName + ManageFrm.ImagesPath + ManageFrm.AVIPath + ManageFrm.PreparingPath;
                        pBAviPlay.Parent = this.gBAvi;
                        pBAviPlay.Navigate(webPath);
                        pBAviPlay.Visible = false;
                        break;
                    case DispenserProtocol.PistonPumpAndInjected:
                        pBAviPlay.Visible = false;
                        break;
                }
            }
        }

        public void PlayTurningAvi()
        {
            // Turning avi all the time during busy state (canister is turning all the time when being busy)
            string FileServerPath = Directory.GetParent(Application.StartupPath).FullName + ManageFrm.ImagesPath + ManageFrm.AVIPath + ManageFrm.TurningPath;
            pBAviPlay.Parent = this.gBAvi;
            pBAviPlay.Navigate(FileServerPath);
            pBAviPlay.Visible = true;
            pBAviPlay.Show();

        }

        public void PlayPumpingAvi()
        {
            string FileServerPath = Directory.GetParent(Application.StartupPath).FullName + ManageFrm.ImagesPath + ManageFrm.AVIPath + ManageFrm.PumpingPath;
            switch (sysJobDispatch.Dispenser.DispenserType)
            {
                case DispenserProtocol.PistonPumpAndInjected:
                    // Can dispensers use the multi-pumping animation. Tub and MMT keep the default
                    // pumping path.
                    FileServerPath = Directory.GetParent(Application.StartupPath).FullName + ManageFrm.ImagesPath + ManageFrm.AVIPath + ManageFrm.PumpingMultPath;
                    break;
                case DispenserProtocol.PistonPump:
                    break;
                case DispenserProtocol.ReversiblePumpAndInjected:
                    break;
            }
            
            pBAviPlay.Parent = this.gBAvi;
            pBAviPlay.Navigate(FileServerPath);
            pBAviPlay.Visible = true;
            pBAviPlay.Show();
        }

        public void PlayPunchingAvi()
        {
            string FileServerPath = Directory.GetParent(Application.StartupPath).FullName + ManageFrm.ImagesPath + ManageFrm.AVIPath + ManageFrm.PunchIngPath;
            pBAviPlay.Parent = this.gBAvi;
            pBAviPlay.Navigate(FileServerPath);
            pBAviPlay.Visible = true;
            pBAviPlay.Show();
        }

        /// <summary>
        /// 这个按键可以当命令执行完成后。删除当前JOB的任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSuspend_Click(object sender, System.EventArgs e)
        {

            try
            {
                // With no active dispenser job, the click does nothing.
                ISysJobInfo jodOnProcessing = sysJobDispatch.JobQueue.ActiveJobByDispenser();
                if(jodOnProcessing ==null)
                {
                    return;
                }
                int relationJobID = jodOnProcessing.RelationJobID;
                //如是 多体素关联job，需要全部;
                if (relationJobID >= 10000)
                {
                    //因为循环删除了需要操作的对象给缓存对象，防止影响队列顺序，在此对列队头需要删除的进行删除
                    List<ISysJobInfo> delJobs = new List<ISysJobInfo>();
                    ISysJobQueue queue = sysJobDispatch.JobQueue;
                    if (queue != null)
                    {
                        for (int i = 0; i < queue.Count; i++)
                        {
                            if (queue[i].RelationJobID == relationJobID)
                            {
                                if (queue[i].State == EnumJobState.jsPending ||
                                    queue[i].State == EnumJobState.jsProcessing)
                                {
                                    delJobs.Add(queue[i]);
                                }
                            }
                        }
                    }
                    // The matches are collected first and aborted afterwards, so that aborting and
                    // removing rows never changes the queue while it is being indexed.
                    if (delJobs != null && delJobs.Count <= 0)
                    {
                        return;
                    }
                    for (int i = 0; i < delJobs.Count; i++ )
                    {
                        sysJobDispatch.AbortJob(delJobs[i].JobID);
                        DelJobQueue(delJobs[i].JobID);
                    }
                }
                else
                {
                    sysJobDispatch.AbortJob(jodOnProcessing.JobID);
                    DelJobQueue(jodOnProcessing.JobID);
                    if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                    {
                        if (jodOnProcessing.JobType == EnumJobType.jtDispense || jodOnProcessing.JobType == EnumJobType.jtMultiDispense)
                        {
                            DelMixerJobQueue(jodOnProcessing.RelationJobID);
                        }
                    }
                }

                // In the grouped case AfterSuspendJob still gets only the active job's ID, not
                // every aborted member.
                manageFrm.AfterSuspendJob(jodOnProcessing.JobID);
            }
            catch (JobException jobex)
            {
                string mes = jobex.Source + " " + jobex.Message;
                manageFrm.MessageShow(mes);
            }
            catch (LvJobQueueDelException delex)
            {
                string mes = delex.Source + " " + delex.Message;
                manageFrm.MessageShow(mes);
            }
            catch(Exception ex)
            {
                string mes = languagePublic.NoKnownError + "\r\n"+ ex.TargetSite + " " + ex.Message;
                manageFrm.MessageShow(mes);
            }
        }

        /// <summary>
        /// ProgressBar控制
        /// </summary>
        /// <param name="value"></param>
        private void ControlProgressBar(int value)
        {
            progressBar1.Value = value;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped before hiding, so every ControlTime = true gives exactly one
            // auto-hide after TimerInterval.
            timer1.Enabled = false;
            manageFrm.IsJobStateHide = true;
            this.Hide();
        }



        #region 窗体设计器生成的代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobStatus));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pMain = new System.Windows.Forms.Panel();
            this.gBAvi = new System.Windows.Forms.GroupBox();
            this.gbMixerInfo = new System.Windows.Forms.GroupBox();
            this.lMixerList = new System.Windows.Forms.Label();
            this.lvMixerInfo = new System.Windows.Forms.ListView();
            this.lNoMixerInfo = new System.Windows.Forms.Label();
            this.lRemind = new System.Windows.Forms.Label();
            this.lMixingJobList = new System.Windows.Forms.Label();
            this.lMixerJobInfo = new System.Windows.Forms.Label();
            this.btnMixerJobSuspend = new SollaTra.Systems.Controls.GlowButton();
            this.pBAviPlay = new System.Windows.Forms.WebBrowser();
            this.barrel = new SollaTra.Systems.Controls.Barrel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblComponentValue = new System.Windows.Forms.Label();
            this.lblDispensed = new System.Windows.Forms.Label();
            this.lblWanted = new System.Windows.Forms.Label();
            this.lblComponent = new System.Windows.Forms.Label();
            this.lblWantedValue = new System.Windows.Forms.Label();
            this.lblDispensedValue = new System.Windows.Forms.Label();
            this.lblCanisterValue = new System.Windows.Forms.Label();
            this.lblCanister = new System.Windows.Forms.Label();
            this.baseCan1 = new SollaTra.Tint.BaseCan();
            this.btnSuspend = new SollaTra.Systems.Controls.GlowButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.gBJobQueue = new System.Windows.Forms.GroupBox();
            this.btnHide = new SollaTra.Systems.Controls.GlowButton();
            this.pBottom = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabPageMixer = new System.Windows.Forms.TabPage();
            this.lvMixerJobQueue = new System.Windows.Forms.ListView();
            this.btnMixerDel = new SollaTra.Systems.Controls.GlowButton();
            this.btnMixerUp = new SollaTra.Systems.Controls.GlowButton();
            this.btnMixerDown = new SollaTra.Systems.Controls.GlowButton();
            this.tabPageDispenser = new System.Windows.Forms.TabPage();
            this.listViewJobQueue = new System.Windows.Forms.ListView();
            this.btnDelete = new SollaTra.Systems.Controls.GlowButton();
            this.btnUp = new SollaTra.Systems.Controls.GlowButton();
            this.btnDown = new SollaTra.Systems.Controls.GlowButton();
            this.tabControlQueue = new System.Windows.Forms.TabControl();
            this.pMain.SuspendLayout();
            this.gBAvi.SuspendLayout();
            this.gbMixerInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gBJobQueue.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.tabPageMixer.SuspendLayout();
            this.tabPageDispenser.SuspendLayout();
            this.tabControlQueue.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "25.png");
            this.imageList1.Images.SetKeyName(1, "26.png");
            // 
            // pMain
            // 
            this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.pMain.Controls.Add(this.gBAvi);
            this.pMain.Controls.Add(this.progressBar1);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMain.Location = new System.Drawing.Point(3, 40);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(3);
            this.pMain.Size = new System.Drawing.Size(544, 421);
            this.pMain.TabIndex = 19;
            // 
            // gBAvi
            // 
            this.gBAvi.BackColor = System.Drawing.Color.Transparent;
            this.gBAvi.Controls.Add(this.gbMixerInfo);
            this.gBAvi.Controls.Add(this.pBAviPlay);
            this.gBAvi.Controls.Add(this.barrel);
            this.gBAvi.Controls.Add(this.tableLayoutPanel2);
            this.gBAvi.Controls.Add(this.tableLayoutPanel1);
            this.gBAvi.Controls.Add(this.baseCan1);
            this.gBAvi.Controls.Add(this.btnSuspend);
            this.gBAvi.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBAvi.Location = new System.Drawing.Point(3, 3);
            this.gBAvi.Margin = new System.Windows.Forms.Padding(1);
            this.gBAvi.Name = "gBAvi";
            this.gBAvi.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.gBAvi.Size = new System.Drawing.Size(538, 394);
            this.gBAvi.TabIndex = 24;
            this.gBAvi.TabStop = false;
            // 
            // gbMixerInfo
            // 
            this.gbMixerInfo.BackColor = System.Drawing.Color.Transparent;
            this.gbMixerInfo.Controls.Add(this.lMixerList);
            this.gbMixerInfo.Controls.Add(this.lvMixerInfo);
            this.gbMixerInfo.Controls.Add(this.lNoMixerInfo);
            this.gbMixerInfo.Controls.Add(this.lRemind);
            this.gbMixerInfo.Controls.Add(this.lMixingJobList);
            this.gbMixerInfo.Controls.Add(this.lMixerJobInfo);
            this.gbMixerInfo.Controls.Add(this.btnMixerJobSuspend);
            this.gbMixerInfo.Location = new System.Drawing.Point(9, 0);
            this.gbMixerInfo.Margin = new System.Windows.Forms.Padding(1);
            this.gbMixerInfo.Name = "gbMixerInfo";
            this.gbMixerInfo.Padding = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.gbMixerInfo.Size = new System.Drawing.Size(532, 394);
            this.gbMixerInfo.TabIndex = 25;
            this.gbMixerInfo.TabStop = false;
            // 
            // lMixerList
            // 
            this.lMixerList.AutoSize = true;
            this.lMixerList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMixerList.Location = new System.Drawing.Point(18, 16);
            this.lMixerList.Name = "lMixerList";
            this.lMixerList.Size = new System.Drawing.Size(70, 17);
            this.lMixerList.TabIndex = 13;
            this.lMixerList.Text = "Mixers List";
            // 
            // lvMixerInfo
            // 
            this.lvMixerInfo.FullRowSelect = true;
            this.lvMixerInfo.GridLines = true;
            this.lvMixerInfo.Location = new System.Drawing.Point(19, 40);
            this.lvMixerInfo.MultiSelect = false;
            this.lvMixerInfo.Name = "lvMixerInfo";
            this.lvMixerInfo.Size = new System.Drawing.Size(496, 280);
            this.lvMixerInfo.TabIndex = 12;
            this.lvMixerInfo.UseCompatibleStateImageBehavior = false;
            this.lvMixerInfo.View = System.Windows.Forms.View.Details;
            // 
            // lNoMixerInfo
            // 
            this.lNoMixerInfo.AutoSize = true;
            this.lNoMixerInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lNoMixerInfo.ForeColor = System.Drawing.Color.Red;
            this.lNoMixerInfo.Location = new System.Drawing.Point(93, 361);
            this.lNoMixerInfo.Name = "lNoMixerInfo";
            this.lNoMixerInfo.Size = new System.Drawing.Size(0, 17);
            this.lNoMixerInfo.TabIndex = 11;
            this.lNoMixerInfo.Visible = false;
            // 
            // lRemind
            // 
            this.lRemind.AutoSize = true;
            this.lRemind.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRemind.Location = new System.Drawing.Point(405, 326);
            this.lRemind.Name = "lRemind";
            this.lRemind.Size = new System.Drawing.Size(55, 17);
            this.lRemind.TabIndex = 10;
            this.lRemind.Text = "Remind:";
            this.lRemind.Visible = false;
            // 
            // lMixingJobList
            // 
            this.lMixingJobList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMixingJobList.Location = new System.Drawing.Point(18, 349);
            this.lMixingJobList.Name = "lMixingJobList";
            this.lMixingJobList.Size = new System.Drawing.Size(454, 36);
            this.lMixingJobList.TabIndex = 9;
            // 
            // lMixerJobInfo
            // 
            this.lMixerJobInfo.AutoSize = true;
            this.lMixerJobInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMixerJobInfo.Location = new System.Drawing.Point(15, 326);
            this.lMixerJobInfo.Name = "lMixerJobInfo";
            this.lMixerJobInfo.Size = new System.Drawing.Size(134, 17);
            this.lMixerJobInfo.TabIndex = 8;
            this.lMixerJobInfo.Text = "Executing Mixing Job:";
            // 
            // btnMixerJobSuspend
            // 
            this.btnMixerJobSuspend.BackColor = System.Drawing.Color.Transparent;
            this.btnMixerJobSuspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMixerJobSuspend.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnMixerJobSuspend.BackImage")));
            this.btnMixerJobSuspend.ButtonText = null;
            this.btnMixerJobSuspend.CornerRadius = 6;
            this.btnMixerJobSuspend.ForeColor = System.Drawing.Color.Black;
            this.btnMixerJobSuspend.GlowColor = System.Drawing.Color.Green;
            this.btnMixerJobSuspend.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnMixerJobSuspend.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDelete;
            this.btnMixerJobSuspend.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMixerJobSuspend.ImageMargin = 6;
            this.btnMixerJobSuspend.ImageSize = new System.Drawing.Size(40, 40);
            this.btnMixerJobSuspend.Location = new System.Drawing.Point(485, 328);
            this.btnMixerJobSuspend.Name = "btnMixerJobSuspend";
            this.btnMixerJobSuspend.Size = new System.Drawing.Size(48, 48);
            this.btnMixerJobSuspend.TabIndex = 7;
            this.btnMixerJobSuspend.Visible = false;
            this.btnMixerJobSuspend.Click += new System.EventHandler(this.btnMixerJobSuspend_Click);
            // 
            // pBAviPlay
            // 
            this.pBAviPlay.Location = new System.Drawing.Point(173, 36);
            this.pBAviPlay.MinimumSize = new System.Drawing.Size(20, 20);
            this.pBAviPlay.Name = "pBAviPlay";
            this.pBAviPlay.ScrollBarsEnabled = false;
            this.pBAviPlay.Size = new System.Drawing.Size(176, 144);
            this.pBAviPlay.TabIndex = 19;
            // 
            // barrel
            // 
            this.barrel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.barrel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.barrel.BarrelShowStyle = SollaTra.Systems.Controls.Barrel.ShowStyle.BarrelNoneText;
            this.barrel.Border = 2F;
            this.barrel.CapacityCan = "";
            this.barrel.CapacityFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.barrel.ColorBorder = System.Drawing.Color.Empty;
            this.barrel.ColorComponent = System.Drawing.Color.WhiteSmoke;
            this.barrel.ComponentInfo = ((System.Collections.ArrayList)(resources.GetObject("barrel.ComponentInfo")));
            this.barrel.CurFill = 1800F;
            this.barrel.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.barrel.HeightTop = 5;
            this.barrel.HeightTray = 15;
            this.barrel.ImgBack = ((System.Drawing.Image)(resources.GetObject("barrel.ImgBack")));
            this.barrel.InOut = 0.75F;
            this.barrel.Location = new System.Drawing.Point(371, 18);
            this.barrel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.barrel.MaxComponent = 2000F;
            this.barrel.MinComponent = 250F;
            this.barrel.Name = "barrel";
            this.barrel.Radian = 6F;
            this.barrel.RadianTray = 5F;
            this.barrel.Size = new System.Drawing.Size(32, 180);
            this.barrel.TabIndex = 18;
            this.barrel.TextComponent = "";
            this.barrel.TextShowStyle = SollaTra.Systems.Controls.Barrel.ShowStyle.TextNoneScroll;
            this.barrel.TransparenceComponent = 255;
            this.barrel.WarnComponent = 300F;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(130, 20);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblComponentValue, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDispensed, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblWanted, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblComponent, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWantedValue, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDispensedValue, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblCanisterValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCanister, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(409, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(120, 128);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lblComponentValue
            // 
            this.lblComponentValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblComponentValue.AutoSize = true;
            this.lblComponentValue.Location = new System.Drawing.Point(3, 48);
            this.lblComponentValue.Name = "lblComponentValue";
            this.lblComponentValue.Size = new System.Drawing.Size(0, 16);
            this.lblComponentValue.TabIndex = 1;
            // 
            // lblDispensed
            // 
            this.lblDispensed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDispensed.AutoSize = true;
            this.lblDispensed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDispensed.Location = new System.Drawing.Point(3, 97);
            this.lblDispensed.Name = "lblDispensed";
            this.lblDispensed.Size = new System.Drawing.Size(69, 14);
            this.lblDispensed.TabIndex = 4;
            this.lblDispensed.Text = "Dispensed";
            // 
            // lblWanted
            // 
            this.lblWanted.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWanted.AutoSize = true;
            this.lblWanted.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWanted.Location = new System.Drawing.Point(3, 65);
            this.lblWanted.Name = "lblWanted";
            this.lblWanted.Size = new System.Drawing.Size(55, 14);
            this.lblWanted.TabIndex = 2;
            this.lblWanted.Text = "Wanted";
            // 
            // lblComponent
            // 
            this.lblComponent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblComponent.AutoSize = true;
            this.lblComponent.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblComponent.Location = new System.Drawing.Point(3, 33);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(79, 14);
            this.lblComponent.TabIndex = 0;
            this.lblComponent.Text = "Component";
            // 
            // lblWantedValue
            // 
            this.lblWantedValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWantedValue.AutoSize = true;
            this.lblWantedValue.Location = new System.Drawing.Point(3, 80);
            this.lblWantedValue.Name = "lblWantedValue";
            this.lblWantedValue.Size = new System.Drawing.Size(0, 16);
            this.lblWantedValue.TabIndex = 3;
            // 
            // lblDispensedValue
            // 
            this.lblDispensedValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDispensedValue.AutoSize = true;
            this.lblDispensedValue.Location = new System.Drawing.Point(3, 112);
            this.lblDispensedValue.Name = "lblDispensedValue";
            this.lblDispensedValue.Size = new System.Drawing.Size(0, 16);
            this.lblDispensedValue.TabIndex = 5;
            // 
            // lblCanisterValue
            // 
            this.lblCanisterValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCanisterValue.AutoSize = true;
            this.lblCanisterValue.Location = new System.Drawing.Point(3, 16);
            this.lblCanisterValue.Name = "lblCanisterValue";
            this.lblCanisterValue.Size = new System.Drawing.Size(0, 16);
            this.lblCanisterValue.TabIndex = 7;
            // 
            // lblCanister
            // 
            this.lblCanister.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCanister.AutoSize = true;
            this.lblCanister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCanister.Location = new System.Drawing.Point(3, 1);
            this.lblCanister.Name = "lblCanister";
            this.lblCanister.Size = new System.Drawing.Size(57, 14);
            this.lblCanister.TabIndex = 6;
            this.lblCanister.Text = "Canister";
            // 
            // baseCan1
            // 
            this.baseCan1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.baseCan1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("baseCan1.BackgroundImage")));
            this.baseCan1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.baseCan1.BarrelShowStyle = SollaTra.Tint.BaseCan.ShowStyle.BarrelNoneText;
            this.baseCan1.Border = 12;
            this.baseCan1.CapacityCan = "";
            this.baseCan1.CapacityFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.baseCan1.ColorArr = System.Drawing.Color.White;
            this.baseCan1.ColorArrBorder = System.Drawing.Color.Blue;
            this.baseCan1.ColorBorder = System.Drawing.Color.Empty;
            this.baseCan1.ColorCanBorder = System.Drawing.Color.Empty;
            this.baseCan1.ColorComponent = System.Drawing.Color.WhiteSmoke;
            this.baseCan1.ColorEnd = System.Drawing.Color.WhiteSmoke;
            this.baseCan1.ColorStart = System.Drawing.Color.DarkGray;
            this.baseCan1.ColorTop = System.Drawing.Color.White;
            this.baseCan1.ColorTray = System.Drawing.Color.Transparent;
            this.baseCan1.ColorTrayEnd = System.Drawing.Color.Empty;
            this.baseCan1.ColorTrayStart = System.Drawing.Color.Empty;
            this.baseCan1.ComponentInfo = ((System.Collections.ArrayList)(resources.GetObject("baseCan1.ComponentInfo")));
            this.baseCan1.CurFill = 2000F;
            this.baseCan1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.baseCan1.HeightTop = 5;
            this.baseCan1.HeightTray = 10;
            this.baseCan1.InOut = 0.75F;
            this.baseCan1.Location = new System.Drawing.Point(177, 222);
            this.baseCan1.Margin = new System.Windows.Forms.Padding(4);
            this.baseCan1.MaxComponent = 2000F;
            this.baseCan1.MinComponent = 250F;
            this.baseCan1.Mybordersty = null;
            this.baseCan1.Name = "baseCan1";
            this.baseCan1.NoTray = true;
            this.baseCan1.Radian = 30F;
            this.baseCan1.RadianTray = 0F;
            this.baseCan1.Size = new System.Drawing.Size(170, 170);
            this.baseCan1.TabIndex = 8;
            this.baseCan1.TextComponent = "";
            this.baseCan1.TextShowStyle = SollaTra.Tint.BaseCan.ShowStyle.BarrelNoneText;
            this.baseCan1.TransparenceComponent = 255;
            this.baseCan1.WarnComponent = 300F;
            // 
            // btnSuspend
            // 
            this.btnSuspend.BackColor = System.Drawing.Color.Transparent;
            this.btnSuspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSuspend.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnSuspend.BackImage")));
            this.btnSuspend.ButtonText = null;
            this.btnSuspend.CornerRadius = 6;
            this.btnSuspend.ForeColor = System.Drawing.Color.Black;
            this.btnSuspend.GlowColor = System.Drawing.Color.Green;
            this.btnSuspend.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnSuspend.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDelete;
            this.btnSuspend.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSuspend.ImageMargin = 6;
            this.btnSuspend.ImageSize = new System.Drawing.Size(40, 40);
            this.btnSuspend.Location = new System.Drawing.Point(485, 328);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Size = new System.Drawing.Size(48, 48);
            this.btnSuspend.TabIndex = 7;
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(3, 395);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(538, 23);
            this.progressBar1.TabIndex = 23;
            // 
            // gBJobQueue
            // 
            this.gBJobQueue.Controls.Add(this.tabControlQueue);
            this.gBJobQueue.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBJobQueue.Location = new System.Drawing.Point(3, 3);
            this.gBJobQueue.Name = "gBJobQueue";
            this.gBJobQueue.Size = new System.Drawing.Size(538, 167);
            this.gBJobQueue.TabIndex = 17;
            this.gBJobQueue.TabStop = false;
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.Transparent;
            this.btnHide.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnHide.BackImage")));
            this.btnHide.ButtonText = "隐　藏";
            this.btnHide.ForeColor = System.Drawing.Color.Black;
            this.btnHide.GlowColor = System.Drawing.Color.Green;
            this.btnHide.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnHide.ImageMargin = 8;
            this.btnHide.Location = new System.Drawing.Point(452, 174);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(80, 32);
            this.btnHide.TabIndex = 18;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.Transparent;
            this.pBottom.Controls.Add(this.btnHide);
            this.pBottom.Controls.Add(this.gBJobQueue);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(3, 464);
            this.pBottom.Name = "pBottom";
            this.pBottom.Padding = new System.Windows.Forms.Padding(3);
            this.pBottom.Size = new System.Drawing.Size(544, 212);
            this.pBottom.TabIndex = 14;
            // 
            // timer1
            // 
            this.timer1.Interval = 8000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabPageMixer
            // 
            this.tabPageMixer.Controls.Add(this.btnMixerDown);
            this.tabPageMixer.Controls.Add(this.btnMixerUp);
            this.tabPageMixer.Controls.Add(this.btnMixerDel);
            this.tabPageMixer.Controls.Add(this.lvMixerJobQueue);
            this.tabPageMixer.Location = new System.Drawing.Point(4, 26);
            this.tabPageMixer.Name = "tabPageMixer";
            this.tabPageMixer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMixer.Size = new System.Drawing.Size(528, 124);
            this.tabPageMixer.TabIndex = 1;
            this.tabPageMixer.Text = "Mixer";
            this.tabPageMixer.UseVisualStyleBackColor = true;
            // 
            // lvMixerJobQueue
            // 
            this.lvMixerJobQueue.FullRowSelect = true;
            this.lvMixerJobQueue.GridLines = true;
            this.lvMixerJobQueue.Location = new System.Drawing.Point(0, 2);
            this.lvMixerJobQueue.MultiSelect = false;
            this.lvMixerJobQueue.Name = "lvMixerJobQueue";
            this.lvMixerJobQueue.Size = new System.Drawing.Size(480, 120);
            this.lvMixerJobQueue.TabIndex = 5;
            this.lvMixerJobQueue.UseCompatibleStateImageBehavior = false;
            this.lvMixerJobQueue.View = System.Windows.Forms.View.Details;
            // 
            // btnMixerDel
            // 
            this.btnMixerDel.BackColor = System.Drawing.Color.Transparent;
            this.btnMixerDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMixerDel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnMixerDel.BackImage")));
            this.btnMixerDel.ButtonText = null;
            this.btnMixerDel.ForeColor = System.Drawing.Color.Black;
            this.btnMixerDel.GlowColor = System.Drawing.Color.Green;
            this.btnMixerDel.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnMixerDel.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDelete;
            this.btnMixerDel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMixerDel.ImageMargin = 8;
            this.btnMixerDel.Location = new System.Drawing.Point(486, 74);
            this.btnMixerDel.Name = "btnMixerDel";
            this.btnMixerDel.Size = new System.Drawing.Size(32, 32);
            this.btnMixerDel.TabIndex = 12;
            this.btnMixerDel.Visible = false;
            this.btnMixerDel.Click += new System.EventHandler(this.btnMixerDel_Click);
            // 
            // btnMixerUp
            // 
            this.btnMixerUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMixerUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMixerUp.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnMixerUp.BackImage")));
            this.btnMixerUp.ButtonText = null;
            this.btnMixerUp.ForeColor = System.Drawing.Color.Black;
            this.btnMixerUp.GlowColor = System.Drawing.Color.Green;
            this.btnMixerUp.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnMixerUp.Image = global::SollaTra.SysFrm.Properties.Resources.ImgUp;
            this.btnMixerUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMixerUp.ImageMargin = 8;
            this.btnMixerUp.Location = new System.Drawing.Point(486, 3);
            this.btnMixerUp.Name = "btnMixerUp";
            this.btnMixerUp.Size = new System.Drawing.Size(32, 32);
            this.btnMixerUp.TabIndex = 10;
            this.btnMixerUp.Click += new System.EventHandler(this.btnMixerUp_Click);
            // 
            // btnMixerDown
            // 
            this.btnMixerDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMixerDown.BackgroundImage = global::SollaTra.SysFrm.Properties.Resources.ImgDown;
            this.btnMixerDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMixerDown.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnMixerDown.BackImage")));
            this.btnMixerDown.ButtonText = null;
            this.btnMixerDown.ForeColor = System.Drawing.Color.Black;
            this.btnMixerDown.GlowColor = System.Drawing.Color.Green;
            this.btnMixerDown.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnMixerDown.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDown;
            this.btnMixerDown.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMixerDown.ImageMargin = 8;
            this.btnMixerDown.Location = new System.Drawing.Point(486, 39);
            this.btnMixerDown.Name = "btnMixerDown";
            this.btnMixerDown.Size = new System.Drawing.Size(32, 32);
            this.btnMixerDown.TabIndex = 11;
            this.btnMixerDown.Click += new System.EventHandler(this.btnMixerDown_Click);
            // 
            // tabPageDispenser
            // 
            this.tabPageDispenser.Controls.Add(this.btnDown);
            this.tabPageDispenser.Controls.Add(this.btnUp);
            this.tabPageDispenser.Controls.Add(this.btnDelete);
            this.tabPageDispenser.Controls.Add(this.listViewJobQueue);
            this.tabPageDispenser.Location = new System.Drawing.Point(4, 26);
            this.tabPageDispenser.Name = "tabPageDispenser";
            this.tabPageDispenser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDispenser.Size = new System.Drawing.Size(528, 124);
            this.tabPageDispenser.TabIndex = 0;
            this.tabPageDispenser.Text = "Dispenser";
            this.tabPageDispenser.UseVisualStyleBackColor = true;
            // 
            // listViewJobQueue
            // 
            this.listViewJobQueue.FullRowSelect = true;
            this.listViewJobQueue.GridLines = true;
            this.listViewJobQueue.Location = new System.Drawing.Point(0, 3);
            this.listViewJobQueue.MultiSelect = false;
            this.listViewJobQueue.Name = "listViewJobQueue";
            this.listViewJobQueue.Size = new System.Drawing.Size(480, 119);
            this.listViewJobQueue.TabIndex = 4;
            this.listViewJobQueue.UseCompatibleStateImageBehavior = false;
            this.listViewJobQueue.View = System.Windows.Forms.View.Details;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.BackImage")));
            this.btnDelete.ButtonText = null;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.GlowColor = System.Drawing.Color.Green;
            this.btnDelete.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnDelete.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDelete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.ImageMargin = 8;
            this.btnDelete.Location = new System.Drawing.Point(489, 77);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 32);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.BackImage")));
            this.btnUp.ButtonText = null;
            this.btnUp.ForeColor = System.Drawing.Color.Black;
            this.btnUp.GlowColor = System.Drawing.Color.Green;
            this.btnUp.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnUp.Image = global::SollaTra.SysFrm.Properties.Resources.ImgUp;
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUp.ImageMargin = 8;
            this.btnUp.Location = new System.Drawing.Point(489, 6);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(32, 32);
            this.btnUp.TabIndex = 7;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = global::SollaTra.SysFrm.Properties.Resources.ImgDown;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDown.BackImage")));
            this.btnDown.ButtonText = null;
            this.btnDown.ForeColor = System.Drawing.Color.Black;
            this.btnDown.GlowColor = System.Drawing.Color.Green;
            this.btnDown.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnDown.Image = global::SollaTra.SysFrm.Properties.Resources.ImgDown;
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.ImageMargin = 8;
            this.btnDown.Location = new System.Drawing.Point(489, 42);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(32, 32);
            this.btnDown.TabIndex = 8;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // tabControlQueue
            // 
            this.tabControlQueue.Controls.Add(this.tabPageDispenser);
            this.tabControlQueue.Controls.Add(this.tabPageMixer);
            this.tabControlQueue.Location = new System.Drawing.Point(2, 13);
            this.tabControlQueue.Name = "tabControlQueue";
            this.tabControlQueue.SelectedIndex = 0;
            this.tabControlQueue.Size = new System.Drawing.Size(536, 154);
            this.tabControlQueue.TabIndex = 8;
            this.tabControlQueue.SelectedIndexChanged += new System.EventHandler(this.tabControlQueue_SelectedIndexChanged);
            // 
            // FrmJobStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(550, 679);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 620);
            this.Name = "FrmJobStatus";
            this.Text = "Dispense Job Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmJobStatus_FormClosing);
            this.Load += new System.EventHandler(this.FrmJobStatus_Load);
            this.Controls.SetChildIndex(this.pMain, 0);
            this.Controls.SetChildIndex(this.pBottom, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.pMain.ResumeLayout(false);
            this.gBAvi.ResumeLayout(false);
            this.gbMixerInfo.ResumeLayout(false);
            this.gbMixerInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gBJobQueue.ResumeLayout(false);
            this.pBottom.ResumeLayout(false);
            this.tabPageMixer.ResumeLayout(false);
            this.tabPageDispenser.ResumeLayout(false);
            this.tabControlQueue.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

        /// <summary>
        /// The dispatcher calls this back to learn how many dispenser rows are listed.
        /// </summary>
        private int GetDispenserItemCount()
        {
            return listViewJobQueue.Items.Count;
        }

        #region 混色控制器部分界面面板显示刷新函数

        //更新job混色队列
        public void UpdateMixerJobQueue()
        {
            // Only the last mixer queue entry is examined. Entries that are neither executing nor
            // queued add no row.
            int index = sysJobDispatch.MixerJobQueue.Count - 1;
            if (sysJobDispatch.MixerJobQueue[index].State == EnumJobState.jsProcessing ||
                     sysJobDispatch.MixerJobQueue[index].State == EnumJobState.jsPending)
            {
                ListViewItem newItem = new ListViewItem();                                //初始化 ListViewItem 实例
                newItem.Text = Convert.ToString(sysJobDispatch.MixerJobQueue[index].JobID);      //ID
                string sJobName = "";
                switch (sysJobDispatch.MixerJobQueue[index].JobType)
                {
                    case EnumJobType.jtMixing:
                        sJobName = jobFrmJobStatusLanguage.ListViewJobQueue_JobName_Mixing;
                        break;
                }
                ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();
                item.Text = sJobName;                                            //JobName
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                // The name lets the refresh loops find the mixer code by key rather than by
                // position.
                item.Name = "MixerCode";
                item.Text = Convert.ToString(sysJobDispatch.MixerJobQueue[index].GetAttribute("MixingCode"));     //MixerCode
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                item.Text = Convert.ToString(sysJobDispatch.MixerJobQueue[index].GetAttribute("MixingWeight"));
                newItem.SubItems.Add(item);
                item = new ListViewItem.ListViewSubItem();
                item.Text = Convert.ToString(sysJobDispatch.MixerJobQueue[index].GetAttribute("MixingTimes"));
                newItem.SubItems.Add(item);
                this.lvMixerJobQueue.Items.Add(newItem);                                 //添加到列表中

                if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
                {
                    //显示相关联的MixerJob信息
                    for (int i = 0; i < listViewJobQueue.Items.Count; i++)
                    {
                        // Column 6 of a dispenser row exists only because of this append. Every
                        // dispenser row whose ID equals the mixer job's RelationJobID gets the
                        // mixer job ID as an extra subitem. btnDelete, btnUp and btnDown read
                        // SubItems[6] to decide whether a row is tied to mixing.
                        if (listViewJobQueue.Items[i].SubItems[0].Text == sysJobDispatch.MixerJobQueue[index].RelationJobID.ToString())
                        {
                            ListViewItem relationItem = listViewJobQueue.Items[i];
                            item = new ListViewItem.ListViewSubItem();
                            item.Text = Convert.ToString(sysJobDispatch.MixerJobQueue[index].JobID);
                            relationItem.SubItems.Add(item);
                        }
                    }
                }

                this.lvMixerJobQueue.Refresh();
            }
        }

        /// <summary>
        /// The five headers follow the subitem order in UpdateMixerJobQueue. UpdateMixerList writes
        /// the mixer code at index 2 and the time at index 4.
        /// </summary>
        private void MixerListViewColumnHeader()
        {
            lvMixerJobQueue.Columns.Clear();
            // The first Collection
            ColumnHeader Head1 = new ColumnHeader();
            Head1.Text = "ID";               // Head Text
            Head1.Width = 50;                // Head GridLine Width
            Head1.TextAlign = HorizontalAlignment.Center;
            lvMixerJobQueue.Columns.Add(Head1);
            // The second Collection
            ColumnHeader Head2 = new ColumnHeader();
            Head2.Text = "JobName";
            Head2.Width = 110;
            Head2.TextAlign = HorizontalAlignment.Center;
            lvMixerJobQueue.Columns.Add(Head2);
            // The third Collection
            ColumnHeader Head3 = new ColumnHeader();
            Head3.Text = "MixerCode";
            Head3.Width = 110;
            Head3.TextAlign = HorizontalAlignment.Center;
            lvMixerJobQueue.Columns.Add(Head3);
            // The fourth Collection
            ColumnHeader Head4 = new ColumnHeader();
            Head4.Text = "Weight(L)";
            Head4.Width = 80;
            Head4.TextAlign = HorizontalAlignment.Center;
            lvMixerJobQueue.Columns.Add(Head4);
            // The fifth Collection
            ColumnHeader Head5 = new ColumnHeader();
            Head5.Text = "Times(S)";
            Head5.Width = 80;
            Head5.TextAlign = HorizontalAlignment.Center;
            lvMixerJobQueue.Columns.Add(Head5);

        }

        public void DelMixerJobQueue(int jobID)
        {
            // A RelationJobID of 0, passed by btnSuspend for a dispense job with no mixer link,
            // changes nothing; mixer job IDs are 1 and up.
            if (jobID < 1)
            {
                return;
            }
            for (int i = 0; i < this.lvMixerJobQueue.Items.Count; i++)
            {
                if (this.lvMixerJobQueue.Items[i].Text == Convert.ToString(jobID))
                {
                    this.lvMixerJobQueue.Items[i].Remove();
                    break;
                }
            }

            lMixingJobList.Text = "";
            for (int i = 0; i < this.lvMixerJobQueue.Items.Count; i++)
            {
                // The subitem is looked up by its name "MixerCode", so every mixer row must be
                // built the way UpdateMixerJobQueue builds it. A code of "0" marks a job with no
                // mixer assigned yet, and it is left out of the list. For example, jobs 12 and 15
                // with mixer codes give the text " 12 15".
                if (lvMixerJobQueue.Items[i].SubItems["MixerCode"].Text != "0")
                {
                    lMixingJobList.Text += " " + lvMixerJobQueue.Items[i].SubItems[0].Text;
                }
            }
            MixerContorls mixing = sysJobDispatch.Dispenser.MixerInfo;
            lvMixerInfo.Items.Clear();
            for (int i = 0; i < mixing.Count; i++)
            {

                if (mixing[i].MixerStatus!=0)
                {
                    ListViewItem item;
                    // The first column is the 1-based position in MixerInfo, not a running count.
                    // With mixers 1 and 3 active and mixer 2 off, the rows read "1" and "3".
                    item = new ListViewItem((i + 1).ToString());
                    item.SubItems.Add(mixing[i].MixerCode);
                    item.SubItems.Add(mixing[i].MixerName);
                    item.SubItems.Add(mixing[i].MaxWeight.ToString());
                    // Only IsBusy values 0, 1 and 2 get a status text. Any other value leaves the
                    // row with four cells.
                    switch (mixing[i].IsBusy)
                    {
                        case 0:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusUsable_Text);
                            break;
                        case 1:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusOccupied_Text);
                            break;
                        case 2:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusException_Text);
                            break;
                    }
                    lvMixerInfo.Items.Add(item);
                }
            }
            
            // The form hides only when both queues are empty and J_HideAfterLastJob is 1.
            if (lvMixerJobQueue.Items.Count == 0 && manageFrm.maintenanceConfig.J_HideAfterLastJob == 1)
            {
               if (listViewJobQueue.Items.Count == 0)
               { 
                   this.Hide();
               }
            }
        }

        private void btnMixerUp_Click(object sender, EventArgs e)
        {
            if (this.lvMixerJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.lvMixerJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int index = listViewItem.Index;
                    int jobID1 = Convert.ToInt32(this.lvMixerJobQueue.Items[index].Text);

                    ISysJobInfo JobLayer1 = sysJobDispatch.MixerJobQueue.JobByID(jobID1);

                    // Mixer jobs are checked only for the executing state, with no split or link
                    // checks. The swap then works like btnUp: Sequence values are exchanged and
                    // Resequencing is set.
                    if (JobLayer1.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    if (index - 1 < 0)
                    {
                        return;
                    }

                    int jobID2 = Convert.ToInt32(this.lvMixerJobQueue.Items[index - 1].Text);
                    ISysJobInfo JobLayer2 = sysJobDispatch.MixerJobQueue.JobByID(jobID2);
                    if (JobLayer2.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }

                    //数据库序号交换
                    int temp = JobLayer1.Sequence;
                    JobLayer1.Sequence = JobLayer2.Sequence;
                    JobLayer2.Sequence = temp;
                    // This asks the mixer queue to reorder after the Sequence swap.
                    sysJobDispatch.MixerJobQueue.Resequencing = true;

                    //MixerList交换
                    ListViewItem MixermoveItem = this.lvMixerJobQueue.Items[index];
                    this.lvMixerJobQueue.Items.Remove(MixermoveItem);
                    this.lvMixerJobQueue.Items.Insert(index - 1, MixermoveItem);

                    this.lvMixerJobQueue.Items[index - 1].Selected = true;
                    this.lvMixerJobQueue.Items[index - 1].Focused = true;
                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
                MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        private void btnMixerDown_Click(object sender, EventArgs e)
        {
            if (this.lvMixerJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.lvMixerJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int index = listViewItem.Index;
                    int jobID1 = Convert.ToInt32(this.lvMixerJobQueue.Items[index].Text);

                    ISysJobInfo JobLayer1 = sysJobDispatch.MixerJobQueue.JobByID(jobID1);

                    if (JobLayer1.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }
                    // The bottom mixer row cannot move down. It returns without a message.
                    if (index + 1 >= lvMixerJobQueue.Items.Count)
                    {
                        return;
                    }

                    int jobID2 = Convert.ToInt32(this.lvMixerJobQueue.Items[index + 1].Text);
                    ISysJobInfo JobLayer2 = sysJobDispatch.MixerJobQueue.JobByID(jobID2);

                    if (JobLayer2.State == EnumJobState.jsProcessing)
                    {
                        MessageBox.Show(jobLanguage.LvJobQueueJobOnExcute);
                        return;
                    }

                    //数据库序号交换
                    int temp = JobLayer1.Sequence;
                    JobLayer1.Sequence = JobLayer2.Sequence;
                    JobLayer2.Sequence = temp;
                    sysJobDispatch.MixerJobQueue.Resequencing = true;

                    //MixerList交换
                    ListViewItem MixermoveItem = this.lvMixerJobQueue.Items[index];
                    this.lvMixerJobQueue.Items.Remove(MixermoveItem);
                    this.lvMixerJobQueue.Items.Insert(index + 1, MixermoveItem);

                    this.lvMixerJobQueue.Items[index + 1].Selected = true;
                    this.lvMixerJobQueue.Items[index + 1].Focused = true;

                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
                MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        private void btnMixerDel_Click(object sender, EventArgs e)
        {
            if (this.lvMixerJobQueue.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.lvMixerJobQueue.SelectedItems[0];
                if (listViewItem != null)
                {
                    int jobID = Convert.ToInt32(listViewItem.Text);
                    // The mixer job that the dispenser reports as its current MixerJobID cannot be
                    // deleted, whatever its state.
                    if (jobID == sysJobDispatch.Dispenser.MixerJobID)
                    {
                        MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorMixerJobDestribute_text);
                        return;
                    }
                    ISysJobInfo sysjob = sysJobDispatch.MixerJobQueue.JobByID(jobID);
                    if (sysjob == null)
                    { 
                        return; 
                    }

                    if (sysjob.State == EnumJobState.jsProcessing)
                    {
                        // While MixerJobState is false, an executing mixer job cannot be cancelled
                        // at all.
                        if (sysJobDispatch.MixerJobState == false)
                        {
                            MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorDispenserMixingNoCancel);
                            return;
                        }
                        if (DialogResult.OK == MessageBox.Show(jobFrmJobStatusLanguage.InfoErrorMixingExecute, "", MessageBoxButtons.OKCancel))
                        {
                            // An executing mixer job is stopped on the device by its MixingIndex
                            // attribute and is then marked Cancelled. A queued one below is only
                            // marked Aborted.
                            sysJobDispatch.Dispenser.AbortMixerJob(Convert.ToInt32(sysjob.GetAttribute("MixingIndex")));

                            sysjob.State = EnumJobState.jsCancelled;
                            DelMixerJobQueue(sysjob.JobID);
                        }
                    }
                    else
                    {
                        string TitleText = "SollaTra Confirm";
                        string promptText = jobLanguage.LVJobQueueCancelJob;
                        MessageBoxButtons MessageBoxButtons = MessageBoxButtons.OKCancel;
                        DialogResult dr = MessageBox.Show(this, promptText, TitleText, MessageBoxButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (dr == DialogResult.OK)
                        {
                            sysJobDispatch.MixerJobQueue.JobByID(jobID).State = EnumJobState.jsSuspended;
                            this.lvMixerJobQueue.SelectedItems[0].Remove();
                        }
                    }

                }
                else
                {
                    MessageBox.Show(jobLanguage.LvJobQueueSelect);
                }
            }
            else
            {
               MessageBox.Show(jobLanguage.LvJobQueueSelect);
            }
        }

        public void UpdateMixerList(int jobID,string mixerCode,int times)
        {
            for (int i = 0; i < this.lvMixerJobQueue.Items.Count; i++)
            {
                // Only the first row with this job ID is updated. The label and the mixer list are
                // rebuilt even when no row matched.
                if (this.lvMixerJobQueue.Items[i].Text == Convert.ToString(jobID))
                {
                    this.lvMixerJobQueue.Items[i].SubItems[2].Text = mixerCode;
                    this.lvMixerJobQueue.Items[i].SubItems[4].Text = times.ToString();
                    break;
                }
            }

            lMixingJobList.Text = "";
            for (int i = 0; i < this.lvMixerJobQueue.Items.Count; i++)
            {
                if(lvMixerJobQueue.Items[i].SubItems["MixerCode"].Text != "0")
                {
                    lMixingJobList.Text += " " + lvMixerJobQueue.Items[i].SubItems[0].Text;
                }
            }
            MixerContorls mixing = sysJobDispatch.Dispenser.MixerInfo;
            lvMixerInfo.Items.Clear();
            for (int i = 0; i < mixing.Count; i++)
            {
                if ( mixing[i].MixerStatus != 0)
                {
                    ListViewItem item;
                    item = new ListViewItem((i + 1).ToString());
                    item.SubItems.Add(mixing[i].MixerCode);
                    item.SubItems.Add(mixing[i].MixerName);
                    item.SubItems.Add(mixing[i].MaxWeight.ToString());
                    switch (mixing[i].IsBusy)
                    {
                        case 0:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusUsable_Text);
                            break;
                        case 1:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusOccupied_Text);
                            break;
                        case 2:
                            item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusException_Text);
                            break;
                    }
                    lvMixerInfo.Items.Add(item);
                }
            }

        }

        #endregion

        private void tabControlQueue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the mixer tab removed, only the dispenser tab is left and there is nothing to
            // switch.
            if (this.tabControlQueue.Controls.Count <= 1)
            {
                return;
            }
            if (this.tabControlQueue.SelectedTab == this.tabPageMixer)
            {
                gBAvi.Visible = false;
                progressBar1.Visible = false;
                gbMixerInfo.Visible = true;
                // gbMixerInfo is created inside gBAvi, and gBAvi was just hidden. A child of a
                // hidden parent is not drawn, so the panel is moved into pMain at gBAvi's own
                // position, 3,3. It stays in pMain afterwards and is only hidden again when the
                // dispenser tab comes back.
                gbMixerInfo.Parent = this.pMain;
                gbMixerInfo.Location = new Point(3, 3);

                lMixingJobList.Text = "";
                for (int i = 0; i < this.lvMixerJobQueue.Items.Count; i++)
                {
                    if (lvMixerJobQueue.Items[i].SubItems["MixerCode"].Text != "0")
                    {
                        lMixingJobList.Text += " " + lvMixerJobQueue.Items[i].SubItems[0].Text;
                    }
                }
                MixerContorls mixing = sysJobDispatch.Dispenser.MixerInfo;
                lvMixerInfo.Items.Clear();
                for (int i = 0; i < mixing.Count; i++)
                {

                    if (mixing[i].MixerStatus != 0)
                    {
                        ListViewItem item;
                        item = new ListViewItem((i + 1).ToString());
                        item.SubItems.Add(mixing[i].MixerCode);
                        item.SubItems.Add(mixing[i].MixerName);
                        item.SubItems.Add(mixing[i].MaxWeight.ToString());
                        switch (mixing[i].IsBusy)
                        {
                            case 0:
                                item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusUsable_Text);
                                break;
                            case 1:
                                item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusOccupied_Text);
                                break;
                            case 2:
                                item.SubItems.Add(jobFrmJobStatusLanguage.LvMixerInfoStatusException_Text);
                                break;
                        }
                        lvMixerInfo.Items.Add(item);
                    }
                }
            }
            else
            { 
                gBAvi.Visible = true; 
                progressBar1.Visible = true;
                this.gbMixerInfo.Visible = false;
            }
        }

        /// <summary>
        /// The dispatcher calls this when it has no mixer group to report.
        /// </summary>
        private void SetMixerGroupInfo()
        {
            lNoMixerInfo.Text = jobFrmJobStatusLanguage.InfoNoMixer_Text;
        }
        private void SetMixerRemindInfoNull()
        {
            lNoMixerInfo.Text = "";
        }
        private void btnMixerJobSuspend_Click(object sender, EventArgs e)
        {
        }

    }
}
