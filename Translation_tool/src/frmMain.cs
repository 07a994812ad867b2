/*
 * The main window of the translation tool. It owns one Langmngr and hands that same instance to
 * modal dialogs: open, create, add form, unit, const and component. After a dialog returns, the
 * display is refreshed in a fixed order: FillInComboBoxTree rebuilds the group tree and resets
 * NodePath to "All", CreateLanguagesTable is called on the manager, and FillInDataGridViewLangStr
 * rebinds the grid to LanguagesTable. Save, close and edit tracking find a language by matching a
 * grid column's header text against displayName in OpendLanguageList, then work on that entry's
 * locale. Menu items are switched on when a project opens and back off when it closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using langmngr;
using Verlinea.ComboBoxTree;

namespace Translation_tool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Created in frmMain_Load and passed by reference to every dialog, so changes a dialog
        /// makes to open languages, NodePath, ShowNative or ProjectName are seen here. It is null
        /// until Load has run.
        /// </summary>
        public Langmngr langManager;

        /// <summary>
        /// Only builds the controls; the manager is not created until frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Selecting a node in the tree raises AfterSelected, which rebuilds NodePath and then
            // the grid.
            this.comboBoxTree1.AfterSelected += new ComboBoxTree.AfterSelectedEventHandler(this.comboBoxTree1_AfterSelected);
            // A new manager is created on each Load, before any menu handler can use it.
            this.langManager = new Langmngr();
            // AppPath is set here, before any dialog receives the manager: the Language folder
            // beside the program's folder, where SollaTra.Language reads the files.
            this.langManager.AppPath = System.IO.Directory.GetParent(Application.StartupPath).FullName + "\\Language";
        }

        //create ComboBoxTree
        private void FillInComboBoxTree()
        {
            // Cleared first because this runs again after every add dialog; without it the tree
            // would gain a second root each time.
            this.comboBoxTree1.Nodes.Clear();
            // Each element of the returned ArrayList is cast to List<FUE>. Element 0 of that list
            // is the group heading and the rest are its entries. For example, [{Forms, 3}, {frmA,
            // 5}] gives a node "Forms(3)" with a child "frmA/(5)".
            ArrayList fueListTmp = this.langManager.FillInFUEList();

            // The root's Name "All" matches the single entry put into NodePath at the end, so the
            // tree and the filter agree after a rebuild.
            TreeNode rootNode = new TreeNode();
            rootNode.Name = "All";
            rootNode.Text = "All String";

            for (int i = 0; i < fueListTmp.Count; i++)
            {
                TreeNode typeNode = new TreeNode();
                List<FUE> fueStrList = new List<FUE>();
                // Index 0 is read straight away, so each inner list must hold at least its heading
                // element or this throws.
                fueStrList = (List<FUE>)fueListTmp[i];
                typeNode.Name = fueStrList[0].name;
                typeNode.Text = fueStrList[0].name + "(" + fueStrList[0].count + ")";

                // Starts at 1 because element 0 is the group heading, already used for typeNode.
                for (int j = 1; j < fueStrList.Count; j++)
                {
                    FUE fue = new FUE();
                    fue = fueStrList[j];
                    // Entry text uses "name/(count)" while group text uses "name(count)". Name
                    // holds only the bare name.
                    TreeNode strNode = new TreeNode(fue.name + "/(" + fue.count + ")");
                    strNode.Name = fue.name;
                    typeNode.Nodes.Add(strNode);
                }
                rootNode.Nodes.Add(typeNode);
            }

            // The root is the only top-level node, so every group hangs beneath "All String".
            this.comboBoxTree1.Nodes.Add(rootNode);
            // Shows the root's text in the box without raising a selection.
            this.comboBoxTree1.Text = rootNode.Text;
            // Resetting the path to just "All" means the next CreateLanguagesTable covers every
            // string, which matches the root now shown.
            this.langManager.NodePath.Clear();
            this.langManager.NodePath.Add("All");
        }

        //create DataGridView
        private void FillInDataGridViewLangStr()
        {
            // The native-language checkbox can only be used while at least one language is open.
            if (this.langManager.OpendLanguageList.Count == 0)
            {
                this.checkBoxSNL.Enabled = false;
            }
            else
            {
                this.checkBoxSNL.Enabled = true;
            }

            this.dataGridViewLangStr.AutoGenerateColumns = true;
            this.dataGridViewLangStr.AllowUserToAddRows = false;
            this.dataGridViewLangStr.AllowUserToDeleteRows = true;
            // Clearing DataSource before setting it again forces the grid to drop the old binding
            // and generate fresh columns from the table, even when it is the same object.
            this.dataGridViewLangStr.DataSource = null;
            this.dataGridViewLangStr.DataSource = this.langManager.LanguagesTable;

            this.toolStripStatusLabel2.Text = "";
            // Column 0 is the key column. It is read-only, styled like the row headers, and save
            // and close both refuse it as a language.
            if (this.dataGridViewLangStr.ColumnCount > 0)
            {
                this.dataGridViewLangStr.Columns[0].ReadOnly = true;
                this.dataGridViewLangStr.Columns[0].DefaultCellStyle = this.dataGridViewLangStr.RowHeadersDefaultCellStyle;
                // Status text is "row/total". A selected cell in row index 3 of 20 rows shows
                // "4/20".
                if (this.dataGridViewLangStr.RowCount > 0)
                    this.toolStripStatusLabel2.Text = (this.dataGridViewLangStr.SelectedCells[0].RowIndex + 1).ToString() + "/" + this.dataGridViewLangStr.RowCount.ToString();
            }
            // With ShowNative on and at least two columns, column 1 holds the native text. It is
            // locked and tinted light yellow so it reads as reference, not an editable language.
            if (this.langManager.ShowNative && this.dataGridViewLangStr.ColumnCount > 1)
            {
                this.dataGridViewLangStr.Columns[1].ReadOnly = true;
                this.dataGridViewLangStr.Columns[0].DefaultCellStyle = this.dataGridViewLangStr.RowHeadersDefaultCellStyle;
                this.dataGridViewLangStr.Columns[1].DefaultCellStyle.BackColor = Color.LightYellow;
                if (this.dataGridViewLangStr.RowCount > 0)
                    this.toolStripStatusLabel2.Text = (this.dataGridViewLangStr.SelectedCells[0].RowIndex + 1).ToString() + "/" + this.dataGridViewLangStr.RowCount.ToString();
            }
        }

        //open project
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog works directly on the shared manager. OK and Cancel lead to the same
            // refresh and menu setup, while Abort and any other result leave the form unchanged.
            frmOpen O_langManagerDlg = new frmOpen();
            O_langManagerDlg.langManager = this.langManager;
            DialogResult openResult = O_langManagerDlg.ShowDialog();
            if (openResult == DialogResult.OK)
            {
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
                // From here the project counts as open: Open Project is off, and the close,
                // language and add items are on.
                this.openProjectToolStripMenuItem.Enabled = false;
                this.closeProjectToolStripMenuItem.Enabled = true;
                this.createNewLanguageToolStripMenuItem.Enabled = true;
                this.openLanguageToolStripMenuItem.Enabled = true;
                this.saveLanguageToolStripMenuItem.Enabled = true;
                this.closeLanguageToolStripMenuItem.Enabled = true;
                this.addFormsToolStripMenuItem.Enabled = true;
                this.addUnitsToolStripMenuItem.Enabled = true;
                this.addExternalToolStripMenuItem.Enabled = true;
                this.comboBoxTree1.Visible = true;
                this.checkBoxSNL.Visible = true;
                // Setting Checked raises CheckedChanged only when the value changes. When it does,
                // checkBoxSNL_CheckedChanged rebuilds the table and grid a second time.
                if (this.langManager.ShowNative)
                {
                    this.checkBoxSNL.Checked = true;
                }
                else
                {
                    this.checkBoxSNL.Checked = false;
                }
                // The first status panel shows the project name until another project is opened.
                this.toolStripStatusLabel1.Text = this.langManager.ProjectName;

            }
            else if (openResult == DialogResult.Cancel)
            {
                // Same steps as the OK branch, so cancelling the dialog still switches the form
                // into the open-project state.
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
                this.openProjectToolStripMenuItem.Enabled = false;
                this.closeProjectToolStripMenuItem.Enabled = true;
                this.createNewLanguageToolStripMenuItem.Enabled = true;
                this.openLanguageToolStripMenuItem.Enabled = true;
                this.saveLanguageToolStripMenuItem.Enabled = true;
                this.closeLanguageToolStripMenuItem.Enabled = true;
                this.addFormsToolStripMenuItem.Enabled = true;
                this.addUnitsToolStripMenuItem.Enabled = true;
                this.addExternalToolStripMenuItem.Enabled = true;
                this.comboBoxTree1.Visible = true;
                this.checkBoxSNL.Visible = true;
                if (this.langManager.ShowNative)
                {
                    this.checkBoxSNL.Checked = true;
                }
                else
                {
                    this.checkBoxSNL.Checked = false;
                }
                this.toolStripStatusLabel1.Text = this.langManager.ProjectName;
            } 
            else if (openResult == DialogResult.Abort)
            { 
            
            }
        }

        //create new language
        private void createNewLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After OK only the table and grid are refreshed. The tree and NodePath stay as they
            // were, so the current filter is kept.
            frmCreate O_langManagerDlg = new frmCreate();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        //open language
        private void openLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the same open dialog as Open Project, but only the table and grid are
            // refreshed, and only on OK.
            frmOpen O_langManagerDlg = new frmOpen();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        //close a language or project
        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A cell still being edited is committed first, so its text is saved and its column
            // can be removed.
            this.dataGridViewLangStr.EndEdit();

            // With languages open, each one is closed in turn, asking first when it has unsaved
            // edits. With none open, the project closes at once in the else branch.
            if (langManager.OpendLanguageList.Count > 0)
            {
                bool cancelled = false;
                // The loop runs over a copy, so it stays stable even if CloseLanguage changes
                // OpendLanguageList while it runs.
                List<OpendLanguageInfo> temLanguageList = new List<OpendLanguageInfo>();
                for (int i = 0; i < langManager.OpendLanguageList.Count; i++)
                {
                    temLanguageList.Add(langManager.OpendLanguageList[i]);
                }

                for (int i = 0; i < temLanguageList.Count; i++)
                {
                    OpendLanguageInfo fi = temLanguageList[i];
                    // An edited language gets Yes/No/Cancel. Yes saves then closes, and No closes
                    // without saving. Cancel stops the loop, leaving this and every later language
                    // open.
                    if (fi.editFlag == true)
                    {

                        string str = "The language " + langManager.LangNameByLocale(fi.locale) + " has been modified. Do you want to save changes?";
                        string caption = "Confirm";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                        DialogResult result;
                        result = MessageBox.Show(str, caption, buttons);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            langManager.SaveLanguage(fi.locale);
                            langManager.CloseLanguage(fi.locale);
                        }
                        else if (result == DialogResult.No)
                        {
                            langManager.CloseLanguage(fi.locale);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            cancelled = true;
                            // The grid is refreshed before leaving so its columns show only the
                            // languages still open; the check after the loop relies on this.
                            this.FillInDataGridViewLangStr();
                            break;
                        }
                    }
                    else
                    {
                        langManager.CloseLanguage(fi.locale);
                    }
                }

                // Decides whether the project itself closes. It stays open only when Cancel was
                // pressed and the grid still has a language column. With ShowNative off that means
                // more than 1 column (key plus a language); with it on, more than 2 (key, native,
                // language).
                if (langManager.ShowNative == false)
                {
                    if (!(this.dataGridViewLangStr.Columns.Count > 1 && cancelled))
                    {
                        this.comboBoxTree1.Text = "";
                        this.comboBoxTree1.Nodes.Clear();
                        this.dataGridViewLangStr.DataSource = null;
                        this.openProjectToolStripMenuItem.Enabled = true;
                        this.closeProjectToolStripMenuItem.Enabled = false;
                        this.createNewLanguageToolStripMenuItem.Enabled = false;
                        this.openLanguageToolStripMenuItem.Enabled = false;
                        this.saveLanguageToolStripMenuItem.Enabled = false;
                        this.closeLanguageToolStripMenuItem.Enabled = false;
                        this.addFormsToolStripMenuItem.Enabled = false;
                        this.addUnitsToolStripMenuItem.Enabled = false;
                        this.addExternalToolStripMenuItem.Enabled = false;
                        this.comboBoxTree1.Visible = false;
                        this.checkBoxSNL.Visible = false;
                        // Resetting the name is part of returning to the no-project state. The
                        // first status panel is not touched here.
                        langManager.ProjectName = "";
                    }
                }
                else
                {
                    if (!(this.dataGridViewLangStr.Columns.Count > 2 && cancelled))
                    {
                        this.comboBoxTree1.Text = "";
                        this.comboBoxTree1.Nodes.Clear();
                        this.dataGridViewLangStr.DataSource = null;
                        this.openProjectToolStripMenuItem.Enabled = true;
                        this.closeProjectToolStripMenuItem.Enabled = false;
                        this.createNewLanguageToolStripMenuItem.Enabled = false;
                        this.openLanguageToolStripMenuItem.Enabled = false;
                        this.saveLanguageToolStripMenuItem.Enabled = false;
                        this.closeLanguageToolStripMenuItem.Enabled = false;
                        this.addFormsToolStripMenuItem.Enabled = false;
                        this.addUnitsToolStripMenuItem.Enabled = false;
                        this.addExternalToolStripMenuItem.Enabled = false;
                        this.comboBoxTree1.Visible = false;
                        this.checkBoxSNL.Visible = false;
                        langManager.ProjectName = "";
                    }
                }

            }
            else
            {
                // No languages are open, so the project closes without any prompt.
                this.comboBoxTree1.Text = "";
                this.comboBoxTree1.Nodes.Clear();
                this.dataGridViewLangStr.DataSource = null;
                this.openProjectToolStripMenuItem.Enabled = true;
                this.closeProjectToolStripMenuItem.Enabled = false;
                this.createNewLanguageToolStripMenuItem.Enabled = false;
                this.openLanguageToolStripMenuItem.Enabled = false;
                this.saveLanguageToolStripMenuItem.Enabled = false;
                this.closeLanguageToolStripMenuItem.Enabled = false;
                this.addFormsToolStripMenuItem.Enabled = false;
                this.addUnitsToolStripMenuItem.Enabled = false;
                this.addExternalToolStripMenuItem.Enabled = false;
                this.comboBoxTree1.Visible = false;
                this.checkBoxSNL.Visible = false;
                langManager.ProjectName = "";
            }
        }

        private void dataGridViewLangStr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridViewLangStr_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        //Close one or more selected languages
        private void closeLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A cell still being edited is committed first, so its text is saved and its column
            // can be removed.
            this.dataGridViewLangStr.EndEdit();
            // No current cell, or the current cell in key column 0, means no language was picked.
            if (this.dataGridViewLangStr.CurrentCell == null || this.dataGridViewLangStr.CurrentCell.ColumnIndex == 0)
            {
                MessageBox.Show("Please Select Language!");
            }
            else
            {
                // Collects the distinct headers of all selected cells, so several cells in one
                // column count once. Cells under "German", "German" and "French" give ["German",
                // "French"].
                ArrayList selectedHeaders = new ArrayList();
                for (int i = 0; i < dataGridViewLangStr.SelectedCells.Count; i++)
                {
                    int index = dataGridViewLangStr.SelectedCells[i].ColumnIndex;
                    string name = dataGridViewLangStr.Columns[index].HeaderText;
                    if (selectedHeaders.IndexOf(name) < 0)
                        selectedHeaders.Add(name);
                }

                for (int i = 0; i < selectedHeaders.Count; i++)
                {
                    int locale = 0;
                    bool isEdit = false;
                    // Header texts come back from the ArrayList as objects and are converted to strings.
                    string lang_Name = selectedHeaders[i].ToString();
                    // Matches the header against displayName to get the locale and the
                    // unsaved-edits flag. The first match wins.
                    for (int j = 0; j < langManager.OpendLanguageList.Count; j++)
                    {
                        if (langManager.OpendLanguageList[j].displayName == lang_Name)
                        {
                            locale = langManager.OpendLanguageList[j].locale;
                            isEdit = langManager.OpendLanguageList[j].editFlag;
                            break;
                        }
                    }

                    // A locale of 0 is taken to mean no open language matched this header, for
                    // example column 1 holding native text. Such a column is reported and skipped.
                    if (locale == 0)
                    {
                        MessageBox.Show("Can't Close Language!");
                        continue;
                    }

                    // Works like closing a project, but the grid is refreshed after each close.
                    // Cancel skips every remaining selected language.
                    if (isEdit)
                    {
                        string str = "The language " + langManager.LangNameByLocale(locale) + " has been modified. Do you want to save changes?";
                        string caption = "Confirm";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                        DialogResult result;
                        result = MessageBox.Show(str, caption, buttons);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            langManager.SaveLanguage(locale);
                            langManager.CloseLanguage(locale);
                            // The headers were collected before any column was removed, so
                            // rebinding the grid here does not disturb the loop.
                            this.FillInDataGridViewLangStr();
                        }
                        else if (result == DialogResult.No)
                        {
                            langManager.CloseLanguage(locale);
                            this.FillInDataGridViewLangStr();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                    else
                    {
                        langManager.CloseLanguage(locale);
                        this.FillInDataGridViewLangStr();
                    }
                }
            }            
        }

        /// <summary>
        /// NodePath is filled from e.MyTreeNode in reverse order: an argument list [X, Y, Z] gives
        /// NodePath [Z, Y, X]. The table and grid are then rebuilt for that path.
        /// </summary>
        private void comboBoxTree1_AfterSelected(object sender, ComboBoxTree.AfterSelectedEventArgs e)
        {
            langManager.NodePath.Clear();
            for (int i = e.MyTreeNode.Count - 1; i >= 0; i--)
            {
                langManager.NodePath.Add(e.MyTreeNode[i].ToString());
            }
            langManager.CreateLanguagesTable();
            this.FillInDataGridViewLangStr();
        }

        private void comboBoxTree1_Load(object sender, EventArgs e)
        {

        }

        //Save the selected language
        private void saveLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A cell still being edited is committed first, so its text is saved.
            this.dataGridViewLangStr.EndEdit();
            // Only the language of the current cell's column is saved, not every selected column.
            // Column 0 is refused as the key column.
            if (this.dataGridViewLangStr.CurrentCell == null || this.dataGridViewLangStr.CurrentCell.ColumnIndex == 0)
            {
                MessageBox.Show("Please Select Language!");
            }
            else
            {
                // Zero stays as the "not found" marker if no open language has this header.
                int locale = 0;
                int index = dataGridViewLangStr.CurrentCell.ColumnIndex;
                string lang_Name = dataGridViewLangStr.Columns[index].HeaderText;
                for (int j = 0; j < langManager.OpendLanguageList.Count; j++)
                {
                    if (langManager.OpendLanguageList[j].displayName == lang_Name)
                    {
                        locale = langManager.OpendLanguageList[j].locale;
                        break;
                    }
                }

                // SaveLanguage is called only for a matched locale. Its edit flag is not cleared
                // here.
                if (locale != 0)
                    langManager.SaveLanguage(locale);
                else
                {
                    MessageBox.Show("Can't Save Language！");
                }
            }
        }

        //mark the language as edited
        private void dataGridViewLangStr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The changed cell's column header picks out the open language to mark. A change in a
            // column with no matching language, such as key or native, marks nothing.
            int index = e.ColumnIndex;
            int rowindex = e.RowIndex;
            string lang_Name = dataGridViewLangStr.Columns[index].HeaderText;
            for (int j = 0; j < langManager.OpendLanguageList.Count; j++)
            {
                if (langManager.OpendLanguageList[j].displayName == lang_Name)
                {
                    // The changed value is written back into the list. This is needed if
                    // OpendLanguageInfo is a value type, because info would then be a copy.
                    OpendLanguageInfo info = langManager.OpendLanguageList[j];
                    info.editFlag = true;
                    langManager.OpendLanguageList[j] = info;
                    return;
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exits without the save prompts that Close Project shows for edited languages.
            Application.Exit();
        }

        private void checkBoxSNL_CheckedChanged(object sender, EventArgs e)
        {
            // ShowNative is set before the table is rebuilt, so the new table includes or leaves
            // out the native column.
            if (this.checkBoxSNL.Checked)
            {
                this.langManager.ShowNative = true;
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
            else
            {
                this.langManager.ShowNative = false;
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        private void dataGridViewLangStr_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, so with 20 rows the label reads
            // "0/20".
            this.toolStripStatusLabel2.Text = (e.RowIndex + 1).ToString() + "/" + dataGridViewLangStr.RowCount.ToString();
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void addComponetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other add dialogs, OK rebuilds the tree as well, because entries or counts
            // may have changed. This also resets NodePath to "All".
            frmAddProp O_langManagerDlg = new frmAddProp();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        //Add Form
        private void addFormsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After OK the tree, NodePath, table and grid are all rebuilt, so any earlier filter
            // selection is lost.
            frmAddForm O_langManagerDlg = new frmAddForm();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        //Add Unit
        private void addUnitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same refresh as the other add dialogs: tree first, then table, then grid.
            frmAddUnit O_langManagerDlg = new frmAddUnit();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }

        //Add Const
        private void addConstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Const is a sub-item of Unit, opened through frmAddConst. It refreshes the same way
            // as the other add dialogs.
            frmAddConst O_langManagerDlg = new frmAddConst();
            O_langManagerDlg.langManager = this.langManager;
            if (O_langManagerDlg.ShowDialog() == DialogResult.OK)
            {
                FillInComboBoxTree();
                this.langManager.CreateLanguagesTable();
                this.FillInDataGridViewLangStr();
            }
        }


        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

    }
}
