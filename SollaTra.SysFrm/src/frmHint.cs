/*
 * Shows a small hint form with a message label and a single button. Clicking the button tells the
 * dispenser to continue its work and then hides the form instead of closing it, so the same
 * instance can be shown again. The sysJob property has to be set before the button is clicked,
 * because the click handler reads the dispenser through it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SollaTra.SysJob;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.Tint;
using SollaTra.Systems.PublicManager;

namespace SollaTra.SysFrm
{
  /// <summary>
  /// Summary description for frmHint.
  /// </summary>
  public class FrmHint : FrmBaseChild21
  {
    private System.ComponentModel.IContainer components = null;
    private SollaTra.Systems.Controls.GlowButton btnGo;
    private string lblInfo = string.Empty;
    private System.Windows.Forms.PictureBox pictureBox2;
    private SysJobDispatch sysJobDispatch = null;
    private System.Windows.Forms.Label lblHint;

    #region constructor
    public FrmHint()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// The message can only be set after InitializeComponent, which creates lblHint.
    /// </summary>
    public FrmHint(string message)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      this.lblHint.Text = message;
    }
    #endregion

    #region Form Init
    /// <summary>
    /// Only forces a repaint, for example after LblInfo has changed the label text.
    /// </summary>
    public void InitForm()
    {
      this.Refresh();
    }
    #endregion

    #region Property
    public SysJobDispatch sysJob
    {
      set
      {
        sysJobDispatch = value;
      }
    }
    /// <summary>
    /// Writes the same label that the message constructor sets.
    /// </summary>
    public string LblInfo
    {
      set
      {
        this.lblHint.Text = value;
      }
    }

    public string btnText
    {
      set
      {
        this.btnGo.ButtonText = value;
      }
    }
    #endregion

    #region UI event
    /// <summary>
    /// If sysJob was never assigned, sysJobDispatch is null and this throws before the form is
    /// hidden.
    /// </summary>
    private void btnGo_Click(object sender, System.EventArgs e)
    {
      sysJobDispatch.Dispenser.ContinueWork();
      this.Hide();
    }
    #endregion

    #region Windows Form Designer generated code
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

    #region Init Components
    /// <summary>
    /// The form opens at a fixed screen position (10, 100) because StartPosition is Manual, and
    /// CloseBox is set to false.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHint));
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.btnGo = new SollaTra.Systems.Controls.GlowButton();
      this.lblHint = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
      this.pictureBox2.InitialImage = null;
      this.pictureBox2.Location = new System.Drawing.Point(18, 44);
      this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(48, 48);
      this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox2.TabIndex = 12;
      this.pictureBox2.TabStop = false;
      // 
      // btnGo
      // 
      this.btnGo.BackColor = System.Drawing.Color.Transparent;
      this.btnGo.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnGo.BackImage")));
      this.btnGo.ButtonText = "Go On";
      this.btnGo.ForeColor = System.Drawing.Color.Black;
      this.btnGo.GlowColor = System.Drawing.Color.Green;
      this.btnGo.HighlightColor = System.Drawing.Color.DodgerBlue;
      this.btnGo.ImageMargin = 8;
      this.btnGo.Location = new System.Drawing.Point(150, 132);
      this.btnGo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnGo.Name = "btnGo";
      this.btnGo.Size = new System.Drawing.Size(120, 32);
      this.btnGo.TabIndex = 13;
      this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
      // 
      // lblHint
      // 
      this.lblHint.BackColor = System.Drawing.Color.Transparent;
      this.lblHint.Font = new System.Drawing.Font("微软雅黑", 12F);
      this.lblHint.Location = new System.Drawing.Point(79, 44);
      this.lblHint.Name = "lblHint";
      this.lblHint.Size = new System.Drawing.Size(309, 74);
      this.lblHint.TabIndex = 15;
      this.lblHint.Text = "Hint";
      // 
      // FrmHint
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(446, 172);
      this.CloseBox = false;
      this.Controls.Add(this.lblHint);
      this.Controls.Add(this.btnGo);
      this.Controls.Add(this.pictureBox2);
      this.Location = new System.Drawing.Point(10, 100);
      this.Name = "FrmHint";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "";
      this.Controls.SetChildIndex(this.btnLogonOff, 0);
      this.Controls.SetChildIndex(this.btnHelp, 0);
      this.Controls.SetChildIndex(this.pictureBox2, 0);
      this.Controls.SetChildIndex(this.btnGo, 0);
      this.Controls.SetChildIndex(this.lblHint, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
