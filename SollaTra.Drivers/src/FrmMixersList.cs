/*
 * Lets the operator choose an idle, enabled mixer for a job and a mixing time in seconds. The
 * constructor receives the job id, the material weight, the time mode and the mixer collection.
 * Load lists the eligible mixers. Clicking a row checks capacity, records the chosen position and
 * fills that mixer's weight/time table. Double-clicking a table row copies its time into the box.
 * OK validates everything and sets DialogResult, after which the caller reads Index, MixerTimes
 * and ChooseWeight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Systems.Controls;
using SollaTra.Systems.Configuration;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Drivers
{
    public class FrmMixersList : FrmBaseChild21
    {
        /// <summary>
        /// Zero-based position in mixerControls of the chosen mixer. It stays -1 until a mixer row
        /// passes the capacity check, and btnOK_Click refuses to confirm while it is -1.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        private int index = -1;
        /// <summary>
        /// Holds the chosen mixer's UpdateMixTime rule (0, 1 or 2), copied only when mixerParams is
        /// 1. A value of 1 makes btnOK_Click reject times below standardTime.
        /// </summary>
        private int greaterThanTime = -1;
        /// <summary>
        /// Weight rounded up, e.g. 12.3 becomes 13. A mixer whose MaxWeight is 12 is then refused
        /// on click.
        /// </summary>
        private int mixerWeight = 0;//加入调色机物料重量
        /// <summary>
        /// Unrounded weight. Zero is treated as an unknown weight, so ChooseWeight returns the
        /// weight of the double-clicked table row instead.
        /// </summary>
        private double realMixerWeight = 0;//加入调色机物料重量
        private int mixerParams = 0;//调色机参数模式
        private int mixerJobID = 0;
        private bool isAllBusy = false;//列表中的调色机全部忙时返回True
        /// <summary>
        /// Times value of the first MixTimeList entry whose weight is at least realMixerWeight. It
        /// keeps its earlier value when no entry is large enough.
        /// </summary>
        private int standardTime = 0; //标准混匀时间
        private FrmMixerListLanguage languageMixerList = null;
        private PublicLanguage languagePublic = null;
        private MixerContorls mixerControls = null;
        /// <summary>
        /// Filled only by a double-click while realMixerWeight is 0.
        /// </summary>
        private double chooseWeight = 0;

        private System.ComponentModel.IContainer components = null;
        private ListView lvMixers;
        private Label lWeight;
        private Label lTimes;
        private TextBox tbTime;
        private Label lMixerWeight;
        private Label lSeconds;
        private ListView lvMixerWeights;
        private Button btnOK;
        private Label label4;
        private Label lMixerJobID;
        private Label lJobID;
        private Label lRemindInfo;
        private Label lRemind;

        public FrmMixersList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化语言支持数据
        /// </summary>
        private void InitLanguage()
        {
            try
            {
                languagePublic = PublicLanguage.Instance();
                languagePublic.LanguageID = ConfigurationMain.LanguageID;
                languageMixerList = FrmMixerListLanguage.Instance();
                languageMixerList.LanguageID = ConfigurationMain.LanguageID;
                this.Text = languageMixerList.Caption;
                this.lJobID.Text = languageMixerList.LbMixerJobID_Text;
                this.lWeight.Text = languageMixerList.LbMixerWeight_Text;
                this.lTimes.Text = languageMixerList.LbMixerTimes_Text;
                this.lSeconds.Text = languageMixerList.LbSeconds_Text;
                this.lRemind.Text = languageMixerList.LbRemind_Text;
                this.btnOK.Text = languageMixerList.VBtnOK_Text;
                this.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(languagePublic.NoKnownError + "\r\n" + ex.TargetSite + " " + ex.Message, languageMixerList.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        

        /// <summary>
        /// 有传入参数的构造函数
        /// </summary>
        /// <param name="weight">物料重量</param>
        /// <param name="mixerParam">调色机参数</param>
        public FrmMixersList(int jobId, double weight, int mixerParam, MixerContorls mixerControl)
        {
            InitializeComponent();
            mixerJobID = jobId;
            realMixerWeight = weight;
            // Ceiling ensures the capacity check in lvMixers_Click never lets a fractional excess
            // through.
            mixerWeight = System.Convert.ToInt32(Math.Ceiling(weight));
            mixerParams = mixerParam;
            mixerControls = mixerControl;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmMixersList_Load(object sender, EventArgs e)
        {
            // Must run first, because the column headers below are read from languageMixerList.
            InitLanguage();
            //调色机列表初始化
            lvMixers.Columns.Clear();
            lvMixerWeights.Columns.Clear();
            lvMixers.View = View.Details;
            lvMixerWeights.View = View.Details;
            //列表头
            lvMixers.Columns.Add(languageMixerList.LvMixerIndex_Text, 100, HorizontalAlignment.Left);
            lvMixers.Columns.Add(languageMixerList.LvMixerCode_Text, 100, HorizontalAlignment.Left);
            lvMixers.Columns.Add(languageMixerList.LvMixerName_Text, 100, HorizontalAlignment.Left);
            lvMixers.Columns.Add(languageMixerList.LvMixerMaxWeight_Text, 100, HorizontalAlignment.Left);
            //插入列表行
            lvMixers.FullRowSelect = true;
            lvMixerWeights.Columns.Add(languageMixerList.LvWeight_Text ,100,HorizontalAlignment.Left);
            lvMixerWeights.Columns.Add(languageMixerList.LvTimes_Text, 100, HorizontalAlignment.Left);
            lvMixerWeights.FullRowSelect = true;
            // Mode 0 keeps the time box locked. In mode 1, lvMixers_Click re-decides this per
            // mixer.
            if (mixerParams == 0)
            {
                tbTime.Enabled = false;
            }
            else
            {
                tbTime.Enabled = true;
            }
            //显示当前作业信息
            lMixerWeight.Text = realMixerWeight.ToString();
            lMixerJobID.Text = mixerJobID.ToString();

            //加载调色机列表
            for (int i = 0; i < mixerControls.Count; i++)
            {
                // Only mixers with nonzero status and IsBusy 0 are listed. The first column stores
                // i + 1, so a filtered list still maps back: if positions 0 and 2 qualify, the
                // rows read "1" and "3".
                if (mixerControls[i].MixerStatus != 0 && mixerControls[i].IsBusy == 0)
                {
                    ListViewItem lvl = new ListViewItem((i + 1).ToString());
                    lvl.SubItems.Add(mixerControls[i].MixerCode);
                    lvl.SubItems.Add(mixerControls[i].MixerName);
                    lvl.SubItems.Add(mixerControls[i].MaxWeight.ToString());
                    lvl.SubItems.Add(mixerControls[i].IsBusy.ToString());
                    lvMixers.Items.Add(lvl);
                }
            }

            // An empty list means no usable mixer. btnOK_Click then answers Cancel instead of OK.
            if (lvMixers.Items.Count > 0)
            {
                isAllBusy = false;                
            }
            else
            {
                isAllBusy = true;
            }

            // Weight 0 shows an "unknown" label and a reminder in place of the number.
            if(realMixerWeight == 0)
            {
                this.lMixerWeight.Text = languageMixerList.InfoUnknown_Text;
                this.lRemindInfo.Text = languageMixerList.InfoUnknowWeight_Text;
            }
        }

        /// <summary>
        /// 单击调色机列表后加载混色程序
        /// </summary>
        private void lvMixers_Click(object sender, EventArgs e)
        {
            if (lvMixers.SelectedItems.Count == 0)
            {
                return;
            }
            // SubItems[3] is the MaxWeight column. On rejection the method returns before index
            // changes, so an earlier valid choice stays selected.
            if (Convert.ToInt32(lvMixers.SelectedItems[0].SubItems[3].Text) < mixerWeight)
            {
                lRemindInfo.Text = languageMixerList.InfoMaxWeight_Text;
                return;
            }
            else
            {
                lRemindInfo.Text = "";
            }
            // Clears the previous highlight so only one row appears chosen.
            for (int i = 0; i < lvMixers.Items.Count; i++)
            {
                lvMixers.Items[i].BackColor = Color.White;
            }
            lvMixers.SelectedItems[0].BackColor = Color.LightSteelBlue;
            lvMixerWeights.Items.Clear();
            // Reverses the i + 1 stored at load to get the mixerControls position.
            index = Convert.ToInt32(lvMixers.SelectedItems[0].Text) - 1;
            //处理MixTime
            if (mixerParams == 1)
            {
                // 0 locks the time, 1 allows edits no shorter than the standard time, and 2 allows
                // any edit. Any other value leaves the box and the rule as they were.
                if (mixerControls[index].UpdateMixTime == 0)            //时间不可修改
                {
                    tbTime.Enabled = false;
                    greaterThanTime = 0;
                }
                else if (mixerControls[index].UpdateMixTime == 1)     //时间可修改且不小于默认时间
                {
                    tbTime.Enabled = true;
                    greaterThanTime = 1;
                }
                else if (mixerControls[index].UpdateMixTime == 2)   //时间可修改，对时间无限制
                {
                    tbTime.Enabled = true;
                    greaterThanTime = 2;
                }
            }
            //加载列表
            for (int j = 0; j < mixerControls[index].MixTimeList.Count; j++)
            {
                ListViewItem lvi = new ListViewItem(mixerControls[index].MixTimeList[j].weight.ToString());
                lvi.SubItems.Add(mixerControls[index].MixTimeList[j].times.ToString());
                lvMixerWeights.Items.Add(lvi);
            }
            //加载标准时间
            for (int i = 0; i < mixerControls[index].MixTimeList.Count; i++)
            {
                // Example: entries (10, 60) and (20, 90) with weight 12.5 give 90. An unknown
                // weight of 0 matches the first entry.
                if (realMixerWeight <= mixerControls[index].MixTimeList[i].weight)
                {
                    this.standardTime = mixerControls[index].MixTimeList[i].times;
                    break;
                }
            }
        }

        private void lvMixerWeights_DoubleClick(object sender, EventArgs e)
        {
            if (lvMixerWeights.SelectedItems.Count == 0)
            {
                return;
            }
            // Column 1 holds the time. Writing it through code fills the box even when it is
            // disabled for typing.
            int time = Convert.ToInt32(lvMixerWeights.SelectedItems[0].SubItems[1].Text);
            this.tbTime.Text = time.ToString();

            //重量未知时取所选行的重量
            if (this.realMixerWeight == 0)
            {
                this.chooseWeight = Convert.ToDouble(lvMixerWeights.SelectedItems[0].SubItems[0].Text);
            }
        }
        /// <summary>
        /// 混匀时间
        /// </summary>
        public int MixerTimes
        {
            // An empty box reads as 0 rather than throwing.
            get
            {
                if (!string.IsNullOrEmpty(tbTime.Text))
                {
                    return System.Convert.ToInt32(tbTime.Text);
                }
                else
                {
                    return 0;
                }
            }
        }
        
        public double ChooseWeight
        {
            get
            {
                // Returns the known weight if there is one, otherwise the row weight picked by
                // double-click, or 0 if none was picked.
                if (this.realMixerWeight == 0)
                {
                    return chooseWeight;
                }
                else
                {
                    return this.realMixerWeight;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in order: a mixer is chosen, the time is at most 9999, the time is
            // positive, the time respects rule 1, and the mixer is currently idle. The first
            // failure writes a reminder and returns.
            if (index == -1)
            {
                lRemindInfo.Text = languageMixerList.InfoChooseMixer_Text;
                return;
            }
            try
            {
                if (!string.IsNullOrEmpty(tbTime.Text) && Convert.ToInt32(tbTime.Text) > 9999)
                {
                    lRemindInfo.Text = languageMixerList.InfoMaxTime_Text;
                    return;
                }
            }
            catch (OverflowException)
            {
                lRemindInfo.Text = languageMixerList.InfoMaxTime_Text;
                return;
            }

            if (string.IsNullOrEmpty(tbTime.Text) || Convert.ToInt32(tbTime.Text) <= 0)
            {
                lRemindInfo.Text = languageMixerList.InfoInputTime_Text;
                return;
            }
            //判断输入时间是否小于默认时间
            if (greaterThanTime == 1)
            {
                if (Convert.ToInt32(tbTime.Text) < this.standardTime)
                {
                    lRemindInfo.Text = languageMixerList.InfoModifyTime_Text;
                    return;
                }
            }            
            // Reads the live IsBusy of the mixerControls entry, not the value captured when the
            // list was built.
            if (mixerControls[index].IsBusy == 1)
            {
                MessageBox.Show("所选调色机忙，请选择其他调色机");
                return;
            }            
            // Setting DialogResult closes the modal form.
            if (isAllBusy)
                this.DialogResult = DialogResult.Cancel;
            else
                this.DialogResult = DialogResult.OK;
        }

        private void tbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Everything except backspace (char 8) is blocked first. Digits are then re-allowed
            // while the trimmed text is under 5 characters, so with "12345" a sixth digit is
            // refused but backspace still works.
            if (e.KeyChar != (char)8)//输入非退格字符进入判断
            {
                e.Handled = true;//不符合条件的为true不允许输入
            }
            //实现只输入数字，并限制输入长度
            if (e.KeyChar >= '0' && e.KeyChar <= '9' && tbTime.Text.Trim().Length < 5)
            {
                e.Handled = false;
            }  
        }

        /// <summary>
        /// Builds and positions the controls. The SetChildIndex calls also reorder btnLogonOff and
        /// btnHelp, which this form inherits rather than creates.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvMixers = new System.Windows.Forms.ListView();
            this.lWeight = new System.Windows.Forms.Label();
            this.lTimes = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.lMixerWeight = new System.Windows.Forms.Label();
            this.lSeconds = new System.Windows.Forms.Label();
            this.lvMixerWeights = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lMixerJobID = new System.Windows.Forms.Label();
            this.lJobID = new System.Windows.Forms.Label();
            this.lRemindInfo = new System.Windows.Forms.Label();
            this.lRemind = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvMixers
            // 
            this.lvMixers.GridLines = true;
            this.lvMixers.Location = new System.Drawing.Point(12, 101);
            this.lvMixers.Name = "lvMixers";
            this.lvMixers.Size = new System.Drawing.Size(443, 172);
            this.lvMixers.TabIndex = 0;
            this.lvMixers.UseCompatibleStateImageBehavior = false;
            this.lvMixers.Click += new System.EventHandler(this.lvMixers_Click);
            // 
            // lWeight
            // 
            this.lWeight.AutoSize = true;
            this.lWeight.BackColor = System.Drawing.Color.Transparent;
            this.lWeight.Location = new System.Drawing.Point(11, 77);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new System.Drawing.Size(68, 17);
            this.lWeight.TabIndex = 1;
            this.lWeight.Text = "混匀重量：";
            // 
            // lTimes
            // 
            this.lTimes.AutoSize = true;
            this.lTimes.BackColor = System.Drawing.Color.Transparent;
            this.lTimes.Location = new System.Drawing.Point(203, 77);
            this.lTimes.Name = "lTimes";
            this.lTimes.Size = new System.Drawing.Size(68, 17);
            this.lTimes.TabIndex = 2;
            this.lTimes.Text = "混匀时间：";
            // 
            // tbTime
            // 
            this.tbTime.Enabled = false;
            this.tbTime.Location = new System.Drawing.Point(331, 74);
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(56, 23);
            this.tbTime.TabIndex = 3;
            this.tbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTime_KeyPress);
            // 
            // lMixerWeight
            // 
            this.lMixerWeight.AutoSize = true;
            this.lMixerWeight.BackColor = System.Drawing.Color.Transparent;
            this.lMixerWeight.Location = new System.Drawing.Point(140, 77);
            this.lMixerWeight.Name = "lMixerWeight";
            this.lMixerWeight.Size = new System.Drawing.Size(15, 17);
            this.lMixerWeight.TabIndex = 4;
            this.lMixerWeight.Text = "0";
            // 
            // lSeconds
            // 
            this.lSeconds.AutoSize = true;
            this.lSeconds.BackColor = System.Drawing.Color.Transparent;
            this.lSeconds.Location = new System.Drawing.Point(390, 77);
            this.lSeconds.Name = "lSeconds";
            this.lSeconds.Size = new System.Drawing.Size(20, 17);
            this.lSeconds.TabIndex = 5;
            this.lSeconds.Text = "秒";
            // 
            // lvMixerWeights
            // 
            this.lvMixerWeights.GridLines = true;
            this.lvMixerWeights.Location = new System.Drawing.Point(12, 279);
            this.lvMixerWeights.Name = "lvMixerWeights";
            this.lvMixerWeights.Size = new System.Drawing.Size(443, 122);
            this.lvMixerWeights.TabIndex = 6;
            this.lvMixerWeights.UseCompatibleStateImageBehavior = false;
            this.lvMixerWeights.DoubleClick += new System.EventHandler(this.lvMixerWeights_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(380, 407);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 31);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(179, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "L";
            // 
            // lMixerJobID
            // 
            this.lMixerJobID.AutoSize = true;
            this.lMixerJobID.BackColor = System.Drawing.Color.Transparent;
            this.lMixerJobID.Location = new System.Drawing.Point(149, 51);
            this.lMixerJobID.Name = "lMixerJobID";
            this.lMixerJobID.Size = new System.Drawing.Size(15, 17);
            this.lMixerJobID.TabIndex = 11;
            this.lMixerJobID.Text = "0";
            // 
            // lJobID
            // 
            this.lJobID.AutoSize = true;
            this.lJobID.BackColor = System.Drawing.Color.Transparent;
            this.lJobID.Location = new System.Drawing.Point(9, 51);
            this.lJobID.Name = "lJobID";
            this.lJobID.Size = new System.Drawing.Size(57, 17);
            this.lJobID.TabIndex = 10;
            this.lJobID.Text = "作业ID：";
            // 
            // lRemindInfo
            // 
            this.lRemindInfo.BackColor = System.Drawing.Color.Transparent;
            this.lRemindInfo.ForeColor = System.Drawing.Color.Red;
            this.lRemindInfo.Location = new System.Drawing.Point(11, 425);
            this.lRemindInfo.Name = "lRemindInfo";
            this.lRemindInfo.Size = new System.Drawing.Size(363, 40);
            this.lRemindInfo.TabIndex = 12;
            // 
            // lRemind
            // 
            this.lRemind.AutoSize = true;
            this.lRemind.BackColor = System.Drawing.Color.Transparent;
            this.lRemind.ForeColor = System.Drawing.Color.Red;
            this.lRemind.Location = new System.Drawing.Point(9, 407);
            this.lRemind.Name = "lRemind";
            this.lRemind.Size = new System.Drawing.Size(44, 17);
            this.lRemind.TabIndex = 13;
            this.lRemind.Text = "提醒：";
            // 
            // FrmMixersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 478);
            this.Controls.Add(this.lRemind);
            this.Controls.Add(this.lRemindInfo);
            this.Controls.Add(this.lMixerJobID);
            this.Controls.Add(this.lJobID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvMixerWeights);
            this.Controls.Add(this.lSeconds);
            this.Controls.Add(this.lMixerWeight);
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lTimes);
            this.Controls.Add(this.lWeight);
            this.Controls.Add(this.lvMixers);
            this.Location = new System.Drawing.Point(20, 20);
            this.Name = "FrmMixersList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmMixersList";
            this.Load += new System.EventHandler(this.FrmMixersList_Load);
            this.Controls.SetChildIndex(this.lvMixers, 0);
            this.Controls.SetChildIndex(this.lWeight, 0);
            this.Controls.SetChildIndex(this.lTimes, 0);
            this.Controls.SetChildIndex(this.tbTime, 0);
            this.Controls.SetChildIndex(this.lMixerWeight, 0);
            this.Controls.SetChildIndex(this.lSeconds, 0);
            this.Controls.SetChildIndex(this.lvMixerWeights, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lJobID, 0);
            this.Controls.SetChildIndex(this.lMixerJobID, 0);
            this.Controls.SetChildIndex(this.lRemindInfo, 0);
            this.Controls.SetChildIndex(this.lRemind, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
