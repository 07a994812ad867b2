using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SollaTra.Systems.Controls
{
    /// <summary>
    /// A details ListView, owner-drawn, whose cells registered with AddEditableCell can be edited
    /// in place (when AddSubItem is on): a click on such a cell opens a box over it that takes a
    /// number with at most Precision decimals after DecimalSelected; Enter or leaving the box
    /// stores it, Escape drops it. The column IndexDraw is painted in each row's BackColor.
    /// </summary>
    public class ListViewEx : ListView
    {
        private int indexDraw = 0;
        private bool addSubItem = false;
        private string decimalSelected = ".";
        private int precision = 2;
        // X 为行号（-1 表示所有行），Y 为列号
        private List<Point> editableCells = new List<Point>();

        private TextBox editor = null;
        private ListViewItem editItem = null;
        private int editColumn = -1;

        public ListViewEx()
        {
            this.OwnerDraw = true;
            this.View = View.Details;
            this.FullRowSelect = true;
            this.DoubleBuffered = true;
        }

        #region 属性
        /// <summary>
        /// 用行的背景色绘制的列
        /// </summary>
        [DefaultValue(0)]
        public int IndexDraw
        {
            get { return indexDraw; }
            set { indexDraw = value; Invalidate(); }
        }

        /// <summary>
        /// 是否允许编辑子项
        /// </summary>
        [DefaultValue(false)]
        public bool AddSubItem
        {
            get { return addSubItem; }
            set
            {
                addSubItem = value;
                if (!addSubItem)
                    EndEdit(false);
            }
        }

        /// <summary>
        /// 小数点符号
        /// </summary>
        public string DecimalSelected
        {
            get { return decimalSelected; }
            set { decimalSelected = string.IsNullOrEmpty(value) ? "." : value; }
        }

        /// <summary>
        /// 输入的小数位数
        /// </summary>
        [DefaultValue(2)]
        public int Precision
        {
            get { return precision; }
            set { precision = value; }
        }
        #endregion

        /// <summary>
        /// 设置可编辑的单元格，row 为 -1 时该列所有行都可编辑
        /// </summary>
        public void AddEditableCell(int row, int col)
        {
            Point cell = new Point(row, col);
            if (!editableCells.Contains(cell))
                editableCells.Add(cell);
            Invalidate();
        }

        private bool IsEditable(int row, int col)
        {
            return editableCells.Contains(new Point(row, col)) || editableCells.Contains(new Point(-1, col));
        }

        #region 绘制
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // 详细视图由 OnDrawSubItem 逐格绘制
            if (this.View != View.Details)
                e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            if (e.Item == null || e.SubItem == null)
                return;
            Rectangle r = e.Bounds;
            bool selected = e.Item.Selected;
            Color back;
            Color fore = Color.Black;
            if (e.ColumnIndex == indexDraw)
            {
                back = e.Item.BackColor;
                fore = back.GetBrightness() < 0.45f ? Color.White : Color.Black;
            }
            else if (selected)
                back = Color.LightSteelBlue;
            else if (addSubItem && IsEditable(e.ItemIndex, e.ColumnIndex))
                back = Color.LightYellow;
            else
                back = Color.White;
            using (SolidBrush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, r);
            if (selected && e.ColumnIndex == indexDraw)
            {
                using (Pen p = new Pen(Color.SteelBlue, 2))
                    e.Graphics.DrawRectangle(p, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
            }
            if (this.GridLines)
            {
                using (Pen p = new Pen(Color.LightGray))
                {
                    e.Graphics.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    e.Graphics.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                }
            }
            int textLeft = r.Left + 2;
            if (e.ColumnIndex == 0 && this.SmallImageList != null && e.Item.ImageIndex >= 0 && e.Item.ImageIndex < this.SmallImageList.Images.Count)
            {
                Image img = this.SmallImageList.Images[e.Item.ImageIndex];
                e.Graphics.DrawImage(img, r.Left + 1, r.Top + (r.Height - img.Height) / 2);
                textLeft += img.Width + 1;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            HorizontalAlignment align = e.Header != null ? e.Header.TextAlign : HorizontalAlignment.Left;
            if (align == HorizontalAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (align == HorizontalAlignment.Right)
                flags |= TextFormatFlags.Right;
            Rectangle textRect = Rectangle.FromLTRB(textLeft, r.Top, r.Right - 2, r.Bottom);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, this.Font, textRect, fore, flags);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 单元格在控件中的位置（按列宽累加）
        /// </summary>
        private Rectangle CellBounds(ListViewItem item, int col)
        {
            Rectangle row = item.Bounds;
            int x = row.Left;
            for (int i = 0; i < col && i < this.Columns.Count; i++)
                x += this.Columns[i].Width;
            int width = col < this.Columns.Count ? this.Columns[col].Width : 0;
            return new Rectangle(x, row.Top, width, row.Height);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!addSubItem || e.Button != MouseButtons.Left)
                return;
            ListViewItem item = this.GetItemAt(e.X, e.Y);
            if (item == null)
                return;
            for (int col = 0; col < this.Columns.Count && col < item.SubItems.Count; col++)
            {
                if (CellBounds(item, col).Contains(e.Location))
                {
                    if (IsEditable(item.Index, col))
                        BeginEdit(item, col);
                    return;
                }
            }
        }

        private void BeginEdit(ListViewItem item, int col)
        {
            EndEdit(true);
            if (editor == null)
            {
                editor = new TextBox();
                editor.BorderStyle = BorderStyle.FixedSingle;
                editor.Visible = false;
                editor.KeyPress += new KeyPressEventHandler(editor_KeyPress);
                editor.KeyDown += new KeyEventHandler(editor_KeyDown);
                editor.Leave += new EventHandler(editor_Leave);
            }
            // The box sits on the list's parent, over the cell: Mono keeps a list's own item area
            // above any child added to it.
            Control host = this.Parent != null ? this.Parent : this;
            if (editor.Parent != host)
                host.Controls.Add(editor);
            editItem = item;
            editColumn = col;
            Rectangle r = CellBounds(item, col);
            if (host != this)
                r.Location = host.PointToClient(this.PointToScreen(r.Location));
            editor.Font = this.Font;
            editor.TextAlign = this.Columns[col].TextAlign;
            editor.Bounds = r;
            editor.Text = item.SubItems[col].Text;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
            editor.SelectAll();
        }

        /// <summary>
        /// 结束编辑，save 为真时把输入写回单元格
        /// </summary>
        private void EndEdit(bool save)
        {
            if (editItem == null)
                return;
            ListViewItem item = editItem;
            int col = editColumn;
            editItem = null;
            editColumn = -1;
            if (save && col < item.SubItems.Count)
                item.SubItems[col].Text = Normalize(editor.Text);
            editor.Visible = false;
            this.Invalidate();
        }

        /// <summary>
        /// 空输入记为 0，去掉多余的小数点
        /// </summary>
        private string Normalize(string text)
        {
            if (text.StartsWith(decimalSelected))
                text = "0" + text;
            if (text.EndsWith(decimalSelected))
                text = text.Substring(0, text.Length - decimalSelected.Length);
            return text.Length == 0 ? "0" : text;
        }

        /// <summary>
        /// 只允许数字和一个小数点，小数位数不超过 Precision
        /// </summary>
        private bool IsNumber(string text)
        {
            int sep = text.IndexOf(decimalSelected, StringComparison.Ordinal);
            string whole = sep < 0 ? text : text.Substring(0, sep);
            string frac = sep < 0 ? "" : text.Substring(sep + decimalSelected.Length);
            if (sep >= 0 && (precision <= 0 || frac.Length > precision))
                return false;
            foreach (char c in whole + frac)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        private void editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            string text = editor.Text.Remove(editor.SelectionStart, editor.SelectionLength)
                .Insert(editor.SelectionStart, e.KeyChar.ToString());
            if (!IsNumber(text))
                e.Handled = true;
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                EndEdit(true);
                this.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                EndEdit(false);
                this.Focus();
            }
        }

        private void editor_Leave(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && editor != null)
                editor.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            EndEdit(true);
            base.OnColumnWidthChanged(e);
        }
        #endregion
    }
}
