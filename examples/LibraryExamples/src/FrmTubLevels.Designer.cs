namespace LibraryExamples
{
	partial class FrmTubLevels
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
			this.tubWhite = new SollaTra.Tint.Onetub();
			this.tubOxide = new SollaTra.Tint.Onetub();
			this.tubBlue = new SollaTra.Tint.Onetub();
			this.infoWhite = new SollaTra.Tint.Info();
			this.infoOxide = new SollaTra.Tint.Info();
			this.infoBlue = new SollaTra.Tint.Info();
			this.trkLevel = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trkLevel)).BeginInit();
			this.SuspendLayout();
			// 
			// tubWhite
			// 
			this.tubWhite.Location = new System.Drawing.Point(20, 12);
			this.tubWhite.Name = "tubWhite";
			this.tubWhite.Size = new System.Drawing.Size(70, 180);
			this.tubWhite.TabIndex = 0;
			// 
			// tubOxide
			// 
			this.tubOxide.Location = new System.Drawing.Point(110, 12);
			this.tubOxide.Name = "tubOxide";
			this.tubOxide.Size = new System.Drawing.Size(70, 180);
			this.tubOxide.TabIndex = 1;
			// 
			// tubBlue
			// 
			this.tubBlue.Location = new System.Drawing.Point(200, 12);
			this.tubBlue.Name = "tubBlue";
			this.tubBlue.Size = new System.Drawing.Size(70, 180);
			this.tubBlue.TabIndex = 2;
			// 
			// infoWhite
			// 
			this.infoWhite.Location = new System.Drawing.Point(25, 196);
			this.infoWhite.Name = "infoWhite";
			this.infoWhite.Size = new System.Drawing.Size(60, 50);
			this.infoWhite.TabIndex = 3;
			// 
			// infoOxide
			// 
			this.infoOxide.Location = new System.Drawing.Point(115, 196);
			this.infoOxide.Name = "infoOxide";
			this.infoOxide.Size = new System.Drawing.Size(60, 50);
			this.infoOxide.TabIndex = 4;
			// 
			// infoBlue
			// 
			this.infoBlue.Location = new System.Drawing.Point(205, 196);
			this.infoBlue.Name = "infoBlue";
			this.infoBlue.Size = new System.Drawing.Size(60, 50);
			this.infoBlue.TabIndex = 5;
			// 
			// trkLevel
			// 
			this.trkLevel.LargeChange = 200;
			this.trkLevel.Location = new System.Drawing.Point(12, 252);
			this.trkLevel.Maximum = 2000;
			this.trkLevel.Name = "trkLevel";
			this.trkLevel.Size = new System.Drawing.Size(266, 45);
			this.trkLevel.SmallChange = 50;
			this.trkLevel.TabIndex = 6;
			this.trkLevel.TickFrequency = 250;
			this.trkLevel.Value = 1500;
			this.trkLevel.Scroll += new System.EventHandler(this.trkLevel_Scroll);
			// 
			// FrmTubLevels
			// 
			this.ClientSize = new System.Drawing.Size(290, 300);
			this.Controls.Add(this.tubWhite);
			this.Controls.Add(this.tubOxide);
			this.Controls.Add(this.tubBlue);
			this.Controls.Add(this.infoWhite);
			this.Controls.Add(this.infoOxide);
			this.Controls.Add(this.infoBlue);
			this.Controls.Add(this.trkLevel);
			this.Name = "FrmTubLevels";
			this.Text = "Onetub and Info example";
			((System.ComponentModel.ISupportInitialize)(this.trkLevel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private SollaTra.Tint.Onetub tubWhite;
		private SollaTra.Tint.Onetub tubOxide;
		private SollaTra.Tint.Onetub tubBlue;
		private SollaTra.Tint.Info infoWhite;
		private SollaTra.Tint.Info infoOxide;
		private SollaTra.Tint.Info infoBlue;
		private System.Windows.Forms.TrackBar trkLevel;
	}
}
