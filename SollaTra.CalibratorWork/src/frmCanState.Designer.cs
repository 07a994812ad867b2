namespace SollaTra.CalibratorWork
{
    partial class frmCanState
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

        private void InitializeComponent()
        {
            this.lbCanState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCanState
            // 
            this.lbCanState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCanState.Location = new System.Drawing.Point(0, 0);
            this.lbCanState.Name = "lbCanState";
            this.lbCanState.Size = new System.Drawing.Size(320, 100);
            this.lbCanState.TabIndex = 0;
            this.lbCanState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmCanState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lbCanState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCanState";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Can State";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbCanState;
    }
}
