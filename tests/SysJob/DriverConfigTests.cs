/*
 * Checks that a driver setting changed in the configuration dialog is written to the .CCA file and
 * shown again when the dialog is reopened. The test copies the demo machine's files into a temp
 * folder named after the process id, starts the job engine on that copy and waits for
 * initialization to report. It then drives the dialog twice through InDialog: first it sets
 * PositionCount to 8 and presses OK, then it reads the value back and presses Cancel. Shutdown and
 * folder removal sit in finally, so they run even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SollaTra.Drivers;
using SollaTra.SysJob;
using Xunit;
using static SollaTra.Tests.Dialogs;

namespace SollaTra.Tests
{
    /// <summary>The driver configuration (009's frmConfig) opened through the job engine
    /// (SysJobDispatch.ShowDispenserConfig) on a copy of the demo machine.</summary>
    public class DriverConfigTests
    {
        /// <summary>Opens the dialog and answers it: act gets the row of an item and presses a button.</summary>
        static void InDialog(SysJobDispatch job, Action<Func<string, DataGridViewRow>, frmConfig> act)
        {
            // Post starts the dialog and returns a check for whether the call has come back. The
            // final WaitFor blocks on that check, so InDialog returns only after the dialog has
            // closed.
            Func<bool> done = Post(job.ShowDispenserConfig);
            // The row lookup matches item against the first cell of each row in dgvItems. First
            // throws if no row carries that name.
            Answer<frmConfig>(f => act(item => ((DataGridView)Ui.Field(f, "dgvItems")).Rows.Cast<DataGridViewRow>()
                .First(r => (string)r.Cells[0].Value == item), f));
            Ui.WaitFor(done, "dialog closed");
        }

        [Fact]
        public void ASettingSavedThereIsInTheFileAndShownAtTheNextOpening()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DriverConfig" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(TestRoot.File("Dispenser/Demo")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
            SysJobDispatch job = new SysJobDispatch(0);
            // -1 means "not reported yet". Each handler overwrites it with the result code, and
            // the waits poll for that change.
            int init = -1, shutdown = -1;
            job.OnInitializeDoneEvent += (s, e) => init = e.ResultCode;
            job.OnShutDownDoneEvent += (s, e) => shutdown = e.ResultCode;
            job.InitializeIDSM(dir + "\\Demo.CCA");
            Ui.WaitFor(() => init != -1, "init");
            try
            {
                Assert.Equal(0, init);
                job.IDDConfigUserLevel = 2;
                InDialog(job, (row, f) =>
                {
                    row("PositionCount").Cells[1].Value = "8";
                    Click(f, "btOk");
                });
                XmlDocument cca = new XmlDocument();
                cca.Load(Path.Combine(dir, "Demo.CCA"));
                // The saved value must reach the copied file itself, under
                // DriverInfo/Dispenser/PositionCount, not just the open dialog.
                Assert.Equal("8", cca.SelectSingleNode("DriverInfo/Dispenser/PositionCount").InnerText);
                string shown = null;
                InDialog(job, (row, f) =>
                {
                    shown = (string)row("PositionCount").Cells[1].Value;
                    Click(f, "btCancel");
                });
                Assert.Equal("8", shown);
            }
            finally
            {
                job.ShutdownIDSM();
                Ui.WaitFor(() => shutdown != -1, "shutdown");
                Directory.Delete(dir, true);
            }
        }
    }
}
