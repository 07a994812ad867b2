namespace SollaTra.Systems.Controls
{
    partial class FrmBaseChild21
    {
        #region Windows 窗体设计器生成的代码

        private new void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmBaseChild21
            // 
            this.Name = "FrmBaseChild21";
            this.Text = "FrmBaseChild21";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
