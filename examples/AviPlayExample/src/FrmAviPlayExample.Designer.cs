namespace AviPlayExample
{
	partial class FrmAviPlayExample
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.aviPlay = new AviPlay.AviPlayControl();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblFrame = new System.Windows.Forms.Label();
			this.tmrFrame = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// aviPlay
			// 
			this.aviPlay.BackColor = System.Drawing.Color.LightSteelBlue;
			this.aviPlay.Location = new System.Drawing.Point(12, 12);
			this.aviPlay.Name = "aviPlay";
			this.aviPlay.Size = new System.Drawing.Size(200, 100);
			this.aviPlay.TabIndex = 0;
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(12, 124);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(75, 23);
			this.btnPlay.TabIndex = 1;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(93, 124);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// lblFrame
			// 
			this.lblFrame.Location = new System.Drawing.Point(12, 156);
			this.lblFrame.Name = "lblFrame";
			this.lblFrame.Size = new System.Drawing.Size(200, 20);
			this.lblFrame.TabIndex = 3;
			// 
			// tmrFrame
			// 
			this.tmrFrame.Enabled = true;
			this.tmrFrame.Interval = 100;
			this.tmrFrame.Tick += new System.EventHandler(this.tmrFrame_Tick);
			// 
			// FrmAviPlayExample
			// 
			this.ClientSize = new System.Drawing.Size(224, 186);
			this.Controls.Add(this.aviPlay);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.lblFrame);
			this.Name = "FrmAviPlayExample";
			this.Text = "AviPlay example";
			this.Load += new System.EventHandler(this.FrmAviPlayExample_Load);
			this.ResumeLayout(false);
		}

		private AviPlay.AviPlayControl aviPlay;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblFrame;
		private System.Windows.Forms.Timer tmrFrame;
	}
}
