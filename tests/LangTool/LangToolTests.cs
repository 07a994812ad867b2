/*
 * Drives the translation tool's main window the way a user would, but by invoking its private menu
 * and button handlers through reflection. Before each click that opens a modal dialog, WhenShown
 * schedules a WinForms timer that finds the dialog, fills it and confirms it, because the click
 * does not return until the dialog closes. A watchdog timer cancels any modal dialog left open, so
 * a test that takes a wrong turn fails instead of hanging. Most tests work on a temporary copy of
 * the project's native XML. They check the result through the grid, the files on disk and a fresh
 * LanguageManager.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using langmngr;
using SollaTra.Language;
using Translation_tool;
using Verlinea.ComboBoxTree;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>The translation tool (023 frmMain with 006 Langmngr) driven through its menu handlers;
    /// its dialogs are answered by a timer, as a user would.</summary>
    public class LangToolTests
    {
        /// <summary>
        /// Project name used for the native file, the language files, the tree node and the
        /// translator's class name.
        /// </summary>
        const string Project = "AllotCansColor";
        const int German = 1031;

        static object Get(object o, string name)
        {
            // Finds instance fields whether public or not; a wrong name makes GetField return
            // null, and the call then throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found, which covers the designer-made event
            // handlers.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static void Click(object o, string handler)
        {
            // Passes a null sender and EventArgs.Empty; the handlers used here must not depend on
            // the sender.
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Runs act on the form of the given type name (MessageBoxForm for MessageBox) shown
        /// within five seconds.</summary>
        static void WhenShown(string typeName, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, and it also ticks inside the message loop
            // of a modal dialog, which is what lets it answer a dialog whose ShowDialog call is
            // still blocking.
            Timer timer = new Timer();
            timer.Interval = 50;
            int ticks = 0;
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == typeName && x.Visible);
                // 100 ticks of 50 ms give five seconds. After that the timer stops without running
                // act and without failing.
                if (f == null && ++ticks < 100)
                    return;
                timer.Stop();
                timer.Dispose();
                if (f == null)
                    return;
                // The timer is already stopped here, so act runs once even if it opens another
                // dialog.
                act(f);
            };
            timer.Start();
        }

        /// <summary>Closes a dialog nobody answers within two seconds, so a wrong turn fails instead
        /// of hanging the run.</summary>
        static void Watchdog(frmMain main)
        {
            // Checks every 2 s; a dialog is cancelled only when it is the same topmost visible
            // modal form on two ticks in a row, so it stays open between 2 and 4 s before being
            // cancelled.
            Timer timer = new Timer();
            timer.Interval = 2000;
            Form last = null;
            timer.Tick += delegate
            {
                // Stops itself once the main window is gone; otherwise the timer would keep
                // ticking for the rest of the run.
                if (main.IsDisposed)
                {
                    timer.Dispose();
                    return;
                }
                // The main window is excluded and the last open visible modal form is taken, which
                // is the one blocking the current click.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x != main && x.Visible && x.Modal);
                if (f != null && f == last)
                    f.DialogResult = DialogResult.Cancel;
                last = f;
            };
            timer.Start();
        }

        static string CopyOfNative()
        {
            // A new GUID-named folder per call, holding only the native file, so no test sees
            // another test's language files.
            string dir = Path.Combine(Path.GetTempPath(), "langtool" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(TestRoot.RepoRoot, "app/Language/" + Project + ".ntv.xml"), Path.Combine(dir, Project + ".ntv.xml"));
            return dir;
        }

        /// <summary>Starts the window on a folder (null: where it looks by itself) and opens the project.</summary>
        static frmMain OpenProject(string dir)
        {
            frmMain f = new frmMain();
            // Show and DoEvents let the form load before the handlers are invoked.
            f.Show();
            Application.DoEvents();
            Watchdog(f);
            // AppPath is set before the open command, so the project is read from the copied
            // folder.
            if (dir != null)
                f.langManager.AppPath = dir;
            // Registered before the click below, whose open dialog blocks until this callback
            // presses OK.
            WhenShown("frmOpen", d =>
            {
                ((ComboBox)Get(d, "cmbProject")).SelectedItem = Project;
                Click(d, "btnOK_Click");
            });
            Click(f, "openProjectToolStripMenuItem_Click");
            return f;
        }

        static void CreateGerman(frmMain f)
        {
            WhenShown("frmCreate", d =>
            {
                ComboBox cmb = (ComboBox)Get(d, "cmbLanguage");
                // The language is picked by the culture's display name, so the item must match the
                // text the combo box lists for that culture.
                cmb.SelectedItem = new System.Globalization.CultureInfo(German).DisplayName;
                Click(d, "btnOK_Click");
            });
            Click(f, "createNewLanguageToolStripMenuItem_Click");
        }

        static DataGridView Grid(frmMain f)
        {
            return (DataGridView)Get(f, "dataGridViewLangStr");
        }

        /// <summary>
        /// A fresh manager reads the files as saved, so it sees only what the tool wrote to disk,
        /// not unsaved grid edits.
        /// </summary>
        static string Translated(string dir, string key)
        {
            LanguageManager lan = new LanguageManager(dir, Project, "SollaTraMiddleware");
            lan.LanguageLocaleID = German;
            lan.ClassName = Project;
            return lan.TranslateClassName(key);
        }

        [Fact]
        public void OpenProjectFromTheLanguageFolderFillsTreeAndGrid()
        {
            Ui.Run(() =>
            {
                string root = TestRoot.Path;
                using (frmMain f = OpenProject(null))
                {
                    ComboBoxTree tree = (ComboBoxTree)Get(f, "comboBoxTree1");
                    Assert.Equal("All", tree.Nodes[0].Name);
                    // The project's node sits three levels down, under the "All" root.
                    Assert.Equal(Project, tree.Nodes[0].Nodes[0].Nodes[0].Name);
                    Assert.Equal("Native/English", Grid(f).Columns[1].HeaderText);
                    Assert.Equal("Canister info", Grid(f).Rows[0].Cells[1].Value);
                    // Column 0 holds the full key, joining the middleware name, the project and
                    // the entry name.
                    Assert.Equal("SollaTraMiddleware.AllotCansColor.groupbox1_text", Grid(f).Rows[0].Cells[0].Value);
                }
            });
        }

        [Fact]
        public void CreateEditAndSaveALanguageThatSollaTraLanguageReads()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                using (frmMain f = OpenProject(dir))
                {
                    CreateGerman(f);
                    // The new language file is named with the culture name de-DE.
                    Assert.True(File.Exists(Path.Combine(dir, Project + ".de-DE.xml")));
                    DataGridView grid = Grid(f);
                    // Three columns: key, native text and the new German text.
                    Assert.Equal(3, grid.ColumnCount);
                    // Before any edit, the translator returns the native text for the German
                    // locale.
                    Assert.Equal("Canister info", Translated(dir, "groupbox1_text"));

                    // Sets the current cell before the value, as a user edit does; the change
                    // marks the open language as edited.
                    grid.CurrentCell = grid.Rows[0].Cells[2];
                    grid.Rows[0].Cells[2].Value = "Kanisterinfo";
                    Assert.True(f.langManager.OpendLanguageList[0].editFlag);
                    Click(f, "saveLanguageToolStripMenuItem_Click");
                    Assert.Equal("Kanisterinfo", Translated(dir, "groupbox1_text"));
                    // Saving clears the edited flag once the German file holds the new text.
                    Assert.False(f.langManager.OpendLanguageList[0].editFlag);
                    // the native file keeps its text
                    Assert.Contains("Canister info", File.ReadAllText(Path.Combine(dir, Project + ".ntv.xml")));
                }
            });
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void ClosingAnEditedLanguageAsksAndSavesTheCellBeingEdited(DialogResult answer)
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                using (frmMain f = OpenProject(dir))
                {
                    CreateGerman(f);
                    DataGridView grid = Grid(f);
                    grid.CurrentCell = grid.Rows[1].Cells[2];
                    // The text is typed into the editing control and not committed, so only the
                    // close command can decide whether it is kept.
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "Farbmittelinfo";
                    string asked = null;
                    // The confirmation is a MessageBox, whose form type is MessageBoxForm; its
                    // caption is recorded and the theory's answer is given.
                    WhenShown("MessageBoxForm", m => { asked = m.Text; m.DialogResult = answer; });
                    Click(f, "closeLanguageToolStripMenuItem_Click");
                    Assert.Equal("Confirm", asked);
                    Assert.Empty(f.langManager.OpendLanguageList);
                    Assert.Equal(2, grid.ColumnCount);
                    // With Yes the pending cell text reaches the German file; with No it does not.
                    Assert.Equal(answer == DialogResult.Yes, Translated(dir, "groupbox2_text") == "Farbmittelinfo");
                }
            });
        }

        [Fact]
        public void ALanguageIsCreatedBesideALanguageFileWhoseInfoCannotBeRead()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                // A French file whose Info holds only a locale entry, placed beside the native
                // file before the project opens.
                File.WriteAllText(Path.Combine(dir, Project + ".fr-FR.xml"), "<languages><Info><locale>French</locale></Info></languages>");
                using (frmMain f = OpenProject(dir))
                {
                    CreateGerman(f);
                    Assert.True(File.Exists(Path.Combine(dir, Project + ".de-DE.xml")));
                }
            });
        }

        [Fact]
        public void FormPropUnitAndConstGoIntoEveryLanguageFile()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                using (frmMain f = OpenProject(dir))
                {
                    CreateGerman(f);
                    // Fills the dialog's text boxes in tab order with the given texts, then
                    // presses OK; the menu click blocks until the dialog closes.
                    Action<string, string, string[]> add = (dialog, handler, texts) =>
                    {
                        WhenShown(dialog, d =>
                        {
                            TextBox[] boxes = d.Controls.OfType<TextBox>().OrderBy(t => t.TabIndex).ToArray();
                            for (int i = 0; i < texts.Length; i++)
                                boxes[i].Text = texts[i];
                            Click(d, "btnOK_Click");
                        });
                        Click(f, handler);
                    };
                    add("frmAddForm", "addFormsToolStripMenuItem_Click", new[] { "FrmNew", "New form" });
                    add("frmAddProp", "addComponetToolStripMenuItem_Click", new[] { "FrmNew", "btnOK_Text", "OK" });
                    add("frmAddUnit", "addUnitsToolStripMenuItem_Click", new[] { "Messages" });
                    add("frmAddConst", "addConstToolStripMenuItem_Click", new[] { "Messages", "saved", "Saved" });

                    // The folder holds the native and the German file, and each must have received
                    // the form caption, the property and the constant.
                    foreach (string file in Directory.GetFiles(dir))
                    {
                        string xml = File.ReadAllText(file);
                        Assert.Contains("<prop name=\"Caption\">New form</prop>", xml);
                        Assert.Contains("<prop name=\"btnOK_Text\">OK</prop>", xml);
                        Assert.Contains("<const name=\"saved\">Saved</const>", xml);
                    }
                    // the grid was rebuilt with the new texts, in the open language too
                    DataGridView grid = Grid(f);
                    // The unit's constant appears under a three-part key, and its German cell
                    // shows the text just added.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Units.Messages.saved");
                    Assert.Equal("Saved", row.Cells[2].Value);
                }
            });
        }

        [Fact]
        public void AddingAFormThatExistsIsRefused()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                using (frmMain f = OpenProject(dir))
                {
                    string before = File.ReadAllText(Path.Combine(dir, Project + ".ntv.xml"));
                    bool refused = false;
                    // The form name given is the project's own, which the dialog refuses.
                    WhenShown("frmAddForm", d =>
                    {
                        ((TextBox)Get(d, "txtFormName")).Text = Project;
                        // Registered inside the dialog's callback, before OK, because OK opens the
                        // refusal box modally and blocks until it is answered.
                        WhenShown("MessageBoxForm", m => { refused = true; m.DialogResult = DialogResult.OK; });
                        Click(d, "btnOK_Click");
                        // The add dialog stays open after the refusal, so the test cancels it
                        // itself.
                        Assert.True(d.Visible);
                        d.DialogResult = DialogResult.Cancel;
                    });
                    Click(f, "addFormsToolStripMenuItem_Click");
                    Assert.True(refused);
                    // The native file is byte for byte what it was before.
                    Assert.Equal(before, File.ReadAllText(Path.Combine(dir, Project + ".ntv.xml")));
                }
            });
        }

        [Fact]
        public void TreeComboNarrowsTheGridAndNativeColumnHidesWithLanguageStillSaved()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                using (frmMain f = OpenProject(dir))
                {
                    CreateGerman(f);
                    ComboBoxTree tree = (ComboBoxTree)Get(f, "comboBoxTree1");
                    TreeNode form = tree.Nodes[0].Nodes[0].Nodes[0];
                    // a pick in the drop-down tree, as the box raises it
                    Call(tree, "treeView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(form, MouseButtons.Left, 1, 0, 0));
                    DataGridView grid = Grid(f);
                    Assert.Equal(Project, grid.Columns[0].HeaderText);
                    // Narrowed to that one form, the grid shows 48 rows and takes the form's name
                    // as its key column header.
                    Assert.Equal(48, grid.RowCount);

                    ((CheckBox)Get(f, "checkBoxSNL")).Checked = false;
                    Assert.Equal(2, grid.ColumnCount);
                    Assert.Equal("German (Germany)", grid.Columns[1].HeaderText);
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    // Edits and saves through column 1 while the native column is hidden; the
                    // German file still receives the text.
                    grid.Rows[0].Cells[1].Value = "Kanisterinfo";
                    Click(f, "saveLanguageToolStripMenuItem_Click");
                    Assert.Equal("Kanisterinfo", Translated(dir, "groupbox1_text"));

                    ((CheckBox)Get(f, "checkBoxSNL")).Checked = true;
                    // Rechecking the box puts the native column back at index 1.
                    Assert.Equal("Native/English", grid.Columns[1].HeaderText);
                }
            });
        }

        [Fact]
        public void ManagerBuildsTheWholeTableFromItsDefaultPath()
        {
            Ui.Run(() =>
            {
                string dir = CopyOfNative();
                // Uses the manager alone, with no window, from the copied folder.
                Langmngr m = new Langmngr();
                m.AppPath = dir;
                m.ProjectName = Project;
                m.CreateLanguagesTable();
                // The full table from the native file has 50 rows.
                Assert.Equal(50, m.LanguagesTable.Rows.Count);
                Assert.True(m.CreateNewLanguage(German));
                // The two-argument call succeeds when the second locale is German, created just
                // before, and fails with 1041, which this project never got.
                Assert.True(m.CreateNewLanguage(1036, German));
                Assert.False(m.CreateNewLanguage(1040, 1041));
                // Sorting German first makes the comparison independent of the order
                // ProjectLanguages returns.
                Assert.Equal(new[] { German, 1036 }, m.ProjectLanguages().Cast<int>().OrderByDescending(x => x == German).ToArray());
            });
        }
    }
}
