/*
 * Settings dialog that loads the add-color side, the purge interval and the read flag into static
 * fields through AllotCansColor.viewDelayTime, shows them, and on OK writes the user's choice back
 * into those statics and into configSets. Loading must come before the controls are bound, because
 * the controls are filled from rbchecked, PurgeInterVal and readfile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SollaTra.Tool.AllotCansColor
{
    /// <summary>
    /// 设置: 加色位置(左侧/右侧)及小清洗间隔时间, 取自已打开的驱动文件, 保存时由
    /// AllotCansColor.setDelayTime 写入
    /// </summary>
    public partial class Config : Form
    {
        /// <summary>
        /// 加色位置: 1 左侧, 2 右侧, 0 其它
        /// </summary>
        public static int rbchecked = 0;
        /// <summary>
        /// 小清洗间隔时间(小时), 1-240
        /// </summary>
        public static int PurgeInterVal = 24;
        /// <summary>
        /// 驱动文件是否读取成功
        /// </summary>
        public static bool readfile = false;
        /// <summary>
        /// [0] 加色位置(FillOffset), [1] 小清洗间隔时间
        /// </summary>
        public static List<string> configSets = new List<string>();

        Language Lang = new Language();

        public Config()
        {
            InitializeComponent();

            this.Text = Lang.Config_Title;
            this.gpSide.Text = Lang.MuItem5_Text;
            this.rbLeft.Text = Lang.MuItem51_Text;
            this.rbRight.Text = Lang.MuItem52_Text;
            this.gpDelayTime.Text = Lang.Config_DelayTime;
            this.lblTime.Text = Lang.Config_Time;
            this.lblHour.Text = Lang.Config_Hour;
        }

        //读取驱动文件中的设置
        private void Config_Load(object sender, EventArgs e)
        {
            // Fills rbchecked, PurgeInterVal and readfile; the lines below read those statics, so
            // this call must come first.
            AllotCansColor.viewDelayTime();

            // When rbchecked is 0, neither button is checked, so OK stays disabled until a side is
            // picked.
            this.rbLeft.Checked = rbchecked == 1;
            this.rbRight.Checked = rbchecked == 2;
            this.numPurgeInterVal.Value = PurgeInterVal;

            // If the driver file was not read, both groups are disabled and the values cannot be
            // changed.
            this.gpSide.Enabled = readfile;
            this.gpDelayTime.Enabled = readfile;
            // Called directly so the OK button matches the loaded values before any click.
            rbSide_CheckedChanged(sender, e);
        }

        //未选加色位置时不能确定
        private void rbSide_CheckedChanged(object sender, EventArgs e)
        {
            // For example, readfile true with rbchecked 0 leaves OK disabled.
            this.btnOK.Enabled = readfile && (this.rbLeft.Checked || this.rbRight.Checked);
        }

        //确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Anything but left is stored as 2; this holds because OK is enabled only when a side
            // is checked.
            rbchecked = this.rbLeft.Checked ? 1 : 2;
            PurgeInterVal = (int)this.numPurgeInterVal.Value;

            // Cleared first so configSets holds exactly two entries: the side's offset value, then
            // the interval.
            configSets.Clear();
            configSets.Add((rbchecked == 1 ? AllotCansColor.leftAddColor : AllotCansColor.RightAddColor).ToString());
            configSets.Add(PurgeInterVal.ToString());

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
