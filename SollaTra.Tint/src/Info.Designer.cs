namespace SollaTra.Tint
{
    partial class Info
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
            this.SuspendLayout();
            // 
            // Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "info";
            this.Size = new System.Drawing.Size(60, 50);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Info_Paint);
            this.ResumeLayout(false);
        }
    }
}
