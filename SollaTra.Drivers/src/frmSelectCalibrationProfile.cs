/*
 * Load looks up the channel in the channel list of DriverFile.XmlFile to get its pump type and
 * current profile. It then lists only the profiles from CalibratorBrowse whose pump type matches,
 * and pre-selects the current profile. OK, or a double-click, takes the first-column text of the
 * selected row as the result.
 */
using System;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Picks the calibration profile of one channel from the profiles of the driver file whose
    /// pump type is the channel's. The caller sets ChannelId and reads CalibrationProFile after OK.
    /// </summary>
    public partial class frmSelectCalibrationProfile : Form
    {
        private string channelId = "";
        private string calibrationProFile = "";

        public frmSelectCalibrationProfile()
        {
            InitializeComponent();
        }

        public string ChannelId
        {
            get { return channelId; }
            set { channelId = value; }
        }

        public string CalibrationProFile
        {
            get { return calibrationProFile; }
        }

        private void frmSelectCalibrationProfile_Load(object sender, EventArgs e)
        {
            string pumpType = "";
            // ChannelId must hold an integer before the form loads, since int.Parse throws on
            // empty or non-numeric text, including the default empty string.
            ChannelContorls channels = new ChannelContorls(DriverFile.XmlFile);
            channels.InitChannels();
            ChannelContorl channel = channels.GetChannelContorlByChannelId(int.Parse(channelId));
            pumpType = channel.PumpType;
            // Seeding the result with the stored profile means CalibrationProFile still returns
            // that profile if the dialog is cancelled.
            calibrationProFile = channel.CalibrationProfile;
            lbChannel.Text = "Channel " + channelId + "  (" + pumpType + ")";

            lvProfiles.Items.Clear();
            foreach (string[] profile in CalibratorBrowse.ReadProfiles(DriverFile.Instance(DriverFile.XmlFile).DriverConfig))
            {
                // Each profile is an array holding the name first and the pump type second. The
                // pump-type match ignores case and surrounding spaces, so " gear " matches "GEAR".
                if (string.Compare(profile[1].Trim(), pumpType.Trim(), true) != 0)
                {
                    continue;
                }
                ListViewItem item = lvProfiles.Items.Add(profile[0]);
                item.SubItems.Add(profile[1]);
                // The name match, unlike the pump-type match, is exact: it is case-sensitive and
                // untrimmed.
                if (profile[0] == calibrationProFile)
                {
                    item.Selected = true;
                }
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (lvProfiles.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please  select  item");
                return;
            }
            calibrationProFile = lvProfiles.SelectedItems[0].Text;
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lvProfiles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click runs the same empty-selection check and result assignment as OK.
            btOk_Click(sender, e);
        }
    }
}
