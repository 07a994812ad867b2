/*
 * Shows one mixing job's code, job ID and weight with localized labels, and lets the operator
 * confirm or change its mixing time. The constructor keeps the table time twice, once as the fixed
 * lower bound and once as the working result. Load fills the controls and enables the time box
 * unless the mode is 0. OK checks the entry and stores it only if every check passes, then closes
 * the dialog with OK.
 */
using System;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Lets the operator set the mixing time of one mixing job before it starts. The time comes in
    /// from the mixer's weight-time table; updateMixTime says whether it may change: 0 not at
    /// all, 1 not below the table time, 2 freely. The caller reads MixerTime after OK.
    /// </summary>
    public partial class FrmMixerTimes : Form
    {
        private int mixerCode;
        private int jobID;
        private double weight;
        /// <summary>
        /// Stays at the table time, the lower bound that mode 1 enforces on OK.
        /// </summary>
        private int standardTime;
        private int mixerParam;
        private int updateMixTime;
        private int mixerTime;
        private FrmMixerTimesLanguage languageMixerTimes;

        public FrmMixerTimes(int mixerCode, int jobID, double weight, int mixTime, int mixerParam, int updateMixTime)
        {
            InitializeComponent();
            this.mixerCode = mixerCode;
            this.jobID = jobID;
            this.weight = weight;
            this.standardTime = mixTime;
            // Starts at the table time, so MixerTime returns it until OK accepts a new entry.
            this.mixerTime = mixTime;
            this.mixerParam = mixerParam;
            this.updateMixTime = updateMixTime;
        }

        /// <summary>
        /// The mixing time in seconds.
        /// </summary>
        public int MixerTime
        {
            get { return mixerTime; }
        }

        private void FrmMixerTimes_Load(object sender, EventArgs e)
        {
            // btnOK_Click reads its messages from this object, so it must be set here before the
            // OK button can be used.
            languageMixerTimes = FrmMixerTimesLanguage.Instance();
            languageMixerTimes.LanguageID = ConfigurationMain.LanguageID;
            this.Text = languageMixerTimes.Caption;
            lbMixerCode.Text = languageMixerTimes.LbMixerCode_Text;
            lbMixerJobID.Text = languageMixerTimes.LbMixerJobID_Text;
            lbMixerWeight.Text = languageMixerTimes.LbMixerWeight_Text;
            lbMixerTimes.Text = languageMixerTimes.LbMixerTimes_Text;
            lbSeconds.Text = languageMixerTimes.LbSeconds_Text;
            lbRemind.Text = languageMixerTimes.LbRemind_Text;
            btnOK.Text = languageMixerTimes.VBtnOK_Text;

            lMixerCode.Text = mixerCode.ToString();
            lMixerJobID.Text = jobID.ToString();
            lMixerWeight.Text = weight.ToString();
            tbTime.Text = standardTime.ToString();
            tbTime.Enabled = updateMixTime != 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int time;
            // Checks run in order, and the first one that fails shows its message and keeps the
            // dialog open. For example, with mode 1 and a table time of 120, an entry of 90 is
            // rejected at the third check, while 150 is accepted.
            if (string.IsNullOrEmpty(tbTime.Text) || !int.TryParse(tbTime.Text, out time) || time <= 0)
            {
                lRemindInfo.Text = languageMixerTimes.InfoInputTime_Text;
                return;
            }
            if (time > 9999)
            {
                lRemindInfo.Text = languageMixerTimes.InfoMaxTime_Text;
                return;
            }
            if (updateMixTime == 1 && time < standardTime)
            {
                lRemindInfo.Text = languageMixerTimes.InfoModifyTime_Text;
                return;
            }
            mixerTime = time;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void tbTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only, up to 5 of them; backspace always passes.
            if (e.KeyChar != (char)8)
            {
                // The length test counts the text already in the box, so once there are 5 digits
                // no further digit gets through, even over a selection.
                e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9' && tbTime.Text.Trim().Length < 5);
            }
        }
    }
}
