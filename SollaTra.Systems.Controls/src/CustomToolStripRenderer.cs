/*
 * Paints tool strips and their items in one of two ways. With IsDrawBlend off, or for drop-down
 * menus, each override hands the work to ToolStripProfessionalRenderer. With it on, strip
 * backgrounds and lit items are filled through FillBlend, and the strip gets one bottom line
 * instead of the professional border. Arrows come from the base renderer only while ArrowDirection
 * is Auto; any other value draws a small filled triangle pointing that way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SollaTra.Systems.Controls
{
    /// <summary>
    /// Menu and tool strip renderer: with IsDrawBlend the strips, and the items under the mouse,
    /// get a shaded vertical blend; ArrowDirection turns every arrow it draws (Auto keeps the
    /// direction the strip asks for).
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// 箭头方向
        /// </summary>
        public enum State
        {
            Auto,
            Left,
            Right,
            Up,
            Down
        }

        private bool isDrawBlend = false;
        private State arrowDirection = State.Auto;

        /// <summary>
        /// 是否用渐变绘制背景
        /// </summary>
        public bool IsDrawBlend
        {
            get { return isDrawBlend; }
            set { isDrawBlend = value; }
        }

        /// <summary>
        /// 箭头方向
        /// </summary>
        public State ArrowDirection
        {
            get { return arrowDirection; }
            set { arrowDirection = value; }
        }

        /// <summary>
        /// Factors say how far toward the dark shade each of the four fixed positions lies. The
        /// background's {0, 0.35, 0.6, 1} jumps from 35% to 60% between 45% and 50% of the height,
        /// leaving a crease across the middle. The brush is one pixel taller than r so r's last row
        /// still falls inside the gradient. Empty or negative sizes draw nothing.
        /// </summary>
        private static void FillBlend(Graphics g, Rectangle r, Color baseColor, float[] factors)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, r.Height + 1),
                ControlPaint.LightLight(baseColor), ControlPaint.Dark(baseColor, 0.05f), LinearGradientMode.Vertical))
            {
                Blend blend = new Blend();
                blend.Factors = factors;
                blend.Positions = new float[] { 0f, 0.45f, 0.5f, 1f };
                brush.Blend = blend;
                g.FillRectangle(brush, r);
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Drop-downs stay with the base renderer even with the blend on, so only the bars
            // themselves are shaded.
            if (isDrawBlend && !(e.ToolStrip is ToolStripDropDown))
                FillBlend(e.Graphics, e.AffectedBounds, e.BackColor, new float[] { 0f, 0.35f, 0.6f, 1f });
            else
                base.OnRenderToolStripBackground(e);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (isDrawBlend && !(e.ToolStrip is ToolStripDropDown))
            {
                using (Pen pen = new Pen(ControlPaint.Dark(e.BackColor, 0.1f)))
                    e.Graphics.DrawLine(pen, 0, e.ToolStrip.Height - 1, e.ToolStrip.Width, e.ToolStrip.Height - 1);
            }
            else
                base.OnRenderToolStripBorder(e);
        }

        /// <summary>
        /// Returns false when nothing was drawn, so callers fall back to the base renderer for
        /// unlit or disabled items and whenever the blend is off. Outside drop-downs a 40x22 item
        /// gets its outline from (1,1) to (38,20).
        /// </summary>
        private bool DrawItemBlend(Graphics g, ToolStripItem item, bool lit)
        {
            if (!isDrawBlend || !lit || !item.Enabled)
                return false;
            Rectangle r = new Rectangle(1, 1, item.Width - 3, item.Height - 3);
            if (item.Owner is ToolStripDropDown)
                r = new Rectangle(3, 1, item.Width - 6, item.Height - 2);
            FillBlend(g, r, Color.LightSkyBlue, new float[] { 0.1f, 0.4f, 0.7f, 0.9f });
            using (Pen pen = new Pen(Color.SteelBlue))
                g.DrawRectangle(pen, r);
            return true;
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripMenuItem item = e.Item as ToolStripMenuItem;
            // For a menu item Pressed is true while its drop-down is open, so a top-level item
            // stays lit while its menu shows.
            bool lit = e.Item.Selected || (item != null && item.Pressed);
            if (!DrawItemBlend(e.Graphics, e.Item, lit))
                base.OnRenderMenuItemBackground(e);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            // A checked button counts as lit, so it keeps the blend while the mouse is elsewhere.
            bool lit = e.Item.Selected || e.Item.Pressed || (button != null && button.Checked);
            if (!DrawItemBlend(e.Graphics, e.Item, lit))
                base.OnRenderButtonBackground(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (arrowDirection == State.Auto)
            {
                base.OnRenderArrow(e);
                return;
            }
            Rectangle r = e.ArrowRectangle;
            // The triangle is 4 pixels deep and 8 across, centred on ArrowRectangle. A rectangle
            // at (10,0) sized 10x20 has centre (15,10), and Left gives (17,6), (13,10), (17,14).
            Point c = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
            Point[] tri;
            switch (arrowDirection)
            {
                case State.Left:
                    tri = new Point[] { new Point(c.X + 2, c.Y - 4), new Point(c.X - 2, c.Y), new Point(c.X + 2, c.Y + 4) };
                    break;
                case State.Right:
                    tri = new Point[] { new Point(c.X - 2, c.Y - 4), new Point(c.X + 2, c.Y), new Point(c.X - 2, c.Y + 4) };
                    break;
                case State.Up:
                    tri = new Point[] { new Point(c.X - 4, c.Y + 2), new Point(c.X, c.Y - 2), new Point(c.X + 4, c.Y + 2) };
                    break;
                default:
                    tri = new Point[] { new Point(c.X - 4, c.Y - 2), new Point(c.X, c.Y + 2), new Point(c.X + 4, c.Y - 2) };
                    break;
            }
            // A disabled item's arrow is grey; with no item the event's arrow colour is used.
            Color color = e.Item != null && !e.Item.Enabled ? SystemColors.GrayText : e.ArrowColor;
            using (SolidBrush b = new SolidBrush(color))
                e.Graphics.FillPolygon(b, tri);
        }
    }
}
