namespace SollaTra.SysFrm
{
    partial class FrmDispenseErrorText
    {
        private System.Windows.Forms.ListView lVDispense;

        #region Windows Form Designer generated code
        private new void InitializeComponent()
        {
            this.lVDispense = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lVDispense
            // 
            this.lVDispense.Columns.Add("Property", 150);
            this.lVDispense.Columns.Add("Value", 250);
            this.lVDispense.FullRowSelect = true;
            this.lVDispense.GridLines = true;
            this.lVDispense.Location = new System.Drawing.Point(22, 130);
            this.lVDispense.Name = "lVDispense";
            this.lVDispense.Size = new System.Drawing.Size(406, 200);
            this.lVDispense.TabIndex = 3;
            this.lVDispense.View = System.Windows.Forms.View.Details;
            // 
            // FrmDispenseErrorText
            // 
            this.ClientSize = new System.Drawing.Size(450, 390);
            this.Controls.Add(this.lVDispense);
            this.Name = "FrmDispenseErrorText";
            this.Controls.SetChildIndex(this.lVDispense, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
