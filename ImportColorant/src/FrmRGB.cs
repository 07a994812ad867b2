using System;
using System.Windows.Forms;

namespace ImportColorant
{
    /// <summary>
    /// 选择RGB列数: the Excel sheet holds RGB in one column or in three (R, G, B).
    /// </summary>
    public partial class FrmRGB : Form
    {
        public FrmRGB()
        {
            InitializeComponent();
            rbThreeColumn.Checked = PublicValue.RgbColumn == 3;
            rbOneColumn.Checked = !rbThreeColumn.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbThreeColumn.Checked)
            {
                PublicValue.RgbColumn = 3;
            }
            else
            {
                PublicValue.RgbColumn = 1;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
