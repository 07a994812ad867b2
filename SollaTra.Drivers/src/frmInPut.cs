using System;
using System.Windows.Forms;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Manual weight entry for a calibration sample when no scale is configured (ScaleType NONE).
    /// The caller shows it once per sample and reads CalibratorNum after OK.
    /// </summary>
    public partial class frmInPut : Form
    {
        private double calibratorNum;

        public frmInPut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The weight typed in, in grams.
        /// </summary>
        public double CalibratorNum
        {
            get { return calibratorNum; }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(tbWeight.Text.Trim(), out value) || value < 0)
            {
                MessageBox.Show("Please input a weight", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbWeight.Focus();
                return;
            }
            calibratorNum = value;
            // The form is shown again for the next sample, which starts from an empty box.
            tbWeight.Text = "";
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
