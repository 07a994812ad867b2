/*
 * Shows an operator prompt to place or remove a can at the dispenser, with the job's details, and
 * lets the operator abort the job. The caller sets the dispatch object, status form, job ID,
 * message ID, text, attributes and ingredients through the setters, then calls InitForm. InitForm
 * chooses which picture and buttons are visible from the message ID and fills the list view. The
 * placed and removed buttons hide the form only when the dispenser's can state matches. Abort
 * removes the job, or its related group, from the queue through the status form and then asks the
 * dispatch object to abort it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Controls;

using SollaTra.SysJob;
using SollaTra.Drivers;
using SollaTra.Language;

namespace SollaTra.SysFrm
{
	/// <summary>
	/// Summary description for FrmCanDispense.
	/// </summary>
	public class FrmCanDispense : SollaTra.Systems.Controls.FrmBaseChild21
	{
		#region private member variables
		private const int pointNum = 3;
		private SysJobDispatch sysJobDispatch;
		private FrmJobStatus frmJobStatus;
		private PublicLanguage languagePublic;
		private JobLanguage jobLanguage;
		private JobFrmMessageLanguage jobFrmMessageLanguage;

		private System.ComponentModel.IContainer components=null;

		private SollaTra.Systems.Controls.GlowButton btnCanRemoved;
		private System.Windows.Forms.ListView lVDispense;
		private SollaTra.Systems.Controls.GlowButton btnCanPlaced;
		private SollaTra.Systems.Controls.GlowButton btnAbort;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblCanDispense;

		private int jobID;
		private int dialogID;
		private int messageID;
		private string messageText;
		private object buttons;
		private MessageIcon icon;
		private List<JobDisPlayAttribute> attributes;
		private List<ISysIngredient> ingredients;
		#endregion

		/// <summary>
		/// These setters only store values; nothing on screen changes until InitForm reads them.
		/// </summary>
		public SysJobDispatch JobDispatch 
		{
			set
			{
				this.sysJobDispatch=value;
			}
		}
		public FrmJobStatus FrmJobStatusShow 
		{
			set
			{
				this.frmJobStatus=value;
			}
		}
		public int JobID 
		{
			set
			{
				this.jobID=value;
			}
		}
		public int DialogID 
		{
			get 
			{ 
				return dialogID; 
			}
			set 
			{ 
				dialogID = value; 
			}
		}

		public int MessageID 
		{
			set
			{
				this.messageID=value;
			}
		}
		public string MessageText 
		{
			set
			{
				this.messageText=value;
			}
		}
		public object Buttons 
		{
			set
			{
				this.buttons=value;
			}
		}
		public MessageIcon Icon 
		{
			set
			{
				this.icon=value;
			}
		}
		public List<JobDisPlayAttribute> Attributes 
		{
			set
			{
				this.attributes=value;
			}
		}
		public List<ISysIngredient> Ingredients 
		{
			set
			{
				this.ingredients=value;
			}
		}
		/// <summary>
		/// InitLanguage must come after ListViewColumnHeader, because it writes the text of columns
		/// 0 and 1, which exist only once that method has added them.
		/// </summary>
		public FrmCanDispense(int languageID)
		{
			this.AutoScaleMode = AutoScaleMode.None;
			this.InitFonts();

			this.InitializeComponent();

			this.ListViewColumnHeader();

			this.InitLanguage(languageID);

		} 
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region "method"

		/// <summary>
		/// Any failure while reading the configuration or applying the font is swallowed, so the
		/// form keeps its designer fonts.
		/// </summary>
		private void InitFonts()
		{
			try
			{
				ApplicationConfig config=new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
				config.GetGeneralConfig();
				//general config
				Publics.SetFontToControl(this,config.General_App_FontName);
			}
			catch{}
		}
		/// <summary>
		/// Sets LanguageID on the instance returned by PublicLanguage.Instance(), then replaces the
		/// designer captions and the default column titles with localized text.
		/// </summary>
		public void InitLanguage(int languageID)
		{
			this.languagePublic=PublicLanguage.Instance();
			this.languagePublic.LanguageID=languageID;
			this.jobLanguage=new JobLanguage(languageID);
			this.jobFrmMessageLanguage = new JobFrmMessageLanguage(languageID);

			this.Text=jobFrmMessageLanguage.Caption;

			this.btnAbort.ButtonText = jobFrmMessageLanguage.BtnAbort_text;
			this.btnCanPlaced.ButtonText = jobFrmMessageLanguage.BtnCanPlaced_text;
			this.btnCanRemoved.ButtonText = jobFrmMessageLanguage.BtnCanRemoved_text;

			this.lVDispense.Columns[0].Text=jobFrmMessageLanguage.LVDispense_Property;
			this.lVDispense.Columns[1].Text=jobFrmMessageLanguage.LVDispense_Value;

			this.Refresh();

		}

		private void listViewDispenser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void FrmCanDispense_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Message ID 1 shows the first picture with Abort and Can Placed. IDs 2 and 5 show the
		/// first picture with only Can Removed. ID 3 shows the second picture with Abort and Can
		/// Placed. Any other ID leaves visibility as it was.
		/// </summary>
		public void InitForm() 
		{
			lblCanDispense.Text = this.messageText;

			if (messageID == 1)
			{
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
				btnAbort.Visible = true;
				btnCanPlaced.Visible = true;
				btnCanRemoved.Visible = false;
			}
			if (messageID == 2 || messageID == 5)
			{
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
				btnAbort.Visible = false;
				btnCanPlaced.Visible = false;
				btnCanRemoved.Visible = true;
			}
			if (messageID == 3)
			{
				pictureBox1.Visible = false;
				pictureBox2.Visible = true;
				btnAbort.Visible = true;
				btnCanPlaced.Visible = true;
				btnCanRemoved.Visible = false;
			}
			FillInLVDispense();
			this.Refresh();

		}
		/// <summary>
		/// Clears the columns first, so calling this again does not add a second pair.
		/// </summary>
		private void ListViewColumnHeader()
		{
			lVDispense.Columns.Clear();

			ColumnHeader title;

			title = new ColumnHeader();
			title.Text = "属性";
			title.Width = 150;
			lVDispense.Columns.Add(title);

			title = new ColumnHeader();
			title.Text = "值";
			title.Width = 270;
			lVDispense.Columns.Add(title);
		}

		/// <summary>
		/// Attribute rows come first, then one row per ingredient. If attributes or ingredients is
		/// null, the exception is caught below and reported in a message box.
		/// </summary>
		private void FillInLVDispense()
		{
			try
			{
				this.lVDispense.Items.Clear();
				this.lVDispense.BeginUpdate();
				int attributeCount=attributes.Count;
				int ingredientCount=ingredients.Count;
				ListViewItem item;
				ListViewItem.ListViewSubItem subItem;
				for(int i = 0; i < attributes.Count; i++)	
				{ 
					item=new ListViewItem();
					item.Text=attributes[i].DisplayName;
					subItem=new ListViewItem.ListViewSubItem();
					subItem.Text=attributes[i].DisplayValue;
					item.SubItems.Add(subItem);
					this.lVDispense.Items.Add(item);
				}
				for(int i = 0; i < ingredients.Count; i++)	
				{ 
					item=new ListViewItem();
					item.Text=ingredients[i].ComponentID;
					subItem=new ListViewItem.ListViewSubItem();
					double preferredAmount=ingredients[i].PreferredAmount;
					double dispensedAmount=ingredients[i].DispensedAmount;
					string unit;
					if(ingredients[i].AmountUnit==AmountUnit.unitKilogram){unit="";}
					else if(ingredients[i].AmountUnit==AmountUnit.unitLiter){unit="";}
					else{unit="";}
					// Both amounts are rounded to three decimals before formatting. For example, a
					// dispensed amount of 1.23456 is shown from 1.235.
					subItem.Text="Done:"+LanguageConvert.ConvertDouToDisStr(Math.Round(dispensedAmount,3))+" "+unit+" of "+LanguageConvert.ConvertDouToDisStr(Math.Round(preferredAmount,3))+" "+unit;
					item.SubItems.Add(subItem);
					this.lVDispense.Items.Add(item);
				}
				// Row shading counts across both sections, so rows 0, 2, 4 and so on get
				// WhiteSmoke whether they hold attributes or ingredients.
				for(int i=0;i<this.lVDispense.Items.Count;i++)
				{
					if((i%2)==0)
					{
						this.lVDispense.Items[i].BackColor=System.Drawing.Color.WhiteSmoke;
					}
				}
				// A 1×20 image list as SmallImageList makes the details-view rows about 20 pixels
				// tall.
				System.Windows.Forms.ImageList changeRowHeight=new ImageList();
				changeRowHeight.ImageSize=new Size(1,20);
				this.lVDispense.SmallImageList=changeRowHeight;
				this.lVDispense.EndUpdate();
			
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error:"+ex.Message);
			}
		}

		/// <summary>
		/// If the dispenser does not yet report CanAbsent, the click does nothing and the form
		/// stays open.
		/// </summary>
		private void btnCanRemoved_Click(object sender, System.EventArgs e)
		{

			if (sysJobDispatch.Dispenser.CanState == CanState.CanAbsent)
			{
				this.Hide();
			}

		}

		/// <summary>
		/// The form closes only once the dispenser reports CanPresent; otherwise the operator has
		/// to click again.
		/// </summary>
		private void btnCanPlaced_Click(object sender, System.EventArgs e)
		{
			if (sysJobDispatch.Dispenser.CanState == CanState.CanPresent)
			{
				this.Hide();
			}
		}

		/// <summary>
		/// Aborts this dialog's job. A RelationJobID of 10000 or more groups jobs, so every queued
		/// job sharing that ID that is still jsPending or jsProcessing is removed and marked jsSuspended,
		/// instead of only this one.
		/// </summary>
		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			ISysJobInfo jobInfo = sysJobDispatch.JobQueue.JobByID(jobID);
			int relationJobID=jobInfo.RelationJobID;
			if (relationJobID >= 10000)
			{
				List<ISysJobInfo> lstSubJob=new List<ISysJobInfo>();
				ISysJobQueue jobQueue=sysJobDispatch.JobQueue;
				if (jobQueue != null)
				{
					for (int i = 0;i < jobQueue.Count;i++) 
					{
						if(jobQueue[i].RelationJobID==relationJobID)
						{
							if(jobQueue[i].State == EnumJobState.jsPending || jobQueue[i].State == EnumJobState.jsProcessing)
							{
								lstSubJob.Add(jobQueue[i]);
							}
						}
					}
				}
				// With no such sibling only this job is removed from the queue, as for a single
				// job.
				if(lstSubJob!=null&&lstSubJob.Count<=0)
				{
					this.frmJobStatus.DelJobQueue(jobID);
				}
				
				// The list includes this job itself when its state matches. For example, with
				// relation ID 10002 shared by two pending jobs and one finished job, the two
				// pending jobs are deleted and set to jsSuspended.
				for(int i=0;i<lstSubJob.Count;i++)
				{
					this.frmJobStatus.DelJobQueue(lstSubJob[i].JobID);
					lstSubJob[i].State = EnumJobState.jsSuspended;
				}

			}
			else
			{
				this.frmJobStatus.DelJobQueue(jobID);
			}
			// When the driver configuration's IntegratedControl is 1, mixer jobs keyed by the
			// relation ID are also removed, for both grouped and single jobs.
			if (sysJobDispatch.Dispenser.GetDriverCfg().IntegratedControl == 1)
			{
                this.frmJobStatus.DelMixerJobQueue(jobInfo.RelationJobID);
			}
			// Queue entries are deleted before the dispatch is told to abort this job; only then
			// is the form hidden.
			this.sysJobDispatch.AbortJob(this.jobID);
			this.Hide();

		}


       		/// <summary>
       		/// Can Placed and Can Removed share one position, as do the two pictures, so InitForm
       		/// shows only one of each pair. AutoScaleMode is set to Font here, replacing the None
       		/// assigned in the constructor just before this call.
       		/// </summary>
       		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCanDispense));
			this.btnCanPlaced = new Systems.Controls.GlowButton();
			this.btnAbort = new Systems.Controls.GlowButton();
			this.btnCanRemoved = new Systems.Controls.GlowButton();
            this.lVDispense = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblCanDispense = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            this.btnCanPlaced.Location = new System.Drawing.Point(244, 331);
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
            this.btnAbort.Location = new System.Drawing.Point(75, 331);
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
            this.btnCanRemoved.Location = new System.Drawing.Point(244, 331);
            this.btnCanRemoved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCanRemoved.Name = "btnCanRemoved";
            this.btnCanRemoved.Size = new System.Drawing.Size(120, 32);
            this.btnCanRemoved.TabIndex = 1;
            this.btnCanRemoved.Click += new System.EventHandler(this.btnCanRemoved_Click);
            // 
            // lVDispense
            // 
            this.lVDispense.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lVDispense.FullRowSelect = true;
            this.lVDispense.Location = new System.Drawing.Point(12, 100);
            this.lVDispense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lVDispense.Name = "lVDispense";
            this.lVDispense.Size = new System.Drawing.Size(408, 216);
            this.lVDispense.TabIndex = 11;
            this.lVDispense.UseCompatibleStateImageBehavior = false;
            this.lVDispense.View = System.Windows.Forms.View.Details;
            this.lVDispense.SelectedIndexChanged += new System.EventHandler(this.listViewDispenser_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(12, 44);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(12, 44);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // lblCanDispense
            // 
            this.lblCanDispense.BackColor = System.Drawing.Color.Transparent;
            this.lblCanDispense.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCanDispense.Location = new System.Drawing.Point(77, 44);
            this.lblCanDispense.Name = "lblCanDispense";
            this.lblCanDispense.Size = new System.Drawing.Size(345, 48);
            this.lblCanDispense.TabIndex = 14;
            this.lblCanDispense.Text = "CanDispense";
            // 
            // FrmCanDispense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(430, 380);
            this.CloseBox = false;
            this.ControlBox = false;
            this.Controls.Add(this.btnCanRemoved);
            this.Controls.Add(this.btnCanPlaced);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblCanDispense);
            this.Controls.Add(this.lVDispense);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmCanDispense";
            this.Padding = new System.Windows.Forms.Padding(6, 40, 6, 6);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operator Action Required on Dispenser";
            this.Load += new System.EventHandler(this.FrmCanDispense_Load);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lVDispense, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.lblCanDispense, 0);
            this.Controls.SetChildIndex(this.btnAbort, 0);
            this.Controls.SetChildIndex(this.btnCanPlaced, 0);
            this.Controls.SetChildIndex(this.btnCanRemoved, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
