/*
 * Modal dialog for creating or editing a calibrator profile: a name, a pump type, a unit and a
 * list of sample points. The caller sets ProFile, PumpType, UnitId, Points and Items, then calls
 * InsertCalibrator or EditCalibrator and reads the properties back after OK. The points list and
 * the list view rows are kept side by side, and rows are matched to points by their Amount value,
 * not by position. Add and Edit open a SamplePointsEdit dialog for a single point, and OK
 * validates the form before closing.
 */
using SollaTra.Systems.Configuration;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SollaTra.Drivers
{
    public class CalibratorEdit : Form
    {
        private String proFile = "";
        private String pumpType = "";
        private String unit = "";
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private ComboBox cbUnit;
        private Label label3;
        private GroupBox groupBox1;
        private Button btAdd;
        private ListView listView1;
        private Button btDelete;
        private Button btEdit;
        private ComboBox cbPump;
        private Button btOk;
        private Button btCancel;
        private ColumnHeader step;
        private ColumnHeader Degree;
        private ColumnHeader Tolerance;
        private ColumnHeader Round;
        internal TextBox textBox1;
        private ColumnHeader Variability;
        /// <summary>
        /// Profile names that OK rejects as already taken. They are compared against the trimmed
        /// name text.
        /// </summary>
        private List<string> items = new List<string>();
        /// <summary>
        /// Backing list for the list view rows. Each row's first column is the point's Amount as
        /// text, which Edit and Delete parse back to find the point.
        /// </summary>
        private List<CalibratorPoint> points = new List<CalibratorPoint>();
        public CalibratorEdit()
        {
            InitializeComponent();
        }
        private void CalibratorEdit_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The point dialog gets the pump text, trimmed and lower-cased (for example "40ml"), and
        /// the amounts already listed. A confirmed point is appended to both the rows and points,
        /// so the two stay in step.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            SamplePointsEdit x = new SamplePointsEdit();
            x.ChannelNum = this.cbPump.Text.Trim().ToLower();
            x.SetAmounMaxValue();
            List<String> itemamounts = new List<string>();
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                itemamounts.Add(listView1.Items[i].Text.Trim());
            }

            x.Items = itemamounts;
            if (x.InsertSample() == DialogResult.OK)
            {
                ListViewItem m = new ListViewItem();
                m.Text = x.Point.Amount.ToString();
                m.SubItems.Add(x.Point.degree.ToString());
                m.SubItems.Add(x.Point.offset.ToString());
                m.SubItems.Add(x.Point.variability.ToString());
                m.SubItems.Add(x.Point.Round.ToString());

                listView1.Items.Add(m);
                points.Add(x.Point);
            }
        }
        private void btEdit_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
                return;
            // Linear search for the first point whose Amount equals the selected row's parsed
            // text. For example, row text "5" parses to 5f and stops at the first point with
            // Amount 5.
            int index = 0;
            foreach (CalibratorPoint point in points)
            {
                if (point.Amount == float.Parse(listView1.SelectedItems[0].Text))
                {
                    break;
                }
                index++;
            }

            SamplePointsEdit x = new SamplePointsEdit();
            x.ChannelNum = this.cbPump.Text.Trim().ToLower();
            x.SetAmounMaxValue();
            x.Point = points[index];
            if (x.EditSample() == DialogResult.OK)
            {
                this.listView1.SelectedItems[0].Text = x.Point.Amount.ToString();
                this.listView1.SelectedItems[0].SubItems[1].Text = x.Point.degree.ToString();
                this.listView1.SelectedItems[0].SubItems[2].Text = x.Point.offset.ToString();
                listView1.SelectedItems[0].SubItems[3].Text = x.Point.variability.ToString();
                listView1.SelectedItems[0].SubItems[4].Text = x.Point.Round.ToString();
                points[index] = x.Point;
            }

        }

        public DialogResult InsertCalibrator()
        {
            this.textBox1.Text = "";
            // Setting SelectedIndex fires the SelectedIndexChanged handlers, which copy the first
            // pump and unit into pumpType and unit.
            this.cbPump.SelectedIndex = 0;
            this.cbUnit.SelectedIndex = 0;
            this.listView1.Items.Clear();
            Text = "Insert new profile";
            return ShowDialog();
        }

        public DialogResult EditCalibrator()
        {
            // Setting Text on these drop-down-list combos selects the matching item, and their
            // change handlers then write the same values back into pumpType and unit.
            this.textBox1.Text = proFile;
            this.cbPump.Text = pumpType;
            this.cbUnit.Text = unit;
            this.listView1.Items.Clear();
            // Column order here must match btAdd and btEdit: amount, degree, offset, variability,
            // Round.
            foreach (CalibratorPoint p in points)
            {
                ListViewItem m = listView1.Items.Add(p.Amount.ToString());
                m.SubItems.Add(p.degree.ToString());
                m.SubItems.Add(p.offset.ToString());
                m.SubItems.Add(p.variability.ToString());
                m.SubItems.Add(p.Round.ToString());
            }
            Text = "Edit calibrator profile";
            return ShowDialog();
        }

        public String ProFile
        {
            set { proFile = value; }
            get { return proFile; }
        }
        public String PumpType
        {
            set { pumpType = value; }
            get { return pumpType; }
        }
        public String UnitId
        {
            set { unit = value; }
            get { return unit; }
        }
        public List<CalibratorPoint> Points
        {
            // The list is copied, so Add, Edit and Delete change only this dialog's list until
            // the caller reads it back.
            set { points = value == null ? null : new List<CalibratorPoint>(value); }
            get { return points; }
        }
        /// <summary>
        /// Stored as given, unlike Points, so the caller's list is used directly for the
        /// duplicate-name check.
        /// </summary>
        public List<String> Items
        {
            set { items = value; }
            get { return items; }
        }



        private void btDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please  select  item");
                return;
            }
            // Returning straight after Remove is required, because continuing the foreach over a
            // list that was just changed would throw.
            foreach (CalibratorPoint point in points)
            {
                if (point.Amount == float.Parse(listView1.SelectedItems[0].Text))
                {

                    points.Remove(point);
                    listView1.SelectedItems[0].Remove();
                    return;
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Keeps proFile equal to the raw box text, including any surrounding spaces. Clearing
            // the box in InsertCalibrator also resets it to an empty string.
            proFile = textBox1.Text;
        }

        private void cbPump_SelectedIndexChanged(object sender, EventArgs e)
        {
            pumpType = cbPump.Text;
        }

        private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            unit = cbUnit.Text;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            btEdit_Click(sender, e);
        }
        /// <summary>
        /// Backspace (8) always passes. A digit is blocked while the box is empty, so a name cannot
        /// start with one. Otherwise only ASCII letters, digits and CJK ideographs in the given
        /// range pass. For example, 'a' is kept and '_' is dropped.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str = textBox1.Text;
            Regex reg1 = new Regex("[A-Za-z0-9]+");
            Regex reg2 = new Regex(@"[\u4E00-\u9FA0]+");
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar >= '0' && e.KeyChar <= '9' && str == "")
            {
                e.Handled = true;
                return;
            }
            Match result = reg1.Match(e.KeyChar.ToString());
            Match result2 = reg2.Match(e.KeyChar.ToString());
            if (result.Success || result2.Success)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Checks run in order: a non-blank name, a name not in items, then at least one row. Only
        /// when all pass is DialogResult set to OK, which closes the modal dialog.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() == string.Empty)
            {
                MessageBox.Show("The profile cannot be spatial");
                return;
            }
            if (items.Count > 0 && items.Contains(textBox1.Text.Trim()))
            {
                MessageBox.Show("The profile name already exists");
                return;
            }
            if (this.listView1.Items.Count == 0)
            {
                MessageBox.Show("Amount can't be spatial");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button's DialogResult to Cancel, so the dialog closes
            // with the same result either way.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Index 0 of cbPump ("40ml") and of cbUnit ("ml") are the defaults that
        /// InsertCalibrator picks. The column header fields do not match their captions: Degree
        /// shows "Repeat Times", Tolerance shows "Offset" and Round shows "Turn Times".
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbUnit = new ComboBox();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.btDelete = new Button();
            this.btEdit = new Button();
            this.btAdd = new Button();
            this.listView1 = new ListView();
            this.step = new ColumnHeader();
            this.Degree = new ColumnHeader();
            this.Tolerance = new ColumnHeader();
            this.Variability = new ColumnHeader();
            this.Round = new ColumnHeader();
            this.cbPump = new ComboBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(91, 18);
            this.textBox1.Margin = new Padding(3, 4, 3, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(140, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(43, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Profile";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 54);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Pump Type";
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Items.AddRange(new object[] {
            "ml",
            "g"});
            this.cbUnit.Location = new Point(308, 51);
            this.cbUnit.Margin = new Padding(3, 4, 3, 4);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new Size(140, 23);
            this.cbUnit.TabIndex = 4;
            this.cbUnit.SelectedIndexChanged += new EventHandler(this.cbUnit_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(260, 54);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Unit";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btDelete);
            this.groupBox1.Controls.Add(this.btEdit);
            this.groupBox1.Controls.Add(this.btAdd);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new Point(12, 86);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(532, 199);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sample Ponts";
            // 
            // btDelete
            // 
            this.btDelete.Location = new Point(423, 112);
            this.btDelete.Margin = new Padding(3, 4, 3, 4);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(100, 29);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new Point(423, 66);
            this.btEdit.Margin = new Padding(3, 4, 3, 4);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new Size(100, 29);
            this.btEdit.TabIndex = 9;
            this.btEdit.Text = "Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new Point(423, 20);
            this.btAdd.Margin = new Padding(3, 4, 3, 4);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(100, 29);
            this.btAdd.TabIndex = 8;
            this.btAdd.Text = "Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.step,
            this.Degree,
            this.Tolerance,
            this.Variability,
            this.Round});
            this.listView1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new Point(7, 20);
            this.listView1.Margin = new Padding(3, 4, 3, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(395, 172);
            this.listView1.TabIndex = 7;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // step
            // 
            this.step.Text = "Amount(ml)";
            this.step.Width = 80;
            // 
            // Degree
            // 
            this.Degree.Text = "Repeat Times";
            this.Degree.Width = 95;
            // 
            // Tolerance
            // 
            this.Tolerance.Text = "Offset";
            this.Tolerance.Width = 80;
            // 
            // Variability
            // 
            this.Variability.Text = "Variability";
            this.Variability.Width = 90;
            // 
            // Round
            // 
            this.Round.Text = "Turn Times";
            this.Round.Width = 85;
            // 
            // cbPump
            // 
            this.cbPump.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPump.FormattingEnabled = true;
            this.cbPump.Items.AddRange(new object[] {
            "40ml",
            "50ml",
            "60ml",
            "1000"});
            this.cbPump.Location = new Point(91, 51);
            this.cbPump.Margin = new Padding(3, 4, 3, 4);
            this.cbPump.Name = "cbPump";
            this.cbPump.Size = new Size(140, 23);
            this.cbPump.TabIndex = 8;
            this.cbPump.SelectedIndexChanged += new EventHandler(this.cbPump_SelectedIndexChanged);
            // 
            // btOk
            // 
            this.btOk.Location = new Point(361, 293);
            this.btOk.Margin = new Padding(3, 4, 3, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(87, 29);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(457, 293);
            this.btCancel.Margin = new Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(87, 29);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // CalibratorEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 328);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cbPump);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibratorEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CalibratorEdit";
            this.Load += new EventHandler(this.CalibratorEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
