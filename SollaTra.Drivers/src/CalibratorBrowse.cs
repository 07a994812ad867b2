/*
 * Edits the Profile elements of the driver document held by DriverFile. The profile list is
 * rebuilt from the document on every refresh, while a profile's points come from Info after its
 * current profile is switched to that name. Insert and Edit pass the other profile names and a
 * point list to CalibratorEdit; on OK, SaveProfile builds a fresh element, puts it in place of the
 * old one or appends it, and saves the whole document. Delete removes the matching element and
 * saves. Each change ends with FillProfiles, which also empties the point list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Lists the calibration profiles of the driver file (DriverInfo/CalibrationProFile/Profile)
    /// with their points and the channels using each, and inserts, edits and deletes profiles
    /// through CalibratorEdit. Changes are saved to the driver file at once. The caller sets Info
    /// (read through for a profile's points) and Channels.
    /// </summary>
    public partial class CalibratorBrowse : Form
    {
        /// <summary>
        /// Must be set before a profile is selected or edited, since GetPoints reads through it.
        /// </summary>
        private CalibratorInfo info;
        /// <summary>
        /// Optional: when null, every Channels cell stays empty.
        /// </summary>
        private ChannelContorls channels;

        public CalibratorBrowse()
        {
            InitializeComponent();
            btInsert.Image = Properties.Resources.Insert;
            btEdit.Image = Properties.Resources.Edit;
            btDelete.Image = Properties.Resources.Delete;
            btClose.Image = Properties.Resources.Close;
        }

        public CalibratorInfo Info
        {
            get { return info; }
            set { info = value; }
        }

        public ChannelContorls Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        /// <summary>
        /// Name, pump type and unit of every Profile element, in file order.
        /// </summary>
        internal static List<string[]> ReadProfiles(XmlDocument doc)
        {
            // Each value starts as "" before GetAttributeValue is asked for it, and a document
            // without the root node gives an empty list.
            List<string[]> result = new List<string[]>();
            XmlNode root = doc.SelectSingleNode(DriverFile.CalibratorFileBoot);
            if (root == null)
            {
                return result;
            }
            foreach (XmlNode profile in root.SelectNodes("Profile"))
            {
                string name = "", pump = "", unit = "";
                XmlHelper.GetAttributeValue(profile, "Name", ref name);
                XmlHelper.GetAttributeValue(profile, "PumpType", ref pump);
                XmlHelper.GetAttributeValue(profile, "Unit", ref unit);
                result.Add(new string[] { name, pump, unit });
            }
            return result;
        }

        private DriverFile CurrentFile
        {
            // Each read and save here calls DriverFile.Instance again instead of keeping a
            // document reference.
            get { return DriverFile.Instance(DriverFile.XmlFile); }
        }

        private void CalibratorBrowse_Load(object sender, EventArgs e)
        {
            FillProfiles();
        }

        private void FillProfiles()
        {
            lvProfiles.Items.Clear();
            // Points are cleared too, because rebuilding the profile items drops the selection
            // that filled them.
            lvPoints.Items.Clear();
            foreach (string[] profile in ReadProfiles(CurrentFile.DriverConfig))
            {
                ListViewItem item = lvProfiles.Items.Add(profile[0]);
                item.SubItems.Add(profile[1]);
                item.SubItems.Add(profile[2]);
                string used = "";
                if (channels != null)
                {
                    foreach (ChannelContorl channel in channels)
                    {
                        if (channel.CalibrationProfile == profile[0])
                        {
                            // Channels are matched by exact profile name and joined with commas;
                            // channels 2 and 5 give "2,5".
                            used += (used == "" ? "" : ",") + channel.ChannelId.ToString();
                        }
                    }
                }
                item.SubItems.Add(used);
            }
        }

        private List<CalibratorPoint> GetPoints(string name)
        {
            // Setting the current profile on Info also changes what Info reports to any other
            // holder of it; the points are returned in a new list.
            info.CurrentCalibratorPorFile = name;
            return new List<CalibratorPoint>(info.CurrentCalibratorPoints);
        }

        private void lvProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvPoints.Items.Clear();
            if (lvProfiles.SelectedItems.Count == 0)
            {
                return;
            }
            foreach (CalibratorPoint p in GetPoints(lvProfiles.SelectedItems[0].Text))
            {
                ListViewItem m = lvPoints.Items.Add(p.Amount.ToString());
                m.SubItems.Add(p.degree.ToString());
                m.SubItems.Add(p.offset.ToString());
                m.SubItems.Add(p.Round.ToString());
            }
        }

        private List<string> ProfileNames(string except)
        {
            // Edit passes the profile's own name so it is left out; Insert passes null, which
            // matches no name read as a string, so every name is returned.
            List<string> names = new List<string>();
            foreach (string[] profile in ReadProfiles(CurrentFile.DriverConfig))
            {
                if (profile[0] != except)
                {
                    names.Add(profile[0]);
                }
            }
            return names;
        }

        /// <summary>
        /// Writes one Profile element; each point as "A&lt;amount&gt;;O&lt;offset&gt;;D&lt;degree&gt;;&lt;round&gt;",
        /// the form CalibratorInfo reads. An existing profile of the name given in replaced is
        /// replaced in place.
        /// </summary>
        private void SaveProfile(string replaced, CalibratorEdit edit)
        {
            XmlDocument doc = CurrentFile.DriverConfig;
            XmlNode root = doc.SelectSingleNode(DriverFile.CalibratorFileBoot);
            if (root == null)
            {
                // Creates the CalibrationProFile element under the CCARoot node when the document
                // has none yet.
                root = doc.SelectSingleNode(DriverFile.CCARoot).AppendChild(doc.CreateElement("CalibrationProFile"));
            }
            XmlElement profile = doc.CreateElement("Profile");
            // The new name is trimmed, while the lookup below uses the old name untrimmed as it
            // appeared in the list.
            profile.SetAttribute("Name", edit.ProFile.Trim());
            profile.SetAttribute("PumpType", edit.PumpType);
            profile.SetAttribute("Unit", edit.UnitId);
            foreach (CalibratorPoint p in edit.Points)
            {
                XmlElement point = doc.CreateElement("Point");
                // The cast truncates Amount, so 12.7 is written as "A12".
                point.InnerText = "A" + ((int)p.Amount).ToString() + ";O" + p.offset.ToString()
                    + ";D" + p.degree.ToString() + ";" + p.Round.ToString();
                profile.AppendChild(point);
            }
            // On insert replaced is null, FindProfile returns null and the element is appended; on
            // edit it takes the old element's position, or is appended when no Profile has that
            // name.
            XmlNode old = FindProfile(root, replaced);
            if (old != null)
            {
                root.ReplaceChild(profile, old);
            }
            else
            {
                root.AppendChild(profile);
            }
            doc.Save(CurrentFile.DriverConfigFile);
        }

        private XmlNode FindProfile(XmlNode root, string name)
        {
            // Null means no profile to replace, so no search is done.
            if (name == null)
            {
                return null;
            }
            foreach (XmlNode profile in root.SelectNodes("Profile"))
            {
                string n = "";
                XmlHelper.GetAttributeValue(profile, "Name", ref n);
                // Exact, case-sensitive match; the first Profile with that Name wins.
                if (n == name)
                {
                    return profile;
                }
            }
            return null;
        }

        private void btInsert_Click(object sender, EventArgs e)
        {
            CalibratorEdit edit = new CalibratorEdit();
            edit.Items = ProfileNames(null);
            edit.Points = new List<CalibratorPoint>();
            // Nothing is written unless the dialog returns OK.
            if (edit.InsertCalibrator() == DialogResult.OK)
            {
                SaveProfile(null, edit);
                FillProfiles();
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (lvProfiles.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please  select  item");
                return;
            }
            string name = lvProfiles.SelectedItems[0].Text;
            CalibratorEdit edit = new CalibratorEdit();
            edit.ProFile = name;
            edit.PumpType = lvProfiles.SelectedItems[0].SubItems[1].Text;
            edit.UnitId = lvProfiles.SelectedItems[0].SubItems[2].Text;
            // The dialog is filled from the selected row's cells and the points read through Info
            // for that name.
            edit.Points = GetPoints(name);
            edit.Items = ProfileNames(name);
            if (edit.EditCalibrator() == DialogResult.OK)
            {
                SaveProfile(name, edit);
                FillProfiles();
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (lvProfiles.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please  select  item");
                return;
            }
            XmlDocument doc = CurrentFile.DriverConfig;
            XmlNode root = doc.SelectSingleNode(DriverFile.CalibratorFileBoot);
            // Deletes without confirmation; the file is saved only when a match is found, but the
            // list is refilled either way.
            XmlNode old = FindProfile(root, lvProfiles.SelectedItems[0].Text);
            if (old != null)
            {
                root.RemoveChild(old);
                doc.Save(CurrentFile.DriverConfigFile);
            }
            FillProfiles();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
