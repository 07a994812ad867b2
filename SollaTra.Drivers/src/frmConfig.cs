/*
 * Load reads Config and UserLevel once, so both must be set before the form is shown. It fills a
 * two-column grid with the dispenser values and keeps each row's starting text in that row's Tag.
 * OK compares the committed cell text against the Tag. Only rows that differ are passed to
 * SaveDispenserInfo, keyed by the text in the first column.
 */
using System;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Plain editor of the Dispenser section of the driver file: one row per item with its value
    /// from DriverConfig. OK writes every changed value through DriverConfig.SaveDispenserInfo;
    /// the driver reads them at its next StartInit. Below user level 2 (driver configuration) the
    /// values are shown read-only.
    /// </summary>
    public partial class frmConfig : Form
    {
        private DriverConfig config;
        private int userLevel;

        public frmConfig()
        {
            InitializeComponent();
        }

        public DriverConfig Config
        {
            get { return config; }
            set { config = value; }
        }

        /// <summary>
        /// 1: maintenance, 2: driver configuration.
        /// </summary>
        public int UserLevel
        {
            get { return userLevel; }
            set { userLevel = value; }
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            dgvItems.Rows.Clear();
            // With no config the grid stays empty, so OK has no rows to compare and saves nothing.
            if (config != null)
            {
                AddRow("ID", config.ID);
                AddRow("Type", config.Type);
                AddRow("SerialCode", config.DataLink);
                AddRow("Simulate", config.Simulate);
                AddRow("CanPostionSensor", config.CanPostionSensor);
                AddRow("CanisterPostionSensor", config.CanisterPostionSensor);
                AddRow("Parameter1A", config.Parameter1A);
                AddRow("CleanOffse", config.CleanOffse);
                AddRow("PositionCount", config.PositionCount);
                AddRow("DisplayLaserPosDialog", config.DisplayLaserPosDialog);
                AddRow("IntegratedControl", config.IntegratedControl);
                AddRow("SplitBigColorant", config.SplitBigColorant);
                AddRow("MixingParams", config.MixingParams);
                AddRow("PMixingMachineDialogBox", config.PMixingMachineDialogBox);
            }
            // Any level below 2, including the default 0, makes the value column read-only and
            // disables OK, so nothing can be written back.
            colValue.ReadOnly = userLevel < 2;
            btOk.Enabled = userLevel >= 2;
        }

        private void AddRow(string item, object value)
        {
            // Convert.ToString turns a null value into an empty string, so the shown text and the
            // Tag baseline start out equal; for example, a PositionCount of 12 is shown and stored
            // as "12".
            int row = dgvItems.Rows.Add(item, Convert.ToString(value));
            dgvItems.Rows[row].Tag = Convert.ToString(value);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited; without this the value just typed would not be
            // in Cells[1] yet and would be skipped.
            dgvItems.EndEdit();
            foreach (DataGridViewRow row in dgvItems.Rows)
            {
                string value = Convert.ToString(row.Cells[1].Value);
                if (value != (string)row.Tag)
                {
                    // The row label is the key that is passed, so the SerialCode row is saved
                    // under "SerialCode" even though its value was read from DataLink.
                    config.SaveDispenserInfo((string)row.Cells[0].Value, value);
                    // Moving the baseline to the saved text keeps a later comparison on the same
                    // grid from saving this value again.
                    row.Tag = value;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
