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

            // The drop-down tree is laid over the form holding the box while it is open.
            this.treeView = new TreeView();
            this.treeView.Visible = false;
            this.treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.LostFocus += new EventHandler(this.treeView_LostFocus);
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
            Form form = this.FindForm();
            if (form == null)
                return;
            if (this.treeView.Parent != form)
                form.Controls.Add(this.treeView);
            Point location = form.PointToClient(this.PointToScreen(new Point(0, this.Height)));
            this.treeView.Bounds = new Rectangle(location, new Size(Math.Max(this.Width, 200), Math.Min(240, form.ClientSize.Height - location.Y)));
            this.treeView.ExpandAll();
            this.treeView.BringToFront();
            this.treeView.Visible = true;
            if (this.treeView.Nodes.Count > 0)
                this.treeView.Nodes[0].EnsureVisible();
            this.treeView.Focus();
        }

        private void treeView_LostFocus(object sender, EventArgs e)
        {
            this.treeView.Visible = false;
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.absoluteChildrenSelectableOnly && e.Node.Nodes.Count > 0)
                return;
            this.treeView.Visible = false;
            this.Text = e.Node.FullPath;
            ArrayList path = new ArrayList();
            for (TreeNode n = e.Node; n != null; n = n.Parent)
                path.Add(n.Name);
            if (this.AfterSelected != null)
                this.AfterSelected(this, new AfterSelectedEventArgs(path));
        }
    }
}
