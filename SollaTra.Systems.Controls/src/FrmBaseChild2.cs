/*
 * Runs a borderless form whose title strip, caption boxes and border are all painted and
 * hit-tested in this class. BoxBounds is the one layout source for both painting and hit testing.
 * OnMouseDown picks a pressed box, an edge resize or a title move and records the start.
 * OnMouseMove then either tracks hover or applies the drag from that start, and OnMouseUp ends it
 * and fires ClickBox. dragMode, dragStart, boundsStart, hotBox and pressedBox are the state these
 * handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SollaTra.Systems.Controls
{
    /// <summary>
    /// Borderless base form that draws its own title bar: the caption in TitleColor, the close,
    /// maximise and minimise boxes (CloseBox, MaxBox, MinBox), a lit panel behind the client area
    /// (RectBackLight) and, with AllowResize, edges the user can drag. The title bar moves the form.
    /// Subclasses keep their content below the bar through Padding.Top.
    /// </summary>
    public partial class FrmBaseChild2 : Form
    {
        /// <summary>标题栏高度</summary>
        protected const int TitleHeight = 32;
        /// <summary>
        /// Width of the band along each client edge where a press starts a resize.
        /// </summary>
        private const int GripSize = 6;
        private const int BoxWidth = 28;
        private const int BoxHeight = 22;

        /// <summary>
        /// Separate bits, so EdgeAt can combine them for corners: left and top give 3, which
        /// EdgeCursor maps to the diagonal cursor and OnMouseMove uses to move both edges.
        /// </summary>
        private const int EdgeLeft = 1;
        private const int EdgeTop = 2;
        private const int EdgeRight = 4;
        private const int EdgeBottom = 8;

        private bool allowResize = false;
        private bool maxBox = false;
        private bool minBox = false;
        private bool closeBox = true;
        private Rectangle rectBackLight = Rectangle.Empty;
        private Color titleColor = Color.White;

        // 拖动状态: 0 无, -1 移动, 其它为 Edge* 的组合
        private int dragMode = 0;
        /// <summary>
        /// Screen pointer position and form bounds when a drag began; every move step is measured
        /// from these, not from the previous step.
        /// </summary>
        private Point dragStart;
        private Rectangle boundsStart;
        /// <summary>
        /// hotBox is the box under the pointer and pressedBox the one the left button went down on;
        /// DrawBox compares both to choose the look.
        /// </summary>
        private CaptionBox hotBox = CaptionBox.None;
        private CaptionBox pressedBox = CaptionBox.None;

        private enum CaptionBox { None, Close, Max, Min }

        public FrmBaseChild2()
        {
            // The call binds to this class's non-virtual InitializeComponent, which creates the
            // two hidden title buttons, even when a subclass declares its own.
            InitializeComponent();
            // ResizeRedraw repaints the whole form on resize so the right-aligned boxes and the
            // border follow the new size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region 属性
        /// <summary>
        /// 是否允许拖动边框改变大小
        /// </summary>
        [DefaultValue(false)]
        public bool AllowResize
        {
            get { return allowResize; }
            // Read only by EdgeAt on mouse events, so no repaint is needed.
            set { allowResize = value; }
        }

        /// <summary>
        /// 标题栏上是否显示最大化按钮
        /// </summary>
        [DefaultValue(false)]
        public bool MaxBox
        {
            get { return maxBox; }
            // Only the title strip is repainted, since the boxes live there.
            set { maxBox = value; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }

        /// <summary>
        /// 标题栏上是否显示最小化按钮
        /// </summary>
        [DefaultValue(false)]
        public bool MinBox
        {
            get { return minBox; }
            set { minBox = value; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }

        /// <summary>
        /// 标题栏上是否显示关闭按钮
        /// </summary>
        [DefaultValue(true)]
        public bool CloseBox
        {
            get { return closeBox; }
            set { closeBox = value; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }

        /// <summary>
        /// The lit panel behind the client area, given as distances from the form's edges: X from
        /// the left, Y from the top, Width from the right, Height from the bottom. Empty draws none.
        /// </summary>
        public Rectangle RectBackLight
        {
            get { return rectBackLight; }
            set { rectBackLight = value; Invalidate(); }
        }

        /// <summary>
        /// 标题文字颜色
        /// </summary>
        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }
        #endregion

        #region 绘制
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The caption is painted by OnPaint, so a new Text needs the title strip redrawn.
            Invalidate(new Rectangle(0, 0, Width, TitleHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            if (w <= 0 || h <= 0)
                return;

            if (!rectBackLight.IsEmpty)
            {
                // Edges are measured inward: (5, 40, 5, 5) on a 400x300 client gives left 5, top
                // 40, right 395, bottom 295. Values that leave no area draw nothing.
                Rectangle lit = Rectangle.FromLTRB(rectBackLight.X, rectBackLight.Y,
                    w - rectBackLight.Width, h - rectBackLight.Height);
                if (lit.Width > 0 && lit.Height > 0)
                {
                    using (GraphicsPath path = GlowButton.RoundRect(lit, 6))
                    using (LinearGradientBrush brush = new LinearGradientBrush(lit,
                        Color.FromArgb(90, Color.White), Color.FromArgb(30, Color.White), LinearGradientMode.Vertical))
                    using (Pen pen = new Pen(Color.FromArgb(120, Color.White)))
                    {
                        g.FillPath(brush, path);
                        g.DrawPath(pen, path);
                    }
                }
            }

            Rectangle title = new Rectangle(0, 0, w, TitleHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(title,
                ControlPaint.Light(this.BackColor, 0.2f), ControlPaint.Dark(this.BackColor, 0.15f), LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, title);
            }
            using (Pen pen = new Pen(Color.FromArgb(80, Color.White)))
            {
                g.DrawLine(pen, 0, 1, w, 1);
            }

            int textLeft = 10;
            // The 16x16 icon sits at y = (32 - 16) / 2 = 8, and the caption moves from x = 10 to
            // 30 to clear it.
            if (this.ShowIcon && this.Icon != null)
            {
                g.DrawIcon(this.Icon, new Rectangle(8, (TitleHeight - 16) / 2, 16, 16));
                textLeft = 30;
            }
            int textRight = w - 6;
            // Each shown box pulls the caption's right limit to 4 pixels left of it. On a 400 wide
            // client with only the close box, that box starts at 366 and the text ends at 362,
            // with an ellipsis when longer.
            foreach (CaptionBox box in new CaptionBox[] { CaptionBox.Close, CaptionBox.Max, CaptionBox.Min })
            {
                Rectangle r = BoxBounds(box);
                if (r.IsEmpty)
                    continue;
                textRight = Math.Min(textRight, r.Left - 4);
                DrawBox(g, box, r);
            }
            if (!string.IsNullOrEmpty(this.Text) && textRight > textLeft)
            {
                Rectangle textRect = new Rectangle(textLeft, 0, textRight - textLeft, TitleHeight);
                TextRenderer.DrawText(g, this.Text, this.Font, textRect, titleColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }

            // Drawn last so it lies over the title strip and panel; w - 1 and h - 1 keep its lines
            // inside the client area.
            using (Pen pen = new Pen(ControlPaint.Dark(this.BackColor, 0.3f)))
            {
                g.DrawRectangle(pen, 0, 0, w - 1, h - 1);
            }
        }

        private void DrawBox(Graphics g, CaptionBox box, Rectangle r)
        {
            // A pressed box is darkened only while still under the pointer, matching OnMouseUp,
            // which clicks only then. The hover fill is red for close only.
            if (box == pressedBox && box == hotBox)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(90, Color.Black)))
                    g.FillRectangle(b, r);
            }
            else if (box == hotBox)
            {
                Color c = box == CaptionBox.Close ? Color.FromArgb(200, Color.Firebrick) : Color.FromArgb(70, Color.White);
                using (SolidBrush b = new SolidBrush(c))
                    g.FillRectangle(b, r);
            }
            // Straight lines stay sharp without antialiasing; only the close cross turns it on,
            // and the caller's mode is restored at the end.
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            using (Pen pen = new Pen(titleColor, 2))
            {
                int cx = r.Left + r.Width / 2;
                int cy = r.Top + r.Height / 2;
                switch (box)
                {
                    case CaptionBox.Close:
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawLine(pen, cx - 5, cy - 5, cx + 5, cy + 5);
                        g.DrawLine(pen, cx - 5, cy + 5, cx + 5, cy - 5);
                        break;
                    case CaptionBox.Max:
                        // Two overlapping 1-pixel frames: the front one is filled with a shade of
                        // BackColor first, hiding the back frame's lines behind it.
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            pen.Width = 1;
                            g.DrawRectangle(pen, cx - 3, cy - 6, 9, 8);
                            using (SolidBrush b = new SolidBrush(ControlPaint.Dark(this.BackColor, 0.05f)))
                                g.FillRectangle(b, cx - 6, cy - 3, 9, 8);
                            g.DrawRectangle(pen, cx - 6, cy - 3, 9, 8);
                        }
                        else
                        {
                            g.DrawRectangle(pen, cx - 6, cy - 5, 12, 10);
                        }
                        break;
                    case CaptionBox.Min:
                        g.DrawLine(pen, cx - 6, cy + 5, cx + 6, cy + 5);
                        break;
                }
            }
            g.SmoothingMode = old;
        }

        #endregion

        #region 标题栏按钮与拖动
        /// <summary>
        /// The boxes sit right to left: close, maximise, minimise; a box that is off leaves no gap.
        /// </summary>
        private Rectangle BoxBounds(CaptionBox box)
        {
            // Layout runs leftward from 6 pixels inside the right edge, each shown box taking 28
            // pixels plus a 2 pixel gap. On a 400 wide client with all boxes on, close starts at
            // 366, maximise at 336 and minimise at 306, each 5 pixels from the top.
            int right = this.ClientSize.Width - 6;
            foreach (CaptionBox b in new CaptionBox[] { CaptionBox.Close, CaptionBox.Max, CaptionBox.Min })
            {
                bool shown = (b == CaptionBox.Close && closeBox) || (b == CaptionBox.Max && maxBox) || (b == CaptionBox.Min && minBox);
                if (!shown)
                    continue;
                Rectangle r = new Rectangle(right - BoxWidth, (TitleHeight - BoxHeight) / 2, BoxWidth, BoxHeight);
                if (b == box)
                    return r;
                right -= BoxWidth + 2;
            }
            return Rectangle.Empty;
        }

        private CaptionBox BoxAt(Point p)
        {
            foreach (CaptionBox b in new CaptionBox[] { CaptionBox.Close, CaptionBox.Max, CaptionBox.Min })
            {
                Rectangle r = BoxBounds(b);
                if (!r.IsEmpty && r.Contains(p))
                    return b;
            }
            return CaptionBox.None;
        }

        private int EdgeAt(Point p)
        {
            // Returning 0 also makes OnMouseMove show the default cursor while maximised,
            // minimised or with resizing off.
            if (!allowResize || this.WindowState != FormWindowState.Normal)
                return 0;
            int edge = 0;
            if (p.X < GripSize) edge |= EdgeLeft;
            if (p.X >= this.ClientSize.Width - GripSize) edge |= EdgeRight;
            if (p.Y < GripSize) edge |= EdgeTop;
            if (p.Y >= this.ClientSize.Height - GripSize) edge |= EdgeBottom;
            return edge;
        }

        private static Cursor EdgeCursor(int edge)
        {
            switch (edge)
            {
                case EdgeLeft:
                case EdgeRight:
                    return Cursors.SizeWE;
                case EdgeTop:
                case EdgeBottom:
                    return Cursors.SizeNS;
                case EdgeLeft | EdgeTop:
                case EdgeRight | EdgeBottom:
                    return Cursors.SizeNWSE;
                case EdgeRight | EdgeTop:
                case EdgeLeft | EdgeBottom:
                    return Cursors.SizeNESW;
            }
            // Any other combination, including 0, gives the default cursor.
            return Cursors.Default;
        }

        private void SetHotBox(CaptionBox box)
        {
            // Repainting only on a change keeps moves within one box from redrawing the title
            // strip each time.
            if (hotBox == box)
                return;
            hotBox = box;
            Invalidate(new Rectangle(0, 0, this.ClientSize.Width, TitleHeight));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Boxes are tested first because their top row lies inside the 6-pixel top grip band,
            // and a press there must hit the box.
            CaptionBox box = BoxAt(e.Location);
            if (box != CaptionBox.None)
            {
                pressedBox = box;
                hotBox = box;
                Invalidate(new Rectangle(0, 0, this.ClientSize.Width, TitleHeight));
                return;
            }
            // An edge wins over the title, so with AllowResize on the top band of the strip
            // resizes; a title move starts only in the normal window state.
            int edge = EdgeAt(e.Location);
            if (edge != 0)
                dragMode = edge;
            else if (e.Y < TitleHeight && this.WindowState == FormWindowState.Normal)
                dragMode = -1;
            else
                return;
            // Screen coordinates are kept because moving or resizing the form shifts client
            // coordinates under the pointer.
            dragStart = Control.MousePosition;
            boundsStart = this.Bounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragMode == 0)
            {
                SetHotBox(BoxAt(e.Location));
                // While a box is held the cursor stays as it is, but hotBox still follows the
                // pointer so the box shows whether a release would click.
                if (pressedBox == CaptionBox.None)
                    this.Cursor = EdgeCursor(EdgeAt(e.Location));
                return;
            }
            Point now = Control.MousePosition;
            int dx = now.X - dragStart.X;
            int dy = now.Y - dragStart.Y;
            if (dragMode == -1)
            {
                this.Location = new Point(boundsStart.X + dx, boundsStart.Y + dy);
                return;
            }
            // Sizes stay at least 120 by TitleHeight + 20 (52), or MinimumSize if larger. Each
            // moved edge is clamped against the fixed opposite edge. From left 100 and right 500,
            // dragging the left edge 350 pixels right gives min(450, 380) = 380, so the width
            // stops at 120.
            int minW = Math.Max(this.MinimumSize.Width, 120);
            int minH = Math.Max(this.MinimumSize.Height, TitleHeight + 20);
            int left = boundsStart.Left, top = boundsStart.Top, right = boundsStart.Right, bottom = boundsStart.Bottom;
            if ((dragMode & EdgeLeft) != 0) left = Math.Min(left + dx, right - minW);
            if ((dragMode & EdgeRight) != 0) right = Math.Max(right + dx, left + minW);
            if ((dragMode & EdgeTop) != 0) top = Math.Min(top + dy, bottom - minH);
            if ((dragMode & EdgeBottom) != 0) bottom = Math.Max(bottom + dy, top + minH);
            this.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragMode = 0;
            CaptionBox pressed = pressedBox;
            pressedBox = CaptionBox.None;
            if (pressed == CaptionBox.None)
                return;
            Invalidate(new Rectangle(0, 0, this.ClientSize.Width, TitleHeight));
            // Releasing anywhere but the pressed box cancels its click.
            if (BoxAt(e.Location) == pressed)
                ClickBox(pressed);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // During a drag the hot box and cursor are left alone.
            if (dragMode == 0)
            {
                SetHotBox(CaptionBox.None);
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Excluding the boxes stops a double click on one from also toggling the window state.
            if (maxBox && e.Button == MouseButtons.Left && e.Y < TitleHeight && BoxAt(e.Location) == CaptionBox.None)
                ClickBox(CaptionBox.Max);
        }

        private void ClickBox(CaptionBox box)
        {
            switch (box)
            {
                case CaptionBox.Close:
                    this.Close();
                    break;
                case CaptionBox.Max:
                    // Any state but maximised, including minimised, goes to maximised.
                    this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                    break;
                case CaptionBox.Min:
                    this.WindowState = FormWindowState.Minimized;
                    break;
            }
        }
        #endregion
    }
}
