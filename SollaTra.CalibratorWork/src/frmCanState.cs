/*
 * Form that shows one line of text, centred, settable through CanStateText.
 */
using System.Windows.Forms;

namespace SollaTra.CalibratorWork
{
    /// <summary>
    /// 罐状态提示：显示驱动的提示文字（如放罐、取罐），由驱动的 DialogClose 关闭
    /// </summary>
    public partial class frmCanState : Form
    {
        public frmCanState()
        {
            InitializeComponent();
        }

        public string CanStateText
        {
            get { return lbCanState.Text; }
            set { lbCanState.Text = value; }
        }
    }
}
