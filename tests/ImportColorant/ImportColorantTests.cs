/*
 * Tests the colorant import window without a real workbook. Each test builds a DataSet shaped like
 * an Excel read, sets the RGB column count, shows FrmMain and fires the dataCompleted delegate of
 * its private ets field, so the form fills its grid as it would after a file read. Tests then read
 * the grid, use its context menu and answer the modal windows that follow. Tests that press Import
 * save Config/ComponentConfig.xml first, then either put it back or check that it is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ImportColorant;
using Ets = SollaTra.ExcelToDS.ExcelToDS;
using SollaTra.Systems.Configuration;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// 005 ImportColorant's FrmMain with 010's ExcelToDS. OLE DB cannot read Excel on Mono, so the
    /// sheet arrives as the DataSet OLE DB would deliver (one table per worksheet, named with "$"),
    /// through ExcelToDS's dataCompleted event that FrmMain subscribes to.
    /// </summary>
    public class ImportColorantTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A Notes$ table always comes first, so the named sheet is never table 0 and the form has
        /// to find it by name. Columns are F1, F2 ... by position and are counted from the first
        /// row, so no later row may have more cells than that.
        /// </summary>
        static DataSet Sheet(string name, params string[][] rows)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("Notes$").Columns.Add("Text");
            DataTable t = ds.Tables.Add(name);
            for (int i = 0; i < rows[0].Length; i++) t.Columns.Add("F" + (i + 1));
            foreach (string[] r in rows) t.Rows.Add(r);
            return ds;
        }

        static string[] R(params string[] cells) { return cells; }

        /// <summary>
        /// RgbColumn is set before the sheet arrives, because it decides how many cells after
        /// density make up the RGB value.
        /// </summary>
        static FrmMain Load(int rgbColumns, DataSet sheet)
        {
            string root = TestRoot.Path;
            PublicValue.RgbColumn = rgbColumns;
            FrmMain f = new FrmMain();
            f.Show();
            // Fires the private ets field's dataCompleted delegate by reflection, the route a
            // finished ExcelToDS read takes. DoEvents then runs anything the handler queued before
            // the grid is read.
            object ets = typeof(FrmMain).GetField("ets", Any).GetValue(f);
            ((Delegate)typeof(Ets).GetField("dataCompleted", Any).GetValue(ets)).DynamicInvoke(sheet);
            Application.DoEvents();
            return f;
        }

        static T Get<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        static DataGridView Grid(FrmMain f) { return Get<DataGridView>(f, "dataGridView1"); }

        /// <summary>
        /// Joins cells 0 to 3 as code|name|density|rgb, so an empty cell leaves nothing between two
        /// bars.
        /// </summary>
        static List<string> Rows(FrmMain f)
        {
            List<string> rows = new List<string>();
            foreach (DataGridViewRow row in Grid(f).Rows)
                rows.Add(string.Join("|", row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value));
            return rows;
        }

        /// <summary>
        /// The current cell picks the row that the menu item acts on. Items 0, 1 and 2 are used
        /// below as add, edit and delete.
        /// </summary>
        static void Menu(FrmMain f, int item, int row)
        {
            Grid(f).CurrentCell = Grid(f).Rows[row].Cells[0];
            Grid(f).ContextMenuStrip.Items[item].PerformClick();
        }

        /// <summary>Answers, one step each, the modal windows that the action opens.</summary>
        static void Answer(Action act, params Action<Form>[] steps)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal
            // window's message loop, so the steps reach a dialog that act is blocked on. A step
            // that closes its dialog lets act continue.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form d in Application.OpenForms)
                {
                    // Handles one new visible modal window per tick. Once every step is used, any
                    // later window is left alone.
                    if (d.Modal && d.Visible && !seen.Contains(d) && seen.Count < steps.Length)
                    {
                        seen.Add(d);
                        steps[seen.Count - 1](d);
                        break;
                    }
                }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            Assert.Equal(steps.Length, seen.Count);
        }

        static Action<Form> Fill(string code, string name, string density, string rgb)
        {
            return d =>
            {
                Get<TextBox>(d, "txtCode").Text = code;
                Get<TextBox>(d, "txtName").Text = name;
                Get<TextBox>(d, "txtDensity").Text = density;
                Get<TextBox>(d, "txtRgb").Text = rgb;
                Get<Button>(d, "btnOK").PerformClick();
            };
        }

        static readonly Action<Form> Close = d => d.Close();

        static string Text(string file) { return File.Exists(file) ? File.ReadAllText(file) : null; }

        static FrmMain Loaded()
        {
            return Load(1, Sheet("Colorant$", R("B1", "Black", "1.32", "1315860"), R("W1", "White", "1.85", "16448250")));
        }

        [Fact]
        public void SheetWithThreeRgbColumnsBecomesGridRows()
        {
            Ui.Run(() =>
            {
                // With three RGB columns, the fourth to sixth cells combine as c4 + c5×256 +
                // c6×65536: 10 + 5120 + 1966080 = 1971210. The seventh cell is ignored, a lone 77
                // stays 77, an empty density stays empty, and the all-empty row is dropped.
                FrmMain f = Load(3, Sheet("Colorant$",
                    R("B1", "Black", "1.32", "10", "20", "30", "extra"),
                    R("Y1", "Yellow", "", "77", "", "", ""),
                    R("", "", "", "", "", "", "")));
                Assert.Equal(new[] { "B1|Black|1.32|1971210", "Y1|Yellow||77" }, Rows(f));
                Assert.True(Get<Button>(f, "btnImportDB").Enabled);
                f.Close();
            });
        }

        [Fact]
        public void SheetWithOneRgbColumnKeepsFourColumns()
        {
            Ui.Run(() =>
            {
                // The sheet name still matches in lower case with a trailing space, and with one
                // RGB column the fifth cell, 9.5, is left out.
                FrmMain f = Load(1, Sheet("colorant$ ", R("B1", "Black", "1.32", "1315860", "9.5")));
                Assert.Equal(new[] { "B1|Black|1.32|1315860" }, Rows(f));
                f.Close();
            });
        }

        [Fact]
        public void WorkbookWithoutColorantSheetIsRefused()
        {
            Ui.Run(() =>
            {
                FrmMain f = null;
                // With no Colorant sheet, the form shows a message, which Close answers, and keeps
                // the grid empty and Import disabled.
                Answer(() => f = Load(1, Sheet("Sheet1$", R("B1", "Black", "1.32", "0"))), Close);
                Assert.Empty(Rows(f));
                Assert.False(Get<Button>(f, "btnImportDB").Enabled);
                f.Close();
            });
        }

        [Fact]
        public void AddColorant()
        {
            Ui.Run(() =>
            {
                FrmMain f = Loaded();
                // The added row comes after the two loaded ones, and its empty RGB is stored as 0.
                Answer(() => Menu(f, 0, 0), Fill("R1", "Red", "1.25", ""));
                Assert.Equal("R1|Red|1.25|0", Rows(f)[2]);
                f.Close();
            });
        }

        [Fact]
        public void UpdateColorant()
        {
            Ui.Run(() =>
            {
                FrmMain f = Loaded();
                string shown = null;
                // The edit window opens filled from row 1, so its name box reads White before Fill
                // overwrites it.
                Answer(() => Menu(f, 1, 1), d => { shown = Get<TextBox>(d, "txtName").Text; Fill("W1", "Titanium White", "1.9", "16448250")(d); });
                Assert.Equal("White", shown);
                Assert.Equal(new[] { "B1|Black|1.32|1315860", "W1|Titanium White|1.9|16448250" }, Rows(f));
                f.Close();
            });
        }

        [Fact]
        public void DeleteColorant()
        {
            Ui.Run(() =>
            {
                FrmMain f = Loaded();
                // Delete needs no answer. The row leaves both the grid and the form's ds table,
                // which is named Colorant without the $.
                Menu(f, 2, 0);
                Application.DoEvents();
                Assert.Equal(new[] { "W1|White|1.85|16448250" }, Rows(f));
                DataSet ds = (DataSet)typeof(FrmMain).GetField("ds", Any).GetValue(f);
                Assert.Equal(1, ds.Tables["Colorant"].Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void ImportWritesComponentConfigThatConfigurationReadsBack()
        {
            Ui.Run(() =>
            {
                FrmMain f = Load(1, Sheet("Colorant$", R("B1", "Black", "1.32", "1315860"), R("W1", "White", "", "")));
                string file = TestRoot.File("Config/ComponentConfig.xml");
                string before = Text(file);
                try
                {
                    Answer(() => Get<Button>(f, "btnImportDB").PerformClick(), Close);
                    DataTable t = new ComponentConfig(file).GetDataTable();
                    Assert.Equal(2, t.Rows.Count);
                    // Rows get a 1-based index in sheet order, and W1's empty density and RGB are
                    // written as 0.
                    Assert.Equal(new object[] { "1", "B1", "Black", "1.32", "1315860", "0" }, t.Rows[0].ItemArray);
                    Assert.Equal(new object[] { "2", "W1", "White", "0", "0", "0" }, t.Rows[1].ItemArray);
                }
                finally
                {
                    if (before == null) File.Delete(file); else File.WriteAllText(file, before);
                    f.Close();
                }
            });
        }

        [Fact]
        public void ImportRefusesRepeatedAndNonNumericRows()
        {
            Ui.Run(() =>
            {
                FrmMain f = Load(1, Sheet("Colorant$",
                    R("B1", "Black", "1.32", "0"), R("B1", "Black", "1.32", "0"), R("B1", "Ink", "x", "0"), R("W1", "White", "1", "red")));
                // CheckColorant returns one CRLF-ended line per problem: a line for repeats, then
                // the repeated code B1, then the x density of the third row and the red RGB of the
                // fourth.
                Assert.Equal("Colorant list has same colorant\r\nColorant Code [B1] is repeat\r\nB1 Density is not number\r\nW1 RGB is not number\r\n",
                    typeof(FrmMain).GetMethod("CheckColorant", Any).Invoke(f, null));
                string file = TestRoot.File("Config/ComponentConfig.xml");
                string before = Text(file);
                Answer(() => Get<Button>(f, "btnImportDB").PerformClick(), Close);
                Assert.Equal(before, Text(file));
                f.Close();
            });
        }

        [Fact]
        public void ExcelToDSReportsMissingFileInItsText()
        {
            Ui.Run(() =>
            {
                Ets ets = new Ets();
                ets.xlsFileName = TestRoot.File("Data/none.xls");
                string message = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // The test waits up to 5 s on the event, so it passes whether errorMessage is
                // raised during the call or later from another thread.
                ets.errorMessage += m => { message = m; done.Set(); };
                ets.GetDataSetFromExcel();
                Assert.True(done.WaitOne(5000));
                Assert.Equal("File not Exist", message);
            });
        }
    }
}
