namespace SollaTra.SysFrm
{
	partial class FrmBarCode
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarCode));
            this.lVDispense = new System.Windows.Forms.ListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gBBarCode = new System.Windows.Forms.GroupBox();
            this.tBBarCode = new System.Windows.Forms.TextBox();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.btnAbort = new SollaTra.Systems.Controls.GlowButton();
            this.btnOK = new SollaTra.Systems.Controls.GlowButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gBBarCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lVDispense
            // 
            this.lVDispense.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lVDispense.FullRowSelect = true;
            this.lVDispense.Location = new System.Drawing.Point(12, 103);
            this.lVDispense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lVDispense.Name = "lVDispense";
            this.lVDispense.Size = new System.Drawing.Size(406, 161);
            this.lVDispense.TabIndex = 14;
            this.lVDispense.UseCompatibleStateImageBehavior = false;
            this.lVDispense.View = System.Windows.Forms.View.Details;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(12, 45);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // gBBarCode
            // 
            this.gBBarCode.BackColor = System.Drawing.Color.Transparent;
            this.gBBarCode.Controls.Add(this.tBBarCode);
            this.gBBarCode.Location = new System.Drawing.Point(12, 272);
            this.gBBarCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gBBarCode.Name = "gBBarCode";
            this.gBBarCode.Padding = new System.Windows.Forms.Padding(6);
            this.gBBarCode.Size = new System.Drawing.Size(406, 49);
            this.gBBarCode.TabIndex = 16;
            this.gBBarCode.TabStop = false;
            this.gBBarCode.Text = "BarCode";
            // 
            // tBBarCode
            // 
            this.tBBarCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBBarCode.Location = new System.Drawing.Point(6, 20);
            this.tBBarCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tBBarCode.Name = "tBBarCode";
            this.tBBarCode.Size = new System.Drawing.Size(394, 23);
            this.tBBarCode.TabIndex = 1;
            this.tBBarCode.TextChanged += new System.EventHandler(this.tBBarCode_TextChanged);
            // 
            // lblBarCode
            // 
            this.lblBarCode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarCode.Location = new System.Drawing.Point(72, 44);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(346, 55);
            this.lblBarCode.TabIndex = 2;
            this.lblBarCode.Text = "Scan barcode please.";
            // 
            // btnAbort
            // 
            this.btnAbort.BackColor = System.Drawing.Color.Transparent;
            this.btnAbort.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnAbort.BackImage")));
            this.btnAbort.ButtonText = "Abort";
            this.btnAbort.ForeColor = System.Drawing.Color.Black;
            this.btnAbort.GlowColor = System.Drawing.Color.Green;
            this.btnAbort.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnAbort.ImageMargin = 8;
            this.btnAbort.Location = new System.Drawing.Point(246, 336);
            this.btnAbort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(80, 32);
            this.btnAbort.TabIndex = 18;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnOK.BackImage")));
            this.btnOK.ButtonText = "OK";
            this.btnOK.Enabled = false;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.GlowColor = System.Drawing.Color.Green;
            this.btnOK.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.ImageMargin = 8;
            this.btnOK.Location = new System.Drawing.Point(92, 336);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 17;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(430, 380);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gBBarCode);
            this.Controls.Add(this.lVDispense);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblBarCode);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmBarCode";
            this.Padding = new System.Windows.Forms.Padding(1, 51, 1, 1);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operator Action Required on Dispenser";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmBarCode_Load);
            this.Controls.SetChildIndex(this.lblBarCode, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lVDispense, 0);
            this.Controls.SetChildIndex(this.gBBarCode, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnAbort, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gBBarCode.ResumeLayout(false);
            this.gBBarCode.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.ListView lVDispense;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox gBBarCode;
		private System.Windows.Forms.TextBox tBBarCode;
		private System.Windows.Forms.Label lblBarCode;
		private SollaTra.Systems.Controls.GlowButton btnAbort;
		private SollaTra.Systems.Controls.GlowButton btnOK;
	}
}
