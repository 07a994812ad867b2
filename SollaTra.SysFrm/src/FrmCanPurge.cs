/*
 * Shows a dispenser prompt that asks the operator to place or remove a can, or to abort the job.
 * The caller sets JobDispatch, FrmJobStatusShow, JobID, MessageText and MessageID, then calls
 * InitForm. InitForm shows the message text and chooses which buttons are visible. The Can Placed
 * and Can Removed clicks hide the form only when the dispenser's CanState matches. Abort drops the
 * job from the status queue and from the dispatcher.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Language;
using SollaTra.Drivers;
using SollaTra.SysJob;
using SollaTra.Systems.Controls;

using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.SysFrm
{
	public class FrmCanPurge : FrmBaseChild21
	{		
		#region Private Fields
		
		/// <summary>
		/// Must be set through JobDispatch before any button is clicked, because all three button
		/// handlers dereference it.
		/// </summary>
		private SysJobDispatch sysJobDispatch;
		/// <summary>
		/// Must be set through FrmJobStatusShow before Abort is clicked.
		/// </summary>
		private FrmJobStatus frmJobStatus;

		private PublicLanguage languagePublic;
		private JobLanguage jobLanguage;
		private JobFrmMessageLanguage jobFrmMessageLanguage;

		private string dispenserID;
		private int jobID;
		private int dialogID;
		/// <summary>
		/// Chooses the button layout in InitForm. For any value other than 1 or 2, the designer's
		/// visibility stays, so all three buttons show, and Can Placed and Can Removed overlap at
		/// (232, 135).
		/// </summary>
		private int messageID;
		private string messageText;
		private object buttons;
		private MessageIcon icon;

		#endregion

		#region Private Component

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private SollaTra.Systems.Controls.GlowButton btnCanPlaced;
		private SollaTra.Systems.Controls.GlowButton btnAbort;
		private SollaTra.Systems.Controls.GlowButton btnCanRemoved;
		private System.Windows.Forms.Label lblCanPurge;

		#endregion

		#region Public Peroperties
		
		public SysJobDispatch JobDispatch
		{
			set{ this.sysJobDispatch=value;}
		}
		
		public FrmJobStatus FrmJobStatusShow
		{
			set{this.frmJobStatus =value;}
		}


		public string DispenserID
		{
			get{ return dispenserID;}
			set{ dispenserID=value;}
		}

		public int JobID
		{
			get{ return jobID;}
			set{ this.jobID=value;}
		}

		public int DialogID
		{
			get{ return dialogID;}
			set{ dialogID =value;}
		}

		public int MessageID
		{
			set{ this.messageID=value;}
		}

		public string MessageText
		{
			set{messageText =value;}
		}

		public object Buttons
		{
			set{this.buttons =value;}
		}

		public MessageIcon Icon
		{
			set{this.icon = value;}
		}

		#endregion

		#region Construction Methods
		
		public FrmCanPurge(int languageID)
		{
			//
			// Required for Windows Form Designer support
			//
			this.AutoScaleMode = AutoScaleMode.None;
			InitializeComponent();
			InitFonts();
			InitLanguage(languageID);
		}

		private void InitFonts()
		{			
			// If the configuration fails to load, the error is swallowed and the designer fonts
			// stay in place.
			try
			{
				ApplicationConfig applicationConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
				applicationConfig.GetGeneralConfig();				
				Publics.SetFontToControl(this, applicationConfig.General_App_FontName);
			}
			catch{}			
		}

		public void InitLanguage(int languageID)
		{
			// Writes languageID into the shared PublicLanguage instance, so every other user of
			// that instance sees the change too.
			this.languagePublic =PublicLanguage.Instance();
			this.languagePublic.LanguageID = languageID;
			this.jobLanguage = new JobLanguage(languageID);
			this.jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);
			
			this.Text = this.jobFrmMessageLanguage.Caption;
			this.btnAbort.ButtonText = this.jobFrmMessageLanguage.BtnAbort_text;
			this.btnCanPlaced.ButtonText = this.jobFrmMessageLanguage.BtnCanPlaced_text;
			this.btnCanRemoved.ButtonText = this.jobFrmMessageLanguage.BtnCanRemoved_text;
			
			this.Refresh();
		}
		#endregion

		#region Override Methods
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Event Methods
		
		private void FrmCanPurge_Load(object sender, System.EventArgs e)
		{
			
		}

		#endregion
		
		/// <summary>
		/// Reads messageText and messageID once. Setting MessageText or MessageID after this call
		/// does not update the form.
		/// </summary>
		public void InitForm()
		{
			this.lblCanPurge.Text =messageText;
			if(messageID==1)
			{
				this.btnAbort.Visible =true;
				this.btnCanPlaced.Visible=true;
				this.btnCanRemoved.Visible =false;
			}
			if(messageID==2)
			{
				this.btnAbort.Visible =false;
				this.btnCanPlaced.Visible =false;
				this.btnCanRemoved.Visible =true;
			}

		}
		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCanPurge));
			this.btnCanPlaced = new SollaTra.Systems.Controls.GlowButton();
			this.btnAbort = new SollaTra.Systems.Controls.GlowButton();
			this.btnCanRemoved = new SollaTra.Systems.Controls.GlowButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblCanPurge = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCanPlaced
			// 
			this.btnCanPlaced.BackColor = System.Drawing.Color.Transparent;
			this.btnCanPlaced.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCanPlaced.BackImage")));
			this.btnCanPlaced.ButtonText = "Can Placed";
			this.btnCanPlaced.ForeColor = System.Drawing.Color.Black;
			this.btnCanPlaced.GlowColor = System.Drawing.Color.Green;
			this.btnCanPlaced.HighlightColor = System.Drawing.Color.DodgerBlue;
			this.btnCanPlaced.ImageMargin = 8;
			this.btnCanPlaced.Location = new System.Drawing.Point(232, 135);
			this.btnCanPlaced.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCanPlaced.Name = "btnCanPlaced";
			this.btnCanPlaced.Size = new System.Drawing.Size(120, 32);
			this.btnCanPlaced.TabIndex = 3;
			this.btnCanPlaced.Click += new System.EventHandler(this.btnCanPlaced_Click);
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
			this.btnAbort.Location = new System.Drawing.Point(83, 135);
			this.btnAbort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(120, 32);
			this.btnAbort.TabIndex = 2;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// btnCanRemoved
			// 
			this.btnCanRemoved.BackColor = System.Drawing.Color.Transparent;
			this.btnCanRemoved.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCanRemoved.BackImage")));
			this.btnCanRemoved.ButtonText = "Can Removed";
			this.btnCanRemoved.ForeColor = System.Drawing.Color.Black;
			this.btnCanRemoved.GlowColor = System.Drawing.Color.Green;
			this.btnCanRemoved.HighlightColor = System.Drawing.Color.DodgerBlue;
			this.btnCanRemoved.ImageMargin = 8;
			this.btnCanRemoved.Location = new System.Drawing.Point(232, 135);
			this.btnCanRemoved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCanRemoved.Name = "btnCanRemoved";
			this.btnCanRemoved.Size = new System.Drawing.Size(120, 32);
			this.btnCanRemoved.TabIndex = 1;
			this.btnCanRemoved.Click += new System.EventHandler(this.btnCanRemoved_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(14, 42);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// lblCanPurge
			// 
			this.lblCanPurge.BackColor = System.Drawing.Color.Transparent;
			this.lblCanPurge.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.lblCanPurge.Location = new System.Drawing.Point(72, 42);
			this.lblCanPurge.Name = "lblCanPurge";
			this.lblCanPurge.Size = new System.Drawing.Size(280, 85);
			this.lblCanPurge.TabIndex = 14;
			this.lblCanPurge.Text = "CanPurge";
			// 
			// FrmCanPurge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 180);
			this.CloseBox = false;
			this.ControlBox = false;
			this.Controls.Add(this.lblCanPurge);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnCanPlaced);
			this.Controls.Add(this.btnCanRemoved);
			this.Controls.Add(this.btnAbort);
			this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.Name = "FrmCanPurge";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Operator Action Required on Dispenser";
			this.Load += new System.EventHandler(this.FrmCanPurge_Load);
			this.Controls.SetChildIndex(this.btnAbort, 0);
			this.Controls.SetChildIndex(this.btnCanRemoved, 0);
			this.Controls.SetChildIndex(this.btnCanPlaced, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.lblCanPurge, 0);
			this.Controls.SetChildIndex(this.btnLogonOff, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Buttons Events Methods

		private void btnCanRemoved_Click(object sender, System.EventArgs e)
		{
			// If the can is still reported present, the click does nothing and the form stays open
			// until a later click finds CanAbsent.
			if(sysJobDispatch.Dispenser.CanState ==CanState.CanAbsent)
			{
				this.Hide();
			}
		}

		private void btnCanPlaced_Click(object sender, System.EventArgs e)
		{
			// Mirrors the Can Removed check: the form hides only once the dispenser reports
			// CanPresent.
			if(sysJobDispatch.Dispenser.CanState == CanState.CanPresent)
			{
				this.Hide();
			}
		}

		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			// Both calls use the jobID set through JobID. The form then hides whatever the
			// outcome.
			frmJobStatus.DelJobQueue(this.jobID);
			sysJobDispatch.AbortJob(this.jobID);			
			this.Hide();
		}
		#endregion

	}
}
