using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint;
using SollaTra.Tool.AllotCansColor;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>The colorant allotment tool (001) driven through its menu handlers; the file dialog
    /// and message boxes are answered by a timer, as a user would. Each test opens its own small
    /// driver file (4 canisters: 1 holds C1, 2 empty, 3 disabled, 4 empty; fill offset 1 = left).</summary>
    public class AllotCansColorTests
    {
        /// <summary>
        /// All four flags, so one lookup reaches the form's private handlers, its grid fields and
        /// its static state alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Static and only ever incremented, so every DriverFile call in the run gets a directory
        /// name not used before.
        /// </summary>
        static int files;
        static readonly string Components = TestRoot.File("Config/ComponentConfig.xml");
        static readonly string Colorants = TestRoot.File("Config/ColorantConfig.xml");

        /// <summary>
        /// GetField returns null for a misspelt name, so a wrong field name fails here with a
        /// NullReferenceException rather than with a clear message.
        /// </summary>
        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        /// <summary>
        /// Handlers take (sender, EventArgs), so sender is null. A handler that reads sender would
        /// fail under this call.
        /// </summary>
        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }
        /// <summary>
        /// These static fields outlive the form instance, so Start and Quit reset them between
        /// tests.
        /// </summary>
        static void SetStatic(string name, object value) { typeof(AllotCansColor).GetField(name, Any).SetValue(null, value); }
        static DataGridView Grid(AllotCansColor f, int n) { return (DataGridView)Get(f, "dataGridView" + n); }
        /// <summary>
        /// Canisters are numbered from 1 and grid rows from 0: canister 1 is row 0.
        /// </summary>
        static string Cell(AllotCansColor f, int canister) { return Convert.ToString(Grid(f, 1)["ColorCode", canister - 1].Value); }

        /// <summary>Runs act on the next shown form of the given type name.</summary>
        static void WhenShown(string typeName, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread's message loop. It fires while the
            // modal dialog that the caller opens next is pumping messages.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only visible forms match, so a form that has been created but not yet shown is
                // picked up on a later tick.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == typeName && x.Visible);
                if (f == null)
                    return;
                // Stopped before act runs, because act may pump messages. A still-running timer
                // could tick again and run act a second time.
                timer.Stop();
                timer.Dispose();
                act(f);
            };
            // Returns at once. The action runs later, once something pumps messages, typically the
            // modal dialog the caller opens next.
            timer.Start();
        }

        /// <summary>Runs act, answering each message box it shows in turn (OK past the list); returns their texts.</summary>
        static List<string> Boxes(Action act, params DialogResult[] answers)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A box that has been answered but not yet closed still has a DialogResult set, so
                // it is skipped instead of being answered and recorded twice.
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm" && x.Visible && x.DialogResult == DialogResult.None);
                if (m == null)
                    return;
                string text = (string)Get(m, "msgbox_text");
                // Answers are used in the order the boxes appear. Setting DialogResult on a modal
                // form closes it.
                m.DialogResult = seen.Count < answers.Length ? answers[seen.Count] : DialogResult.OK;
                seen.Add(text);
            };
            timer.Start();
            // The timer lives only while act runs. The finally block stops it even if act throws,
            // so it never answers a box from a later step.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static string Canister(int n, string code, int disabled)
        {
            // Every canister gets density 1.1 and fill offset 1. Disabled is 0 or 1.
            return string.Format("<Canister{0}><CanisterID>{0}</CanisterID><ComponentID>{1}</ComponentID><ComponentDensity>1.1</ComponentDensity><MaxLevel>2</MaxLevel><MinLevel>0.1</MinLevel><WarnLevel>0.3</WarnLevel><Disabled>{2}</Disabled><FillOffset>1</FillOffset></Canister{0}>", n, code, disabled);
        }

        /// <summary>A fresh driver file under its own name (DriverFile keeps one instance per path).</summary>
        static string DriverFile()
        {
            string dir = TestRoot.File("Dispenser/Allot" + (++files));
            Directory.CreateDirectory(dir);
            StringBuilder cca = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><DriverInfo><Dispenser><ID>T</ID><Type>PistonPump</Type><SerialCode>COM1</SerialCode><Simulate>1</Simulate><DispenserStateFile>Allot.Lev</DispenserStateFile><MaxBarrel>1</MaxBarrel><PositionCount>4</PositionCount></Dispenser><Canisters>4</Canisters>");
            StringBuilder lev = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><Level><Canisters>");
            for (int i = 1; i <= 4; i++)
            {
                // Canister 1 holds C1 and canister 3 is disabled; every other code is empty.
                cca.Append(Canister(i, i == 1 ? "C1" : "", i == 3 ? 1 : 0));
                // Every canister starts at 1.5, so a 0 read back later shows which levels the tool
                // reset.
                lev.AppendFormat("<Canister{0}><CurrentAmount>1.5</CurrentAmount><LastRefill>1/1/2024 12:00:00 AM</LastRefill></Canister{0}>", i);
            }
            cca.Append("<ChannelDefaults><SpacePostion>0</SpacePostion><DispenseEmptyPos>0</DispenseEmptyPos><BrushClear>0</BrushClear><DripDelay>0</DripDelay><FillOffset>1</FillOffset></ChannelDefaults><Channels>4</Channels>");
            lev.Append("</Canisters><Channels>");
            for (int i = 1; i <= 4; i++)
            {
                // Channel i sits at position i and draws from canister i. Purge interval 12 is
                // what the settings form must show.
                cca.AppendFormat("<Channel{0}><ChannelID>{0}</ChannelID><Pos>{0}</Pos><CanisterID>{0}</CanisterID><PumpType>60ml</PumpType><PurgeAmount>0.3</PurgeAmount><PurgeInterVal>12</PurgeInterVal><FillOffset>1</FillOffset><Calibration count=\"2\"><CD1>1000,1</CD1><CD2>2000,2</CD2></Calibration></Channel{0}>", i);
                lev.AppendFormat("<Channel{0}><LastDispenser>1/1/2024 12:00:00 AM</LastDispenser><GivesMouthJam>0</GivesMouthJam></Channel{0}>", i);
            }
            // Allot.Lev is the DispenserStateFile named in the CCA, so both files must sit in the
            // same directory.
            File.WriteAllText(Path.Combine(dir, "Allot.CCA"), cca.Append("</DriverInfo>").ToString());
            File.WriteAllText(Path.Combine(dir, "Allot.Lev"), lev.Append("</Channels></Level>").ToString());
            // Item and Level turn this backslash path into a forward-slash one before loading it.
            return dir + "\\Allot.CCA";
        }

        /// <summary>The form with colorants A (1.2), B (1.3), C (1.4) from ComponentConfig.xml (or the standard database when none).</summary>
        static AllotCansColor Start(bool componentConfig = true)
        {
            // Deleted first so a file left by an earlier test never leaks in. Without it, the
            // colorant list comes from the database.
            File.Delete(Components);
            if (componentConfig)
                File.WriteAllText(Components, "<?xml version=\"1.0\" encoding=\"utf-8\"?><ComponentConfig><Components>" +
                    "<Component ComponentIndex=\"1\" ComponentCode=\"A\" ComponentName=\"Red\" Density=\"1.2\" RGB=\"255\" PRI=\"1\" />" +
                    "<Component ComponentIndex=\"2\" ComponentCode=\"B\" ComponentName=\"Green\" Density=\"1.3\" RGB=\"65280\" PRI=\"2\" />" +
                    "<Component ComponentIndex=\"3\" ComponentCode=\"C\" ComponentName=\"Blue\" Density=\"1.23456\" RGB=\"16711680\" PRI=\"3\" />" +
                    "</Components></ComponentConfig>");
            // The settings form appends to this static list (see the settings test), so it must
            // start empty.
            Config.configSets.Clear();
            // Static state would otherwise carry one test's unsaved flag and open file into the
            // next form.
            SetStatic("SaveConfig", false);
            SetStatic("pathFile", null);
            AllotCansColor f = new AllotCansColor();
            // Show raises Load and DoEvents handles pending messages, so the grids are filled
            // before any assertion.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static string Open(AllotCansColor f)
        {
            string cca = DriverFile();
            WhenShown("DialogForm", d =>
            {
                // Types the path into FileDialog's private controls and presses Open, as a user
                // would.
                object dialog = Get(d, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = cca;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            });
            // toolStripButton2_Click shows the dialog modally. WhenShown answers it, and opening
            // must raise no message box.
            Assert.Empty(Boxes(() => Call(f, "toolStripButton2_Click")));
            Assert.Equal(cca, typeof(AllotCansColor).GetField("pathFile", Any).GetValue(null));
            return cca;
        }

        static void Select(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            // Only the colorant grid has a CODE column. The canister grid is addressed through
            // Tubnumber.
            grid.CurrentCell = grid[grid.Columns.Contains("CODE") ? "CODE" : "Tubnumber", rows[0]];
            foreach (int r in rows)
                if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    grid.Rows[r].Selected = true;
                else
                    grid.CurrentCell.Selected = true;
        }

        /// <summary>
        /// Quit is for tests that do not check what closing shows.
        /// </summary>
        static void Quit(AllotCansColor f)
        {
            // Cleared before Close so the form closes without the save question. Tests that check
            // that question call Close themselves.
            SetStatic("SaveConfig", false);
            f.Close();
            f.Dispose();
            // Removed so the next test's Start decides afresh whether the file exists.
            File.Delete(Components);
        }

        static string Item(string cca, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(cca.Replace('\\', '/'));
            return doc.SelectSingleNode("DriverInfo/" + path).InnerText;
        }

        static string Level(string cca, int canister)
        {
            XmlDocument level = new XmlDocument();
            // The level file sits next to the CCA. Only the file name differs.
            level.Load(cca.Replace("\\Allot.CCA", "/Allot.Lev"));
            return level.SelectSingleNode("Level/Canisters/Canister" + canister + "/CurrentAmount").InnerText;
        }

        [Fact]
        public void ColorantsAreListedFromEachDatabase()
        {
            Ui.Run(() =>
            {
                TestRoot.Path.ToString();
                // Without ComponentConfig.xml, each menu handler below lists its own database.
                AllotCansColor f = Start(false);
                foreach (KeyValuePair<DataBaseType, string> db in new Dictionary<DataBaseType, string> {
                    { DataBaseType.Standard, "标准配方ToolStripMenuItem1_Click" }, { DataBaseType.Customer, "客户配方ToolStripMenuItem1_Click" }, { DataBaseType.Dispensed, "历史配方ToolStripMenuItem1_Click" } })
                {
                    // A distinct code per database, so Single finds only the row added for this
                    // database.
                    string code = "AC-" + db.Key;
                    ComponentData added;
                    // 1.25 is the density the listed row must show.
                    new ComponentBusiness(db.Key).Add(code, code + " name", 1, 1.25, 10, 255, 0, 0, 0, 0, 0, 0, 0, 0, 0, "G", "", out added);
                    Assert.Empty(Boxes(() => Call(f, db.Value)));
                    DataGridView grid = Grid(f, 2);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["CODE"].Value == code);
                    Assert.Equal(1.25, Convert.ToDouble(row.Cells["DENSITY"].Value));
                    // New colorants start unchecked. Allotting one to a canister checks it (see
                    // the hand-allot test).
                    Assert.Equal(false, row.Cells["checked"].Value);
                }
                Quit(f);
            });
        }

        [Fact]
        public void ColorantsComeFromComponentConfigAndCanistersFromTheDriverFile()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                // Rows follow the order of ComponentConfig.xml.
                Assert.Equal(new[] { "A", "B", "C" }, Grid(f, 2).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["CODE"].Value));
                Assert.False(((ToolStripMenuItem)Get(f, "MenuItem11")).Available);
                Open(f);
                Assert.Equal(4, Grid(f, 1).Rows.Count);
                // A disabled canister shows "This canister" instead of a code. Canister 1 keeps
                // the C1 from the driver file.
                Assert.Equal(new[] { "C1", "", "This canister", "" }, Enumerable.Range(1, 4).Select(i => Cell(f, i)));
                // Canister density comes from the driver file, not from the colorant list.
                Assert.Equal("1.1", Convert.ToString(Grid(f, 1)["ColorDensity", 0].Value));
                Quit(f);
            });
        }

        [Fact]
        public void HandAllotAsksBeforeReusingACodeAndRefusesADisabledCanister()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                Open(f);
                // Colorant A onto canister 2 (row 1), which is empty and enabled, so no question
                // is asked.
                Select(Grid(f, 2), 0);
                Select(Grid(f, 1), 1);
                Assert.Empty(Boxes(() => Call(f, "toolStripButton12_Click")));
                Assert.Equal("A", Cell(f, 2));
                Assert.Equal(true, Grid(f, 2)["checked", 0].Value);

                // Row 3 is canister 4. A already sits in canister 2, so the tool asks before
                // reusing it, and No leaves canister 4 empty.
                Select(Grid(f, 1), 3);
                List<string> asked = Boxes(() => Call(f, "toolStripButton12_Click"), DialogResult.No);
                Assert.Equal(new[] { "This colorant has been assigned to NO 2  Canister , reassigned ? " }, asked);
                Assert.Equal("", Cell(f, 4));
                Boxes(() => Call(f, "toolStripButton12_Click"), DialogResult.Yes);
                Assert.Equal("A", Cell(f, 4));

                // Row 2 is the disabled canister 3. The tool refuses, and its cell keeps the
                // disabled text.
                Select(Grid(f, 1), 2);
                Assert.Equal(new[] { "This canister is not in used please select again" }, Boxes(() => Call(f, "toolStripButton12_Click")));
                Assert.Equal("This canister", Cell(f, 3));
                Quit(f);
            });
        }

        [Fact]
        public void RefusedAllotmentsMarkNoCanister()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                string cca = Open(f);
                Select(Grid(f, 2), 0);
                Select(Grid(f, 1), 1);
                Call(f, "toolStripButton12_Click");
                Select(Grid(f, 1), 0);
                // A is already in canister 2. Answering No must leave canister 1 untouched, level
                // included.
                Boxes(() => Call(f, "toolStripButton12_Click"), DialogResult.No);
                Boxes(() => Call(f, "toolStripButton3_Click"));
                // On save, only the canister that got a colorant is reset to 0. Canister 1 keeps
                // 1.5.
                Assert.Equal(new[] { "1.5", "0" }, new[] { Level(cca, 1), Level(cca, 2) });

                Select(Grid(f, 1), 2);
                Boxes(() => Call(f, "toolStripButton12_Click"));
                // The refused allotment to disabled canister 3 must leave nothing unsaved, so
                // closing asks nothing.
                Assert.Empty(Boxes(() => f.Close()));
                // The test closes the form itself and does not call Quit, so it cleans up the
                // config file here.
                File.Delete(Components);
            });
        }

        [Fact]
        public void AutoAllotForwardAndReverseSkipDisabledCanisters()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                Open(f);
                Select(Grid(f, 1), 0);
                // From row 0, A, B and C go into enabled canisters in order, skipping disabled
                // canister 3 and overwriting C1.
                Call(f, "正向依次分配ToolStripMenuItem_Click");
                Assert.Equal(new[] { "A", "B", "This canister", "C" }, Enumerable.Range(1, 4).Select(i => Cell(f, i)));
                // The reverse order fills from the last canister upward: A goes to 4, B to 2 (3 is
                // skipped) and C to 1.
                Call(f, "逆向依次分配ToolStripMenuItem_Click");
                Assert.Equal(new[] { "C", "B", "This canister", "A" }, Enumerable.Range(1, 4).Select(i => Cell(f, i)));
                // Canister 4 takes A's density of 1.2 from ComponentConfig.xml.
                Assert.Equal("1.2", Convert.ToString(Grid(f, 1)["ColorDensity", 3].Value));
                Quit(f);
            });
        }

        [Fact]
        public void CanistersAreDisabledAndEnabled()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                Open(f);
                Select(Grid(f, 1), 0, 1);
                Call(f, "此桶禁用ToolStripMenuItem_Click");
                // Canisters 1 and 2 are now disabled alongside canister 3.
                Assert.Equal(new[] { "This canister", "This canister", "This canister", "" }, Enumerable.Range(1, 4).Select(i => Cell(f, i)));
                Select(Grid(f, 1), 1, 2);
                Call(f, "此桶启用ToolStripMenuItem_Click");
                // Only the selected rows are enabled. Canister 1 stays disabled, and the enabled
                // canisters show no code.
                Assert.Equal(new[] { "This canister", "", "", "" }, Enumerable.Range(1, 4).Select(i => Cell(f, i)));
                Quit(f);
            });
        }

        [Fact]
        public void StartToUseEmptiesOnlyTheCanistersItEnables()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                string cca = Open(f);
                Select(Grid(f, 1), 0, 2);
                // Applied to canister 1 (enabled, holds C1) and canister 3 (disabled).
                Call(f, "开启ToolStripMenuItem_Click");
                Boxes(() => Call(f, "toolStripButton3_Click"));
                // Canister 1 keeps its code and level. Canister 3 is enabled with no code and a
                // level of 0.
                Assert.Equal(new[] { "C1", "1.5", "", "0", "0" }, new[] { Item(cca, "Canister1/ComponentID"), Level(cca, 1), Item(cca, "Canister3/ComponentID"), Item(cca, "Canister3/Disabled"), Level(cca, 3) });

                Select(Grid(f, 1), 0);
                Call(f, "此桶启用ToolStripMenuItem_Click");
                // After the save, the enable above leaves nothing unsaved, so closing asks
                // nothing.
                Assert.Empty(Boxes(() => f.Close()));
                File.Delete(Components);
            });
        }

        [Fact]
        public void SaveWritesCodesDensitiesAndColorantConfig()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                string cca = Open(f);
                Select(Grid(f, 1), 0);
                Call(f, "逆向依次分配ToolStripMenuItem_Click");
                Select(Grid(f, 1), 0);
                // Disabling canister 1 drops the C that the reverse allotment gave it.
                Call(f, "此桶禁用ToolStripMenuItem_Click");
                Assert.Equal(new[] { "Saved successfully" }, Boxes(() => Call(f, "toolStripButton3_Click")));

                Assert.Equal(new[] { "", "B", "", "A" }, Enumerable.Range(1, 4).Select(i => Item(cca, "Canister" + i + "/ComponentID")));
                // Canisters 1 and 3 are disabled; 2 and 4 are enabled.
                Assert.Equal(new[] { "1", "0", "1", "0" }, Enumerable.Range(1, 4).Select(i => Item(cca, "Canister" + i + "/Disabled")));
                // Canister 2 takes B's density, 1.3.
                Assert.Equal("1.3", Item(cca, "Canister2/ComponentDensity"));
                Assert.Equal("0", Level(cca, 2));

                XmlDocument colorants = new XmlDocument();
                colorants.Load(Colorants);
                // One Info per canister, as can:colour:density. Disabled canisters have an empty
                // colour and density.
                Assert.Equal(new[] { "1::", "2:B:1.3", "3::", "4:A:1.2" }, colorants.SelectNodes("ColorantConfig/Info").Cast<XmlNode>()
                    .Select(n => n["Can"].InnerText + ":" + n["Color"].InnerText + ":" + n["Density"].InnerText));
                Quit(f);
            });
        }

        [Fact]
        public void SettingsFormReadsFillSideAndPurgeIntervalAndExitSavesThem()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                string cca = Open(f);
                // Filled inside the dialog callback and checked after Call returns, once the modal
                // form has closed.
                bool left = false;
                decimal hours = 0;
                WhenShown("Config", d =>
                {
                    left = ((RadioButton)Get(d, "rbLeft")).Checked;
                    hours = ((NumericUpDown)Get(d, "numPurgeInterVal")).Value;
                    ((RadioButton)Get(d, "rbRight")).Checked = true;
                    ((NumericUpDown)Get(d, "numPurgeInterVal")).Value = 30;
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                // Opens the settings form modally. The WhenShown callback above answers it.
                Call(f, "ToolStripMenuItem_Click");
                // Fill offset 1 in the driver file shows as the left side.
                Assert.True(left);
                Assert.Equal(12, hours);
                // The right side is stored as 3 and the interval as 30, in that order.
                Assert.Equal(new List<string> { "3", "30" }, Config.configSets);

                Assert.Equal(new[] { " Whether or not Save ", "Saved successfully" }, Boxes(() => f.Close(), DialogResult.Yes));
                // Saving on close writes the side to the channel defaults and to every canister,
                // and the interval to every channel.
                Assert.Equal("3", Item(cca, "ChannelDefaults/FillOffset"));
                Assert.Equal(new[] { "3", "3", "3", "3" }, Enumerable.Range(1, 4).Select(i => Item(cca, "Canister" + i + "/FillOffset")));
                Assert.Equal(new[] { "30", "30", "30", "30" }, Enumerable.Range(1, 4).Select(i => Item(cca, "Channel" + i + "/PurgeInterVal")));
                File.Delete(Components);
            });
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSaves()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                string cca = Open(f);
                Select(Grid(f, 1), 1);
                Call(f, "toolStripButton12_Click");
                // The allotment to canister 2 is unsaved, so Close asks first. Yes saves and
                // confirms.
                List<string> asked = Boxes(() => f.Close(), DialogResult.Yes);
                Assert.Equal(new[] { " Whether or not Save ", "Saved successfully" }, asked);
                Assert.Equal("A", Item(cca, "Canister2/ComponentID"));
                Assert.True(f.IsDisposed || !f.Visible);
                File.Delete(Components);
            });
        }

        [Fact]
        public void SavingWithNoDriverFileOpenWritesNothing()
        {
            Ui.Run(() =>
            {
                AllotCansColor f = Start();
                // Deleted first, so File.Exists shows whether the save wrote the file.
                File.Delete(Colorants);
                Assert.Empty(Boxes(() => Call(f, "toolStripButton3_Click")));
                Assert.False(File.Exists(Colorants));
                // Starts true, so the assertion also fails if the settings form never showed.
                bool ok = true;
                WhenShown("Config", d => { ok = ((Button)Get(d, "btnOK")).Enabled; d.Close(); });
                Call(f, "ToolStripMenuItem_Click");
                Assert.False(ok);
                Assert.False(Config.readfile);
                Quit(f);
            });
        }
    }
}
