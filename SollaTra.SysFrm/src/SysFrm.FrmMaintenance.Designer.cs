using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using System.Drawing;
using SollaTra.Systems.Controls;

namespace SollaTra.SysFrm {
    public partial class FrmMaintenance : SollaTra.Systems.Controls.FrmBaseChild21 {
        private System.ComponentModel.IContainer components = null;




        private System.Windows.Forms.MenuStrip mS;
        private System.Windows.Forms.ToolStripMenuItem tSMIFile;
        private System.Windows.Forms.ToolStripMenuItem tSMIHide;
        private System.Windows.Forms.ToolStripMenuItem tSMIMaintenance;
        private System.Windows.Forms.ToolStripMenuItem tSMIRefill;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tSMIPurge;
        private System.Windows.Forms.ToolStripMenuItem tSMISmartPurge;
        private System.Windows.Forms.ToolStrip tS;
        private System.Windows.Forms.ToolStripMenuItem tSMIPurgeAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tSMIStartAgitation;
        private System.Windows.Forms.ToolStripMenuItem tSMIStopAgitation;
        private System.Windows.Forms.ToolStripMenuItem tSMIView;
        private System.Windows.Forms.ToolStripMenuItem tSMIConfiguration;
        private System.Windows.Forms.ToolStripButton tSBtnRefill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tSBtnSmartPurge;
        private System.Windows.Forms.ToolStripButton tSBtnPurgeAll;
        private SollaTra.Systems.Controls.GlowButton btnHide;
        private Panel panel1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tSMICMSRefill;
        private ToolStripMenuItem tSMICMSPurge;
        private TableLayoutPanel tlpBarrels;
        private ToolStripButton tSBtnPurge;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripButton tSBtnClean;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tSMIClean;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tSMIColorantLog;
        private ToolStripMenuItem tSMIMSBackflow;
        private ToolStripMenuItem tSMIMSAgitation;
        private ToolStripMenuItem tsmBackflow;
        private ToolStripButton tSBtnStartAgitation;
        private ToolStripButton tSBtnStopAgitation;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tSBtnColorantLog;
        private Panel panel2;
        private ToolStripMenuItem tSBtnColorVolume;
        private ToolStripMenuItem tSMIComponentCode;
        private ToolStripMenuItem tSMIComponentName;
        private ToolStripMenuItem tSBtnCaniserSequence;
        private ToolStripMenuItem tSMIBarrel;
        private ToolStripMenuItem tSMIColor;
        private ToolStripMenuItem tSMIVolume;
        private ToolStripMenuItem tSMIAmount;
        private ToolStripMenuItem tSMIPercent;


        #region 设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenance));
            this.mS = new System.Windows.Forms.MenuStrip();
            this.tSMIFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMaintenance = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRefill = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMISmartPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPurgeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBackflow = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIClean = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIStartAgitation = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIStopAgitation = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIView = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIColorantLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tSBtnCaniserSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIBarrel = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tSBtnColorVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIComponentCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIComponentName = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.tS = new System.Windows.Forms.ToolStrip();
            this.tSBtnRefill = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnPurge = new System.Windows.Forms.ToolStripButton();
            this.tSBtnSmartPurge = new System.Windows.Forms.ToolStripButton();
            this.tSBtnPurgeAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnClean = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnStartAgitation = new System.Windows.Forms.ToolStripButton();
            this.tSBtnStopAgitation = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtnColorantLog = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnHide = new SollaTra.Systems.Controls.GlowButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tlpBarrels = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMICMSRefill = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMICMSPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMSBackflow = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMSAgitation = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mS.SuspendLayout();
            this.tS.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mS
            // 
            this.mS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.mS.GripMargin = new System.Windows.Forms.Padding(0);
            this.mS.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIFile,
            this.tSMIMaintenance,
            this.tSMIView,
            this.tSBtnCaniserSequence,
            this.tSMIConfiguration,
            this.tSBtnColorVolume});
            this.mS.Location = new System.Drawing.Point(3, 40);
            this.mS.Name = "mS";
            this.mS.Padding = new System.Windows.Forms.Padding(3);
            this.mS.Size = new System.Drawing.Size(794, 27);
            this.mS.TabIndex = 0;
            this.mS.Text = "menuStrip1";
            // 
            // tSMIFile
            // 
            this.tSMIFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIHide});
            this.tSMIFile.Name = "tSMIFile";
            this.tSMIFile.Size = new System.Drawing.Size(44, 21);
            this.tSMIFile.Text = "文件";
            // 
            // tSMIHide
            // 
            this.tSMIHide.Name = "tSMIHide";
            this.tSMIHide.Size = new System.Drawing.Size(100, 22);
            this.tSMIHide.Text = "隐藏";
            this.tSMIHide.Click += new System.EventHandler(this.tSMIHide_Click);
            // 
            // tSMIMaintenance
            // 
            this.tSMIMaintenance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIRefill,
            this.toolStripMenuItem1,
            this.tSMIPurge,
            this.tSMISmartPurge,
            this.tSMIPurgeAll,
            this.toolStripMenuItem3,
            this.tsmBackflow,
            this.tSMIClean,
            this.toolStripMenuItem2,
            this.tSMIStartAgitation,
            this.tSMIStopAgitation});
            this.tSMIMaintenance.Name = "tSMIMaintenance";
            this.tSMIMaintenance.Size = new System.Drawing.Size(44, 21);
            this.tSMIMaintenance.Text = "维护";
            // 
            // tSMIRefill
            // 
            this.tSMIRefill.Name = "tSMIRefill";
            this.tSMIRefill.Size = new System.Drawing.Size(152, 22);
            this.tSMIRefill.Text = "添加色浆";
            this.tSMIRefill.Click += new System.EventHandler(this.tSBRefill_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // tSMIPurge
            // 
            this.tSMIPurge.Name = "tSMIPurge";
            this.tSMIPurge.Size = new System.Drawing.Size(152, 22);
            this.tSMIPurge.Text = "清洗";
            this.tSMIPurge.Click += new System.EventHandler(this.tSBPurge_Click);
            // 
            // tSMISmartPurge
            // 
            this.tSMISmartPurge.Name = "tSMISmartPurge";
            this.tSMISmartPurge.Size = new System.Drawing.Size(152, 22);
            this.tSMISmartPurge.Text = "小清洗";
            this.tSMISmartPurge.Click += new System.EventHandler(this.tSBSmartPurge_Click);
            // 
            // tSMIPurgeAll
            // 
            this.tSMIPurgeAll.Name = "tSMIPurgeAll";
            this.tSMIPurgeAll.Size = new System.Drawing.Size(152, 22);
            this.tSMIPurgeAll.Text = "大清洗";
            this.tSMIPurgeAll.Click += new System.EventHandler(this.tSBPurgeAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            this.toolStripMenuItem3.Visible = false;
            // 
            // tsmBackflow
            // 
            this.tsmBackflow.Name = "tsmBackflow";
            this.tsmBackflow.Size = new System.Drawing.Size(152, 22);
            this.tsmBackflow.Text = "回流";
            this.tsmBackflow.Click += new System.EventHandler(this.tsmBackflow_Click);
            // 
            // tSMIClean
            // 
            this.tSMIClean.Name = "tSMIClean";
            this.tSMIClean.Size = new System.Drawing.Size(152, 22);
            this.tSMIClean.Text = "清洁";
            this.tSMIClean.Visible = false;
            this.tSMIClean.Click += new System.EventHandler(this.tSBtnClean_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // tSMIStartAgitation
            // 
            this.tSMIStartAgitation.Name = "tSMIStartAgitation";
            this.tSMIStartAgitation.Size = new System.Drawing.Size(152, 22);
            this.tSMIStartAgitation.Text = "开始搅拌";
            this.tSMIStartAgitation.Click += new System.EventHandler(this.TSMIStartAgitation_Click);
            // 
            // tSMIStopAgitation
            // 
            this.tSMIStopAgitation.Name = "tSMIStopAgitation";
            this.tSMIStopAgitation.Size = new System.Drawing.Size(152, 22);
            this.tSMIStopAgitation.Text = "停止搅拌";
            this.tSMIStopAgitation.Click += new System.EventHandler(this.TSMIStopAgitation_Click);
            // 
            // tSMIView
            // 
            this.tSMIView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIColorantLog});
            this.tSMIView.Name = "tSMIView";
            this.tSMIView.Size = new System.Drawing.Size(48, 21);
            this.tSMIView.Text = " 查看";
            // 
            // tSMIColorantLog
            // 
            this.tSMIColorantLog.Name = "tSMIColorantLog";
            this.tSMIColorantLog.Size = new System.Drawing.Size(124, 22);
            this.tSMIColorantLog.Text = "色浆日志";
            this.tSMIColorantLog.Click += new System.EventHandler(this.tSMIColorantLog_Click);
            // 
            // tSBtnCaniserSequence
            // 
            this.tSBtnCaniserSequence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIBarrel,
            this.tSMIColor,
            this.tSMIVolume});
            this.tSBtnCaniserSequence.Name = "tSBtnCaniserSequence";
            this.tSBtnCaniserSequence.Size = new System.Drawing.Size(56, 21);
            this.tSBtnCaniserSequence.Text = "罐排序";
            // 
            // tSMIBarrel
            // 
            this.tSMIBarrel.Name = "tSMIBarrel";
            this.tSMIBarrel.Size = new System.Drawing.Size(112, 22);
            this.tSMIBarrel.Tag = "1";
            this.tSMIBarrel.Text = "按桶位";
            this.tSMIBarrel.Click += new System.EventHandler(this.tSMI1_Click);
            // 
            // tSMIColor
            // 
            this.tSMIColor.Name = "tSMIColor";
            this.tSMIColor.Size = new System.Drawing.Size(112, 22);
            this.tSMIColor.Tag = "2";
            this.tSMIColor.Text = "按色浆";
            this.tSMIColor.Click += new System.EventHandler(this.tSMI2_Click);
            // 
            // tSMIVolume
            // 
            this.tSMIVolume.Name = "tSMIVolume";
            this.tSMIVolume.Size = new System.Drawing.Size(112, 22);
            this.tSMIVolume.Tag = "3";
            this.tSMIVolume.Text = "按存量";
            this.tSMIVolume.Click += new System.EventHandler(this.tSMI3_Click);
            // 
            // tSMIConfiguration
            // 
            this.tSMIConfiguration.Name = "tSMIConfiguration";
            this.tSMIConfiguration.Size = new System.Drawing.Size(44, 21);
            this.tSMIConfiguration.Text = "配置";
            this.tSMIConfiguration.Visible = false;
            // 
            // tSBtnColorVolume
            // 
            this.tSBtnColorVolume.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIComponentCode,
            this.tSMIComponentName,
            this.tSMIAmount,
            this.tSMIPercent});
            this.tSBtnColorVolume.Name = "tSBtnColorVolume";
            this.tSBtnColorVolume.Size = new System.Drawing.Size(56, 21);
            this.tSBtnColorVolume.Tag = "0";
            this.tSBtnColorVolume.Text = "罐信息";
            // 
            // tSMIComponentCode
            // 
            this.tSMIComponentCode.Name = "tSMIComponentCode";
            this.tSMIComponentCode.Size = new System.Drawing.Size(124, 22);
            this.tSMIComponentCode.Text = "成分编码";
            this.tSMIComponentCode.Click += new System.EventHandler(this.TSMIComponentCode_Click);
            // 
            // tSMIComponentName
            // 
            this.tSMIComponentName.Name = "tSMIComponentName";
            this.tSMIComponentName.Size = new System.Drawing.Size(124, 22);
            this.tSMIComponentName.Text = "成分名称";
            this.tSMIComponentName.Click += new System.EventHandler(this.TSMIComponentName_Click);
            // 
            // tSMIAmount
            // 
            this.tSMIAmount.Name = "tSMIAmount";
            this.tSMIAmount.Size = new System.Drawing.Size(124, 22);
            this.tSMIAmount.Tag = "1";
            this.tSMIAmount.Text = "现存量";
            this.tSMIAmount.Click += new System.EventHandler(this.TSMIAmount_Click);
            // 
            // tSMIPercent
            // 
            this.tSMIPercent.Name = "tSMIPercent";
            this.tSMIPercent.Size = new System.Drawing.Size(124, 22);
            this.tSMIPercent.Tag = "2";
            this.tSMIPercent.Text = "百分比";
            this.tSMIPercent.Click += new System.EventHandler(this.TSMIPercent_Click);
            // 
            // tS
            // 
            this.tS.AutoSize = false;
            this.tS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtnRefill,
            this.toolStripSeparator1,
            this.tSBtnPurge,
            this.tSBtnSmartPurge,
            this.tSBtnPurgeAll,
            this.toolStripSeparator2,
            this.tSBtnClean,
            this.toolStripSeparator3,
            this.tSBtnStartAgitation,
            this.tSBtnStopAgitation,
            this.toolStripSeparator4,
            this.tSBtnColorantLog});
            this.tS.Location = new System.Drawing.Point(3, 67);
            this.tS.Name = "tS";
            this.tS.Padding = new System.Windows.Forms.Padding(0);
            this.tS.Size = new System.Drawing.Size(794, 60);
            this.tS.TabIndex = 1;
            this.tS.Text = "toolStrip1";
            // 
            // tSBtnRefill
            // 
            this.tSBtnRefill.AutoSize = false;
            this.tSBtnRefill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnRefill.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnRefill.Image")));
            this.tSBtnRefill.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnRefill.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnRefill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnRefill.Name = "tSBtnRefill";
            this.tSBtnRefill.Size = new System.Drawing.Size(100, 55);
            this.tSBtnRefill.Text = "添加色浆";
            this.tSBtnRefill.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnRefill.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnRefill.Click += new System.EventHandler(this.tSBRefill_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 60);
            // 
            // tSBtnPurge
            // 
            this.tSBtnPurge.AutoSize = false;
            this.tSBtnPurge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnPurge.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnPurge.Image")));
            this.tSBtnPurge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnPurge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnPurge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnPurge.Name = "tSBtnPurge";
            this.tSBtnPurge.Size = new System.Drawing.Size(100, 56);
            this.tSBtnPurge.Text = "清洗";
            this.tSBtnPurge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnPurge.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnPurge.Click += new System.EventHandler(this.tSBPurge_Click);
            // 
            // tSBtnSmartPurge
            // 
            this.tSBtnSmartPurge.AutoSize = false;
            this.tSBtnSmartPurge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnSmartPurge.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnSmartPurge.Image")));
            this.tSBtnSmartPurge.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnSmartPurge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnSmartPurge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnSmartPurge.Name = "tSBtnSmartPurge";
            this.tSBtnSmartPurge.Size = new System.Drawing.Size(100, 56);
            this.tSBtnSmartPurge.Text = "小清洗";
            this.tSBtnSmartPurge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnSmartPurge.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnSmartPurge.Click += new System.EventHandler(this.tSBSmartPurge_Click);
            // 
            // tSBtnPurgeAll
            // 
            this.tSBtnPurgeAll.AutoSize = false;
            this.tSBtnPurgeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnPurgeAll.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnPurgeAll.Image")));
            this.tSBtnPurgeAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnPurgeAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnPurgeAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnPurgeAll.Name = "tSBtnPurgeAll";
            this.tSBtnPurgeAll.Size = new System.Drawing.Size(100, 56);
            this.tSBtnPurgeAll.Text = "大清洗";
            this.tSBtnPurgeAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnPurgeAll.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnPurgeAll.Click += new System.EventHandler(this.tSBPurgeAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 60);
            // 
            // tSBtnClean
            // 
            this.tSBtnClean.AutoSize = false;
            this.tSBtnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnClean.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnClean.Image")));
            this.tSBtnClean.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnClean.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnClean.Name = "tSBtnClean";
            this.tSBtnClean.Size = new System.Drawing.Size(100, 56);
            this.tSBtnClean.Text = "清洁";
            this.tSBtnClean.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnClean.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnClean.Click += new System.EventHandler(this.tSBtnClean_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 60);
            // 
            // tSBtnStartAgitation
            // 
            this.tSBtnStartAgitation.AutoSize = false;
            this.tSBtnStartAgitation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tSBtnStartAgitation.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnStartAgitation.Image")));
            this.tSBtnStartAgitation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnStartAgitation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnStartAgitation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnStartAgitation.Name = "tSBtnStartAgitation";
            this.tSBtnStartAgitation.Size = new System.Drawing.Size(100, 56);
            this.tSBtnStartAgitation.Text = "开始搅拌";
            this.tSBtnStartAgitation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnStartAgitation.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnStartAgitation.Click += new System.EventHandler(this.TSMIStartAgitation_Click);
            // 
            // tSBtnStopAgitation
            // 
            this.tSBtnStopAgitation.AutoSize = false;
            this.tSBtnStopAgitation.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnStopAgitation.Image")));
            this.tSBtnStopAgitation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnStopAgitation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnStopAgitation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnStopAgitation.Name = "tSBtnStopAgitation";
            this.tSBtnStopAgitation.Size = new System.Drawing.Size(100, 56);
            this.tSBtnStopAgitation.Text = "停止搅拌";
            this.tSBtnStopAgitation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnStopAgitation.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnStopAgitation.Click += new System.EventHandler(this.TSMIStopAgitation_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // tSBtnColorantLog
            // 
            this.tSBtnColorantLog.AutoSize = false;
            this.tSBtnColorantLog.Image = ((System.Drawing.Image)(resources.GetObject("tSBtnColorantLog.Image")));
            this.tSBtnColorantLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tSBtnColorantLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSBtnColorantLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtnColorantLog.Name = "tSBtnColorantLog";
            this.tSBtnColorantLog.Size = new System.Drawing.Size(100, 56);
            this.tSBtnColorantLog.Text = "色浆日志";
            this.tSBtnColorantLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tSBtnColorantLog.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tSBtnColorantLog.Click += new System.EventHandler(this.tSBtnColorantLog_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.Transparent;
            this.btnHide.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnHide.BackImage")));
            this.btnHide.ButtonText = "隐　藏";
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHide.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHide.ForeColor = System.Drawing.Color.Black;
            this.btnHide.GlowColor = System.Drawing.Color.Green;
            this.btnHide.HighlightColor = System.Drawing.Color.DodgerBlue;
            this.btnHide.ImageMargin = 8;
            this.btnHide.Location = new System.Drawing.Point(614, 4);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(120, 32);
            this.btnHide.TabIndex = 3;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tlpBarrels);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 127);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel1.Size = new System.Drawing.Size(794, 308);
            this.panel1.TabIndex = 8;
            // 
            // tlpBarrels
            // 
            this.tlpBarrels.AutoScroll = true;
            this.tlpBarrels.BackColor = System.Drawing.Color.Transparent;
            this.tlpBarrels.ColumnCount = 1;
            this.tlpBarrels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarrels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBarrels.Location = new System.Drawing.Point(0, 20);
            this.tlpBarrels.Name = "tlpBarrels";
            this.tlpBarrels.Padding = new System.Windows.Forms.Padding(6, 4, 6, 2);
            this.tlpBarrels.RowCount = 1;
            this.tlpBarrels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBarrels.Size = new System.Drawing.Size(790, 284);
            this.tlpBarrels.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMICMSRefill,
            this.tSMICMSPurge,
            this.tSMIMSBackflow,
            this.tSMIMSAgitation});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 92);
            // 
            // tSMICMSRefill
            // 
            this.tSMICMSRefill.Name = "tSMICMSRefill";
            this.tSMICMSRefill.Size = new System.Drawing.Size(99, 22);
            this.tSMICMSRefill.Text = "添加色浆";
            this.tSMICMSRefill.Click += new System.EventHandler(this.tSMICMSRefill_Click);
            // 
            // tSMICMSPurge
            // 
            this.tSMICMSPurge.Name = "tSMICMSPurge";
            this.tSMICMSPurge.Size = new System.Drawing.Size(99, 22);
            this.tSMICMSPurge.Text = "清洗喷嘴";
            this.tSMICMSPurge.Click += new System.EventHandler(this.tSBPurge_Click);
            // 
            // tSMIMSBackflow
            // 
            this.tSMIMSBackflow.Name = "tSMIMSBackflow";
            this.tSMIMSBackflow.Size = new System.Drawing.Size(99, 22);
            this.tSMIMSBackflow.Text = "回流";
            this.tSMIMSBackflow.Click += new System.EventHandler(this.tSMIMSBackflow_Click);
            // 
            // tSMIMSAgitation
            // 
            this.tSMIMSAgitation.Name = "tSMIMSAgitation";
            this.tSMIMSAgitation.Size = new System.Drawing.Size(99, 22);
            this.tSMIMSAgitation.Text = "搅拌";
            this.tSMIMSAgitation.Click += new System.EventHandler(this.tSMIMSAgitation_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnHide);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 437);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 4, 60, 4);
            this.panel2.Size = new System.Drawing.Size(794, 40);
            this.panel2.TabIndex = 11;
            // 
            // FrmMaintenance
            // 
            this.AllowResize = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tS);
            this.Controls.Add(this.mS);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mS;
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "FrmMaintenance";
            this.RectBackLight = new System.Drawing.Rectangle(6, 24, 8, 60);
            this.Text = "Dispenser Maintenance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintenance_FormClosing);
            this.Load += new System.EventHandler(this.FrmMaintenance_Load);
            this.Controls.SetChildIndex(this.mS, 0);
            this.Controls.SetChildIndex(this.tS, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.btnLogonOff, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.mS.ResumeLayout(false);
            this.mS.PerformLayout();
            this.tS.ResumeLayout(false);
            this.tS.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
