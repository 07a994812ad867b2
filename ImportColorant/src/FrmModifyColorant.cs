/*
 * Dialog for entering one colorant: the second constructor pre-fills the four boxes from a
 * ColorantInfo, and OK copies the trimmed texts into the shared PublicValue.Ci and closes with
 * DialogResult.OK, while Cancel closes leaving PublicValue.Ci as it was.
 */
using System;
using System.Windows.Forms;

namespace ImportColorant
{
    /// <summary>
    /// 添加/修改颜色源: mode 0 = add, 1 = update. On OK the entered values go to PublicValue.Ci.
    /// </summary>
    public partial class FrmModifyColorant : Form
    {
        private int mode;

        public FrmModifyColorant(int mode)
        {
            InitializeComponent();
            this.mode = mode;
            this.Text = mode == 1 ? "Update Colorant" : "Add Colorant";
        }

        public FrmModifyColorant(ColorantInfo ci, int mode)
            : this(mode)
        {
            txtCode.Text = ci.ColorantCode;
            txtName.Text = ci.ColorantName;
            txtDensity.Text = ci.Dentity;
            txtRgb.Text = ci.Rgb;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // PublicValue.Ci must be set by the caller beforehand, since the values are written
            // into it.
            PublicValue.Ci.ColorantCode = txtCode.Text.Trim();
            PublicValue.Ci.ColorantName = txtName.Text.Trim();
            PublicValue.Ci.Dentity = txtDensity.Text.Trim();
            PublicValue.Ci.Rgb = txtRgb.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
