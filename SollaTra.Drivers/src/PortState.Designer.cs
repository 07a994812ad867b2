using System;
using System.Drawing;
using System.Windows.Forms;
using SollaTra.Systems.PublicManager;
namespace SollaTra.Drivers
{
    partial class PortState
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton ForbidDriver;
        private RadioButton rbPortName;
        private ComboBox cbPortName;
        private RadioButton rbDemo;
        private Systems.Controls.GlowButton btCancel;
        private Systems.Controls.GlowButton btOk;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortState));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDemo = new System.Windows.Forms.RadioButton();
            this.ForbidDriver = new System.Windows.Forms.RadioButton();
            this.rbPortName = new System.Windows.Forms.RadioButton();
            this.cbPortName = new System.Windows.Forms.ComboBox();
            this.btCancel = new SollaTra.Systems.Controls.GlowButton();
            this.btOk = new SollaTra.Systems.Controls.GlowButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 248);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.UseMnemonic = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbDemo);
            this.groupBox1.Controls.Add(this.ForbidDriver);
            this.groupBox1.Controls.Add(this.rbPortName);
            this.groupBox1.Controls.Add(this.cbPortName);
            this.groupBox1.Location = new System.Drawing.Point(19, 102);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(298, 128);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // rbDemo
            // 
            this.rbDemo.AutoSize = true;
            this.rbDemo.Enabled = false;
            this.rbDemo.Location = new System.Drawing.Point(40, 92);
            this.rbDemo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDemo.Name = "rbDemo";
            this.rbDemo.Size = new System.Drawing.Size(61, 21);
            this.rbDemo.TabIndex = 6;
            this.rbDemo.Text = "Demo";
            this.rbDemo.UseVisualStyleBackColor = true;
            this.rbDemo.CheckedChanged += new System.EventHandler(this.rbDemo_CheckedChanged);
            // 
            // ForbidDriver
            // 
            this.ForbidDriver.AutoSize = true;
            this.ForbidDriver.Location = new System.Drawing.Point(40, 61);
            this.ForbidDriver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ForbidDriver.Name = "ForbidDriver";
            this.ForbidDriver.Size = new System.Drawing.Size(108, 21);
            this.ForbidDriver.TabIndex = 5;
            this.ForbidDriver.Text = "Disable Driver";
            this.ForbidDriver.UseVisualStyleBackColor = true;
            this.ForbidDriver.CheckedChanged += new System.EventHandler(this.ForbidDriver_CheckedChanged);
            // 
            // rbPortName
            // 
            this.rbPortName.AutoSize = true;
            this.rbPortName.Checked = true;
            this.rbPortName.Location = new System.Drawing.Point(40, 27);
            this.rbPortName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbPortName.Name = "rbPortName";
            this.rbPortName.Size = new System.Drawing.Size(50, 21);
            this.rbPortName.TabIndex = 4;
            this.rbPortName.TabStop = true;
            this.rbPortName.Text = "Port";
            this.rbPortName.UseVisualStyleBackColor = true;
            this.rbPortName.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // cbPortName
            // 
            this.cbPortName.FormattingEnabled = true;
            this.cbPortName.Location = new System.Drawing.Point(117, 23);
            this.cbPortName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPortName.Name = "cbPortName";
            this.cbPortName.Size = new System.Drawing.Size(110, 25);
            this.cbPortName.TabIndex = 3;
            this.cbPortName.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Transparent;
            this.btCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btCancel.BackImage")));
            this.btCancel.ButtonText = "Cancel";
            this.btCancel.ForeColor = System.Drawing.Color.Black;
            this.btCancel.GlowColor = System.Drawing.Color.Green;
            this.btCancel.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btCancel.ImageMargin = 8;
            this.btCancel.Location = new System.Drawing.Point(189, 248);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.Color.Transparent;
            this.btOk.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btOk.BackImage")));
            this.btOk.ButtonText = "OK";
            this.btOk.ForeColor = System.Drawing.Color.Black;
            this.btOk.GlowColor = System.Drawing.Color.Green;
            this.btOk.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btOk.ImageMargin = 8;
            this.btOk.Location = new System.Drawing.Point(61, 248);
            this.btOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(80, 32);
            this.btOk.TabIndex = 9;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // PortState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 291);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "PortState";
            this.Text = "PortState";
            this.Load += new System.EventHandler(this.PortState_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btCancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btOk, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
