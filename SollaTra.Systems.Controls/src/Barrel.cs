/*
 * A custom-painted WinForms control that draws a paint canister or a flat bar, with its look
 * driven entirely by its properties. Every setter except ComponentInfo's stores the value and
 * calls Invalidate, so the next OnPaint redraws. OnPaint chooses DrawBar or DrawCan from
 * BarrelShowStyle and finally frames the control. DrawCan stacks its shapes from the bottom up:
 * optional tray, lid, empty body, colorant column, outlines, capacity label, then text placed by
 * TextShowStyle. Geometry is recomputed from ClientSize on every paint, and both drawing paths
 * share Center and DrawShadowText.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SollaTra.Systems.Controls
{
    /// <summary>
    /// A canister drawn with GDI+ (the geometry of SollaTra.Tint.BaseCan, painted on the paint
    /// event's Graphics). Upright, the colorant fills the can to CurFill / MaxComponent of the wall
    /// height; as a flat bar (BarrelShowStyle TextNoneScroll) the coloured part is MaxComponent
    /// pixels wide, which the job status window scales to show progress.
    /// </summary>
    public class Barrel : UserControl
    {
        /// <summary>
        /// As BarrelShowStyle: BarrelNoneText an upright can, Fold an upright can on a tray,
        /// TextNoneScroll a flat bar. As TextShowStyle: BarrelNoneText horizontal text in the can,
        /// TextNoneScroll vertical text, produceReserve vertical text coloured by the level
        /// (red at or below MinComponent, yellow up to WarnComponent), Down a line under the can.
        /// </summary>
        public enum ShowStyle : long
        {
            /// <summary>
            /// As BarrelShowStyle, Down and produceReserve draw the same plain upright can as
            /// BarrelNoneText, and Fold adds a tray only while HeightTray is above 0.
            /// </summary>
            BarrelNoneText,
            TextNoneScroll,
            Down,
            Fold,
            produceReserve
        }

        #region 属性定义
        private float border = 6;
        private float radian = 6;
        private float radianTray = 5;
        private int heightTop = 5;
        private int heightTray = 15;
        /// <summary>
        /// Used only when it lies in (0, 1]; any other value draws the can as wide as the tray.
        /// </summary>
        private float inout = 0.75f;
        /// <summary>
        /// With the defaults 1800 of 2000 the colorant fills 90% of the wall height.
        /// </summary>
        private float curFill = 1800;
        private float maxComponent = 2000;
        private float minComponent = 250;
        private float warnComponent = 300;
        private Color colorComponent = Color.SandyBrown;
        /// <summary>
        /// Color.Empty has alpha 0, so by default OnPaint draws no frame.
        /// </summary>
        private Color colorBorder = Color.Empty;
        /// <summary>
        /// Must stay within 0–255, because it goes to Color.FromArgb at paint time, which rejects
        /// other values.
        /// </summary>
        private int transparenceComponent = 255;
        private string textComponent = "";
        private string capacityCan = "";
        private Font capacityFont = new Font("Arial", 10, FontStyle.Bold);
        private Image imgBack = null;
        /// <summary>
        /// Created lazily by the getter; painting never reads it.
        /// </summary>
        private ArrayList componentInfo = null;
        private ShowStyle textShowStyle = ShowStyle.BarrelNoneText;
        private ShowStyle barrelShowStyle = ShowStyle.BarrelNoneText;

        /// <summary>
        /// 桶与控件边缘的距离（选中框画在这里）
        /// </summary>
        public float Border
        {
            get { return border; }
            set { border = value; Invalidate(); }
        }
        /// <summary>
        /// 桶口椭圆的扁平度：椭圆高度 = 桶宽 / Radian
        /// </summary>
        public float Radian
        {
            get { return radian; }
            set { radian = value; Invalidate(); }
        }
        /// <summary>
        /// 托盘椭圆的扁平度
        /// </summary>
        public float RadianTray
        {
            get { return radianTray; }
            set { radianTray = value; Invalidate(); }
        }
        /// <summary>
        /// 桶顶盖的高度
        /// </summary>
        public int HeightTop
        {
            get { return heightTop; }
            set { heightTop = value; Invalidate(); }
        }
        /// <summary>
        /// 托盘的高度
        /// </summary>
        public int HeightTray
        {
            get { return heightTray; }
            set { heightTray = value; Invalidate(); }
        }
        /// <summary>
        /// 放在托盘上时桶宽与托盘宽之比
        /// </summary>
        public float InOut
        {
            get { return inout; }
            set { inout = value; Invalidate(); }
        }
        /// <summary>
        /// 当前存量，限制在 0 到 MaxComponent 之间
        /// </summary>
        public float CurFill
        {
            get { return curFill; }
            set
            {
                // Clamped against the current capacity: with MaxComponent 2000, 2500 is stored as
                // 2000 and -5 as 0. When raising both values, set MaxComponent first, or CurFill
                // is cut to the old capacity.
                if (value <= 0) value = 0;
                if (value >= maxComponent) value = maxComponent;
                curFill = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 桶的容量；平放时为色条的像素宽度。降低容量时存量随之降低
        /// </summary>
        public float MaxComponent
        {
            get { return maxComponent; }
            set
            {
                maxComponent = value;
                // Lowering the capacity cuts the fill; raising it later does not bring back the
                // earlier fill.
                if (curFill >= maxComponent)
                    curFill = maxComponent;
                Invalidate();
            }
        }
        /// <summary>
        /// 最低存量
        /// </summary>
        public float MinComponent
        {
            get { return minComponent; }
            set { minComponent = value; Invalidate(); }
        }
        /// <summary>
        /// 警告存量
        /// </summary>
        public float WarnComponent
        {
            get { return warnComponent; }
            set { warnComponent = value; Invalidate(); }
        }
        /// <summary>
        /// 色浆颜色
        /// </summary>
        public Color ColorComponent
        {
            get { return colorComponent; }
            set { colorComponent = value; Invalidate(); }
        }
        /// <summary>
        /// 控件边框（选中框）的颜色，Empty 或透明时不画
        /// </summary>
        public Color ColorBorder
        {
            get { return colorBorder; }
            set { colorBorder = value; Invalidate(); }
        }
        /// <summary>
        /// 色浆的不透明度 0-255
        /// </summary>
        public int TransparenceComponent
        {
            get { return transparenceComponent; }
            set { transparenceComponent = value; Invalidate(); }
        }
        /// <summary>
        /// 桶上的文字
        /// </summary>
        public string TextComponent
        {
            get { return textComponent; }
            set { textComponent = value; Invalidate(); }
        }
        /// <summary>
        /// 桶底的容量标识
        /// </summary>
        public string CapacityCan
        {
            get { return capacityCan; }
            set { capacityCan = value; Invalidate(); }
        }
        /// <summary>
        /// 容量标识的字体
        /// </summary>
        public Font CapacityFont
        {
            get { return capacityFont; }
            set { capacityFont = value; Invalidate(); }
        }
        /// <summary>
        /// 背景图，拉伸到整个控件
        /// </summary>
        public Image ImgBack
        {
            get { return imgBack; }
            set { imgBack = value; Invalidate(); }
        }
        /// <summary>
        /// 桶里的色浆信息
        /// </summary>
        [Browsable(true), Category("Archives")]
        public ArrayList ComponentInfo
        {
            get
            {
                if (componentInfo == null)
                    componentInfo = new ArrayList();
                return componentInfo;
            }
            set { componentInfo = value; }
        }
        /// <summary>
        /// 文字的显示方式
        /// </summary>
        public ShowStyle TextShowStyle
        {
            get { return textShowStyle; }
            set { textShowStyle = value; Invalidate(); }
        }
        /// <summary>
        /// 桶的显示方式
        /// </summary>
        public ShowStyle BarrelShowStyle
        {
            get { return barrelShowStyle; }
            set { barrelShowStyle = value; Invalidate(); }
        }
        #endregion

        public Barrel()
        {
            // Double buffering stops flicker, ResizeRedraw repaints on every size change because
            // all geometry comes from ClientSize, and SupportsTransparentBackColor must be on
            // before the transparent BackColor below can be set.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Font = new Font("Arial", 11, FontStyle.Bold);
            this.Size = new Size(67, 222);
        }

        #region 绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Nothing is drawn at zero size, since gradient brushes cannot be built on an empty
            // rectangle.
            if (this.ClientSize.Width <= 0 || this.ClientSize.Height <= 0)
                return;
            if (imgBack != null)
                g.DrawImage(imgBack, new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
            if (barrelShowStyle == ShowStyle.TextNoneScroll)
                DrawBar(g);
            else
                DrawCan(g);
            // The frame is drawn last so it sits over the can; the 2-pixel pen at inset 1 keeps it
            // inside the client area.
            if (colorBorder.A > 0)
            {
                using (Pen pen = new Pen(colorBorder, 2))
                    g.DrawRectangle(pen, 1, 1, this.ClientSize.Width - 2, this.ClientSize.Height - 2);
            }
        }

        /// <summary>
        /// 平放的色条：彩色部分宽 MaxComponent 像素
        /// </summary>
        private void DrawBar(Graphics g)
        {
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            // Width and height minus one keep the rectangle inside the client area; DrawBar checks
            // its size again before making a brush.
            Rectangle rect = new Rectangle(0, 0, w - 1, h - 1);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Gainsboro, SystemColors.HighlightText, LinearGradientMode.Vertical))
            {
                brush.SetBlendTriangularShape(0.6f, 0.6f);
                g.FillRectangle(brush, rect);
            }
            // The coloured length is MaxComponent clamped to 0..width and ignores CurFill.
            // Example: width 300 and MaxComponent 120 colour 120 pixels; MaxComponent 500 colours
            // all 300.
            int len = (int)Math.Min(Math.Max(maxComponent, 0), rect.Width);
            if (len > 0)
            {
                Rectangle bar = new Rectangle(0, 0, len, rect.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(bar, Color.FromArgb(transparenceComponent, colorComponent),
                    SystemColors.HighlightText, LinearGradientMode.Vertical))
                {
                    brush.SetBlendTriangularShape(0.4f, 0.6f);
                    g.FillRectangle(brush, bar);
                }
            }
            if (!string.IsNullOrEmpty(textComponent))
                DrawShadowText(g, textComponent, this.Font, Color.Black, new RectangleF(0, 0, w, h), Center(false));
        }

        /// <summary>
        /// 立着的桶，可放在托盘上 (Fold)
        /// </summary>
        private void DrawCan(Graphics g)
        {
            float w = this.ClientSize.Width;
            float h = this.ClientSize.Height;
            float textBand = 0;
            // Down reserves a band of one text line plus 2 pixels at the bottom, which shifts the
            // whole can up.
            if (textShowStyle == ShowStyle.Down)
                textBand = this.Font.GetHeight(g) + 2;
            float tem = w - 2 * border;
            // Keeps the can at least 1 pixel wide when Border eats the whole width.
            if (tem <= 1) tem = 1;
            float cx = w / 2;
            // A Radian of 0 or less falls back to 6 to avoid dividing by zero. Example with the
            // default 67 by 222 size and Border 6: tem = 55, ra ≈ 9.17.
            float ra = tem / (radian > 0 ? radian : 6);
            // 桶底椭圆中心
            float bottom = h - textBand - border - ra / 2;
            float canW = tem;

            Pen outline = new Pen(Color.DimGray, 1);
            // The tray is drawn first at the bottom; the can is then lifted by HeightTray and
            // narrowed by InOut. Example: tem 55 and InOut 0.75 give canW 41.25 and ra 6.875.
            if (barrelShowStyle == ShowStyle.Fold && heightTray > 0)
            {
                float rt = tem / (radianTray > 0 ? radianTray : 5);
                bottom = h - textBand - border - rt / 2;
                RectangleF trayTop = new RectangleF(cx - tem / 2, bottom - heightTray - rt / 2, tem, rt);
                using (GraphicsPath tray = Cylinder(cx, tem, rt, bottom, bottom - heightTray))
                using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(cx - tem / 2, 0, tem, h), Color.DarkGray, Color.WhiteSmoke, LinearGradientMode.Horizontal))
                {
                    brush.SetBlendTriangularShape(0.35f);
                    g.FillPath(brush, tray);
                    g.DrawPath(outline, tray);
                }
                using (SolidBrush b = new SolidBrush(Color.Gainsboro))
                    g.FillEllipse(b, trayTop);
                g.DrawEllipse(outline, trayTop);
                // The can now stands on the tray's top ellipse.
                bottom -= heightTray;
                canW = tem * (inout > 0 && inout <= 1 ? inout : 1);
                ra = canW / (radian > 0 ? radian : 6);
            }

            // The top rim sits below the lid and half an ellipse. Example: 6 + 5 + 4.58 ≈ 15.6, so
            // wall ≈ 195.8 and fill = 1800 × 195.8 / 2000 ≈ 176.
            float top = border + heightTop + ra / 2;
            // On very small controls the wall is kept at least 1 pixel tall, so fill and the text
            // rectangle stay positive.
            if (bottom - top < 1)
                top = bottom - 1;
            float wall = bottom - top;
            // A capacity of 0 or less shows an empty can instead of dividing by zero.
            float fill = maxComponent > 0 ? curFill * wall / maxComponent : 0;
            if (fill < 0) fill = 0;
            if (fill > wall) fill = wall;
            RectangleF rimTop = new RectangleF(cx - canW / 2, top - ra / 2, canW, ra);

            // 顶盖
            if (heightTop > 0)
            {
                // The lid is half the can's width, centred, and reaches a quarter ellipse down
                // into the rim so no gap shows.
                RectangleF cap = new RectangleF(cx - canW / 4, top - ra / 4 - heightTop, canW / 2, heightTop + ra / 4);
                using (LinearGradientBrush brush = new LinearGradientBrush(cap, Color.Gray, Color.WhiteSmoke, LinearGradientMode.Horizontal))
                {
                    brush.SetBlendTriangularShape(0.35f);
                    g.FillRectangle(brush, cap);
                }
                g.DrawRectangle(outline, cap.X, cap.Y, cap.Width, cap.Height);
            }

            // 空桶
            using (GraphicsPath body = Cylinder(cx, canW, ra, bottom, top))
            using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(cx - canW / 2, 0, canW, h), Color.Silver, Color.White, LinearGradientMode.Horizontal))
            {
                // The blend goes silver to white and back with its peak at 40% of the width,
                // giving the rounded look; the colorant below uses the same positions so its
                // highlight lines up.
                Blend blend = new Blend();
                blend.Factors = new float[] { 0.4f, 0.7f, 1f, 0.6f, 0.2f };
                blend.Positions = new float[] { 0, 0.2f, 0.4f, 0.7f, 1 };
                brush.Blend = blend;
                g.FillPath(brush, body);
            }

            // 色浆
            if (fill > 0)
            {
                // The colorant is drawn over the empty body, so a TransparenceComponent below 255
                // lets the body show through.
                Color c = Color.FromArgb(transparenceComponent, colorComponent);
                using (GraphicsPath paint = Cylinder(cx, canW, ra, bottom, bottom - fill))
                using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(cx - canW / 2, 0, canW, h), c, SystemColors.HighlightText, LinearGradientMode.Horizontal))
                {
                    Blend blend = new Blend();
                    blend.Factors = new float[] { 0, 0.1f, 0.3f, 0.15f, 0 };
                    blend.Positions = new float[] { 0, 0.2f, 0.4f, 0.7f, 1 };
                    brush.Blend = blend;
                    g.FillPath(brush, paint);
                }
                // A lightened ellipse at the fill height forms the liquid surface.
                using (SolidBrush b = new SolidBrush(Color.FromArgb(transparenceComponent, ControlPaint.Light(colorComponent, 0.3f))))
                    g.FillEllipse(b, cx - canW / 2, bottom - fill - ra / 2, canW, ra);
            }

            // 轮廓
            g.DrawArc(outline, cx - canW / 2, bottom - ra / 2, canW, ra, 0, 180);
            // Outlines come after the fills so they stay visible; only the front half of the
            // bottom rim is stroked, as the back half would be hidden.
            g.DrawLine(outline, cx - canW / 2, bottom, cx - canW / 2, top);
            g.DrawLine(outline, cx + canW / 2, bottom, cx + canW / 2, top);
            g.DrawEllipse(outline, rimTop);
            // A second, smaller ellipse inside the rim draws the rim's thickness.
            g.DrawEllipse(outline, rimTop.X + canW / 12, rimTop.Y + ra / 8, canW - canW / 6, ra - ra / 4);
            // This pen is disposed by hand because it is not inside a using block.
            outline.Dispose();

            // 容量标识
            if (!string.IsNullOrEmpty(capacityCan) && capacityFont != null)
            {
                // The label sits just above the bottom rim, inside the can's width.
                RectangleF r = new RectangleF(cx - canW / 2, bottom - ra / 2 - capacityFont.GetHeight(g) - 2, canW, capacityFont.GetHeight(g) + 2);
                DrawShadowText(g, capacityCan, capacityFont, Color.Black, r, Center(false));
            }

            if (string.IsNullOrEmpty(textComponent))
                return;
            // The text area runs from just below the top rim down to the bottom.
            RectangleF wallRect = new RectangleF(cx - canW / 2, top + ra / 2, canW, wall - ra / 2);
            switch (textShowStyle)
            {
                case ShowStyle.Down:
                    // Uses the band reserved under the can when textBand was computed.
                    DrawShadowText(g, textComponent, this.Font, Color.Black, new RectangleF(0, h - textBand, w, textBand), Center(false));
                    break;
                case ShowStyle.TextNoneScroll:
                case ShowStyle.produceReserve:
                    {
                        Color c = Color.Black;
                        if (textShowStyle == ShowStyle.produceReserve)
                        {
                            // Red is tested first. Example with Min 250 and Warn 300: CurFill 250
                            // is red, 280 yellow, 301 black.
                            if (curFill <= minComponent)
                                c = Color.Red;
                            else if (curFill <= warnComponent)
                                c = Color.Yellow;
                        }
                        // 旋转 -90 度，文字自下而上沿桶壁居中
                        GraphicsState state = g.Save();
                        // Moving the origin to the wall's centre before turning lets a rectangle
                        // with width and height swapped lie along the wall, read from bottom to
                        // top.
                        g.TranslateTransform(wallRect.Left + wallRect.Width / 2, wallRect.Top + wallRect.Height / 2);
                        g.RotateTransform(-90);
                        DrawShadowText(g, textComponent, this.Font, c,
                            new RectangleF(-wallRect.Height / 2, -wallRect.Width / 2, wallRect.Height, wallRect.Width), Center(true));
                        // Restoring the saved state keeps the rotation from affecting anything
                        // drawn later.
                        g.Restore(state);
                        break;
                    }
                default:
                    {
                        // The default style puts the text at the top of the wall; FormatFlags 0
                        // allows wrapping.
                        StringFormat sf = Center(false);
                        sf.LineAlignment = StringAlignment.Near;
                        sf.FormatFlags = 0;
                        DrawShadowText(g, textComponent, this.Font, Color.Black, wallRect, sf);
                        break;
                    }
            }
        }

        /// <summary>
        /// The outline of a cylinder standing on the ellipse centred at (cx, yBottom) up to the
        /// ellipse centred at (cx, yTop): the front half of the bottom rim, both walls and the back
        /// half of the top rim.
        /// </summary>
        private static GraphicsPath Cylinder(float cx, float width, float ra, float yBottom, float yTop)
        {
            GraphicsPath path = new GraphicsPath();
            // GDI+ angles run clockwise with y pointing down, so 0 to 180 degrees is the front
            // (lower) half of the bottom ellipse; 180 to 360 on the top ellipse is its back
            // (upper) half, which closes the shape above the open rim.
            path.AddArc(cx - width / 2, yBottom - ra / 2, width, ra, 0, 180);
            path.AddLine(cx - width / 2, yBottom, cx - width / 2, yTop);
            path.AddArc(cx - width / 2, yTop - ra / 2, width, ra, 180, 180);
            path.AddLine(cx + width / 2, yTop, cx + width / 2, yBottom);
            path.CloseFigure();
            return path;
        }

        private static StringFormat Center(bool noWrap)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Text that does not fit ends in an ellipsis instead of being cut mid-character.
            sf.Trimming = StringTrimming.EllipsisCharacter;
            if (noWrap)
                sf.FormatFlags = StringFormatFlags.NoWrap;
            return sf;
        }

        /// <summary>
        /// 白色阴影偏移一个像素，再画文字
        /// </summary>
        private static void DrawShadowText(Graphics g, string text, Font font, Color color, RectangleF rect, StringFormat sf)
        {
            using (SolidBrush white = new SolidBrush(Color.White))
            using (SolidBrush brush = new SolidBrush(color))
            {
                RectangleF shadow = rect;
                shadow.Offset(1, 1);
                // The white copy, drawn one pixel down and right first, stays visible as a shadow
                // under the coloured text.
                g.DrawString(text, font, white, shadow, sf);
                g.DrawString(text, font, brush, rect, sf);
            }
            // The format is disposed here, so every call needs a fresh StringFormat, as Center
            // creates each time.
            sf.Dispose();
        }
        #endregion
    }
}
