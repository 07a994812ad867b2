/*
 * Drives the dispensing interface on the host form's UI thread against per-test copies of the demo
 * machine, and checks init, tint, purge, windows, locale and shutdown through result codes,
 * canister levels and open forms. Start copies and edits the machine files, creates the interface
 * with handlers that record ResultCode, calls InitDispenser and by default waits for init. Dispose
 * then waits for init, shuts the machine down once the dispatcher is idle, and disposes every form
 * except the host. The dispatcher and window manager are private fields of the interface, read
 * through Ui.Field.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SollaTra.DispenseInter;
using SollaTra.SysFrm;
using SollaTra.SysJob;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// DispenseInter (008) as a tinting program drives it: created and called on the host's UI
    /// thread, InitDispenser on a private copy of the demo machine (simulated), the results read
    /// back from its events, the machine's canisters and the windows it opens.
    /// </summary>
    public class DispenseInterTests : IDisposable
    {
        /// <summary>
        /// Every call into the interface goes through this form's Invoke so that it runs on the
        /// host's UI thread.
        /// </summary>
        readonly Form host = Ui.Host;
        DispenseInter.DispenseInter inter;
        /// <summary>
        /// -1 means the event has not fired yet; the handlers overwrite it with ResultCode, and
        /// Ui.WaitFor polls for the change.
        /// </summary>
        int initResult = -1, downResult = -1;
        /// <summary>
        /// Static, so the count keeps rising across the test instances of one run and each Start
        /// gets a fresh M&lt;n&gt; folder.
        /// </summary>
        static int machines;

        // ---- set-up -------------------------------------------------------------------------

        /// <summary>
        /// Lays the demo machine out in &lt;root&gt;\DispenseInter\M&lt;n&gt; (edits "Path=value;..." of the
        /// driver file and of its level file) and calls InitDispenser on the UI thread.
        /// </summary>
        void Start(string driver = null, string levels = null, int localeID = 0, bool waitInit = true)
        {
            string root = TestRoot.Path;
            // Refreshes the component configuration in the test root from the repository copy,
            // overwriting the one already there.
            File.Copy(Path.Combine(TestRoot.RepoRoot, "app/Config/ComponentConfig.xml"), TestRoot.File("Config/ComponentConfig.xml"), true);
            // A folder of its own per test: the driver keeps one driver file object per path.
            string machine = "DispenseInter\\M" + (++machines);
            string dir = TestRoot.File(machine);
            // The counter starts again at 1 in each run, so a folder left over from an earlier run
            // with the same number is removed first.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(TestRoot.File("Dispenser/Demo")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            TestRoot.Edit(Path.Combine(dir, "Demo.CCA"), driver);
            TestRoot.Edit(Path.Combine(dir, "Demo.Lev"), levels);

            On(() =>
            {
                inter = new DispenseInter.DispenseInter();
                // The handlers capture the instance and read its ResultCode at the moment each
                // event fires.
                inter.ComOnInitializeDoneEvent += () => initResult = inter.ResultCode;
                inter.ComOnShutDownDoneEvent += () => downResult = inter.ResultCode;
                if (localeID != 0) inter.LocaleID = localeID;
                // The code joins the driver file's folder with backslashes, as a Windows host passes it.
                inter.InitDispenser(root + "\\" + machine + "\\Demo.CCA");
            });
            // Passing waitInit as false lets a test act while initialization is still running.
            if (waitInit) Ui.WaitFor(() => initResult != -1, "init");
        }

        public void Dispose()
        {
            try
            {
                if (inter != null)
                {
                    // Waits for init even when the test did not, so that shutdown never starts in
                    // the middle of initialization.
                    Ui.WaitFor(() => initResult != -1, "init before shutdown");
                    // Shuts down only after a successful init, and only if the test has not
                    // already shut the machine down itself.
                    if (initResult == 0 && downResult == -1)
                    {
                        // Waits until the dispatcher is no longer busy, so that the shutdown is
                        // not issued during a running job.
                        Ui.WaitFor(() => !Dispatch.BusyDispenser, "idle before shutdown");
                        On(() => inter.ShutDownDispenser());
                        Ui.WaitFor(() => downResult != -1, "shutdown");
                    }
                }
            }
            finally
            {
                // Runs in finally so the windows close even when a wait above throws; each form is
                // disposed on its own thread, and exceptions are ignored so that one failure does
                // not keep the rest open.
                foreach (Form f in Ui.OpenForms().Where(f => f != host))
                    try { f.Invoke(new Action(f.Dispose)); } catch (Exception) { }
            }
        }

        // ---- helpers ------------------------------------------------------------------------

        void On(Action a) { host.Invoke(a); }

        /// <summary>
        /// Both properties read private fields of the interface by reflection and cast them to
        /// their types.
        /// </summary>
        SysJobDispatch Dispatch { get { return (SysJobDispatch)Ui.Field(inter, "sysJobDispatch"); } }
        ManageFrm Manage { get { return (ManageFrm)Ui.Field(inter, "manageFrm"); } }

        /// <summary>
        /// Index 0 holds canister "1", so index i holds the level of canister i + 1.
        /// </summary>
        double[] Levels()
        {
            return Enumerable.Range(1, 6).Select(i => Dispatch.Dispenser.GetCanisterById(i.ToString()).CurrentLevel).ToArray();
        }

        /// <summary>Runs a job-adding call of the host and waits until the machine has done the job.</summary>
        ISysJobInfo RunJob(Action add)
        {
            On(add);
            // The host call must have queued exactly one job, which is then followed by its state.
            Assert.Equal(1, Dispatch.JobQueue.Count);
            ISysJobInfo job = Dispatch.JobQueue[0];
            Ui.WaitFor(() => job.State == EnumJobState.jsDone, "job " + job.JobType);
            return job;
        }

        // ---- jobs ---------------------------------------------------------------------------

        [Fact]
        public void InitReportsResultCodeZeroThroughTheInitializeDoneEvent()
        {
            Start();
            Assert.Equal(0, initResult);
            Assert.True(Dispatch.Initilized);
            // The windows are built but stay hidden until the host asks for them.
            Assert.DoesNotContain(Ui.OpenForms(), f => f.Visible && f != host);
        }

        [Fact]
        public void ATintJobDispensesTheFormulaFromTheCanisters()
        {
            Start();
            double[] before = Levels();
            ISysJobInfo job = RunJob(() =>
            {
                inter.FormulaID = 7;
                inter.ColorCode = "DEMO-01";
                inter.ColorName = "Demo grey";
                inter.BaseCode = "B1";
                inter.CanSize = "1L";
                inter.ComponentStrings = "RD;WH;BK";
                inter.AmountStrings = string.Join(";", new[] { 2.5.ToString(), "10", "5", "99" });
                inter.AddTintJob();
            });
            Assert.Equal(EnumJobType.jtDispense, job.JobType);
            Assert.Equal("DEMO-01", job.GetAttribute("ColorCode"));
            // The attribute key is spelled "FormlaID", as the job stores it.
            Assert.Equal("7", job.GetAttribute("FormlaID"));
            // Each level drops by a thousandth of its amount: WH in canister 1 uses 10, giving
            // 0.010, BK in canister 2 uses 5, giving 0.005, and RD in canister 3 uses 2.5, giving
            // 0.0025. The fourth amount, 99, has no component, so the other canisters stay full.
            // Rounding to six places removes floating-point noise from the subtraction.
            double[] used = Levels().Select((l, i) => Math.Round(before[i] - l, 6)).ToArray();
            Assert.Equal(new[] { 0.010, 0.005, 0.0025, 0, 0, 0 }, used);
        }

        [Fact]
        public void PurgeAllPurgesEveryCanister()
        {
            Start();
            double[] before = Levels();
            Assert.Equal(EnumJobType.jtPurgeAllChannels, RunJob(() => inter.AddPurgeAllJob()).JobType);
            double[] after = Levels();
            // Every one of the six levels must fall.
            Assert.All(Enumerable.Range(0, 6), i => Assert.True(after[i] < before[i], "canister " + (i + 1)));
        }

        [Fact]
        public void SmartPurgeLeavesOutTheCanisterDispensedWithinItsInterval()
        {
            // Writes the current time as Channel2's LastDispenser in the level file, so that
            // canister 2 counts as dispensed within its interval.
            Start(null, "Channels/Channel2/LastDispenser=" + DateTime.Now.ToString());
            double[] before = Levels();
            Assert.Equal(EnumJobType.jtPurgeSmartChannels, RunJob(() => inter.AddPurgeSmartJob()).JobType);
            double[] after = Levels();
            // Index 1 is canister 2, which keeps its level exactly.
            Assert.Equal(before[1], after[1]);
            Assert.All(new[] { 0, 2, 3, 4, 5 }, i => Assert.True(after[i] < before[i], "canister " + (i + 1)));
        }

        [Fact]
        public void MaintenanceAndJobStatusWindowsOpen()
        {
            Start();
            On(() => inter.MaintenanceShow());
            // The property name is spelled "IsMaintaenanceHide", as the manager declares it.
            Assert.False(Manage.IsMaintaenanceHide);
            Assert.Equal("Dispenser Maintenance", Ui.Shown<FrmMaintenance>().Text);
            On(() => inter.JobStatusShow());
            Assert.False(Manage.IsJobStateHide);
            Assert.Equal("Job Status", Ui.Shown<FrmJobStatus>().Text);
        }

        /// <summary>
        /// A locale set before InitDispenser reaches the windows built there; a later change
        /// switches the open windows.
        /// </summary>
        [Fact]
        public void LocaleIDSwitchesTheWindowsLanguage()
        {
            string file = TestRoot.File("Language/Job.de-DE.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file,
                "<languages><Info><locale>1031</locale><version>1</version><date>1/1/2024</date><author>t</author></Info><all><item name=\"Forms\">" +
                "<item name=\"FrmJobStatus\"><item name=\"Caption\">Auftragsstatus</item></item>" +
                "<item name=\"FrmMaintenance\"><item name=\"Caption\">Wartung</item></item></item></all></languages>");
            try
            {
                // The locale is set inside Start before InitDispenser, so the windows are built
                // with the German texts.
                Start(null, null, 1031);
                On(() => { inter.MaintenanceShow(); inter.JobStatusShow(); });
                FrmMaintenance maintenance = Ui.Shown<FrmMaintenance>();
                FrmJobStatus status = Ui.Shown<FrmJobStatus>();
                Assert.Equal("Wartung", maintenance.Text);
                Assert.Equal("Auftragsstatus", status.Text);
                Assert.Equal(1031, Dispatch.LocaleID);

                // Setting 0 switches the windows that are already open back to their English
                // defaults and resets the dispatcher's locale as well.
                On(() => inter.LocaleID = 0);
                Assert.Equal("Dispenser Maintenance", maintenance.Text);
                Assert.Equal("Job Status", status.Text);
                Assert.Equal(0, Dispatch.LocaleID);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ShutDownReportsThroughTheShutDownDoneEvent()
        {
            Start();
            On(() => inter.ShutDownDispenser());
            Ui.WaitFor(() => downResult != -1, "shutdown");
            Assert.Equal(0, downResult);
            Assert.Equal(0, inter.ResultCode);
        }

        /// <summary>
        /// The machine is still initializing (slow valve start): the dispatcher refuses the job
        /// with UnInitilizedException, which reaches the operator as the message window.
        /// </summary>
        [Fact]
        public void ATintJobBeforeInitIsRefusedAsUninitialized()
        {
            // A 6000 ms simulated valve start keeps the machine initializing, and waitInit is
            // false so that the job arrives before init ends.
            Start("SimulationDelays/ValveInit=6000", null, 0, false);
            inter.ComponentStrings = "WH";
            inter.AmountStrings = "10";
            // BeginInvoke queues the call without waiting for it, so the test thread can go on to
            // find and close the message window.
            host.BeginInvoke(new Action(() => inter.AddTintJob()));
            FrmMessageText message = Ui.Shown<FrmMessageText>();
            // Init is still pending when the message appears.
            Assert.Equal(-1, initResult);
            // The expected text is the English UnInitilized message from a JobLanguage built for
            // locale 0.
            Assert.Equal(new SollaTra.Language.JobLanguage(0).UnInitilized, ((Control)Ui.Field(message, "lblMessageText")).Text);
            Assert.Equal(0, Dispatch.JobQueue.Count);
            Control ok = (Control)Ui.Field(message, "btnOK");
            // Clicks OK by invoking the protected Control.OnClick through reflection on the
            // message window's own thread.
            message.Invoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ok, new object[] { EventArgs.Empty })));
            Ui.WaitFor(() => !message.Visible, "message closed");
            // Once the message is closed, init still completes, with result 0.
            Ui.WaitFor(() => initResult != -1, "init");
            Assert.Equal(0, initResult);
        }
    }
}
