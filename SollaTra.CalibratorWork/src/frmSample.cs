/*
 * Runs a calibration or an accuracy-validation sampling run for one channel and shows each
 * dispensed sample as a row in the list. The caller sets the calibrator, driver, channel, density,
 * point tables and mode through the setters, and the calibrator and driver must be set before the
 * form loads, because Load subscribes to their events. Start copies ParameterConfig flags onto the
 * calibrator and starts the run. Progress and done events may arrive off the UI thread, so they go
 * through Invoke wrappers that add rows, move the progress bar and switch buttons. isScusess
 * blocks closing while a run is active, and OK writes the calibration table and feedback file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SollaTra.Drivers;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;
using SollaTra.Language;

namespace SollaTra.CalibratorWork
{
    public partial class frmSample : Form
    {
        /// <summary>
        /// Delegate types for the Invoke wrappers below, which marshal control updates from event
        /// threads onto the form's own thread.
        /// </summary>
        public delegate void EnabledBT();
        public delegate void UpdatePrss(int press);
        public delegate void UpdateViewlist(string item, string[] items);
        public delegate void MessageShow(string msg);
        public delegate void dtEnabledBTOK(bool enabled);
        public delegate void dtEnabledBTCacel(bool enabled);
        public delegate void dtEnabledBTStart(bool enabled);
        public delegate void dtEnabledBTAbort(bool enabled);
        public delegate void dtEnabledBTExport(bool enabled);
        public delegate void dtEanbledDel(bool enabled);
        public delegate void dtEnabledBTValidate(bool enabled);

        /// <summary>
        /// Stays true while no run is active. Start, every progress event and a re-test set it
        /// false, and each terminal path in calibrator_SamplingDone sets it true again. FormClosing
        /// refuses to close while it is false.
        /// </summary>
        bool isScusess = true;
        private DispenserDriver driver;
        private Calibrator calibrator;
        private string channelId;
        private string componentId;
        private float componentDensity;
        private frmCanState frmCanState;
        private ChannelContorls channels;
        //校准的配方
        private string profile;
        //校准要称的点数量
        private int count;
        /// <summary>
        /// 记录每个step的个数
        /// </summary>
        private Hashtable degreeCount;
        /// <summary>
        /// Holds the target-volume text (list column 2) of each row flagged red, with a value of 1.
        /// Contains() keeps each target at most once, however many of its samples exceed the
        /// threshold. ReStartReadStep copies this set to the calibrator as the steps to measure
        /// again.
        /// </summary>
        private Hashtable htRedStep = new Hashtable();
        /// <summary>
        /// Maps a target volume, boxed as float, to the threshold that the row's dev(%) is compared
        /// against in InsertItem. Lookups use float.Parse of the row's target text, so the keys
        /// must be float values equal to that.
        /// </summary>
        private Hashtable htPoints = new Hashtable();
        private OperatorMode opm;//判断是哪种模式：标定？准确性测试
        /// <summary>
        /// Assigned only in btStart_Click and ReStartReadStep. InsertItem and
        /// calibrator_SamplingProgress read DecimalDigits and the red flags from it, so they depend
        /// on one of those having run first.
        /// </summary>
        private ParameterConfig pcf;        

        public frmSample()
        {
            InitializeComponent();
        }

        public OperatorMode Opm
        {
            get { return opm; }
            set { opm = value; }
        }
        /// <summary>
        /// Must be set before the form loads, because frmSample_Load subscribes to DialogShow and
        /// DialogClose on it.
        /// </summary>
        public DispenserDriver Driver
        {
            set
            {
                this.driver = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads. Every sampling, deletion, export-detail and save
        /// action goes through this instance.
        /// </summary>
        public Calibrator CalibratorSample
        {
            set
            {
                this.calibrator = value;
            }
        }

        /// <summary>
        /// Builds a six-column row: Text is the sample id, followed by the five strings from
        /// calibrator_SamplingProgress (steps, target, dispensed, dev ml, dev %). It flags the row
        /// red when the target's threshold is below the row's dev %. For example, target 10 with
        /// dev 2 and htPoints[10f] = 1.5 gives 1.5 &lt; 2, so the row is flagged and "10" goes into
        /// htRedStep.
        /// </summary>
        private void InsertItem(string value, string[] subItems)
        {
            try
            {
                ListViewItem item = new ListViewItem();
                item.UseItemStyleForSubItems = false;
                item.Text = value;
                item.SubItems.AddRange(subItems);
                int count = item.SubItems.Count;
                // Reads the last sub-item, which is the dev(%) value, not the dispensed volume.
                float akgWeight = float.Parse(item.SubItems[count - 1].Text.Trim());
                // If htPoints has no entry for this target, the lookup returns null and ToString
                // throws. The catch then shows the message and the row is never added.
                if (float.Parse(htPoints[float.Parse(item.SubItems[2].Text)].ToString()) < akgWeight)//如果理论点overdose,则把相应的行设置为红色
                {
                    // Colouring depends on the mode's own config switch, but the target is
                    // recorded in htRedStep whatever that switch is set to.
                    if (this.opm == OperatorMode.CalibratorMode)
                    {
                        if (pcf.CalibratorRed == 1)
                        {
                            item.SubItems[count - 1].ForeColor = Color.Red;
                        }
                    }
                    else if (pcf.AccuracyRed == 1)
                    {
                        item.SubItems[count - 1].ForeColor = Color.Red;
                    }

                    if (!htRedStep.Contains(item.SubItems[2].Text.Trim()))
                    {
                        htRedStep.Add(item.SubItems[2].Text.Trim(), 1);
                    }
                }
                listView1.Items.Add(item);
                // Scrolls so the newest sample stays in view while a run adds rows.
                listView1.Items[listView1.Items.Count - 1].EnsureVisible();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void BTEnabled()
        {
            btStart.Enabled = true;
            btOk.Enabled = true;
            btCancel.Enabled = true;
        }

        private void UpdateProgress(int press)
        {
            progressBar1.Value = press;
        }

        private void ShowDialog(string msg)
        {
            MessageBox.Show(msg);
        }

        private void btEnabledOk(bool enabled)
        {
            this.btOk.Enabled = enabled;
        }

        private void btEnabledCancel(bool enabled)
        {
            this.btCancel.Enabled = enabled;
        }

        private void btEnabledStart(bool enabled)
        {
            this.btStart.Enabled = enabled;
        }

        private void btEnabledAbourt(bool enabled)
        {
            this.btAbort.Enabled = enabled;
        }

        private void btEnabledExport(bool enalbed)
        {
            this.BtnExport.Enabled = enalbed;
        }

        private void btEabledDel(bool enalbed)
        {
            this.delToolStripMenuItem.Enabled = enalbed;
            deleteSamePointToolStripMenuItem.Enabled = enalbed;

        }

        private void btEanbledValidate(bool enabled)
        {
            btnValidateDetails.Enabled = enabled;
        }

        /// <summary>
        /// Each Update… wrapper checks InvokeRequired. When called from a non-UI thread, it runs
        /// the matching setter through Invoke, which blocks the caller until the control is
        /// changed.
        /// </summary>
        private void Updatebtok(bool enabled)
        {
            if (this.btOk.InvokeRequired)
            {
                dtEnabledBTOK load = new dtEnabledBTOK(btEnabledOk);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEnabledOk(enabled);
        }

        private void Updatebtcancel(bool enabled)
        {
            if (this.btCancel.InvokeRequired)
            {
                dtEnabledBTCacel load = new dtEnabledBTCacel(btEnabledCancel);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEnabledCancel(enabled);
        }

        private void UpdatebtAbort(bool enabled)
        {
            if (this.btCancel.InvokeRequired)
            {
                dtEnabledBTAbort load = new dtEnabledBTAbort(btEnabledAbourt);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEnabledAbourt(enabled);
        }

        private void Updatebtstart(bool enabled)
        {
            if (this.btStart.InvokeRequired)
            {
                dtEnabledBTStart load = new dtEnabledBTStart(btEnabledStart);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEnabledStart(enabled);
        }

        private void Updatebtexport(bool enabled)
        {
            if (BtnExport.InvokeRequired)
            {
                dtEnabledBTExport load = new dtEnabledBTExport(btEnabledExport);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEnabledExport(enabled);
        }

        /// <summary>
        /// Checks the form's InvokeRequired because menu items are not controls and have no
        /// InvokeRequired of their own.
        /// </summary>
        private void UpdatebtDel(bool enabled)
        {
            if (this.InvokeRequired)
            {
                dtEanbledDel load = new dtEanbledDel(btEabledDel);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEabledDel(enabled);
        }

        private void UpdatebtValidateDetails(bool enabled)
        {
            if (this.InvokeRequired)
            {
                dtEnabledBTValidate load = new dtEnabledBTValidate(btEanbledValidate);
                this.Invoke(load, new object[] { enabled });
            }
            else
                btEanbledValidate(enabled);
        }

        private void UIShowMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                MessageShow load = new MessageShow(ShowDialog);
                this.Invoke(load, new object[] { msg });
            }
            else
                ShowDialog(msg);
        }

        /// <summary>
        /// Called from calibrator_SamplingProgress. Rows are inserted on the UI thread, in the
        /// order the progress events arrive.
        /// </summary>
        private void UpdateView(string value, string[] subItems)
        {
            if (listView1.InvokeRequired)
            {
                UpdateViewlist load = new UpdateViewlist(InsertItem);
                this.Invoke(load, new object[] { value, subItems });
            }
            else
                InsertItem(value, subItems);
        }

        private void UpdateProgressBar(int press)
        {
            if (progressBar1.InvokeRequired)
            {
                UpdatePrss load = new UpdatePrss(UpdateProgress);
                this.Invoke(load, new object[] { press });
            }
            else
                UpdateProgress(press);
        }

        /// <summary>
        /// Marshals itself onto the UI thread, then prepares the form for a re-test run. The bar
        /// maximum becomes the total sample count of only the red targets. For example, red targets
        /// "10" and "50" with degreeCount entries 3 and 2 give a maximum of 5. The list is cleared
        /// and only Abort stays enabled.
        /// </summary>
        private void ReUpdateProgressBar(int press)
        {
            if (progressBar1.InvokeRequired)
            {
                UpdatePrss load = new UpdatePrss(ReUpdateProgressBar);
                this.Invoke(load, new object[] { press });
            }
            else
            {
                int number = 0;
                foreach (DictionaryEntry de in htRedStep)
                {
                    // degreeCount keys are floats, so the stored target text is parsed back to
                    // float for the lookup. Targets missing from degreeCount add nothing to the
                    // count.
                    if (degreeCount.Contains(float.Parse(de.Key.ToString())))
                        number += int.Parse(degreeCount[float.Parse(de.Key.ToString())].ToString());
                }
                UpdateProgress(press);
                progressBar1.Value = 0;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = number;
                progressBar1.Refresh();
                listView1.Items.Clear();
                btStart.Enabled = false;
                btOk.Enabled = false;
                btCancel.Enabled = false;
                btAbort.Enabled = true;
                BtnExport.Enabled = false;
                // Marks the run active again so the form cannot be closed during the re-test.
                isScusess = false;
                delToolStripMenuItem.Enabled = false;
                deleteSamePointToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Subscribes to the calibrator and driver events and creates the single frmCanState reused
        /// by every driver dialog. OK stays disabled until a calibration run ends successfully.
        /// </summary>
        private void frmSample_Load(object sender, EventArgs e)
        {
            this.calibrator.SamplingProgress += new SamplingProgressEvent(calibrator_SamplingProgress);
            this.calibrator.SamplingDone += new SamplingDoneEvent(calibrator_SamplingDone);

            this.driver.DialogShow += new DialogShowEvent(driver_DialogShow);
            this.driver.DialogClose += new DialogCloseEvent(driver_DialogClose);

            this.frmCanState = new frmCanState();

            this.btOk.Enabled = false;
        }

        /// <summary>
        /// Ends the modal dialog opened in driver_DialogShow, which unblocks that call.
        /// </summary>
        void driver_DialogClose(object sender, DialogCloseEventArgs e)
        {
            if (this.frmCanState == null) return;

            this.frmCanState.Close();
        }

        /// <summary>
        /// ShowDialog blocks this handler until driver_DialogClose closes the form. A form shown
        /// with ShowDialog is hidden rather than disposed on Close, so the same instance can be
        /// shown again.
        /// </summary>
        void driver_DialogShow(object sender, DialogShowEventArgs e)
        {
            this.frmCanState.CanStateText = e.MsgText;
            this.frmCanState.ShowDialog();
        }

        /// <summary>
        /// 成功后：①标定  ②红色点再测一次 两个按钮
        ///         准确性测试   按钮一样
        /// </summary>
        private void calibrator_SamplingDone(object sender, DoneEventArgs e)
        {
            // Validation mode never enables OK. Details is enabled only after a validation run
            // that returns ResultCode 0.
            if (this.opm == OperatorMode.ValidateMode)
            {
                if (e.ResultCode != 0)
                {
                    this.isScusess = true;
                    this.UpdatebtAbort(false);
                    this.Updatebtcancel(true);
                    this.Updatebtok(false);
                    this.Updatebtstart(true);
                    this.Updatebtexport(true);
                    this.UpdatebtDel(true);
                    UpdatebtValidateDetails(false);
                    calibrator.CloseScale();
                    this.UIShowMsg(e.ErrorText);
                }
                else
                {
                    this.Updatebtcancel(true);
                    this.Updatebtok(false);
                    this.Updatebtstart(true);
                    this.UpdatebtAbort(false);
                    this.Updatebtexport(true);
                    this.UpdatebtDel(true);
                    UpdatebtValidateDetails(true);
                    calibrator.CloseScale();
                    this.isScusess = true;
                }
            }
            else
            {
                // Any non-zero ResultCode counts as a failed run. The buttons are restored, OK
                // stays disabled, the scale is closed and the error text is shown.
                if (e.ResultCode != 0)//error
                {
                    this.isScusess = true;
                    this.UpdatebtAbort(false);
                    this.Updatebtcancel(true);
                    this.Updatebtok(false);
                    this.Updatebtstart(true);
                    this.Updatebtexport(true);
                    this.UpdatebtDel(true);
                    calibrator.CloseScale();
                    this.UIShowMsg(e.ErrorText);
                }
                else//成功后：①标定  ②红色点再测一次 两个按钮
                {
                    DialogResult result = DialogResult.No;
                    // A re-test is offered only if at least one target was flagged red and the
                    // CalibratorRed setting is 1. Otherwise result stays No and the run finishes
                    // normally.
                    if (htRedStep.Count != 0)
                    {
                        if (pcf.CalibratorRed == 1)
                            result = MessageBox.Show("Do you want to test the red items again?", "Hint info", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (result == DialogResult.Yes)
                    {
                        // The scale is not closed on this path because ReStartReadStep starts
                        // another sampling run right away.
                        ReStartReadStep();
                    }
                    else
                    {
                        //不再测的情况
                        this.Updatebtcancel(true);
                        // OK is enabled only here, after a successful calibration run that is not
                        // re-tested.
                        this.Updatebtok(true);
                        this.Updatebtstart(true);
                        this.UpdatebtAbort(false);
                        this.Updatebtexport(true);
                        this.UpdatebtDel(true);
                        calibrator.CloseScale();
                        this.isScusess = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns one sample report into five column strings. For example, requested 10 and
        /// dispensed 9.8 give dev(ml) 0.2 and dev% 2, each rounded to DecimalDigits. dev(ml) is
        /// target minus dispensed, so a positive value means less than the target was delivered.
        /// </summary>
        private void calibrator_SamplingProgress(object sender, SamplingProgressEventArgs e)
        {
            string[] strItems = new string[5];
            strItems[0] = e.DispenseUnits.ToString();
            strItems[1] = e.RequestedAmount.ToString().Trim();
            strItems[2] = (Math.Round(e.DispensedAmount, pcf.DecimalDigits)).ToString();

            double akg = e.RequestedAmount - e.DispensedAmount;
            akg = Math.Round(akg, pcf.DecimalDigits);
            strItems[3] = akg.ToString();

            // This is floating-point division, so a zero requested amount gives a non-finite
            // percentage rather than an exception.
            double dev = (Math.Abs(e.RequestedAmount - e.DispensedAmount) / e.RequestedAmount) * 100;
            dev = Math.Round(dev, pcf.DecimalDigits);
            strItems[4] = dev.ToString();

            this.UpdateView(e.SampleId.ToString(), strItems);

            this.UpdateProgressBar(e.Progress);
            // Each sample marks the run as active, so closing stays blocked until the done event.
            this.isScusess = false;
        }

        /// <summary>
        /// Re-reads the config and re-applies tare, then hands the red targets to the calibrator as
        /// the steps to re-read. htRedStep is cleared after the copy so that the re-test run
        /// collects a fresh set of red targets.
        /// </summary>
        private void ReStartReadStep()
        {
            try
            {
                pcf = ParameterConfig.Instance;
                pcf.GetParametersConfig();
                // A capacity of 0 stops the re-test before any UI state or step table is changed.
                if (pcf.CanCapacity == 0)
                {
                    MessageBox.Show("Please set container capacity");
                    return;
                }
                if (pcf.IsTare == 1)
                {
                    calibrator.IsTare = true;
                }
                else
                {
                    calibrator.IsTare = false;
                }
                this.ReUpdateProgressBar(0);
                calibrator.HtReReadStep.Clear();
                foreach (DictionaryEntry de in htRedStep)
                {
                    calibrator.HtReReadStep.Add(de.Key, de.Value);
                }
                htRedStep.Clear();
                // Uses the density shown in the label, so ComponentDensity must have been set
                // before a run starts.
                calibrator.ReStartSampling(this.channelId, double.Parse(this.lbDensity.Text));
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Both branches differ only in calling StartValidate or StartSampling. Each reloads the
        /// configuration, refuses to start when CanCapacity is 0, copies the moisturizing and tare
        /// flags onto the calibrator, resets the bar to count and clears the list before starting.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.opm == OperatorMode.ValidateMode)
                {
                    pcf = ParameterConfig.Instance;
                    pcf.GetParametersConfig();
                    if (pcf.CanCapacity == 0)
                    {
                        MessageBox.Show("Please set container capacity");
                        return;
                    }
                    else if (pcf.MoisturizingControl == 1)
                    {
                        calibrator.MoisturizingControl = true;
                    }
                    else
                    {
                        calibrator.MoisturizingControl = false;
                    }

                    if (pcf.MoisturizingOpenState == 1)
                    {
                        calibrator.MoisturizingOpenState = true;
                    }
                    else
                    {
                        calibrator.MoisturizingOpenState = false;
                    }

                    if (pcf.IsTare == 1)
                    {
                        calibrator.IsTare = true;
                    }
                    else
                    {
                        calibrator.IsTare = false;
                    }

                    this.progressBar1.Value = 0;
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = this.count;
                    this.progressBar1.Refresh();
                    this.listView1.Items.Clear();


                    // The buttons are locked only after StartValidate returns. If the call throws,
                    // the catch shows the error and the buttons keep their earlier state.
                    this.calibrator.StartValidate(this.channelId, double.Parse(this.lbDensity.Text));
                    this.delToolStripMenuItem.Enabled = false;
                    this.deleteSamePointToolStripMenuItem.Enabled = false;
                    this.btStart.Enabled = false;
                    this.btOk.Enabled = false;
                    this.btCancel.Enabled = false;
                    this.btAbort.Enabled = true;
                    this.BtnExport.Enabled = false;
                    isScusess = false;
                }
                else
                {
                    pcf = ParameterConfig.Instance;
                    pcf.GetParametersConfig();
                    if (pcf.CanCapacity == 0)
                    {
                        MessageBox.Show("Please set container capacity");
                        return;
                    }
                    else if (pcf.MoisturizingControl == 1)
                    {
                        calibrator.MoisturizingControl = true;
                    }
                    else
                    {
                        calibrator.MoisturizingControl = false;
                    }

                    if (pcf.MoisturizingOpenState == 1)
                    {
                        calibrator.MoisturizingOpenState = true;
                    }
                    else
                    {
                        calibrator.MoisturizingOpenState = false;
                    }
                    if (pcf.IsTare == 1)
                    {
                        calibrator.IsTare = true;
                    }
                    else
                    {
                        calibrator.IsTare = false;
                    }
                    this.progressBar1.Value = 0;
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = this.count;
                    this.progressBar1.Refresh();
                    this.listView1.Items.Clear();
                    // The same ordering applies here: the buttons lock only once StartSampling has
                    // returned without throwing.
                    this.calibrator.StartSampling(this.channelId, double.Parse(this.lbDensity.Text));
                    this.delToolStripMenuItem.Enabled = false;
                    this.deleteSamePointToolStripMenuItem.Enabled = false;
                    this.btStart.Enabled = false;
                    this.btOk.Enabled = false;
                    this.btCancel.Enabled = false;
                    this.btAbort.Enabled = true;
                    this.BtnExport.Enabled = false;
                    isScusess = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Stores the id used for every calibrator call and shows it in the Base Info box.
        /// </summary>
        public string ChannelId
        {
            set
            {
                this.channelId = value;
                this.lbChannelId.Text = value;
            }
        }

        public string ComponentId
        {
            set
            {
                this.componentId = value;
                this.lbComponentId.Text = value;
            }
        }

        /// <summary>
        /// The label text is later parsed back with double.Parse in the same culture, which is the
        /// density value passed to the calibrator.
        /// </summary>
        public float ComponentDensity
        {
            set
            {
                this.componentDensity = value;
                this.lbDensity.Text = value.ToString();
            }
        }

        /// <summary>
        /// Changes no button state and ignores any exception from AbortSampling. The buttons and
        /// isScusess are reset only in calibrator_SamplingDone.
        /// </summary>
        private void btAbort_Click(object sender, EventArgs e)
        {
            try
            {
                this.calibrator.AbortSampling();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 这个是标定页面的OK按钮
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                htRedStep.Clear();
                // Takes the last path segment of the calibrator file and keeps the part before its
                // first dot. For example, "…\\Recipe.cal" becomes "Recipe", and the feedback goes
                // to DispenserPath\\Recipe\\Channel<id>_<yyyyMMddHHmmss>.fck.
                string ss = calibrator.Calibratorfile.Substring(calibrator.Calibratorfile.LastIndexOf("\\") + 1);
                string name = ss;
                string[] temp = name.Split('.');
                string calibratorFile = ConfigurationMain.DispenserPath + "\\" + temp[0] + "\\Channel" + channelId.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".fck";

                // The channel controls are copied and the feedback file is written only after the
                // table write returns true. On false, the form stays open and nothing is saved.
                if (calibrator.WriteCalibrationTable(channelId))
                {
                    channels = calibrator.channelsReturn;
                    calibrator.SaveFeedbackToFile(channelId, calibratorFile);

                    // Closing succeeds here because OK is enabled only after a done event has set
                    // isScusess to true.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Calibrator Data error, can't save");
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.TargetSite.ToString() + "\r\n" + exp.Message);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // FormClosing still applies, so the close is refused while a run is active.
            if (MessageBox.Show("Cancel all operations and close the window?", "Hint Info", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                this.Close();
        }

        public string Profile
        {
            set
            {
                this.profile = value;
            }
        }

        /// <summary>
        /// 保存每一步的天平值，看是否有红的，确定是否要再测一次
        /// </summary>
        public Hashtable HTPoint
        {
            set
            {
                htPoints = value;
            }
        }
        
        private void frmSample_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Vetoes any close, including the title-bar close, while isScusess is false.
            if (!isScusess)
                e.Cancel = true;
        }

        /// <summary>
        /// Also sets the bar maximum right away. btStart_Click resets the maximum to this same
        /// count before every run.
        /// </summary>
        public int CalibratorCount
        {
            set
            {
                this.count = value;
                this.progressBar1.Maximum = value;
            }
        }
        /// <summary>
        /// Maps a target volume, boxed as float, to the number of samples taken at that target. It
        /// is used only to size the progress bar for a red-point re-test.
        /// </summary>
        public Hashtable DegreeCount
        {
            get { return degreeCount; }
            set { degreeCount = value; }
        }

        /// <summary>
        /// Holds the channel controls returned by the calibrator after a successful OK, or whatever
        /// the caller set. The details dialog receives this value.
        /// </summary>
        public SollaTra.Systems.Configuration.ChannelContorls Channels
        {
            get { return channels; }
            set
            {
                channels = value;
            }
        }

        /// <summary>
        /// Removes the handlers added in Load. A delegate built on the same method and target
        /// matches the one subscribed earlier, so the calibrator and driver stop calling into the
        /// closed form.
        /// </summary>
        private void frmSample_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.calibrator.SamplingProgress -= new SamplingProgressEvent(calibrator_SamplingProgress);
            this.calibrator.SamplingDone -= new SamplingDoneEvent(calibrator_SamplingDone);

            this.driver.DialogShow -= new DialogShowEvent(driver_DialogShow);
            this.driver.DialogClose -= new DialogCloseEvent(driver_DialogClose);
        }

        /// <summary>
        /// Returns a header row followed by one six-field row per list item, in display order. It
        /// reads sub-items 1 to 5, so every row must have the six columns that InsertItem builds.
        /// </summary>
        private List<string[]> PrepareCSVData()
        {
            int cols = 6;
            List<string[]> ls = new List<string[]>();

            string[] itemstitle = { "SamleID", "Steps", "Target Volume(ml)", "Last Volume(ml)", "Dev(ml)", "Dev%" };
            ls.Add(itemstitle);

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string[] temp = new string[cols];
                temp[0] = listView1.Items[i].Text;
                temp[1] = listView1.Items[i].SubItems[1].Text;
                temp[2] = listView1.Items[i].SubItems[2].Text;
                temp[3] = listView1.Items[i].SubItems[3].Text;
                temp[4] = listView1.Items[i].SubItems[4].Text;
                temp[5] = listView1.Items[i].SubItems[5].Text;

                ls.Add(temp);
            }
            return ls;
        }

        /// <summary>
        /// 写到CSV文件
        /// </summary>
        /// <param name="filePathName">csv FilePath</param>
        /// <param name="append">覆盖还是追加</param>
        /// <param name="ls">数组列表</param>
        public void WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            // The append flag chooses whether to add to the file or overwrite it. Fields are
            // joined without quoting, so a field containing the separator would split across
            // columns.
            StreamWriter sw = new StreamWriter(filePathName, append, Encoding.Default);
            // Uses the culture's list separator. If it equals the decimal separator, a comma is
            // used instead.
            string sep = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            if (sep.CompareTo(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) == 0)
                sep = ",";
            foreach (string[] str in ls)
            {
                sw.WriteLine(string.Join(sep, str));
            }
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// CSV:
        /// 导出所有的记录
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list stops the export before the save dialog opens.
                if (this.listView1.Items.Count <= 0)
                {
                    MessageBox.Show("No calibration data");
                    return;
                }
                SaveCSVDialog.Filter = "CSV files (*.csv)|*.csv";
                if (SaveCSVDialog.ShowDialog() == DialogResult.OK)
                {

                    string exportFile = SaveCSVDialog.FileName.Trim().ToString();
                    // Appends ".csv" unless the text after the last dot is "csv" in any case. For
                    // example, "report" has no dot, so the whole name is compared, giving
                    // "report.csv", and "data.txt" becomes "data.txt.csv".
                    if (exportFile.Substring(exportFile.LastIndexOf('.') + 1).ToUpper() != "CSV")
                        exportFile = SaveCSVDialog.FileName.Trim().Trim() + ".csv";
                    WriteCSV(exportFile, false, PrepareCSVData());
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// 表上一行一行记录删除
        /// </summary>
        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("Please select Item", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (DialogResult.Yes == MessageBox.Show("Are you sure to delete", "Hint info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Sample id and steps must be integer text. The weight passed to the
                    // calibrator comes from column 3, the dispensed (last) volume.
                    int sampleID = int.Parse(listView1.SelectedItems[0].SubItems[0].Text.Trim());
                    int degree = int.Parse(listView1.SelectedItems[0].SubItems[1].Text.Trim());//streps
                    double weight = double.Parse(listView1.SelectedItems[0].SubItems[3].Text.Trim());//last volume
                    // The row is removed from the list before the calibrator deletes its sample.
                    listView1.SelectedItems[0].Remove();
                    calibrator.DeleteSample(channelId, sampleID, degree, weight);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// 这个是准确性确认中的详细按钮
        /// </summary>
        private void btnValidateDetails_Click(object sender, EventArgs e)
        {
            try
            {
                FrmValidateDetails validate = new FrmValidateDetails();
                validate.ItemDetails = calibrator.LItemsDetails;
                validate.ChannelID = channelId;
                validate.ComponentID = componentId;
                validate.ChannelControlsDetail = channels;
                validate.ShowDialog();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void deleteSamePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("Please select Item", "Hint info", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (DialogResult.Yes == MessageBox.Show("Are you sure to delete all of the same point", "Hint info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // All rows with the same Steps value are removed.
                    int step = int.Parse(listView1.SelectedItems[0].SubItems[1].Text.Trim());
                    listView1.SelectedItems[0].Remove();
                    // The calibrator drops every sample at this step; the loop below then removes
                    // the matching rows from the list.
                    calibrator.DeleteAllSamePoint(step);

                    //删除全部
                    int goon;
                    // Each pass scans from the top, removes the first matching row and restarts.
                    // goon counts the non-matching rows in the current pass, and the loop ends
                    // when a full pass matches none. For example, rows [7,5] with step 5 remove 5
                    // in the first pass, then a pass over [7] gives goon 1 = Count, so the loop
                    // stops. An empty list stops at once.
                    do
                    {
                        goon = 0;
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Matches on exact text, so a row matches only if its steps column
                            // equals step.ToString().
                            if (listView1.Items[i].SubItems[1].Text.Trim().Equals (step.ToString ()))
                            {
                                listView1.Items[i].Remove();
                                goon = 0;
                                break;
                            }
                            else
                            {
                                goon++;
                            }
                        }
                    } while (listView1.Items.Count != goon);
                    goon = 0;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Sets control visibility by mode once the form is visible. Only validation mode shows
        /// Details, kept disabled until a successful run, and hides Export. Every other mode value
        /// shows Export and hides Details.
        /// </summary>
        private void frmSample_Shown(object sender, EventArgs e)
        {
            //开始的时候，控件可用性控制
            if (this.opm == OperatorMode.CalibratorMode)//标定
            {
                btnValidateDetails.Visible = false;
                BtnExport.Visible = true;
                contextMenuStripDel.Enabled = true;
            }
            else if (this.opm == OperatorMode.ValidateMode)//准确性确认
            {
                btnValidateDetails.Visible = true;
                BtnExport.Visible = false;
                contextMenuStripDel.Enabled = true;
                btnValidateDetails.Enabled = false;
            }
            else//准确性验证
            {
                btnValidateDetails.Visible = false;
                BtnExport.Visible = true;
                contextMenuStripDel.Enabled = true;
            }
        }
         
    }
}
