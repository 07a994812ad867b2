/*
 * Runs DispenserDriver against its simulated machine and checks the whole chain from driver call
 * to the commands the simulated port received and the levels written back. Start copies the demo
 * files into a folder of its own, lets a test edit the .Lev, hooks every driver event into a
 * shared log as "Name:code" strings, and blocks until init reports. Each test then starts an
 * operation and polls the log with WaitFor until the matching event shows up. Afterwards it
 * compares the driver's state, the .Lev on disk and Received(). Dispose shuts the driver down when
 * a test left it initialized.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// DispenserDriver on the demo machine in its own simulation (Simulate 1: VirtualPort and
    /// VirtualSerialPort). Each test runs on a private copy of the demo files under
    /// Dispenser\DriverSim*, awaits the driver's events and reads the levels back from the driver
    /// and the .Lev file.
    /// </summary>
    public class SimulationTests : IDisposable
    {
        /// <summary>
        /// Set by Start and read by Dispose, so Dispose finds the driver of the test that just ran.
        /// </summary>
        DispenserDriver driver;
        /// <summary>
        /// Folder holding this test's copy of Demo.CCA and Demo.Lev; LevItem reads the .Lev back
        /// from here.
        /// </summary>
        string dir;
        /// <summary>
        /// Event lines appended by driver callbacks that may run on other threads, so every access
        /// takes a lock on the list itself.
        /// </summary>
        readonly List<string> log = new List<string>();

        void Log(string s) { lock (log) log.Add(s); }
        bool Has(string s) { lock (log) return log.Contains(s); }
        /// <summary>
        /// Matches by prefix, so Starting("Dialog") returns both "Dialog:n" and "DialogClose"
        /// entries in the order they were raised.
        /// </summary>
        string[] Starting(string prefix) { lock (log) return log.Where(s => s.StartsWith(prefix)).ToArray(); }

        /// <summary>
        /// Polls done every 20 ms for up to ms milliseconds, 30 s by default. On timeout it throws
        /// with the whole log joined, so a failure shows which events did arrive.
        /// </summary>
        void WaitFor(Func<bool> done, string what, int ms = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                // Takes the lock so the log is not appended to while it is joined into the
                // message.
                if (sw.ElapsedMilliseconds > ms) lock (log) throw new TimeoutException(what + " after " + string.Join(" ", log));
                Thread.Sleep(20);
            }
        }

        /// <summary>The simulated machine, to see the commands of its last session.</summary>
        static VirtualSerialPort Machine
        {
            get
            {
                // Reads the private comPort field of the object VirtualPort.Instance returns by
                // reflection; renaming that field breaks every test that checks commands.
                return (VirtualSerialPort)typeof(VirtualPort).GetField("comPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(VirtualPort.Instance(""));
            }
        }

        /// <summary>
        /// Each recorded frame loses its first character and its last three. A 10-character frame
        /// yields the 6 characters from index 1, which are what the tests compare, such as
        /// "BP0D0001".
        /// </summary>
        static string[] Received()
        {
            return Machine.ListCommand.Select(f => f.Substring(1, f.Length - 4)).ToArray();
        }

        /// <summary>Copies the demo machine, lets the test edit its .Lev, initializes the driver.</summary>
        DispenserDriver Start(Action<XmlDocument> edit = null)
        {
            // A folder of its own: the driver files stay loaded per path for the whole process.
            string name = "DriverSim" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Copied from the repository: other tests may run jobs on the runtime copy.
            string demo = Path.Combine(TestRoot.RepoRoot, "app/Dispenser/Demo");
            // The same folder name goes into the StartInit path further down, which is built from
            // ConfigurationMain.DispenserPath, so both must resolve to this folder.
            dir = TestRoot.File("Dispenser/" + name);
            Directory.CreateDirectory(dir);
            foreach (string f in new[] { "Demo.CCA", "Demo.Lev" })
                File.Copy(Path.Combine(demo, f), Path.Combine(dir, f));
            // The edit runs on the copy before the driver loads it, so the driver starts from the
            // edited levels.
            if (edit != null)
            {
                XmlDocument lev = new XmlDocument();
                lev.Load(Path.Combine(dir, "Demo.Lev"));
                edit(lev);
                lev.Save(Path.Combine(dir, "Demo.Lev"));
            }

            // Each handler writes one prefixed line; the tests find events only through these
            // prefixes.
            driver = new DispenserDriver();
            driver.LocaleID = 1033;
            driver.InitDone += (s, e) => Log("Init:" + e.ResultCode);
            driver.ResetDone += (s, e) => Log("Reset:" + e.ResultCode);
            driver.PrepareDispenseDone += (s, e) => Log("Prepared:" + e.ResultCode);
            driver.DispenserProgress += (s, e) => Log("Progress:" + e.IngredientComponentId + ":" + e.CanisterId + ":" + e.Completed);
            driver.DispenserDone += (s, e) => Log("Dispensed:" + e.ResultCode);
            driver.PurgeProgress += (s, e) => Log("PurgeProgress:" + e.CanisterId + ":" + e.Completed);
            driver.PurgeDone += (s, e) => Log("Purged:" + e.ResultCode);
            driver.PurgeAllDone += (s, e) => Log("PurgedAll:" + e.ResultCode);
            driver.PurgeSmartDone += (s, e) => Log("PurgedSmart:" + e.ResultCode);
            driver.MoveToFillPosition += (s, e) => Log("AtFill:" + e.ResultCode);
            driver.FinishRefillDone += (s, e) => Log("Refilled:" + e.ResultCode);
            driver.ShutdownDone += (s, e) => Log("Shutdown:" + e.ResultCode);
            driver.DialogShow += (s, e) => Log("Dialog:" + e.MsgId);
            driver.DialogClose += (s, e) => Log("DialogClose");
            driver.StartInit(ConfigurationMain.DispenserPath + "\\" + name + "\\Demo.CCA");
            // Waits for InitDone and then requires exactly one of them, with result code 0.
            WaitFor(() => Starting("Init:").Length > 0, "init");
            Assert.Equal(new[] { "Init:0" }, Starting("Init:"));
            Assert.True(driver.IsInitialized);
            return driver;
        }

        public void Dispose()
        {
            // A test that already shut the driver down leaves IsInitialized false, so the shutdown
            // here is skipped.
            if (driver != null && driver.IsInitialized)
            {
                driver.StartShutdown();
                // Waits for ShutdownDone, up to WaitFor's 30 s, before the test instance is
                // dropped.
                WaitFor(() => Starting("Shutdown:").Length > 0, "shutdown");
            }
        }

        /// <summary>
        /// Loads the file anew on every call, so it sees what the driver last wrote to disk. A path
        /// that is not present makes SelectSingleNode return null, and InnerText then throws.
        /// </summary>
        string LevItem(string path)
        {
            XmlDocument lev = new XmlDocument();
            lev.Load(Path.Combine(dir, "Demo.Lev"));
            return lev.SelectSingleNode("Level/" + path).InnerText;
        }

        /// <summary>CurrentAmount of a canister in the .Lev file.</summary>
        double LevLevel(int canister)
        {
            // Parsed with the invariant culture, so a decimal point is read the same way whatever
            // the machine's culture.
            return double.Parse(LevItem("Canisters/Canister" + canister + "/CurrentAmount"), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void InitSendsTheStartupAndIsDone()
        {
            Start();
            // Only the commands of the last session are listed, so this is the init sequence
            // alone, exactly these eight and in this order.
            Assert.Equal(new[] { "VI", "BI", "GI1", "BP0D0001", "RC1A", "BP1A0017", "BP0A003C", "BP09000A" }, Received());
        }

        [Fact]
        public void TwoColorantFormulaIsDispensedAndTheLevelsDrop()
        {
            Start();
            driver.DispenseJob.AddIngredient(new Ingredient("RD", 0, 50, 100, 0, 0, AmountUnit.unitLiter));
            driver.DispenseJob.AddIngredient(new Ingredient("WH", 0, 120, 200, 0, 0, AmountUnit.unitLiter));
            // Has is asserted right after the call, so PrepareDispenseDone must already have been
            // raised before StartPrepareDispense returns.
            driver.StartPrepareDispense();
            Assert.True(Has("Prepared:0"));
            driver.StartDispense();
            WaitFor(() => Starting("Dispensed:").Length > 0, "dispense");
            Assert.Equal(new[] { "Dispensed:0" }, Starting("Dispensed:"));
            // Put-can dialog closed by the can sensor, then remove-can dialog closed when it goes.
            Assert.Equal(new[] { "Dialog:1", "DialogClose", "Dialog:2", "DialogClose" }, Starting("Dialog"));
            // WH is taken from canister 1 and RD from canister 3; the canister id is the middle
            // field of each Progress line.
            Assert.Contains("Progress:WH:1:True", Starting("Progress:"));
            Assert.Contains("Progress:RD:3:True", Starting("Progress:"));
            // Canister 1 goes from the 1.5 that untouched canister 2 keeps, less 0.12 for WH, to
            // 1.38. Canister 3 loses 0.05 for RD and ends at 1.45. The driver's value and the .Lev
            // must agree.
            Assert.Equal(1.38, driver.GetCanisterById("1").CurrentLevel, 6);
            Assert.Equal(1.45, driver.GetCanisterById("3").CurrentLevel, 6);
            Assert.Equal(1.38, LevLevel(1), 6);
            Assert.Equal(1.45, LevLevel(3), 6);
            Assert.Equal(1.5, LevLevel(2), 6);
        }

        [Fact]
        public void ResetRunsTheStartupAgain()
        {
            Start();
            driver.StartReset();
            WaitFor(() => Starting("Reset:").Length > 0, "reset");
            Assert.Equal(new[] { "Reset:0" }, Starting("Reset:"));
            // Received holds only the reset's own session, and that session starts again with the
            // init's first command.
            Assert.Equal("VI", Received()[0]);
        }

        [Fact]
        public void PurgeOfOneCanisterTakesItsPurgeAmount()
        {
            Start();
            driver.StartPurge("2");
            WaitFor(() => Starting("Purged:").Length > 0, "purge");
            Assert.Equal(new[] { "Purged:0" }, Starting("Purged:"));
            // Purge reports canister 2 twice, first not completed and then completed.
            Assert.Equal(new[] { "PurgeProgress:2:False", "PurgeProgress:2:True" }, Starting("PurgeProgress:"));
            // PurgeAmount 1 ml.
            Assert.Equal(1.499, LevLevel(2), 6);
            Assert.Equal(1.5, LevLevel(1), 6);
        }

        [Fact]
        public void PurgeAllPurgesEveryCanister()
        {
            Start();
            driver.StartPurgeAll();
            WaitFor(() => Starting("PurgedAll:").Length > 0, "purge all");
            Assert.Equal(new[] { "PurgedAll:0" }, Starting("PurgedAll:"));
            // Every one of the six canisters drops by the same 0.001.
            for (int i = 1; i <= 6; i++)
                Assert.Equal(1.499, LevLevel(i), 6);
        }

        [Fact]
        public void SmartPurgeTakesOnlyTheCanistersPastTheirInterval()
        {
            // Channels 1-3 dispensed just now; 4-6 long ago (interval 24 h).
            Start(lev =>
            {
                // The date is written in en-US format; with it, channels 1 to 3 count as recently
                // dispensed.
                for (int i = 1; i <= 3; i++)
                    lev.SelectSingleNode("Level/Channels/Channel" + i + "/LastDispenser").InnerText = DateTime.Now.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            });
            driver.StartPurgeSmart();
            WaitFor(() => Starting("PurgedSmart:").Length > 0, "smart purge");
            Assert.Equal(new[] { "PurgedSmart:0" }, Starting("PurgedSmart:"));
            // The values are rounded first because an array comparison has no precision argument;
            // only channels 4 to 6 drop to 1.499.
            Assert.Equal(new[] { 1.5, 1.5, 1.5, 1.499, 1.499, 1.499 }, Enumerable.Range(1, 6).Select(i => Math.Round(LevLevel(i), 6)).ToArray());
        }

        [Fact]
        public void CanisterMovesToTheFillPositionAndIsRefilled()
        {
            Start();
            driver.StartMoveToFillPosition("4");
            WaitFor(() => Starting("AtFill:").Length > 0, "fill position");
            Assert.Equal(new[] { "AtFill:0" }, Starting("AtFill:"));
            // The move sends only GT04 in its own session.
            Assert.Equal(new[] { "GT04" }, Received());

            ICanister can = driver.GetCanisterById("4");
            int code;
            string text;
            // Refill adds 0.4 to the canister; StartFinishRefill then reports synchronously and
            // writes the level to the .Lev. 1.5 plus 0.4 gives 1.9.
            can.Refill(0.4, out code, out text);
            driver.StartFinishRefill("4");
            Assert.True(Has("Refilled:0"));
            Assert.Equal(1.9, LevLevel(4), 6);
            // LastRefill is stored in en-US format and must lie within a minute of now.
            DateTime refilled = DateTime.Parse(LevItem("Canisters/Canister4/LastRefill"), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            Assert.True(DateTime.Now - refilled < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void CanisterMovesToItsCleaningPositionNotToItsFillPosition()
        {
            Start();
            // Reaches the private canisterInfo field by reflection to give canister 4 a fill
            // offset of 1.
            CanisterContorls cans = (CanisterContorls)typeof(DispenserDriver).GetField("canisterInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(driver);
            cans.GetCanisterContorlByCanisterId(4).FillOffset = 1;
            driver.MoveToCleaningPositionDone += (s, e) => Log("AtCleaning:" + e.ResultCode);
            driver.StartMoveToCleaningPosition("4");
            WaitFor(() => Starting("AtCleaning:").Length > 0, "cleaning position");
            Assert.Equal(new[] { "AtCleaning:0" }, Starting("AtCleaning:"));
            // Even with the offset set, the command is the same GT04 the fill test gets without
            // any offset.
            Assert.Equal(new[] { "GT04" }, Received());
        }

        [Fact]
        public void AgitationIsSwitchedOnAndOff()
        {
            Start();
            // Each call sends its command in a session of its own before it returns, so Received
            // holds just that one command.
            driver.SetAgitation(true);
            Assert.Equal(new[] { "MR1a" }, Received());
            driver.SetAgitation(false);
            Assert.Equal(new[] { "MR0" }, Received());
        }

        [Fact]
        public void AbortStopsARunningDispenseAndTheMachineTakesTheNextJob()
        {
            Start();
            driver.DispenseJob.AddIngredient(new Ingredient("BK", 0, 250, 300, 0, 0, AmountUnit.unitLiter));
            driver.StartDispense();
            // Waits until the dispense is under way, so the abort hits a running job.
            WaitFor(() => Starting("Progress:").Length > 0, "first progress");
            driver.Abort();
            // Gives the aborted job 1.5 s; DispenserDone must not have been raised in that time.
            Thread.Sleep(1500);
            Assert.Empty(Starting("Dispensed:"));

            // A purge on canister 5 after the abort still completes with 0, and the aborted
            // dispense still raises no DispenserDone afterwards.
            driver.StartPurge("5");
            WaitFor(() => Starting("Purged:").Length > 0, "purge after abort");
            Assert.Equal(new[] { "Purged:0" }, Starting("Purged:"));
            Assert.Empty(Starting("Dispensed:"));
        }

        [Fact]
        public void ShutdownSwitchesTheMachineOff()
        {
            Start();
            driver.StartShutdown();
            WaitFor(() => Starting("Shutdown:").Length > 0, "shutdown");
            Assert.Equal(new[] { "Shutdown:0" }, Starting("Shutdown:"));
            // IsInitialized false also keeps Dispose from shutting the driver down a second time.
            Assert.False(driver.IsInitialized);
            // The shutdown session starts with a BP1A command and ends with DW.
            Assert.Equal("DW", Received().Last());
            Assert.StartsWith("BP1A", Received()[0]);
        }

        [Fact]
        public void MixerStartsMixingAndIsBusyForItsTime()
        {
            Start();
            driver.UpdateMixerInfoCallBack = (job, index, seconds) => Log("Mixing:" + job + ":" + index + ":" + seconds);
            // 1 L takes mixer 1 for 2 s by its weight-time table.
            Assert.True(driver.StartMixing(0, 7, 1.0, 0, driver.MixerInfo));
            // The callback runs before StartMixing returns, with job 7, mixer index 0 and 2
            // seconds.
            Assert.True(Has("Mixing:7:0:2"));
            // GetMixersStateByCode is false while the mixer is busy and IsBusy is 1.
            Assert.False(driver.GetMixersStateByCode(0));
            Assert.Equal(1, driver.MixerInfo[0].IsBusy);
            // Sleeps 0.5 s past the 2 s mixing time, after which the mixer reads free again.
            Thread.Sleep(2500);
            Assert.True(driver.GetMixersStateByCode(0));
            Assert.Equal(0, driver.MixerInfo[0].IsBusy);
        }

        [Fact]
        public void FormulaWithAColorantNoCanisterHoldsIsRefusedBeforeSending()
        {
            Start();
            driver.DispenseJob.AddIngredient(new Ingredient("ZZ", 0, 10, 100, 0, 0, AmountUnit.unitLiter));
            driver.StartPrepareDispense();
            // No canister holds ZZ, so prepare raises DispenserDone with this code instead of
            // PrepareDispenseDone.
            Assert.Equal(new[] { "Dispensed:4502" }, Starting("Dispensed:"));
            Assert.False(Has("Prepared:0"));
            // Dispensing the same refused job raises a second DispenserDone and shows no dialog.
            driver.StartDispense();
            Assert.Equal(2, Starting("Dispensed:").Length);
            Assert.Empty(Starting("Dialog"));
            // The machine's last session is still the init.
            Assert.Equal("VI", Received()[0]);
        }
    }
}
