using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Edits one sample point of a calibration profile: amount, repeat times, offset,
    /// variability and turn times. CalibratorEdit sets ChannelNum (the pump, e.g. "40ml") and
    /// calls SetAmounMaxValue, then InsertSample with the amounts already listed in Items, or
    /// EditSample with Point set, and reads Point back after OK.
    /// </summary>
    public partial class SamplePointsEdit : Form
    {
        private string channelNum = "";
        private List<string> items = new List<string>();
        private CalibratorPoint point;
        private bool insertMode;

        public SamplePointsEdit()
        {
            InitializeComponent();
        }

        public string ChannelNum
        {
            get { return channelNum; }
            set { channelNum = value; }
        }

        public List<string> Items
        {
            get { return items; }
            set { items = value; }
        }

        public CalibratorPoint Point
        {
            get { return point; }
            set { point = value; }
        }

        /// <summary>
        /// The largest amount is the pump's volume, read from the front of ChannelNum ("60ml"
        /// gives 60, "1000" gives 1000). An unreadable pump keeps the present maximum.
        /// </summary>
        public void SetAmounMaxValue()
        {
            string digits = "";
            foreach (char c in channelNum)
            {
                if (!char.IsDigit(c))
                {
                    break;
                }
                digits += c;
            }
            int max;
            if (int.TryParse(digits, out max) && max > 0)
            {
                nudAmount.Maximum = max;
            }
        }

        public DialogResult InsertSample()
        {
            insertMode = true;
            Text = "Insert sample point";
            return ShowDialog();
        }

        public DialogResult EditSample()
        {
            insertMode = false;
            nudAmount.Value = Math.Min(nudAmount.Maximum, Math.Max(nudAmount.Minimum, (decimal)point.Amount));
            nudDegree.Value = Math.Min(nudDegree.Maximum, Math.Max(nudDegree.Minimum, point.degree));
            nudOffset.Value = Math.Min(nudOffset.Maximum, Math.Max(nudOffset.Minimum, (decimal)point.offset));
            nudVariability.Value = Math.Min(nudVariability.Maximum, Math.Max(nudVariability.Minimum, (decimal)point.variability));
            nudRound.Value = Math.Min(nudRound.Maximum, Math.Max(nudRound.Minimum, point.Round));
            Text = "Edit sample point";
            return ShowDialog();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The profile stores whole amounts, and an amount is listed once per profile.
            if (insertMode && items.Contains(((float)nudAmount.Value).ToString()))
            {
                MessageBox.Show("The amount already exists");
                return;
            }
            point.Amount = (float)nudAmount.Value;
            point.degree = (int)nudDegree.Value;
            point.offset = (float)nudOffset.Value;
            point.variability = (float)nudVariability.Value;
            point.Round = (int)nudRound.Value;
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
