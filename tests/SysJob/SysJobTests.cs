/*
 * Runs the job engine against a simulated machine and checks queue order, priority, splitting,
 * refill, purge, abort and mixing through the events it raises. Start copies the demo driver files
 * into a fresh temp folder and lets a test edit the .CCA and .Lev XML first. It then subscribes
 * handlers that append tagged strings such as "Begin:id" or "Done:id:code" to a shared log, and
 * waits for a successful initialization. Tests add jobs and poll with WaitFor on job states or log
 * entries. Dispose prints the log, waits for the dispenser to go idle, shuts down and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using SollaTra.Drivers;
using SollaTra.SysJob;
using Xunit;
using Xunit.Abstractions;

namespace SollaTra.Tests
{
    /// <summary>
    /// The job engine (015) on the simulated machine. Each test lays a private copy of the demo
    /// driver file (Dispenser\Demo) in a temp folder, starts SysJobDispatch on it and plays the
    /// view's part as 014 does: the refill dialog's OK at the fill position (Refill + StartFinishRefill), the clean
    /// dialog's OK at the cleaning position (AbortJob), the job list's row count and mixer list.
    /// </summary>
    public class SysJobTests : IDisposable
    {
        SysJobDispatch job;
        /// <summary>
        /// Event handlers append to this list while the test thread polls it, so every helper below
        /// takes a lock on it.
        /// </summary>
        readonly List<string> log = new List<string>();
        /// <summary>
        /// When false, the fill-position handler finishes the refill at once. Tests set it true to
        /// keep a refill job processing and then call FinishRefill themselves.
        /// </summary>
        bool holdRefill;        // leave a refill job waiting at the fill position
        readonly ITestOutputHelper output;

        public SysJobTests(ITestOutputHelper output) { this.output = output; }

        void Log(string s) { lock (log) log.Add(s); }
        bool Has(string s) { lock (log) return log.Contains(s); }
        bool Any(string prefix) { lock (log) return log.Any(s => s.StartsWith(prefix)); }
        /// <summary>
        /// Returns job ids in the order their begin events were logged. Substring(6) drops the
        /// six-character "Begin:" prefix, so "Begin:12" yields 12.
        /// </summary>
        int[] Begun() { lock (log) return log.Where(s => s.StartsWith("Begin:")).Select(s => int.Parse(s.Substring(6))).ToArray(); }

        /// <summary>
        /// Polls every 20 ms and throws a TimeoutException carrying what once more than ms
        /// milliseconds (60 s by default) have passed.
        /// </summary>
        static void WaitFor(Func<bool> done, string what, int ms = 60000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException(what);
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Incremented on each Start, so folder names run "SysJob&lt;pid&gt;-1",
        /// "SysJob&lt;pid&gt;-2" and so on, and no two tests in one process share a driver file
        /// path.
        /// </summary>
        static int copies;
        string dir;

        /// <summary>
        /// Copies the demo machine, lets the test edit its .CCA/.Lev, starts the device. Each test
        /// gets its own folder: the driver keeps one loaded driver file per path for the process.
        /// </summary>
        SysJobDispatch Start(Action<XmlDocument, XmlDocument> edit = null)
        {
            string demo = TestRoot.File("Dispenser/Demo/Demo.CCA");
            dir = Path.Combine(Path.GetTempPath(), "SysJob" + Process.GetCurrentProcess().Id + "-" + (++copies));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(demo)))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
            string cca = Path.Combine(dir, "Demo.CCA"), lev = Path.Combine(dir, "Demo.Lev");
            // The edits are saved before the engine is created, so the engine reads the edited
            // values at initialization.
            if (edit != null)
            {
                XmlDocument c = new XmlDocument(), l = new XmlDocument();
                c.Load(cca); l.Load(lev);
                edit(c, l);
                c.Save(cca); l.Save(lev);
            }

            job = new SysJobDispatch(0);
            job.OnInitializeDoneEvent += (s, e) => Log("Init:" + e.ResultCode);
            job.OnShutDownDoneEvent += (s, e) => Log("Shutdown:" + e.ResultCode);
            job.OnJobBeginDoneEvent += (s, e) => Log("Begin:" + e.JobID);
            job.OnDispenseProgressEvent += (s, e) => Log("Progress:" + e.JobID + ":" + e.ComponentID + ":" + e.Completed);
            job.OnDispenseDoneEvent += (s, e) => Log("DispenseDone:" + e.JobID + ":" + e.ResultCode);
            // Finish-dispense, purge, reset, refill and backflow all log the same "Done:id:code"
            // form, so tests check completion with one pattern whatever the job type.
            job.OnFinishDispenseDoneEvent += (s, e) => Log("Done:" + e.JobID + ":" + e.ResultCode);
            job.OnPurgeDoneEvent += (s, e) => Log("Done:" + e.JobID + ":" + e.ResultCode);
            job.OnResetDoneEvent += (s, e) => Log("Done:" + e.JobID + ":" + e.ResultCode);
            job.OnRefillDoneEvent += (s, e) => Log("Done:" + e.JobID + ":" + e.ResultCode);
            job.OnBackFlowEvent += (s, e) => Log("Done:" + e.JobID + ":" + e.ResultCode);
            job.OnClearMixerEvent += (s, e) => Log("Mixed:" + e.JobID);
            // Stands in for the clean dialog's OK: as soon as the dispenser reports the cleaning
            // position, the job is aborted. The nozzle-clean test expects this to leave the job
            // jsSuspended.
            job.OnDispenserMoveToCleaningPositionDoneEvent += (s, e) =>
            {
                Log("AtCleaning:" + e.JobID + ":" + e.ResultCode);
                job.AbortJob(e.JobID);
            };
            job.OnDispenserMoveToFillPositionDoneEvent += (s, e) =>
            {
                Log("AtFill:" + e.JobID + ":" + e.ResultCode);
                if (!holdRefill) FinishRefill(e.JobID);
            };
            // The view lists the jobs still queued or running.
            job.GetViewItemCountCallBack = () => Enumerable.Range(0, job.JobQueue.Count)
                .Count(i => job.JobQueue[i].State == EnumJobState.jsPending || job.JobQueue[i].State == EnumJobState.jsProcessing);
            // The mixer callback logs the job id and code; the times argument is ignored.
            job.updateMixerJobCallBack = (id, code, times) => Log("Mixer:" + id + ":" + code);

            job.InitializeIDSM(dir + "\\Demo.CCA");
            WaitFor(() => Any("Init:"), "init");
            // Both the result code 0 and the Initilized flag are required before a test may add
            // jobs.
            Assert.True(Has("Init:0"));
            Assert.True(job.Initilized);
            return job;
        }

        /// <summary>The refill dialog's OK: fill the canister up and finish the refill.</summary>
        void FinishRefill(int jobID)
        {
            // The canister is found through the job's "CanisterID" attribute. Refilling by
            // MaximumLevel minus CurrentLevel brings the level exactly to its maximum, which
            // RefillOneCanister checks. The code and text outputs are ignored.
            string id = job.JobQueue.JobByID(jobID).GetAttribute("CanisterID");
            ICanister can = job.Dispenser.GetCanisterById(id);
            int code; string text;
            can.Refill(can.MaximumLevel - can.CurrentLevel, out code, out text);
            job.Dispenser.StartFinishRefill(id);
        }

        /// <summary>
        /// Walks the slash-separated path from the document element, creating any missing element
        /// on the way, then sets the text of the last one. For example,
        /// "Canisters/Canister1/CurrentAmount" reuses the first existing match of each name and
        /// adds only what is absent.
        /// </summary>
        static void Edit(XmlDocument doc, string path, string value)
        {
            XmlNode parent = doc.DocumentElement;
            foreach (string name in path.Split('/'))
            {
                XmlNode n = parent.SelectSingleNode(name) ?? parent.AppendChild(doc.CreateElement(name));
                parent = n;
            }
            parent.InnerText = value;
        }

        ICanister Can(string id) { return job.Dispenser.GetCanisterById(id); }

        /// <summary>A dispense job as the tint program builds it: component id and amount pairs.</summary>
        static ISysJobInfo Formula(string canSize, params object[] pairs)
        {
            ISysJobInfo info = new SysJobInfo();
            info.JobType = EnumJobType.jtDispense;
            info.AddAttribute("FormlaID", "1");
            info.AddAttribute("CanSize", canSize);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                ISysIngredient ing = new SysIngredient();
                ing.ComponentID = (string)pairs[i];
                ing.PreferredAmount = Convert.ToDouble(pairs[i + 1]);
                info.AddIngredient(ing);
            }
            return info;
        }

        void RunsToDone(int jobID) { WaitFor(() => job.JobQueue.JobByID(jobID).State == EnumJobState.jsDone, "job " + jobID); }

        /// <summary>
        /// Shuts down only if the device came up and no shutdown was logged yet. The idle wait is
        /// capped at 20 s, and the shutdown runs in finally, so it happens even if that wait times
        /// out.
        /// </summary>
        public void Dispose()
        {
            lock (log) output.WriteLine(string.Join(" ", log));
            if (job != null && job.Initilized && !Any("Shutdown:"))
            {
                try { WaitFor(() => !job.BusyDispenser, "idle before shutdown", 20000); }
                finally
                {
                    job.ShutdownIDSM();
                    WaitFor(() => Any("Shutdown:"), "shutdown");
                }
            }
            // dir stays null when a test never called Start.
            if (dir != null) Directory.Delete(dir, true);
        }

        [Fact]
        public void QueuePicksHighestPriorityThenLowestSequenceAmongPending()
        {
            SysJobQueue q = new SysJobQueue();
            int id = 0;
            foreach (var p in new[] { Tuple.Create(EnumPriority.pPrimary, 1, EnumJobState.jsPending),
                                      Tuple.Create(EnumPriority.pSecondary, 5, EnumJobState.jsProcessing),
                                      Tuple.Create(EnumPriority.pSecondary, 4, EnumJobState.jsPending),
                                      Tuple.Create(EnumPriority.pSecondary, 3, EnumJobState.jsPending),
                                      Tuple.Create(EnumPriority.pTertiary, 2, EnumJobState.jsDone) })
                q.Add(new SysJobInfo { JobID = ++id, Priority = p.Item1, Sequence = p.Item2, State = p.Item3 });

            // The pending jobs are 1 (pPrimary, sequence 1), 3 (pSecondary, 4) and 4 (pSecondary,
            // 3). Expecting 4 means pSecondary outranks pPrimary here and sequence 3 beats 4. The
            // processing and done jobs are not candidates.
            Assert.Equal(4, q.Next(true).JobID);
            Assert.Null(q.Next(false));
            // ActiveJobByDispenser is expected to return job 2, the only one in jsProcessing.
            Assert.Equal(2, q.ActiveJobByDispenser().JobID);
            Assert.Equal(EnumPriority.pTertiary, q.JobByID(5).Priority);
            Assert.Null(q.JobByID(9));
        }

        [Fact]
        public void JobsAreRefusedBeforeTheDeviceIsStarted()
        {
            TestRoot.Path.ToString();
            job = new SysJobDispatch(0);
            // Adding a job before InitializeIDSM must throw, and the queue must stay empty.
            Assert.Throws<UnInitilizedException>(() => job.AddPurgeAllJob());
            Assert.Equal(0, job.JobQueue.Count);
        }

        [Fact]
        public void StartAndStopTheDevice()
        {
            Start();
            Assert.Equal(0, job.JobQueue.Count);
            job.ShutdownIDSM();
            WaitFor(() => Any("Shutdown:"), "shutdown");
            Assert.True(Has("Shutdown:0"));
        }

        [Fact]
        public void DispenseRunsToDoneWithProgress()
        {
            Start();
            string a = Can("1").ComponentId, b = Can("2").ComponentId;
            double levelA = Can("1").CurrentLevel;
            ISysJobInfo info = Formula("1L", a, 20, b, 10);
            job.AddSysJob(info);
            RunsToDone(info.JobID);

            Assert.True(Has("Done:" + info.JobID + ":0"));
            Assert.True(Has("Progress:" + info.JobID + ":" + a + ":True"));
            Assert.True(Has("Progress:" + info.JobID + ":" + b + ":True"));
            Assert.Equal(100, info.CompletedPercentage);
            // 20 units of a lower canister 1 by 0.02, so a dose unit is a thousandth of a level
            // unit. This is also why capacities elsewhere are multiplied by 1000.
            Assert.Equal(levelA - 0.02, Can("1").CurrentLevel, 6);
        }

        [Fact]
        public void UnknownColorantOrOversizedDoseIsRefused()
        {
            Start();
            // Usable capacity in dose units is (MaximumLevel - MinimumLevel) * 1000, so cap + 1 is
            // the smallest whole-unit overdose.
            double cap = (Can("1").MaximumLevel - Can("1").MinimumLevel) * 1000;
            Assert.Throws<JobException>(() => job.AddSysJob(Formula("1L", "NOSUCH", 5)));
            Assert.Throws<JobException>(() => job.AddSysJob(Formula("1L", Can("1").ComponentId, cap + 1)));
            Assert.Equal(0, job.JobQueue.Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoseLargerThanACanisterIsSplitIntoRelatedParts(bool largerDoseFitsItsCanister)
        {
            // Splitting is switched on, and canister 1 is set to a maximum of 0.3 and filled to
            // it, so a dose of 1.5 times its capacity cannot be served in one pass.
            Start((cca, lev) =>
            {
                Edit(cca, "Dispenser/SplitBigColorant", "1");
                Edit(cca, "Canister1/MaxLevel", "0.3");
                Edit(lev, "Canisters/Canister1/CurrentAmount", "0.3");
            });
            string a = Can("1").ComponentId, b = Can("2").ComponentId;
            double cap = (Can("1").MaximumLevel - Can("1").MinimumLevel) * 1000;
            // In the true case b's dose is 1.6 times canister 1's capacity, larger than a's. The
            // sums below must still match across the parts.
            double bAmount = largerDoseFitsItsCanister ? cap * 1.6 : 10;
            job.AddSysJob(Formula("1L", a, cap * 1.5, b, bAmount));

            // Other job types in the queue are left out. The split must give exactly two dispense
            // parts, ordered "F" then "L", sharing a RelationJobID of at least 10000, with each
            // colorant's total kept to three decimals.
            ISysJobInfo[] parts = Enumerable.Range(0, job.JobQueue.Count).Select(i => job.JobQueue[i])
                .Where(j => j.JobType == EnumJobType.jtDispense).ToArray();
            Assert.Equal(new[] { "F", "L" }, parts.Select(p => p.SplitJobOrder).ToArray());
            Assert.True(parts[0].RelationJobID >= 10000 && parts.All(p => p.RelationJobID == parts[0].RelationJobID));
            Assert.Equal(cap * 1.5, parts.Sum(p => p.Ingredients.Where(i => i.ComponentID == a).Sum(i => i.PreferredAmount)), 3);
            Assert.Equal(bAmount, parts.Sum(p => p.Ingredients.Where(i => i.ComponentID == b).Sum(i => i.PreferredAmount)), 3);
            foreach (ISysJobInfo p in parts) RunsToDone(p.JobID);
        }

        [Fact]
        public void UrgentJobGoesBeforeTheQueue()
        {
            Start();
            // The refill is held at the fill position so the purge and the urgent dispense both
            // queue behind a running job.
            holdRefill = true;
            job.AddRefillCanisterJob("1");
            int refill = job.JobQueue[0].JobID;
            WaitFor(() => Has("AtFill:" + refill + ":0"), "fill position");
            job.AddPurgeSingleJob("2");
            int purge = job.JobQueue[1].JobID;
            ISysJobInfo urgent = Formula("1L", Can("2").ComponentId, 5);
            job.AddHightSysJob(urgent);

            FinishRefill(refill);
            RunsToDone(purge);
            // The urgent job, added after the purge, begins before it, but not before the refill
            // that was already running.
            Assert.Equal(new[] { refill, urgent.JobID, purge }, Begun());
            Assert.Equal(EnumJobState.jsDone, urgent.State);
        }

        [Theory]
        [InlineData("all")]
        [InlineData("smart")]
        [InlineData("single")]
        public void PurgeRunsToDone(string kind)
        {
            Start();
            if (kind == "all") job.AddPurgeAllJob();
            else if (kind == "smart") job.AddPurgeSmartJob();
            else job.AddPurgeSingleJob("1");
            int id = job.JobQueue[0].JobID;
            RunsToDone(id);
            Assert.True(Has("Done:" + id + ":0"));
            // A finished job stays in the queue, so index 0 still reads the purge with 100 percent
            // done.
            Assert.Equal(100, job.JobQueue[0].CompletedPercentage);
        }

        [Fact]
        public void NozzleCleanStopsAtTheCleaningPositionUntilTheOperatorEndsIt()
        {
            Start();
            job.AddNozzlesCleanJob("1");
            int id = job.JobQueue[0].JobID;
            // The clean ends suspended rather than done, because the cleaning-position handler
            // aborts it. The dispenser must then be free.
            WaitFor(() => job.JobQueue[0].State == EnumJobState.jsSuspended, "clean ended");
            Assert.True(Has("AtCleaning:" + id + ":0"));
            Assert.False(job.BusyDispenser);
        }

        [Fact]
        public void RefillOneCanister()
        {
            // Canister 1 starts at 0.5, so the refill has something to add and LastRefill must
            // move forward.
            Start((cca, lev) => Edit(lev, "Canisters/Canister1/CurrentAmount", "0.5"));
            DateTime before = Can("1").LastRefill;
            job.AddRefillCanisterJob("1");
            int id = job.JobQueue[0].JobID;
            RunsToDone(id);
            Assert.True(Has("AtFill:" + id + ":0") && Has("Done:" + id + ":0"));
            Assert.Equal(Can("1").MaximumLevel, Can("1").CurrentLevel, 6);
            Assert.True(Can("1").LastRefill > before);
        }

        [Fact]
        public void DispenseBeyondWhatIsLeftRefillsEachCanisterFirst()
        {
            Start((cca, lev) =>
            {
                Edit(lev, "Canisters/Canister1/CurrentAmount", "0.2");
                Edit(lev, "Canisters/Canister2/CurrentAmount", "0.2");
            });
            // Each dose is set 50 units above what its canister holds over its minimum. The engine
            // is expected to queue and begin a refill for each canister before the dispense, so
            // three begins in all with the dispense last.
            double leftA = (Can("1").CurrentLevel - Can("1").MinimumLevel) * 1000;
            double leftB = (Can("2").CurrentLevel - Can("2").MinimumLevel) * 1000;
            ISysJobInfo info = Formula("1L", Can("1").ComponentId, leftA + 50, Can("2").ComponentId, leftB + 50);
            job.AddSysJob(info);
            RunsToDone(info.JobID);

            int[] begun = Begun();
            Assert.Equal(3, begun.Length);
            Assert.Equal(info.JobID, begun[2]);
            Assert.All(begun.Take(2), id => Assert.Equal(EnumJobType.jtRefillCanister, job.JobQueue.JobByID(id).JobType));
        }

        [Fact]
        public void BackflowRunsToDone()
        {
            Start();
            // Both canisters are named in one comma-separated string.
            job.AddBackFlowJob("1,2");
            int id = job.JobQueue[0].JobID;
            RunsToDone(id);
            Assert.True(Has("Done:" + id + ":0"));
        }

        [Fact]
        public void AgitationOnAndOff()
        {
            Start();
            job.AddStartAgitationJob();
            job.AddStopAgitationJob();
            // Start and stop agitation queue back to back, and each must reach done.
            RunsToDone(job.JobQueue[0].JobID);
            RunsToDone(job.JobQueue[1].JobID);
        }

        [Fact]
        public void ResetRunsToDone()
        {
            Start();
            job.AddResetDispenserJob();
            int id = job.JobQueue[0].JobID;
            RunsToDone(id);
            Assert.True(Has("Done:" + id + ":0"));
        }

        [Fact]
        public void AbortAQueuedAndARunningJob()
        {
            Start();
            holdRefill = true;
            job.AddRefillCanisterJob("1");
            int running = job.JobQueue[0].JobID;
            WaitFor(() => Has("AtFill:" + running + ":0"), "fill position");
            job.AddPurgeSingleJob("2");
            int queued = job.JobQueue[1].JobID;
            Assert.Equal(running, job.JobQueue.ActiveJobByDispenser().JobID);
            Assert.Equal(EnumJobState.jsPending, job.JobQueue.JobByID(queued).State);

            // Aborting the pending purge and the held refill leaves both suspended and the
            // dispenser idle. A reset added afterwards still runs, and the begin log shows the
            // aborted purge never started.
            job.AbortJob(queued);
            job.AbortJob(running);
            Assert.Equal(EnumJobState.jsSuspended, job.JobQueue.JobByID(queued).State);
            Assert.Equal(EnumJobState.jsSuspended, job.JobQueue.JobByID(running).State);
            Assert.False(job.BusyDispenser);

            job.AddResetDispenserJob();
            int next = job.JobQueue[2].JobID;
            RunsToDone(next);
            Assert.Equal(new[] { running, next }, Begun());
        }

        [Fact]
        public void AbortingAQueuedJobLeavesTheRunningOneAndTheQueueGoesOn()
        {
            Start();
            ISysJobInfo a = Formula("1L", Can("1").ComponentId, 20, Can("2").ComponentId, 10);
            job.AddSysJob(a);
            job.AddPurgeSingleJob("3");
            job.AddResetDispenserJob();
            int b = job.JobQueue[1].JobID, c = job.JobQueue[2].JobID;
            // The abort is issued only once the dispense is processing, so it hits a queued job
            // behind a running one. The dispense must still finish at 100 percent and the reset
            // must run, with no begin logged for the purge.
            WaitFor(() => a.State == EnumJobState.jsProcessing, "A at work");

            job.AbortJob(b);
            Assert.Equal(EnumJobState.jsSuspended, job.JobQueue.JobByID(b).State);
            RunsToDone(c);
            Assert.True(Has("Done:" + a.JobID + ":0") && Has("Done:" + c + ":0"));
            Assert.Equal(100, a.CompletedPercentage);
            Assert.Equal(new[] { a.JobID, c }, Begun());
        }

        [Fact]
        public void WithIntegratedControlADispenseIsFollowedByMixing()
        {
            // With IntegratedControl on, adding the dispense also places a jtMixing job in
            // MixerJobQueue. The two jobs point to each other through RelationJobID, and the
            // mixing must be reported both as a clear-mixer event and through the mixer callback.
            Start((cca, lev) => Edit(cca, "Dispenser/IntegratedControl", "1"));
            ISysJobInfo info = Formula("1L;1", Can("1").ComponentId, 10);
            job.AddSysJob(info);
            ISysJobInfo mixing = job.MixerJobQueue[0];
            Assert.Equal(EnumJobType.jtMixing, mixing.JobType);
            Assert.Equal(info.JobID, mixing.RelationJobID);
            Assert.Equal(mixing.JobID, info.RelationJobID);
            RunsToDone(info.JobID);
            WaitFor(() => Has("Mixed:" + mixing.JobID), "mixing done");
            Assert.True(Any("Mixer:" + mixing.JobID + ":"));
        }
    }
}
