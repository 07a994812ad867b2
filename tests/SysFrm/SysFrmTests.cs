/*
 * Drives the dispensing windows against the demo machine's simulated driver. Start edits config
 * files, copies the demo driver files into a fresh folder, initializes SysJobDispatch on the UI
 * host thread and waits for its init code. It then writes a colorant list from the machine's
 * canisters and builds ManageFrm. Tests add jobs or call toolbar and dialog handlers through
 * reflection, answer the windows that appear, and wait for job states and list rows. xUnit makes a
 * new instance for each test and disposes it afterwards; Dispose answers stray messages, lets or
 * forces the machine to go idle, shuts it down, disposes the windows and restores the edited
 * configs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SollaTra.Drivers;
using SollaTra.SysFrm;
using SollaTra.SysJob;
using SollaTra.Systems.Log;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// The dispensing windows (014) as the dispense host joins them: SysJobDispatch on a private
    /// copy of the demo machine, ManageFrm built over it on a UI thread of its own (colorants from
    /// Config\ComponentConfig.xml, as the host's ManageFrm(dispatch, 1)). The tests press the
    /// windows' buttons the way the operator does and read the machine and the windows back.
    /// </summary>
    public class SysFrmTests : IDisposable
    {
        /// <summary>
        /// Holds the original text of each config file that Start edited, keyed by full path.
        /// Dispose writes each one back.
        /// </summary>
        readonly Dictionary<string, string> savedConfig = new Dictionary<string, string>();
        SysJobDispatch job;
        ManageFrm manage;
        /// <summary>
        /// It is static, so it keeps counting across the test instances of one process and each
        /// Start gets a folder name not used before.
        /// </summary>
        static int copies;

        // ---- set-up -------------------------------------------------------------------------

        /// <summary>
        /// Starts the machine and ManageFrm. Edits are "Path=value;..." items: of the Config files
        /// (undone in Dispose) and of the copy of the demo driver file.
        /// </summary>
        void Start(string maintenance = null, string jobConfig = null, string driver = null)
        {
            string root = TestRoot.Path;
            Config("MaintenanceConfig.xml", maintenance);
            Config("JobConfig.xml", jobConfig);
            string dispensers = Path.Combine(root, "Dispenser");
            // The shipped demo machine, not another test's edited copy.
            string demo = Path.Combine(dispensers, "Demo", "Demo.CCA");
            // A folder of its own: the driver keeps one loaded driver file per path for the process.
            string dir = Path.Combine(dispensers, "SysFrm" + (++copies));
            // A folder left from an earlier run is cleared, so it holds only fresh demo files.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(demo)))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            TestRoot.Edit(Path.Combine(dir, Path.GetFileName(demo)), driver);

            // -1 means no result yet. The init event sets the result code, and anything but 0
            // fails the test before ManageFrm is built.
            int init = -1;
            On(() =>
            {
                // The dispatcher is made and initialized on the UI host thread, the same thread
                // ManageFrm is built on below.
                job = new SysJobDispatch(0);
                job.OnInitializeDoneEvent += (s, e) => init = e.ResultCode;
                // The driver file is named under ConfigurationMain.DispenserPath by the copy's
                // folder and the demo file name.
                job.InitializeIDSM(ConfigurationMain.DispenserPath + "\\" + Path.GetFileName(dir) + "\\" + Path.GetFileName(demo));
            });
            Ui.WaitFor(() => init != -1, "init");
            Assert.Equal(0, init);
            // The colorants of the demo machine, as the colorant import writes them.
            string comps = "";
            // Writes one Component per canister that has a colorant. Index i gives ComponentIndex
            // i + 1, PRI i and RGB 0x202020 × (i + 1), e.g. 2105376 for index 0 and 4210752 for
            // index 1.
            for (int i = 0; i < job.Dispenser.CanisterCount; i++)
            {
                ICanister c = job.Dispenser.GetCanisterByIndex(i);
                if (c != null && c.ComponentId != "")
                    comps += "<Component ComponentIndex=\"" + (i + 1) + "\" ComponentCode=\"" + c.ComponentId + "\" ComponentName=\"Colorant " + c.ComponentId
                        + "\" Density=\"1.2\" RGB=\"" + (0x202020 * (i + 1)) + "\" PRI=\"" + i + "\" />";
            }
            File.WriteAllText(TestRoot.File("Config/ComponentConfig.xml"), "<ComponentConfig><Components>" + comps + "</Components></ComponentConfig>");
            On(() => manage = new ManageFrm(job, 1));
        }

        void Config(string file, string items)
        {
            // A null list edits nothing and saves nothing, so Dispose rewrites only files that
            // were changed.
            if (items == null) return;
            string path = TestRoot.File("Config/" + file);
            savedConfig[path] = File.ReadAllText(path);
            TestRoot.Edit(path, items);
        }

        public void Dispose()
        {
            try
            {
                // Shutdown needs an initialized machine. Otherwise only the windows and configs
                // are cleaned up.
                if (job != null && job.Initilized)
                {
                    // A test that failed may leave a message open or a job at work: end them, so
                    // the machine shuts down for the next test.
                    foreach (Form f in Ui.OpenForms().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm"))
                        f.BeginInvoke(new Action(() => f.Controls.OfType<Button>().First().PerformClick()));
                    ISysJobInfo active = job.JobQueue.ActiveJobByDispenser();
                    // A job still dispensing gets 20 s to finish and is then aborted, so the
                    // machine can go idle.
                    if (active != null && active.State == EnumJobState.jsProcessing && job.BusyDispenser)
                        try { Ui.WaitFor(() => !job.BusyDispenser, "idle", 20000); } catch (TimeoutException) { job.AbortJob(active.JobID); }
                    bool down = false;
                    // Subscribed before ShutdownIDSM, so a quick shutdown cannot finish before
                    // down is being watched.
                    job.OnShutDownDoneEvent += (s, e) => down = true;
                    Ui.WaitFor(() => !job.BusyDispenser, "idle before shutdown");
                    job.ShutdownIDSM();
                    Ui.WaitFor(() => down, "shutdown");
                }
            }
            finally
            {
                // Disposes every window except the host, on the host thread where they were made.
                // The host stays for the next test.
                if (manage != null)
                    On(() => { foreach (Form f in Ui.OpenForms().Where(f => f != Ui.Host)) f.Dispose(); manage.Dispose(); });
                // Runs even when shutdown failed, so every edited config is put back.
                foreach (var kv in savedConfig) File.WriteAllText(kv.Key, kv.Value);
            }
        }

        // ---- helpers ------------------------------------------------------------------------

        void On(Action a) { Ui.Host.Invoke(a); }
        /// <summary>
        /// Invoke waits for the call on the host thread and returns its value.
        /// </summary>
        T On<T>(Func<T> f) { return (T)Ui.Host.Invoke(f); }
        /// <summary>
        /// BeginInvoke returns at once. It is used for calls that open a modal window, which would
        /// keep an Invoke from returning until the window closed.
        /// </summary>
        void Post(Action a) { Ui.Host.BeginInvoke(a); }

        /// <summary>Runs a form's own private method on the form's thread (a handler or a helper).</summary>
        static object Call(Control form, string method, params object[] args)
        {
            // Looked up by name alone, public or not, on the form's runtime type.
            MethodInfo mi = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Invoke waits for the handler, so asserts after Call see its effects. Handlers that
            // open a modal window are wrapped in Post.
            return form.Invoke(new Func<object>(() => mi.Invoke(form, args)));
        }

        /// <summary>The operator clicks a button (or toolbar item) of a window.</summary>
        static void Click(Form form, string control)
        {
            object c = Ui.Field(form, control);
            // Posted, so the test goes on while any window the click opens is shown. The test then
            // waits for that window or for the click's effect.
            form.BeginInvoke(new Action(() =>
            {
                // ToolStripItems have PerformClick. Any other Control is clicked by calling its
                // protected OnClick, which raises Click.
                if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
                else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            }));
        }

        static void Type(Form form, string box, string text)
        {
            Control c = (Control)Ui.Field(form, box);
            // Set through Invoke, so TextChanged handlers have run when Type returns, e.g. before
            // btnOK's Enabled is read.
            form.Invoke(new Action(() => c.Text = text));
        }

        /// <summary>
        /// These are the windows ManageFrm itself holds and shows, read from its private fields.
        /// </summary>
        FrmJobStatus Status { get { return (FrmJobStatus)Ui.Field(manage, "frmJobStatus"); } }
        FrmMaintenance Maintenance { get { return (FrmMaintenance)Ui.Field(manage, "frmMaintenance"); } }

        string[] Rows()
        {
            ListView lv = (ListView)Ui.Field(Status, "listViewJobQueue");
            // Each row's text is a job ID, which is the form the tests compare against.
            return On(() => lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        ICanister Can(string id) { return job.Dispenser.GetCanisterById(id); }

        /// <summary>
        /// A job that ends suspended never passes this wait, so the tests of dropped jobs wait on
        /// jsSuspended instead.
        /// </summary>
        void RunsToDone(int jobID) { Ui.WaitFor(() => job.JobQueue.JobByID(jobID).State == EnumJobState.jsDone, "job " + jobID); }

        /// <summary>A dispense job as the dispense host builds it.</summary>
        static SysJobInfo Formula(params object[] pairs)
        {
            SysJobInfo info = new SysJobInfo();
            info.JobType = EnumJobType.jtDispense;
            info.AddAttribute("FormlaID", "1");
            info.AddAttribute("BaseCode", "B1");
            info.AddAttribute("CanSize", "1L");
            info.AddDisplayAttribute("ColorName", "Test colour");
            // Empty by default. The barcode test sets a code after Formula returns.
            info.BarCode = "";
            for (int i = 0; i < pairs.Length; i += 2)
            {
                SysIngredient ing = new SysIngredient();
                ing.ComponentID = (string)pairs[i];
                ing.PreferredAmount = Convert.ToDouble(pairs[i + 1]);
                info.AddIngredient(ing);
            }
            return info;
        }

        /// <summary>Selects one barrel of the maintenance window with a plain left click.</summary>
        void SelectBarrel(string canisterID)
        {
            FrmMaintenance m = Maintenance;
            // Each barrel control is named by its canister ID.
            Control barrel = On(() => ((TableLayoutPanel)Ui.Field(m, "tlpBarrels")).Controls.Cast<Control>().First(c => c.Name == canisterID));
            // Sends one left click at (5, 5) to the window's own tub_MouseClick handler.
            Call(m, "tub_MouseClick", barrel, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        // ---- jobs ---------------------------------------------------------------------------

        [Fact]
        public void DispenseJobShowsTheCanPromptRunsLogsTheColorantsAndCloses()
        {
            Start("General/ColorantLogDisplay=1");
            string a = Can("1").ComponentId, b = Can("2").ComponentId;
            string logFile = TestRoot.File("Log/ColorantLog.xml");
            // Deleting the log first leaves only this job's use in it.
            if (File.Exists(logFile)) File.Delete(logFile);
            SysJobInfo info = Formula(a, 20, b, 10);
            On(() => manage.AddSysJob(info));
            // The row is present as soon as AddSysJob returns, because On waits for the call.
            Assert.Equal(new[] { info.JobID.ToString() }, Rows());

            FrmCanDispense prompt = Ui.Shown<FrmCanDispense>();
            RunsToDone(info.JobID);
            Ui.WaitFor(() => Rows().Length == 0 && !prompt.Visible, "rows and prompt closed");

            DataTable use = new ColorantLog(logFile).GetDataTable();
            // Both sides are sorted, so the order of the log's rows does not matter. Each volume
            // is the dose, 20 and 10.
            Assert.Equal(new[] { a + "=20", b + "=10" }.OrderBy(x => x).ToArray(),
                use.Rows.Cast<DataRow>().Select(r => r["code"] + "=" + r["volume"]).OrderBy(s => s).ToArray());
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), use.Rows[0]["date"]);
        }

        [Fact]
        public void TheBarcodeWindowAcceptsOnlyTheJobsCode()
        {
            Start();
            SysJobInfo info = Formula(Can("1").ComponentId, 5);
            info.BarCode = "4711-0815";
            On(() => manage.AddSysJob(info));

            FrmBarCode bar = Ui.Shown<FrmBarCode>();
            Control ok = (Control)Ui.Field(bar, "btnOK");
            // One character off keeps OK disabled; only the exact code enables it.
            Type(bar, "tBBarCode", "4711-0816");
            Assert.False(ok.Enabled);
            Type(bar, "tBBarCode", "4711-0815");
            Assert.True(ok.Enabled);
            Click(bar, "btnOK");
            RunsToDone(info.JobID);
        }

        [Fact]
        public void ThePunchDialogGivesTheChosenCanSizeToTheJob()
        {
            // Two items go into MaintenanceConfig.xml and one into JobConfig.xml. With these, the
            // punch dialog shows can sizes.
            Start("General/PunchDialog=1;General/IsShowCanSize=1", "General/HintInfo=1");
            SysJobInfo info = Formula(Can("1").ComponentId, 5);
            On(() => manage.AddSysJob(info));

            PunchTipDialgo punch = Ui.Shown<PunchTipDialgo>();
            RadioButton small = (RadioButton)Ui.Field(punch, "rbSmall");
            // The dialog's CanSize follows the radio button before Punch is pressed.
            punch.Invoke(new Action(() => small.Checked = true));
            Assert.Equal(CanSize.CanSmall, punch.CanSize);
            Click(punch, "btnPunch");
            // Punch sets PunchNeeded and hands the chosen size to the job.
            Ui.WaitFor(() => info.PunchNeeded, "punch needed");
            Assert.Equal(CanSize.CanSmall, info.CanSize);
            RunsToDone(info.JobID);
        }

        [Fact]
        public void CancelInThePunchDialogDropsTheJob()
        {
            Start(null, "General/HintInfo=1");
            SysJobInfo info = Formula(Can("1").ComponentId, 5);
            On(() => manage.AddSysJob(info));

            // With only HintInfo set, the dialog still opens. Cancel suspends the job and drops
            // its row.
            Click(Ui.Shown<PunchTipDialgo>(), "btnCancel");
            Ui.WaitFor(() => info.State == EnumJobState.jsSuspended && Rows().Length == 0, "job dropped");
        }

        /// <summary>The demo machine, slow to report the can placed, keeps a dispense job at work.</summary>
        const string SlowCan = "SimulationDelays/SensorState=4000";

        [Theory]
        [InlineData("btnOK")]
        [InlineData("btnCancel")]
        public void ADispenseErrorGivesTheJobUpOnAbortAndLetsTheMachineGoOnOtherwise(string button)
        {
            Start(null, null, SlowCan);
            SysJobInfo info = Formula(Can("1").ComponentId, 5);
            On(() => manage.AddSysJob(info));
            // SlowCan keeps the job in jsProcessing, so the error posted next finds it at work.
            // The error is posted because its window is modal.
            Ui.WaitFor(() => info.State == EnumJobState.jsProcessing, "job at work");

            // The machine reports a valve sensor fault: the error window lists the job and offers
            // Abort (gives the job up) and Go on (the machine continues).
            Post(() => manage.ErrorMessageDeal(info.JobID, 31, "valve sensor"));
            // Code 31 and its text show as E31:valve sensor.
            FrmDispenseErrorText error = Ui.Shown<FrmDispenseErrorText>();
            Assert.Equal("E31:valve sensor", ((Control)Ui.Field(error, "lblErrorText")).Text);
            Assert.True(((Control)Ui.Field(error, "btnCancel")).Visible);
            Click(error, button);
            // btnOK acts as Abort, suspending the job and dropping its row. btnCancel lets the
            // same job run to done.
            if (button == "btnOK")
                Ui.WaitFor(() => info.State == EnumJobState.jsSuspended && Rows().Length == 0, "job given up");
            else
                RunsToDone(info.JobID);
        }

        [Fact]
        public void JobStatusListsMovesDeletesAndSuspends()
        {
            Start(null, null, SlowCan);
            // One job per canister, 1 to 4. SlowCan keeps the first at work, so the other three
            // stay queued in the order they were added.
            SysJobInfo[] jobs = Enumerable.Range(1, 4).Select(i => Formula(Can(i.ToString()).ComponentId, 5)).ToArray();
            On(() => { foreach (SysJobInfo j in jobs) manage.AddSysJob(j); });
            string[] ids = jobs.Select(j => j.JobID.ToString()).ToArray();
            Assert.Equal(ids, Rows());
            Ui.WaitFor(() => jobs[0].State == EnumJobState.jsProcessing, "first job at work");

            FrmJobStatus status = Status;
            ListView lv = (ListView)Ui.Field(status, "listViewJobQueue");
            // Sequences are saved before the move, to check that Up swaps them along with the
            // rows.
            int s2 = jobs[2].Sequence, s3 = jobs[3].Sequence;
            // Item 3 goes up past item 2, and Down on the still selected item restores the order
            // the jobs were added in.
            On(() => lv.Items[3].Selected = true);
            Call(status, "btnUp_Click", status, EventArgs.Empty);
            Assert.Equal(new[] { ids[0], ids[1], ids[3], ids[2] }, Rows());
            Assert.Equal(s2, jobs[3].Sequence);
            Assert.Equal(s3, jobs[2].Sequence);
            Call(status, "btnDown_Click", status, EventArgs.Empty);
            Assert.Equal(ids, Rows());

            // Delete asks first; OK marks the job and takes its row away.
            On(() => { lv.SelectedItems.Clear(); lv.Items[1].Selected = true; });
            // Only item 1 is selected, so Delete targets the second job.
            Click(status, "btnDelete");
            Form confirm = null;
            Ui.WaitFor(() => (confirm = Ui.OpenForms().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")) != null, "confirm box");
            // The confirmation is found by its type name, and its OK button by its text.
            confirm.Invoke(new Action(() => confirm.Controls.OfType<Button>().First(x => x.Text == "OK").PerformClick()));
            Ui.WaitFor(() => Rows().Length == 3, "row deleted");
            Assert.Equal(EnumJobState.jsSuspended, jobs[1].State);

            // Suspend stops the job at work; the queue moves on to the rest.
            Call(status, "btnSuspend_Click", status, EventArgs.Empty);
            // Suspend hits jobs[0], the job at work, leaving rows only for jobs 2 and 3.
            Assert.Equal(EnumJobState.jsSuspended, jobs[0].State);
            Assert.Equal(new[] { ids[2], ids[3] }, Rows());
            RunsToDone(jobs[2].JobID);
            RunsToDone(jobs[3].JobID);
        }

        [Fact]
        public void MixingJobsLeaveTheMixerQueueWhenTheirMixerIsDone()
        {
            // With IntegratedControl=1 in the copied driver file, each dispense job is expected to
            // get a mixing job listed under its RelationJobID.
            Start(null, null, "Dispenser/IntegratedControl=1");
            ListView mixing = (ListView)Ui.Field(Status, "lvMixerJobQueue");
            // The can's weight follows the ";": 1 L goes to Mixer 1 (2 s), 10 L only fits Mixer 2 (8 s).
            SysJobInfo[] jobs = { Formula(Can("1").ComponentId, 5), Formula(Can("2").ComponentId, 5) };
            jobs[0].SetAttribute("CanSize", "1L;1");
            jobs[1].SetAttribute("CanSize", "10L;10");
            foreach (SysJobInfo j in jobs)
            {
                On(() => manage.AddSysJob(j));
                // The mixing row is listed once AddSysJob returns. Each job runs to done before
                // the next is added.
                Assert.Contains(j.RelationJobID.ToString(), On(() => mixing.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
                RunsToDone(j.JobID);
            }
            Ui.WaitFor(() => job.MixerJobQueue.Count == 2 && job.MixerJobQueue[0].State == EnumJobState.jsDone
                && job.MixerJobQueue[1].State == EnumJobState.jsDone, "mixers done");
            // MixingCode shows which mixer took each can: 1 for the 1 L can, 2 for the 10 L can.
            Assert.Equal(new[] { "1", "2" }, new[] { 0, 1 }.Select(i => job.MixerJobQueue[i].GetAttribute("MixingCode")).ToArray());
            // Done mixing jobs leave the list within 5 s.
            Ui.WaitFor(() => On(() => mixing.Items.Count) == 0, "mixer queue empty", 5000);
        }

        [Fact]
        public void ARefillJobAtTheFillPositionFinishesThroughTheBarrelWindow()
        {
            Start();
            DateTime before = Can("2").LastRefill;
            On(() => job.AddRefillCanisterJob("2"));
            // No other job was added, so the refill sits at index 0.
            int refill = job.JobQueue[0].JobID;
            FrmBarrelInfo barrel = Ui.Shown<FrmBarrelInfo>();
            // Full then Add bring the canister to its maximum within 0.01 and set a later
            // LastRefill.
            Call(barrel, "btnFull_Click", barrel, EventArgs.Empty);
            Call(barrel, "btnAdd_Click", barrel, EventArgs.Empty);
            RunsToDone(refill);
            Assert.Equal(Can("2").MaximumLevel, Can("2").CurrentLevel, 2);
            Assert.True(Can("2").LastRefill > before);
            Ui.WaitFor(() => Rows().Length == 0, "row removed");
        }

        [Fact]
        public void FullInTheRefillWindowFillsTheCanisterToItsMaximum()
        {
            Start(null, null, "Dispenser/SplitBigColorant=1");
            ICanister gn = Can("6");
            // Refill's code and text are not checked. The amount is the gap to 1.506, so the level
            // is exactly 1.506 whatever the demo started at.
            int code; string text;
            // 1.506 L: the gap to the 2 L maximum is no whole number of the 0.01 L shown.
            gn.Refill(1.506 - gn.CurrentLevel, out code, out text);
            // The split happens inside AddSysJob, so both parts are already queued when it returns
            // and are read next.
            On(() => manage.AddSysJob(Formula(gn.ComponentId, 2100)));
            // A canister holds 1900 ml above its minimum: the dose goes as 1900 + 200 ml.
            ISysJobInfo[] parts = Enumerable.Range(0, job.JobQueue.Count).Select(i => job.JobQueue[i]).Where(j => j.JobType == EnumJobType.jtDispense).ToArray();
            Assert.Equal(new[] { 1900.0, 200.0 }, parts.Select(p => p.Ingredients[0].PreferredAmount).ToArray());
            foreach (ISysJobInfo part in parts)
            {
                // Each part opens its own barrel window. Full must reach the maximum to 6
                // decimals, not just to the 0.01 shown.
                FrmBarrelInfo barrel = Ui.Shown<FrmBarrelInfo>();
                Call(barrel, "btnFull_Click", barrel, EventArgs.Empty);
                Call(barrel, "btnAdd_Click", barrel, EventArgs.Empty);
                Assert.Equal(gn.MaximumLevel, gn.CurrentLevel, 6);
                RunsToDone(part.JobID);
            }
        }

        [Theory]
        [InlineData("tSBPurge_Click")]
        [InlineData("tSBSmartPurge_Click")]
        [InlineData("tSBPurgeAll_Click")]
        public void MaintenancePurges(string button)
        {
            Start();
            On(() => manage.MaintenanceShow());
            SelectBarrel("2");
            Call(Maintenance, button, Maintenance, EventArgs.Empty);
            // Each of the three handlers queues exactly one job for canister 2, which then runs to
            // done.
            Assert.Equal(1, job.JobQueue.Count);
            RunsToDone(job.JobQueue[0].JobID);
            Ui.WaitFor(() => Rows().Length == 0, "row removed");
        }

        [Fact]
        public void MaintenanceRefillsOneCanisterThroughTheBarrelWindow()
        {
            Start();
            On(() => manage.MaintenanceShow());
            double level = Can("3").CurrentLevel;
            Control tub = On(() => ((TableLayoutPanel)Ui.Field(Maintenance, "tlpBarrels")).Controls.Cast<Control>().First(c => c.Name == "3"));
            // Posted because the double click opens the barrel window modally.
            Post(() => Call(Maintenance, "tub_DoubleClick", tub, EventArgs.Empty));
            FrmBarrelInfo barrel = Ui.Shown<FrmBarrelInfo>();
            Type(barrel, "tBAmount", "0.25");
            Click(barrel, "btnAdd");
            Ui.WaitFor(() => !barrel.Visible, "barrel window closed");
            // The level rises by 0.25 within 0.001, and a refill from this window queues no job.
            Assert.Equal(level + 0.25, Can("3").CurrentLevel, 3);
            Assert.Equal(0, job.JobQueue.Count);
        }

        [Fact]
        public void MaintenanceRefillsAllCanistersThroughTheFillAllWindow()
        {
            Start();
            On(() => manage.MaintenanceShow());
            Post(() => Call(Maintenance, "tSBRefill_Click", Maintenance, EventArgs.Empty));
            FrmFillAllBarrel fill = Ui.Shown<FrmFillAllBarrel>();
            // Fill all, then confirm. Both clicks are posted and run in order on the window's
            // thread.
            Click(fill, "btnFillAll");
            Click(fill, "btnSureFill");
            Ui.WaitFor(() => !fill.Visible, "fill-all window closed");
            for (int i = 0; i < job.Dispenser.CanisterCount; i++)
            {
                ICanister c = job.Dispenser.GetCanisterByIndex(i);
                // Null slots are skipped; every canister ends at its maximum within 0.01.
                if (c != null) Assert.Equal(c.MaximumLevel, c.CurrentLevel, 2);
            }
        }

        [Fact]
        public void MaintenanceCleansANozzle()
        {
            Start();
            On(() => manage.MaintenanceShow());
            SelectBarrel("1");
            Call(Maintenance, "tSBtnClean_Click", Maintenance, EventArgs.Empty);
            int clean = job.JobQueue[0].JobID;
            Assert.Equal(EnumJobType.jtCleanSingleChannels, job.JobQueue[0].JobType);
            // The clean job is queued before its window shows with the same JobID.
            FrmClean dialog = Ui.Shown<FrmClean>();
            Assert.Equal(clean, dialog.JobID);
            Click(dialog, "btnClean");
            // Clean ends the job suspended, not done, and drops its row.
            Ui.WaitFor(() => job.JobQueue.JobByID(clean).State == EnumJobState.jsSuspended && Rows().Length == 0, "clean ended");
        }

        [Fact]
        public void MaintenanceStartsAndStopsAgitationAndBackflows()
        {
            Start();
            On(() => manage.MaintenanceShow());
            Call(Maintenance, "TSMIStartAgitation_Click", Maintenance, EventArgs.Empty);
            Call(Maintenance, "TSMIStopAgitation_Click", Maintenance, EventArgs.Empty);
            Call(Maintenance, "tsmBackflow_Click", Maintenance, EventArgs.Empty);
            ISysJobInfo[] jobs = Enumerable.Range(0, job.JobQueue.Count).Select(i => job.JobQueue[i]).ToArray();
            // Backflow goes four canisters a job: the six of the demo machine take two jobs.
            Assert.Equal(new[] { EnumJobType.jtStartAgitate, EnumJobType.jtStopAgitate, EnumJobType.jtBackFlow, EnumJobType.jtBackFlow }, jobs.Select(j => j.JobType).ToArray());
            // Agitation covers all six canisters in one job, and the second backflow list keeps a
            // trailing comma.
            Assert.Equal("1,2,3,4,5,6", jobs[0].GetAttribute("CanisterID"));
            Assert.Equal("1,2,3,4", jobs[2].GetAttribute("CanisterID"));
            Assert.Equal("5,6,", jobs[3].GetAttribute("CanisterID"));
            RunsToDone(jobs[3].JobID);
        }

        [Fact]
        public void TheColorantLogReportTotalsTheUseByDayMonthAndYear()
        {
            Start("General/ColorantLogDisplay=1");
            string a = Can("1").ComponentId, b = Can("2").ComponentId;
            string logFile = TestRoot.File("Log/ColorantLog.xml");
            if (File.Exists(logFile)) File.Delete(logFile);
            // Today's use goes in through the log's own AddColorantLog: a gets 1.25 + 2 = 3.25, b
            // gets 0.5.
            ColorantLog log = new ColorantLog(logFile);
            log.AddColorantLog(a, 1.25);
            log.AddColorantLog(a, 2);
            log.AddColorantLog(b, 0.5);
            // Older use: the first of this year and a day of last year.
            DateTime now = DateTime.Now, jan1 = new DateTime(now.Year, 1, 1);
            DataTable t = log.GetDataTable();
            // Rows are added as date, code, volume, and the file is rewritten with its schema and
            // all five rows.
            t.Rows.Add(jan1.ToString("yyyy-MM-dd"), a, 10.0);
            t.Rows.Add(jan1.AddDays(-1).ToString("yyyy-MM-dd"), a, 100.0);
            t.WriteXml(logFile, XmlWriteMode.WriteSchema);

            On(() => manage.MaintenanceShow());
            Click(Maintenance, "tSBtnColorantLog");
            FrmColorantLog report = Ui.Shown<FrmColorantLog>();
            // Reads the fifth column of the report row whose second column is the code.
            Func<string, double> total = code => On(() => double.Parse(((ListView)Ui.Field(report, "lVComponent")).Items.Cast<ListViewItem>()
                .First(i => i.SubItems[1].Text == code).SubItems[4].Text));
            DateTimePicker from = (DateTimePicker)Ui.Field(report, "dTP1"), to = (DateTimePicker)Ui.Field(report, "dTP2");
            On(() => { from.Value = now; to.Value = now; });
            Call(report, "btnSearchD_Click", report, EventArgs.Empty);
            // A day search over today gives a 3.25, or 13.25 when today is 1 January and the jan1
            // row falls in the range too.
            Assert.Equal(now.DayOfYear == 1 ? 13.25 : 3.25, total(a));
            Assert.Equal(0.5, total(b));
            Call(report, "btnSearchM_Click", report, EventArgs.Empty);
            // A month search adds the jan1 row only in January.
            Assert.Equal(now.Month == 1 ? 13.25 : 3.25, total(a));
            Call(report, "btnSearchY_Click", report, EventArgs.Empty);
            // A year search always counts jan1, giving 13.25, and never the 100 from last year.
            Assert.Equal(13.25, total(a));
            Assert.Equal(0.5, total(b));
        }
    }
}
