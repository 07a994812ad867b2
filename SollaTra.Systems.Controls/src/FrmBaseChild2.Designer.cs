namespace SollaTra.Systems.Controls
{
    partial class FrmBaseChild2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Subclasses declare their own InitializeComponent (hiding this one) and place the two
        /// title buttons there; this one runs first, from the base constructor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.btnLogonOff = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLogonOff
            // 
            this.btnLogonOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogonOff.Location = new System.Drawing.Point(292, 7);
            this.btnLogonOff.Name = "btnLogonOff";
            this.btnLogonOff.Size = new System.Drawing.Size(29, 20);
            this.btnLogonOff.TabIndex = 0;
            this.btnLogonOff.TabStop = false;
            this.btnLogonOff.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(326, 7);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(29, 20);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.TabStop = false;
            this.btnHelp.Visible = false;
            // 
            // FrmBaseChild2
            // 
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.btnLogonOff);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBaseChild2";
            this.Padding = new System.Windows.Forms.Padding(3, 40, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBaseChild2";
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Button btnLogonOff;
        protected System.Windows.Forms.Button btnHelp;
    }
}
