/*
 * Drives calibration and validation sessions of frmSample on a simulated dispenser and checks the
 * list rows, the CCA calibration tables, the feedback files and the dialogs. CalibrationMachine
 * copies the demo machine once for the class, rewrites its profiles and channel settings and
 * initialises the shared driver. Every test then opens a form through Program.CreateSample with
 * that driver and CCA. Balance runs a Python balance script that the form reads as an AS220 scale,
 * and Operator answers the form's dialogs from a background thread. The fixture, its CCA and the
 * ParameterConfig singleton outlive each test, so the test constructor resets the parameters and
 * tests that change a channel's profile or the can capacity set them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SollaTra.CalibratorWork;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// A copy of the demo machine (outside Dispenser\, so other areas never pick it) with known
    /// calibration profiles: channel 1 "Std" (1, 2, 5 ml), channels 2 and 3 "Quick" (1 ml twice,
    /// 2 ml once), "Edit" for the editor. The driver is initialised once for the class.
    /// </summary>
    public sealed class CalibrationMachine : IDisposable
    {
        /// <summary>
        /// One driver for all tests of the class; it is initialised in the constructor and shut
        /// down in Dispose.
        /// </summary>
        public readonly DispenserDriver Driver = new DispenserDriver();
        /// <summary>
        /// Path of the copied CCA, joined with a backslash; Load in the tests swaps it for '/'
        /// before reading.
        /// </summary>
        public readonly string Cca;
        public readonly string Model;

        public CalibrationMachine()
        {
            // The demo machine is the CCA whose file name equals the name of its folder, e.g.
            // Dispenser/X/X.CCA; First throws if there is none.
            string demo = Directory.GetFiles(Path.Combine(TestRoot.Path, "Dispenser"), "*.CCA", SearchOption.AllDirectories)
                .First(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(Path.GetDirectoryName(f)));
            Model = Path.GetFileNameWithoutExtension(demo);
            // The copy folder is deleted and made again so files from an earlier run never mix
            // with this one; only the top-level files of the demo folder are copied.
            string dir = TestRoot.File("CalibrationTests/" + Model);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(demo)))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            XmlDocument cca = new XmlDocument();
            cca.Load(Path.Combine(dir, Model + ".CCA"));
            // Any existing profile list is removed so the three profiles below are the only ones.
            XmlNode root = cca.DocumentElement, old = root.SelectSingleNode("CalibrationProFile");
            if (old != null) root.RemoveChild(old);
            XmlElement profiles = cca.CreateElement("CalibrationProFile");
            // In each Point the A value is the volume in ml and the D value the number of samples,
            // as the tests bear out: Std gives 3 + 3 + 2 = 8 samples and Quick gives 2 + 1 = 3.
            profiles.InnerXml = "<Profile Name=\"Std\" PumpType=\"60ml\"><Point>A1;O5;D3;2</Point><Point>A2;O5;D3;2</Point><Point>A5;O5;D2;2</Point></Profile>" +
                "<Profile Name=\"Quick\" PumpType=\"60ml\"><Point>A1;O5;D2;1</Point><Point>A2;O5;D1;1</Point></Profile>" +
                "<Profile Name=\"Edit\" PumpType=\"60ml\"><Point>A1;O5;D3;1</Point><Point>A3;O5;D3;1</Point></Profile>";
            root.AppendChild(profiles);
            // Channels 1 to 3 get the 60ml pump type of the profiles; channel 1 uses Std, channels
            // 2 and 3 use Quick.
            for (int i = 1; i <= 3; i++)
            {
                XmlNode channel = root.SelectSingleNode("Channel" + i);
                Set(channel, "PumpType", "60ml");
                Set(channel, "CalibrationProfile", i == 1 ? "Std" : "Quick");
            }
            cca.Save(Path.Combine(dir, Model + ".CCA"));
            Cca = dir + "\\" + Model + ".CCA";

            int result = -1;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler is attached before StartInit so the InitDone event cannot be missed;
            // init must finish within 60 s with result code 0.
            Driver.InitDone += (s, e) => { result = e.ResultCode; done.Set(); };
            Driver.LocaleID = 1033;
            Driver.StartInit(Cca);
            Assert.True(done.WaitOne(60000), "init");
            Assert.Equal(0, result);
        }

        /// <summary>
        /// Finds the child element of that name or appends a new one, then sets its text.
        /// </summary>
        static void Set(XmlNode node, string item, string value)
        {
            XmlNode n = node.SelectSingleNode(item) ?? node.AppendChild(node.OwnerDocument.CreateElement(item));
            n.InnerText = value;
        }

        /// <summary>
        /// Waits up to 20 s for ShutdownDone and does not fail if it never comes.
        /// </summary>
        public void Dispose()
        {
            ManualResetEvent done = new ManualResetEvent(false);
            Driver.ShutdownDone += (s, e) => done.Set();
            Driver.StartShutdown();
            done.WaitOne(20000);
        }
    }

    /// <summary>
    /// CalibratorWork (003) sessions through Program.CreateSample on the simulated machine, the
    /// weights from the stand-in balance (stubs/ScaleBalance) or typed into frmInPut.
    /// </summary>
    public class CalibrationTests : IClassFixture<CalibrationMachine>
    {
        readonly CalibrationMachine machine;
        readonly CanisterContorls cans;

        /// <summary>
        /// xUnit builds a new instance for each test, so these ParameterConfig values are set again
        /// before every test: capacity 100, scale limit 500, no delay, taring on, step order 0.
        /// </summary>
        public CalibrationTests(CalibrationMachine machine)
        {
            this.machine = machine;
            cans = new CanisterContorls(machine.Cca);
            cans.InitCanisters();
            ParameterConfig pcf = ParameterConfig.Instance;
            pcf.CanCapacity = 100;
            pcf.ScaleMostWeight = 500;
            pcf.DelayTime = 0;
            pcf.IsTare = 1;
            pcf.StepOrder = 0;
        }

        /// <summary>The stand-in balance on a new pty; each tare pours the next weight (the next sample).</summary>
        sealed class Balance : IDisposable
        {
            readonly Process process;

            /// <summary>
            /// Each balance gets its own port name so no two instances share a pty; the pours are
            /// passed in order, one for each tare.
            /// </summary>
            public Balance(params double[] pours)
            {
                string port = "/tmp/SollaTraScale-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                ScaleInfoConfig cfg = new ScaleInfoConfig();
                cfg.CurrentScale = ScaleType.AS220Scale;
                cfg.PortName = port;
                // Weights go to the script with four decimals and an invariant point, e.g. a
                // density of 0.8 gives "0.8000,0.8000,...".
                string list = string.Join(",", pours.Select(p => p.ToString("0.0000", CultureInfo.InvariantCulture)));
                process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestRoot.RepoRoot, "stubs/ScaleBalance/src/scale_balance.py") +
                    "\" " + port + " --pours " + list) { UseShellExecute = false, RedirectStandardOutput = true });
                // Blocks until the script prints its first line, so the form never opens the port
                // before it exists; a script that fails gives null and the assertion fails.
                Assert.StartsWith("balance ready", process.StandardOutput.ReadLine());
            }

            public void Dispose()
            {
                // The process is stopped with the kill command and then waited on, so the next
                // balance starts clean.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Plays the operator: answers each dialog as it opens (message boxes with Yes/OK, the
        /// others by their type name), on the dialog's own thread.
        /// </summary>
        sealed class Operator : IDisposable
        {
            /// <summary>
            /// Dialog answers keyed by form type name; forms of other types, except message boxes,
            /// are left alone.
            /// </summary>
            readonly Dictionary<string, Action<Form>> answers;
            /// <summary>
            /// Forms already answered while visible; a form leaves the set when it hides, so the
            /// same instance is answered again if shown again.
            /// </summary>
            readonly HashSet<Form> handled = new HashSet<Form>();
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Called on the operator thread with each message box text, before the answer is
            /// posted, so it still sees the form state behind the dialog.
            /// </summary>
            public Action<string> OnMessage;
            volatile bool stop;

            public Operator(Dictionary<string, Action<Form>> answers = null)
            {
                this.answers = answers ?? new Dictionary<string, Action<Form>>();
                new Thread(Run) { IsBackground = true }.Start();
            }

            void Run()
            {
                while (!stop)
                {
                    // Polls every 50 ms; OpenForms can change while being copied, which throws, so
                    // that round is skipped and tried again.
                    Thread.Sleep(50);
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                    foreach (Form f in forms)
                    {
                        lock (handled)
                            if (!f.Visible || !f.IsHandleCreated || handled.Contains(f)) continue;
                        Action<Form> act;
                        // Message boxes are read through their msgbox_text field, recorded, and
                        // answered Yes, which closes them.
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            string text = Get<string>(f, "msgbox_text");
                            lock (Messages) Messages.Add(text);
                            if (OnMessage != null) OnMessage(text);
                            act = m => m.DialogResult = DialogResult.Yes;
                        }
                        else if (!answers.TryGetValue(f.GetType().Name, out act)) continue;
                        lock (handled)
                            if (handled.Add(f)) f.VisibleChanged += (o, e) => { if (!f.Visible) lock (handled) handled.Remove(f); };
                        // The answer is posted with BeginInvoke so it runs on the thread that owns
                        // the dialog, not on this polling thread.
                        f.BeginInvoke(act, f);
                    }
                }
            }

            /// <summary>
            /// True once a message box with exactly this text has been seen.
            /// </summary>
            public bool Saw(string text) { lock (Messages) return Messages.Contains(text); }

            /// <summary>
            /// Only stops the polling loop; answers already posted still run.
            /// </summary>
            public void Dispose() { stop = true; }
        }

        /// <summary>
        /// Reads a named field of a form through Ui.Field; the cast throws if the field is not of
        /// type T.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            return (T)Ui.Field(o, field);
        }

        /// <summary>
        /// Pumps the message loop with DoEvents while waiting, so the form on this thread keeps
        /// handling session events and posted answers; throws TimeoutException with the label after
        /// ms milliseconds, two minutes by default.
        /// </summary>
        static void WaitFor(Func<bool> done, string what, int ms = 120000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException(what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The list rows: sample id, steps, target, volume, dev, dev%.</summary>
        static List<string[]> Rows(frmSample frm)
        {
            // Each row is the texts of all its subitems, the first being the item's own text.
            return Get<ListView>(frm, "listView1").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        frmSample Open(string channel, OperatorMode mode)
        {
            // The form is shown modeless and the message loop run once, so its handle exists and
            // its load code has run before the test touches its controls.
            frmSample frm = Program.CreateSample(machine.Driver, machine.Cca, channel, mode);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Start, then wait for the end of the session (Start and Delete enabled again).</summary>
        static void Run(frmSample frm)
        {
            // Start must be disabled right after the click, which shows the session began; it ends
            // when both Start and Delete are enabled again.
            Button start = Get<Button>(frm, "btStart");
            start.PerformClick();
            Assert.False(start.Enabled);
            ToolStripMenuItem del = Get<ToolStripMenuItem>(frm, "delToolStripMenuItem");
            WaitFor(() => start.Enabled && del.Enabled, "session");
        }

        static void Close(frmSample frm)
        {
            // Close alone would leave the form's resources to the finaliser, so it is disposed at
            // once.
            frm.Close();
            frm.Dispose();
        }

        static XmlDocument Load(string cca)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(cca.Replace('\\', '/'));
            return doc;
        }

        /// <summary>Density of the colorant a channel dispenses.</summary>
        double Density(int channel)
        {
            // A fresh ChannelContorls maps the channel to its canister, whose density turns
            // volumes into weights: a 1 ml sample pours d, a 2 ml one 2 * d.
            ChannelContorls channels = new ChannelContorls(machine.Cca);
            channels.InitChannels();
            return cans.GetCanisterContorlByCanisterId(channels.GetChannelContorlByChannelId(channel).CanisterID).ComponentDensity;
        }

        /// <summary>
        /// Parses list texts, which use an invariant decimal point.
        /// </summary>
        static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        [Fact]
        public void CalibrationSessionRetestsTheRedPointAndOkWritesTheTable()
        {
            Ui.Run(() =>
            {
                // Std on channel 1: three pours of d for 1 ml, then 2 * d, 1.6 * d and 2 * d for 2
                // ml, then 5 * d twice for 5 ml.
                double d = Density(1);
                List<string[]> firstRun = null;
                // The last tare of the first run pours nothing (0): the retest starts on an emptied can.
                using (new Balance(d, d, d, 2 * d, 1.6 * d, 2 * d, 5 * d, 5 * d, 0, 2 * d, 2 * d, 2 * d))
                using (Operator op = new Operator())
                {
                    frmSample frm = Open("1", OperatorMode.CalibratorMode);
                    // The rows are taken when the retest question appears, because after the Yes
                    // answer the list holds only the retest samples.
                    op.OnMessage = text => { if (text == "Do you want to test the red items again?") firstRun = Rows(frm); };
                    Run(frm);
                    // Run can return before btOk is enabled, so the test waits for that as well as
                    // for the question.
                    WaitFor(() => op.Saw("Do you want to test the red items again?") && Get<Button>(frm, "btOk").Enabled, "retest");

                    // 8 samples listed with their deviation; the 2 ml sample 20 % low is the red one.
                    Assert.Equal(8, firstRun.Count);
                    Assert.Equal(new[] { "1", "407", "1", "1", "0", "0" }, firstRun[0]);
                    // Sample 5 is the second 2 ml sample: volume 1.6, deviation 2 - 1.6 = 0.4, and
                    // 0.4 / 2 = 20 %.
                    Assert.Equal(new[] { "5", "815", "2", "1.6", "0.4", "20" }, firstRun[4]);
                    // The retest takes the three 2 ml samples again.
                    List<string[]> retest = Rows(frm);
                    Assert.Equal(3, retest.Count);
                    Assert.All(retest, r => Assert.Equal("2", r[3]));

                    Get<Button>(frm, "btOk").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    frm.Dispose();
                }
                XmlNode table = Load(machine.Cca).SelectSingleNode("DriverInfo/Channel1/Calibration");
                // One table entry per profile point, written as steps and volume: 407 steps for 1
                // ml, 815 for 2 ml after the retest, 2037 for 5 ml.
                Assert.Equal("3", table.Attributes["count"].Value);
                Assert.Equal(new[] { "407,1", "815,2", "2037,5" }, table.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText).ToArray());
                // The feedback file holds the three retested samples.
                Assert.Contains(Directory.GetFiles(TestRoot.File("Dispenser/" + machine.Model), "Channel1_*.fck"), fck =>
                {
                    XmlDocument feedback = new XmlDocument();
                    feedback.Load(fck);
                    // Any Channel1 feedback file in the machine's Dispenser folder passes if it
                    // has three Table nodes and the first step is 815, the 2 ml point.
                    return feedback.SelectNodes("FeedBack/Table").Count == 3 && feedback.SelectSingleNode("FeedBack/Table/Step").InnerText == "815";
                });
            });
        }

        [Fact]
        public void ValidationSessionFillsTheDetailsWindow()
        {
            Ui.Run(() =>
            {
                // Quick on channel 2 in validation mode: 1.01 * d and 0.99 * d for the two 1 ml
                // samples, 2 * d for the single 2 ml sample.
                double d = Density(2);
                List<string[]> details = null;
                string caption = null;
                Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
                {
                    { "FrmValidateDetails", f =>
                        {
                            // Read inside the answer, because the details window is closed right
                            // after.
                            caption = Get<Label>(f, "lbProfile").Text;
                            details = Get<ListView>(f, "listView1").Items.Cast<ListViewItem>()
                                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
                            f.Close();
                        } }
                };
                using (new Balance(1.01 * d, 0.99 * d, 2 * d))
                using (new Operator(answers))
                {
                    frmSample frm = Open("2", OperatorMode.ValidateMode);
                    Button validate = Get<Button>(frm, "btnValidateDetails");
                    // The details button stays disabled until a session has finished.
                    Assert.False(validate.Enabled);
                    Run(frm);
                    WaitFor(() => validate.Enabled, "details button");
                    validate.PerformClick();
                    Close(frm);
                }
                Assert.Equal("Quick", caption);
                Assert.Equal(2, details.Count);
                // One row per profile point, its first three columns then the readings in order:
                // 1.01 and 0.99 for 1 ml, 2 for 2 ml.
                Assert.Equal(new[] { "1", "5", "0", "1.01", "0.99" }, details[0]);
                Assert.Equal(new[] { "2", "5", "0", "2" }, details[1]);
            });
        }

        [Fact]
        public void ExportWritesTheListToCsv()
        {
            Ui.Run(() =>
            {
                // Quick on channel 2: readings of 1, 1.02 and 2 ml, so the CSV holds a header and
                // three lines.
                double d = Density(2);
                string csv = TestRoot.File("CalibrationTests/export.csv");
                using (new Balance(d, 1.02 * d, 2 * d))
                using (new Operator())
                {
                    frmSample frm = Open("2", OperatorMode.CalibratorMode);
                    Run(frm);
                    // PrepareCSVData is not public, so it is called through reflection to get the
                    // rows passed to WriteCSV.
                    MethodInfo prepare = typeof(frmSample).GetMethod("PrepareCSVData", BindingFlags.Instance | BindingFlags.NonPublic);
                    frm.WriteCSV(csv, false, (List<string[]>)prepare.Invoke(frm, null));
                    Close(frm);
                }
                string[] lines = File.ReadAllLines(csv);
                // The expected separator is the culture's list separator, or a comma when that
                // equals the decimal separator.
                string sep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                if (sep == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) sep = ",";
                Assert.Equal(4, lines.Length);
                Assert.Equal(string.Join(sep, "SamleID", "Steps", "Target Volume(ml)", "Last Volume(ml)", "Dev(ml)", "Dev%"), lines[0]);
                // Sample 2: 407 steps, target 1, read 1.02, deviation 1 - 1.02 = -0.02 and 2 in
                // the Dev% column.
                Assert.Equal(string.Join(sep, "2", "407", "1", "1.02", "-0.02", "2"), lines[2]);
            });
        }

        [Fact]
        public void DeletedSampleLeavesTheListAndTheTable()
        {
            Ui.Run(() =>
            {
                // Quick on channel 3: readings of 1 and 1.04 ml, then 2 ml; the feedback files
                // present now are kept so the new one can be told apart.
                double d = Density(3);
                string[] before = Directory.GetFiles(TestRoot.File("Dispenser/" + machine.Model), "Channel3_*.fck");
                using (new Balance(d, 1.04 * d, 2 * d))
                using (new Operator())
                {
                    frmSample frm = Open("3", OperatorMode.CalibratorMode);
                    Run(frm);
                    ListView list = Get<ListView>(frm, "listView1");
                    // Index 2 is sample 3, the 2 ml one; deleting it leaves two rows.
                    list.Items[2].Selected = true;
                    Get<ToolStripMenuItem>(frm, "delToolStripMenuItem").PerformClick();
                    Assert.Equal(2, list.Items.Count);
                    Get<Button>(frm, "btOk").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    frm.Dispose();
                }
                // Sample 3, the only 2 ml one, is gone from the table and from the samples file.
                XmlNode table = Load(machine.Cca).SelectSingleNode("DriverInfo/Channel3/Calibration");
                // Only the 1 ml point is left, its volume the mean of 1 and 1.04, which is 1.02.
                Assert.Equal(new[] { "407,1.02" }, table.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText).ToArray());
                // Exactly one new Channel3 feedback file must have appeared since the session
                // began.
                XmlDocument feedback = Load(Directory.GetFiles(TestRoot.File("Dispenser/" + machine.Model), "Channel3_*.fck").Except(before).Single());
                Assert.Equal(new[] { "1", "2" }, feedback.SelectNodes("FeedBack/Table/SimpleId").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            });
        }

        [Fact]
        public void ManualWeightsAreTypedIntoFrmInPutAndRetested()
        {
            Ui.Run(() =>
            {
                double d = Density(2);
                // The first 1 ml sample, 10 % high, is red: the retest takes both 1 ml samples again.
                Queue<string> typed = new Queue<string>(new[] { 1.1 * d, d, 2 * d, d, 1.03 * d }.Select(w => w.ToString("0.000")));
                Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
                {
                    { "frmInPut", f => { Get<TextBox>(f, "tbWeight").Text = typed.Dequeue(); Get<Button>(f, "btOk").PerformClick(); } }
                };
                // With no scale every weight is asked for in frmInPut, after a tare prompt.
                new ScaleInfoConfig().CurrentScale = ScaleType.NONE;
                using (Operator op = new Operator(answers))
                {
                    frmSample frm = Open("2", OperatorMode.CalibratorMode);
                    Run(frm);
                    List<string[]> rows = Rows(frm);
                    Assert.True(op.Saw("Tare the scale") && op.Saw("Do you want to test the red items again?"));
                    Assert.Empty(typed);
                    Assert.Equal(2, rows.Count);
                    // The second retest row holds 1.03 ml, compared to two decimals.
                    Assert.Equal(1.03, Num(rows[1][3]), 2);
                    Get<Button>(frm, "btOk").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    frm.Dispose();
                }
                XmlNode table = Load(machine.Cca).SelectSingleNode("DriverInfo/Channel2/Calibration");
                // The 1 ml point holds the mean of the retest readings, (1 + 1.03) / 2 = 1.015;
                // the 2 ml point keeps 2.
                Assert.Equal(new[] { "407,1.015", "815,2" }, table.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            });
        }

        [Fact]
        public void ManualReadingsWithoutTaringStartAgainFromTheEmptiedCan()
        {
            Ui.Run(() =>
            {
                double d = Density(2);
                ParameterConfig pcf = ParameterConfig.Instance;
                // With taring off, each reading includes all that was poured before; the limit of
                // 3.5 * d lets 1 + 1 ml (2 * d) fit but not a further 2 ml (4 * d).
                pcf.IsTare = 0;
                pcf.ScaleMostWeight = 3.5 * d;
                // Readings add up on the pan. The 2 ml sample would pass the scale's limit: the can
                // is emptied and read from zero, twice, as the first is refused as not above the last.
                Queue<string> typed = new Queue<string>(new[] { d, 2 * d, 2 * d, 2 * d }.Select(w => w.ToString("0.000")));
                // A reading asked for beyond these (a retest of the 2 ml sample) is given right.
                Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
                {
                    { "frmInPut", f => { Get<TextBox>(f, "tbWeight").Text = typed.Count == 0 ? (2 * d).ToString("0.000") : typed.Dequeue(); Get<Button>(f, "btOk").PerformClick(); } }
                };
                new ScaleInfoConfig().CurrentScale = ScaleType.NONE;
                using (Operator op = new Operator(answers))
                {
                    frmSample frm = Open("2", OperatorMode.CalibratorMode);
                    Run(frm);
                    Assert.True(op.Saw("Bigger than the maximum capacity of the scale, please empty the can"));
                    Assert.Empty(typed);
                    // First 1 ml is d; second is 2 * d - d = 1 ml; the 2 ml sample is read as 2 *
                    // d from the emptied can, giving 2 ml.
                    Assert.Equal(new[] { 1.0, 1.0, 2.0 }, Rows(frm).Select(r => Math.Round(Num(r[3]), 2)).ToArray());
                    Close(frm);
                }
            });
        }

        [Fact]
        public void ProfileEditorChangesAPointOfTheProfile()
        {
            Ui.Run(() =>
            {
                // The three answers run nested: the browser opens the editor, the editor opens the
                // point dialog, and btClose is clicked after btEdit returns.
                Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
                {
                    { "CalibratorBrowse", f =>
                        {
                            ListView profiles = Get<ListView>(f, "lvProfiles");
                            profiles.Items.Cast<ListViewItem>().First(i => i.Text == "Edit").Selected = true;
                            Get<Button>(f, "btEdit").PerformClick();
                            Get<Button>(f, "btClose").PerformClick();
                        } },
                    { "CalibratorEdit", f =>
                        {
                            // Index 1 is the second point of Edit, "A3;O5;D3;1".
                            Get<ListView>(f, "listView1").Items[1].Selected = true;
                            Get<Button>(f, "btEdit").PerformClick();
                            Get<Button>(f, "btOk").PerformClick();
                        } },
                    { "SamplePointsEdit", f =>
                        {
                            // The degree set here becomes the D value of the point, so D3 turns
                            // into D4 in the saved profile.
                            Get<NumericUpDown>(f, "nudDegree").Value = 4;
                            Get<Button>(f, "btOk").PerformClick();
                        } }
                };
                using (new Operator(answers))
                {
                    frmSample frm = Open("1", OperatorMode.CalibratorMode);
                    Get<Calibrator>(frm, "calibrator").ShowCalibrationEditor(0);
                    Close(frm);
                }
                // Only the Edit profile is changed, and no channel uses it, so the session tests
                // keep their profiles.
                XmlNode profile = Load(machine.Cca).SelectSingleNode("DriverInfo/CalibrationProFile/Profile[@Name='Edit']");
                Assert.Equal(new[] { "A1;O5;D3;1", "A3;O5;D4;1" }, profile.SelectNodes("Point").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            });
        }

        [Fact]
        public void ChannelProfileIsChosenFromTheProfiles()
        {
            Ui.Run(() =>
            {
                Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
                {
                    { "frmSelectCalibrationProfile", f =>
                        {
                            Get<ListView>(f, "lvProfiles").Items.Cast<ListViewItem>().First(i => i.Text == "Edit").Selected = true;
                            Get<Button>(f, "btOk").PerformClick();
                        } }
                };
                using (new Operator(answers))
                {
                    frmSample frm = Open("3", OperatorMode.CalibratorMode);
                    // The choice must show both on the channel object and in the channel's
                    // CalibrationProfile element of the CCA.
                    IChannel channel = Get<Calibrator>(frm, "calibrator").GetChannelById("3");
                    channel.SelectCalibrationProfile();
                    Close(frm);
                    Assert.Equal("Edit", channel.CalibrationProfile);
                }
                Assert.Equal("Edit", Load(machine.Cca).SelectSingleNode("DriverInfo/Channel3/CalibrationProfile").InnerText);
                ChannelContorls channels = new ChannelContorls(machine.Cca);
                channels.InitChannels();
                // Channel 3 gets Quick back, as the deletion test expects it on the shared CCA.
                channels.GetChannelContorlByChannelId(3).CalibrationProfile = "Quick";
            });
        }

        [Fact]
        public void StartWithCanCapacityZeroIsRefused()
        {
            Ui.Run(() =>
            {
                // A capacity of 0 must stop Start with a message, keep Start enabled and leave the
                // list empty.
                ParameterConfig.Instance.CanCapacity = 0;
                using (Operator op = new Operator())
                {
                    frmSample frm = Open("1", OperatorMode.CalibratorMode);
                    Button start = Get<Button>(frm, "btStart");
                    start.PerformClick();
                    Assert.True(op.Saw("Please set container capacity"));
                    Assert.True(start.Enabled);
                    Assert.Empty(Rows(frm));
                    Close(frm);
                }
                // Sets the capacity back; the constructor also sets 100 before each test.
                ParameterConfig.Instance.CanCapacity = 100;
            });
        }

        [Fact]
        public void CalibrationFileReadsBackTheSameUnderADecimalComma()
        {
            Ui.Run(() =>
            {
                frmSample frm = Program.CreateSample(machine.Driver, machine.Cca, "1", OperatorMode.CalibratorMode);
                Calibrator calibrator = Get<Calibrator>(frm, "calibrator");
                string file = TestRoot.File("CalibrationTests/Channel1.cal");
                // The point holds steps and volume joined by a comma, with a point as the decimal
                // mark.
                File.WriteAllText(file, "<CalibratorTable><Point>407,1.5</Point></CalibratorTable>");
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Under de-DE the comma is the decimal mark, so the file must be read and written
                // without the thread culture changing "407,1.5"; the old culture comes back in
                // finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    calibrator.LoadCalibrationFromFile("1", file);
                    calibrator.SaveCalibrationToFile("1", file);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.Equal("407,1.5", Load(file).SelectSingleNode("CalibratorTable/Point").InnerText);
                frm.Dispose();
            });
        }
    }
}
