using System;
using System.IO;
using System.Windows.Forms;
using SollaTra.DispenseInter;

namespace DispenseInterHost
{
    /// <summary>
    /// The tinting program's side of DispenseInter: it starts the dispenser with a driver file,
    /// waits for the initialize-done event, sends one formula as a tint job, opens the job-status
    /// and maintenance windows, runs purges and shuts the dispenser down.
    /// </summary>
    public partial class FrmHost : Form
    {
        private IDispenseInter dispenser;
        private string driverFile;
        private bool started;
        private bool closing;

        public FrmHost(string driverFile)
        {
            InitializeComponent();
            // The dispenser code joins paths with backslashes, as a Windows host passes them.
            this.driverFile = driverFile ?? Directory.GetParent(Application.StartupPath).FullName + "\\Dispenser\\Demo\\Demo.CCA";
            lblDriver.Text = "Driver file: " + this.driverFile;
            // The amounts go over as text that DispenseInter reads in the current culture.
            txtAmounts.Text = string.Join(";", new string[] { 10.ToString(), 5.ToString(), 2.5.ToString() });
        }

        private void FrmHost_Shown(object sender, EventArgs e)
        {
            dispenser = new DispenseInter();
            dispenser.ComOnInitializeDoneEvent += Dispenser_InitializeDone;
            dispenser.ComOnShutDownDoneEvent += Dispenser_ShutDownDone;
            Log("InitDispenser " + driverFile);
            Call("InitDispenser", () => dispenser.InitDispenser(driverFile));
        }

        /// <summary>
        /// The events come from the dispenser's own threads; the form is updated on its thread.
        /// </summary>
        private void Dispenser_InitializeDone()
        {
            int result = dispenser.ResultCode;
            string text = dispenser.ErrorText;
            BeginInvoke(new MethodInvoker(delegate
            {
                Log("Initialize done: ResultCode " + result + (result == 0 ? "" : " " + text));
                started = result == 0;
                SetButtons(started);
            }));
        }

        private void Dispenser_ShutDownDone()
        {
            int result = dispenser.ResultCode;
            BeginInvoke(new MethodInvoker(delegate
            {
                Log("Shut down done: ResultCode " + result);
                started = false;
                SetButtons(false);
                dispenser.Dispose();
                if (closing)
                {
                    Close();
                }
            }));
        }

        private void btnTint_Click(object sender, EventArgs e)
        {
            dispenser.FormulaID = 1;
            dispenser.ColorCode = txtColorCode.Text;
            dispenser.ColorName = txtColorName.Text;
            dispenser.BaseCode = "B1";
            dispenser.BaseName = "White base";
            dispenser.ProdCode = "P1";
            dispenser.ProdName = "Wall paint";
            dispenser.CanSize = txtCanSize.Text;
            dispenser.ComponentStrings = txtComponents.Text;
            dispenser.AmountStrings = txtAmounts.Text;
            Log("AddTintJob " + txtComponents.Text + " / " + txtAmounts.Text);
            Call("AddTintJob", dispenser.AddTintJob);
        }

        private void btnJobStatus_Click(object sender, EventArgs e)
        {
            Call("JobStatusShow", dispenser.JobStatusShow);
        }

        private void btnMaintenance_Click(object sender, EventArgs e)
        {
            Call("MaintenanceShow", dispenser.MaintenanceShow);
        }

        private void btnPurgeAll_Click(object sender, EventArgs e)
        {
            Log("AddPurgeAllJob");
            Call("AddPurgeAllJob", dispenser.AddPurgeAllJob);
        }

        private void btnSmartPurge_Click(object sender, EventArgs e)
        {
            Log("AddPurgeSmartJob");
            Call("AddPurgeSmartJob", dispenser.AddPurgeSmartJob);
        }

        private void btnShutDown_Click(object sender, EventArgs e)
        {
            SetButtons(false);
            Log("ShutDownDispenser");
            Call("ShutDownDispenser", dispenser.ShutDownDispenser);
        }

        /// <summary>
        /// Closing while the dispenser runs shuts it down first; the form closes on the
        /// shutdown-done event.
        /// </summary>
        private void FrmHost_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (started && !closing)
            {
                closing = true;
                e.Cancel = true;
                btnShutDown_Click(sender, e);
            }
        }

        /// <summary>
        /// An interface call as a COM caller makes it: what the call throws comes back to such a
        /// caller as an error result, so it is written into the log and the host goes on.
        /// </summary>
        private void Call(string name, Action call)
        {
            try
            {
                call();
            }
            catch (Exception ex)
            {
                Log(name + " failed: " + ex.GetType().Name + " " + ex.Message);
            }
        }

        private void SetButtons(bool enabled)
        {
            btnTint.Enabled = enabled;
            btnJobStatus.Enabled = enabled;
            btnMaintenance.Enabled = enabled;
            btnPurgeAll.Enabled = enabled;
            btnSmartPurge.Enabled = enabled;
            btnShutDown.Enabled = enabled;
        }

        private void Log(string text)
        {
            lstEvents.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            lstEvents.TopIndex = lstEvents.Items.Count - 1;
        }
    }
}
