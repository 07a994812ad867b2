using System;
using System.Windows.Forms;

namespace SollaTra.Systems.Controls
{
    /// <summary>
    /// The same skinned base as FrmBaseChild2, under the name the dispenser forms derive from.
    /// </summary>
    public partial class FrmBaseChild21 : FrmBaseChild2
    {
        public FrmBaseChild21()
        {
            InitializeComponent();
        }
    }
}
