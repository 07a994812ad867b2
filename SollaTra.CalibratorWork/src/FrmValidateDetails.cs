/*
 * Shows one detail row per point for a channel in a list view. The caller sets ItemDetails,
 * ChannelID, ComponentID and, if it wants pump type and profile shown, ChannelControlsDetail
 * before the form loads. The Load handler copies these into the labels, appends one "Sample n"
 * column per sample cell, and adds each row as an item whose first cell is the item text and whose
 * other cells are subitems.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;

namespace SollaTra.CalibratorWork
{
    /// <summary>
    /// 准确性确认的详细：每个点一行（目标量、偏差、变异、各次样本的量），即 Calibrator.LItemsDetails
    /// </summary>
    public partial class FrmValidateDetails : Form
    {
        private List<string[]> itemDetails = new List<string[]>();
        private string channelID = "";
        private string componentID = "";
        private ChannelContorls channelControlsDetail;

        public FrmValidateDetails()
        {
            InitializeComponent();
        }

        public List<string[]> ItemDetails
        {
            get { return itemDetails; }
            set { itemDetails = value; }
        }

        public string ChannelID
        {
            get { return channelID; }
            set { channelID = value; }
        }

        public string ComponentID
        {
            get { return componentID; }
            set { componentID = value; }
        }

        public ChannelContorls ChannelControlsDetail
        {
            get { return channelControlsDetail; }
            set { channelControlsDetail = value; }
        }

        private void FrmValidateDetails_Load(object sender, EventArgs e)
        {
            lbChannelId.Text = channelID;
            lbComponentId.Text = componentID;
            if (channelControlsDetail != null)
            {
                // Runs only when ChannelControlsDetail is set, and ChannelID must then parse as an
                // integer or int.Parse throws.
                ChannelContorl channel = channelControlsDetail.GetChannelContorlByChannelId(int.Parse(channelID));
                lbPumpType.Text = channel.PumpType;
                lbProfile.Text = channel.CalibrationProfile;
            }
            //列：目标量、偏差、变异，然后每次样本一列
            int samples = 0;
            foreach (string[] row in itemDetails)
            {
                // The widest row less its three leading cells sets the sample column count; rows
                // of length 5 and 7 give 4 columns. Because samples starts at 0, short rows or an
                // empty list add no columns.
                samples = Math.Max(samples, row.Length - 3);
            }
            // Columns are appended after those the list view already has and are never cleared
            // here.
            for (int i = 1; i <= samples; i++)
            {
                listView1.Columns.Add("Sample " + i, 80);
            }
            listView1.Items.Clear();
            foreach (string[] row in itemDetails)
            {
                // Each row needs at least one cell for row[0]; all further cells become subitems
                // in order, even when a row is narrower than the widest.
                ListViewItem item = new ListViewItem(row[0]);
                for (int i = 1; i < row.Length; i++)
                {
                    item.SubItems.Add(row[i]);
                }
                listView1.Items.Add(item);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
