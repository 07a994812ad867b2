// Stand-in for the outside control Verlinea.ComboBoxTree.ComboBoxTree, which no package registry
// serves: a read-only box with a drop-down tree. It holds only the members 023's frmMain uses
// (Nodes, Text, Imagelist, BranchSeparator, AbsoluteChildrenSelectableOnly, AfterSelected).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Verlinea.ComboBoxTree
{
    public class ComboBoxTree : UserControl
    {
        public delegate void AfterSelectedEventHandler(object sender, AfterSelectedEventArgs e);

        /// <summary>
        /// Raised when the user picks a node in the drop-down tree.
        /// </summary>
        public event AfterSelectedEventHandler AfterSelected;

        public class AfterSelectedEventArgs : EventArgs
        {
            private ArrayList myTreeNode;

            public AfterSelectedEventArgs(ArrayList myTreeNode)
            {
                this.myTreeNode = myTreeNode;
            }

            /// <summary>
            /// The picked node's Name, then the Name of each ancestor, ending with the root's.
            /// </summary>
            public ArrayList MyTreeNode
            {
                get { return myTreeNode; }
            }
        }

        private TextBox textBox;
        private Button button;
        private TreeView treeView;
        private ToolStripControlHost host;
        private ToolStripDropDown dropDown;
        private bool absoluteChildrenSelectableOnly;

        public ComboBoxTree()
        {
            this.textBox = new TextBox();
            this.textBox.ReadOnly = true;
            this.textBox.BackColor = SystemColors.Window;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Click += new EventHandler(this.button_Click);
            this.button = new Button();
            this.button.Text = "v";
            this.button.Width = 20;
            this.button.Dock = DockStyle.Right;
            this.button.Click += new EventHandler(this.button_Click);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.button);

            this.treeView = new TreeView();
            this.treeView.BorderStyle = BorderStyle.None;
            this.treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.host = new ToolStripControlHost(this.treeView);
            this.host.AutoSize = false;
            this.host.Margin = Padding.Empty;
            this.host.Padding = Padding.Empty;
            this.dropDown = new ToolStripDropDown();
            this.dropDown.Padding = Padding.Empty;
            this.dropDown.Items.Add(this.host);
        }

        [Browsable(false)]
        public TreeNodeCollection Nodes
        {
            get { return this.treeView.Nodes; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public ImageList Imagelist
        {
            get { return this.treeView.ImageList; }
            set { this.treeView.ImageList = value; }
        }

        /// <summary>
        /// Joins the node texts of the picked path shown in the box.
        /// </summary>
        public string BranchSeparator
        {
            get { return this.treeView.PathSeparator; }
            set { this.treeView.PathSeparator = value; }
        }

        /// <summary>
        /// When true only nodes without children can be picked.
        /// </summary>
        public bool AbsoluteChildrenSelectableOnly
        {
            get { return this.absoluteChildrenSelectableOnly; }
            set { this.absoluteChildrenSelectableOnly = value; }
        }

        private void button_Click(object sender, EventArgs e)
        {
            this.host.Size = new Size(Math.Max(this.Width, 200), 240);
            this.treeView.ExpandAll();
            this.dropDown.Show(this, new Point(0, this.Height));
            this.treeView.Focus();
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.absoluteChildrenSelectableOnly && e.Node.Nodes.Count > 0)
                return;
            this.dropDown.Close();
            this.Text = e.Node.FullPath;
            ArrayList path = new ArrayList();
            for (TreeNode n = e.Node; n != null; n = n.Parent)
                path.Add(n.Name);
            if (this.AfterSelected != null)
                this.AfterSelected(this, new AfterSelectedEventArgs(path));
        }
    }
}
