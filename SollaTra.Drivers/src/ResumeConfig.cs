using System;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Restores the driver files from the backups the driver keeps: the configuration (.CCA from
    /// its .CCS copy) and the levels (.Lev from its .bak copy, taken before each dispense and
    /// fill).
    /// </summary>
    public partial class ResumeConfig : Form
    {
        public ResumeConfig()
        {
            InitializeComponent();
        }

        private void btConfig_Click(object sender, EventArgs e)
        {
            Report(DriverFile.Instance(DriverFile.XmlFile).RecoveryCCA());
        }

        private void btLevel_Click(object sender, EventArgs e)
        {
            Report(DriverFile.Instance(DriverFile.XmlFile).RecoveryLev());
        }

        private void Report(bool done)
        {
            lbResult.Text = done ? "Restored" : "No backup to restore";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
