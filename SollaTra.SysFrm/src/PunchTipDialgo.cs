/*
 * Dialog that lets the operator choose between Punch, Dispenser and Cancel, or, in its other mode,
 * choose a can size. Punch returns DialogResult.Yes, Dispenser returns No and Cancel returns
 * Cancel. Before showing the dialog, a caller may set IsShowCanSize and CanSizeType and call
 * Loadlanguage. Load then shows either the information group or the can-size group, which occupy
 * the same rectangle. The radio handlers track the chosen size in canSize, Punch reads the radios
 * again, and callers read the result through CanSize after the dialog closes.
 */
namespace SollaTra.SysFrm
{
    using SollaTra.Drivers;
    using SollaTra.Language;
    using SollaTra.Systems.Configuration;
    using SollaTra.Systems.Controls;
    using SollaTra.Systems.PublicManager;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class PunchTipDialgo : FrmBaseChild21
    {
        private CanSize canSize;
        private IContainer components;
        private GlowButton btnPunch;
        private GlowButton btnDispernser;
        private GlowButton btnCancel;
        private GroupBox gBoxInfo;
        private Label lblCancel;
        private Label lblDispenser;
        private Label lblPunch;
        private PictureBox pictureBox1;
        private GroupBox gbCanSize;
        private PictureBox pictureBox2;
        private RadioButton rbCanBig;
        private RadioButton rbCanMid;
        private RadioButton rbSmall;
        private FrmPunchTipDialogLanguage punlan;
        /// <summary>
        /// Read only in Load: 1 shows the can-size group instead of the information group, and any
        /// other value shows the information group.
        /// </summary>
        private int isShowCanSize = 0;
        /// <summary>
        /// Read only in Load, and only when isShowCanSize is 1. A value of 1 hides the medium
        /// option and moves the big option into its slot; any other value keeps all three options.
        /// </summary>
        private int canSizeType = 0;

        public PunchTipDialgo()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();
            this.InitFonts();
        }
        /// <summary>
        /// displayMode 0 hides Punch and its label and moves the remaining buttons and labels left
        /// and up; any other value keeps the designer layout.
        /// </summary>
        public PunchTipDialgo(int displayMode)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();
            this.InitFonts();
            if (displayMode == 0)
            {
                this.btnPunch.Visible = false;
                this.lblPunch.Visible = false;
                // 0x22 is 34 and 0xab is 171, so Dispenser moves from x 162 to 34 and Cancel from
                // 282 to 171, each keeping its Top.
                this.btnDispernser.Location = new Point(0x22, this.btnDispernser.Top);
                this.btnCancel.Location = new Point(0xab, this.btnCancel.Top);
                // These positions are relative to gBoxInfo. Dispenser's label moves to y 58, the
                // row lblPunch used, and Cancel's label moves to y 85.
                this.lblDispenser.Location = new Point(0x3b, 0x3a);
                this.lblCancel.Location = new Point(0x3b, 0x55);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnDispernser_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// If no radio button is checked, canSize keeps the CanBig value set in Load.
        /// </summary>
        private void btnPunch_Click(object sender, EventArgs e)
        {
            if (this.rbSmall.Checked)
            {
                this.canSize = CanSize.CanSmall;
            }
            else if (this.rbCanMid.Checked)
            {
                this.canSize = CanSize.CanMid;
            }
            else if (this.rbCanBig.Checked)
            {
                this.canSize = CanSize.CanBig;
            }
            base.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Dispenser and Cancel do not reset this value, so it holds the last selection, or CanBig
        /// from Load, whatever the dialog result was.
        /// </summary>
        public CanSize CanSize
        {
            get
            {
                return this.canSize;
            }
        }

        public int IsShowCanSize
        {
            get { return isShowCanSize; }
            set { isShowCanSize = value; }
        }

        public int CanSizeType
        {
            get { return canSizeType; }
            set { canSizeType = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void gBoxInfo_Enter(object sender, EventArgs e)
        {
        }

        private void PunchTipDialgo_Load(object sender, EventArgs e)
        {
            // Matches rbCanBig, which is checked in the designer, so the default reads as CanBig
            // even if the operator never changes the selection.
            this.canSize = CanSize.CanBig;

            if (this.isShowCanSize == 1)
            {
                this.gbCanSize.Visible = true;
                this.gBoxInfo.Visible = false;
                if (this.canSizeType == 1)
                {
                    this.rbCanMid.Visible = false;
                    // The big option moves from (113,152) to medium's (113,104), so no gap is left
                    // below small at y 56.
                    this.rbCanBig.Location = rbCanMid.Location;
                }
            }
            else
            {
                this.gBoxInfo.Visible = true;
                this.gbCanSize.Visible = false;
            }
        }

        /// <summary>
        /// Both group boxes sit at (8,40) with size 383x208, so Load must make exactly one visible.
        /// The three buttons at y 267 serve both modes.
        /// </summary>
        private new void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PunchTipDialgo));
            this.btnPunch = new SollaTra.Systems.Controls.GlowButton();
            this.btnDispernser = new SollaTra.Systems.Controls.GlowButton();
            this.btnCancel = new SollaTra.Systems.Controls.GlowButton();
            this.gBoxInfo = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblDispenser = new System.Windows.Forms.Label();
            this.lblPunch = new System.Windows.Forms.Label();
            this.gbCanSize = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rbCanBig = new System.Windows.Forms.RadioButton();
            this.rbCanMid = new System.Windows.Forms.RadioButton();
            this.rbSmall = new System.Windows.Forms.RadioButton();
            this.gBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbCanSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogonOff
            // 
            this.btnLogonOff.Location = new System.Drawing.Point(367, 7);
            this.btnLogonOff.Size = new System.Drawing.Size(29, 20);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(408, 7);
            this.btnHelp.Size = new System.Drawing.Size(29, 20);
            // 
            // btnPunch
            // 
            this.btnPunch.BackColor = System.Drawing.Color.Transparent;
            this.btnPunch.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnPunch.BackImage")));
            this.btnPunch.ButtonText = "Punch";
            this.btnPunch.ForeColor = System.Drawing.Color.Black;
            this.btnPunch.GlowColor = System.Drawing.Color.Green;
            this.btnPunch.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnPunch.ImageMargin = 8;
            this.btnPunch.Location = new System.Drawing.Point(38, 267);
            this.btnPunch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPunch.Name = "btnPunch";
            this.btnPunch.Size = new System.Drawing.Size(80, 32);
            this.btnPunch.TabIndex = 0;
            this.btnPunch.Click += new System.EventHandler(this.btnPunch_Click);
            // 
            // btnDispernser
            // 
            this.btnDispernser.BackColor = System.Drawing.Color.Transparent;
            this.btnDispernser.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDispernser.BackImage")));
            this.btnDispernser.ButtonText = "Dispenser";
            this.btnDispernser.ForeColor = System.Drawing.Color.Black;
            this.btnDispernser.GlowColor = System.Drawing.Color.Green;
            this.btnDispernser.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnDispernser.ImageMargin = 8;
            this.btnDispernser.Location = new System.Drawing.Point(162, 267);
            this.btnDispernser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDispernser.Name = "btnDispernser";
            this.btnDispernser.Size = new System.Drawing.Size(80, 32);
            this.btnDispernser.TabIndex = 1;
            this.btnDispernser.Click += new System.EventHandler(this.btnDispernser_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GlowColor = System.Drawing.Color.Green;
            this.btnCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnCancel.ImageMargin = 8;
            this.btnCancel.Location = new System.Drawing.Point(282, 267);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gBoxInfo
            // 
            this.gBoxInfo.BackColor = System.Drawing.Color.Transparent;
            this.gBoxInfo.Controls.Add(this.pictureBox1);
            this.gBoxInfo.Controls.Add(this.lblCancel);
            this.gBoxInfo.Controls.Add(this.lblDispenser);
            this.gBoxInfo.Controls.Add(this.lblPunch);
            this.gBoxInfo.Location = new System.Drawing.Point(8, 40);
            this.gBoxInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gBoxInfo.Name = "gBoxInfo";
            this.gBoxInfo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gBoxInfo.Size = new System.Drawing.Size(383, 208);
            this.gBoxInfo.TabIndex = 21;
            this.gBoxInfo.TabStop = false;
            this.gBoxInfo.Text = "Information Tips";
            this.gBoxInfo.Enter += new System.EventHandler(this.gBoxInfo_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(14, 27);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // lblCancel
            // 
            this.lblCancel.AutoSize = true;
            this.lblCancel.Location = new System.Drawing.Point(110, 144);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(141, 20);
            this.lblCancel.TabIndex = 23;
            this.lblCancel.Text = "Cancel:取消调色作业";
            // 
            // lblDispenser
            // 
            this.lblDispenser.AutoSize = true;
            this.lblDispenser.Location = new System.Drawing.Point(110, 99);
            this.lblDispenser.Name = "lblDispenser";
            this.lblDispenser.Size = new System.Drawing.Size(176, 20);
            this.lblDispenser.TabIndex = 22;
            this.lblDispenser.Text = "Dispenser:不打孔直接调色";
            // 
            // lblPunch
            // 
            this.lblPunch.AutoSize = true;
            this.lblPunch.Location = new System.Drawing.Point(110, 58);
            this.lblPunch.Name = "lblPunch";
            this.lblPunch.Size = new System.Drawing.Size(139, 20);
            this.lblPunch.TabIndex = 21;
            this.lblPunch.Text = "Punch:先打孔后调色";
            // 
            // gbCanSize
            // 
            this.gbCanSize.BackColor = System.Drawing.Color.Transparent;
            this.gbCanSize.Controls.Add(this.pictureBox2);
            this.gbCanSize.Controls.Add(this.rbCanBig);
            this.gbCanSize.Controls.Add(this.rbCanMid);
            this.gbCanSize.Controls.Add(this.rbSmall);
            this.gbCanSize.Location = new System.Drawing.Point(8, 40);
            this.gbCanSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCanSize.Name = "gbCanSize";
            this.gbCanSize.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCanSize.Size = new System.Drawing.Size(383, 208);
            this.gbCanSize.TabIndex = 27;
            this.gbCanSize.TabStop = false;
            this.gbCanSize.Text = "Please choose the can size";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(14, 28);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(55, 54);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 27;
            this.pictureBox2.TabStop = false;
            // 
            // rbCanBig
            // 
            this.rbCanBig.AutoSize = true;
            this.rbCanBig.Checked = true;
            this.rbCanBig.Location = new System.Drawing.Point(113, 152);
            this.rbCanBig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCanBig.Name = "rbCanBig";
            this.rbCanBig.Size = new System.Drawing.Size(77, 24);
            this.rbCanBig.TabIndex = 3;
            this.rbCanBig.TabStop = true;
            this.rbCanBig.Text = "big can";
            this.rbCanBig.UseVisualStyleBackColor = true;
            this.rbCanBig.CheckedChanged += new System.EventHandler(this.rbCanBig_CheckedChanged);
            // 
            // rbCanMid
            // 
            this.rbCanMid.AutoSize = true;
            this.rbCanMid.Location = new System.Drawing.Point(113, 104);
            this.rbCanMid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbCanMid.Name = "rbCanMid";
            this.rbCanMid.Size = new System.Drawing.Size(111, 24);
            this.rbCanMid.TabIndex = 2;
            this.rbCanMid.Text = "medium can";
            this.rbCanMid.UseVisualStyleBackColor = true;
            this.rbCanMid.CheckedChanged += new System.EventHandler(this.rbCanMid_CheckedChanged);
            // 
            // rbSmall
            // 
            this.rbSmall.AutoSize = true;
            this.rbSmall.Location = new System.Drawing.Point(113, 56);
            this.rbSmall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbSmall.Name = "rbSmall";
            this.rbSmall.Size = new System.Drawing.Size(90, 24);
            this.rbSmall.TabIndex = 1;
            this.rbSmall.Text = "small can";
            this.rbSmall.UseVisualStyleBackColor = true;
            this.rbSmall.CheckedChanged += new System.EventHandler(this.rbSmall_CheckedChanged);
            // 
            // PunchTipDialgo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.gbCanSize);
            this.Controls.Add(this.btnDispernser);
            this.Controls.Add(this.gBoxInfo);
            this.Controls.Add(this.btnPunch);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.Name = "PunchTipDialgo";
            this.Padding = new System.Windows.Forms.Padding(7, 45, 7, 7);
            this.RectBackLight = new System.Drawing.Rectangle(8, 32, 10, 20);
            this.ShowIcon = false;
            this.Text = "Operator Action Required on Dispenser";
            this.Load += new System.EventHandler(this.PunchTipDialgo_Load);

            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnPunch, 0);
            this.Controls.SetChildIndex(this.gBoxInfo, 0);
            this.Controls.SetChildIndex(this.btnDispernser, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.gbCanSize, 0);
            this.gBoxInfo.ResumeLayout(false);
            this.gBoxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbCanSize.ResumeLayout(false);
            this.gbCanSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Same font step as the constructor uses: any exception from reading the configuration or
        /// applying the font is ignored.
        /// </summary>
        private void InitFonts()
        {
            try
            {
                ApplicationConfig config = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                config.GetGeneralConfig();
                Publics.SetFontToControl(this, config.General_App_FontName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// No constructor calls this, so without it the designer texts remain. The labels are
        /// AutoSize, so their widths follow the translated text, and the positions set for
        /// displayMode 0 are not recalculated.
        /// </summary>
        public void Loadlanguage(int lagid)
        {
            punlan = FrmPunchTipDialogLanguage.Instance(lagid);
            this.Text = punlan.FrmPunchTipDialogCaption;
            gBoxInfo.Text= punlan.FrmPunchTipDialoggbInfoText;
            lblPunch.Text= punlan.FrmPunchTipDialoglblPunchText;
            lblDispenser.Text= punlan.FrmPunchTipDialoglblDispenserText;
            lblCancel.Text= punlan.FrmPunchTipDialoglblCancelText;
            btnPunch.ButtonText= punlan.FrmPunchTipDialogBtPunchText;
            btnDispernser.ButtonText= punlan.FrmPunchTipDialogBtDispenserText;
            btnCancel.ButtonText= punlan.FrmPunchTipDialogBtCancelText;
            rbCanMid.Text = punlan.FrmPunchTipDialogrbCanMid;
            rbCanBig.Text = punlan.FrmPunchTipDialogrbCanbigText;
            rbSmall.Text = punlan.FrmPunchTipDialogrbCanSmallTex;
            gbCanSize.Text = punlan.FrmPunchTipDialoggbCanText;
        }

        /// <summary>
        /// Unchecking a radio also raises CheckedChanged, so each handler acts only when its radio
        /// becomes checked; the newly checked radio's handler is the one that sets canSize.
        /// </summary>
        private void rbSmall_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbSmall.Checked)
            {
                this.canSize = CanSize.CanSmall;
            }
        }

        private void rbCanMid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCanMid.Checked)
            {
                this.canSize = CanSize.CanMid;
            }
        }

        private void rbCanBig_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCanBig.Checked)
            {
                this.canSize = CanSize.CanBig;
            }
        }

    }
}
