/*
 * Draws a cylinder-shaped can on a WinForms user control, filled up to a level against a maximum,
 * with a name label and, in one layout, a capacity text under it. Every repaint goes from
 * Onetub_Paint to drawone. drawone reads the client size into w and h, draws the border, and then
 * draws the fill and outline in coordinates whose origin is the centre of the bottom ellipse. Most
 * properties only store a field. Mymaximum and Myzcolormum keep the level at or below 90% of the
 * maximum and request a repaint, and Myzcolormum also raises mycolormumchanged. The label either
 * wraps into tapering lines with LineStr or is rotated upright, with a color picked from the
 * minimum and warning thresholds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace SollaTra.Tint
{
    public class Onetub : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Replaced by ClientSize.Width on each drawone, so the border methods use the size from
        /// the last paint, or 50 before the first one.
        /// </summary>
        private float w;
        /// <summary>
        /// Replaced by ClientSize.Height on each drawone, and starts at 176 until then.
        /// </summary>
        private float h;
        /// <summary>
        /// Margin in pixels kept between the can and the control edges; the can's width is w minus
        /// twice this.
        /// </summary>
        private float r;
        /// <summary>
        /// Current fill level, in the same units as maxim; it is clamped to 0 through 0.9 * maxim.
        /// </summary>
        private float m;
        /// <summary>
        /// Divisor for the ellipse height: the ellipse height is the can width divided by n, so a
        /// width of 40 with n = 4 gives 10.
        /// </summary>
        private float n;
        private float maxim;
        /// <summary>
        /// Levels at or below this value color the vertical label red.
        /// </summary>
        private float minim;
        /// <summary>
        /// Levels above minim and up to this value color the vertical label yellow, and levels
        /// above it color it black.
        /// </summary>
        private float warnm;
        private Color myargb;
        private Color tubpen;
        /// <summary>
        /// Alpha applied to myargb for the fill brush.
        /// </summary>
        private int alpha;
        private string colorname;
        /// <summary>
        /// Only the exact, case-sensitive string "Yes" selects the raised border; any other value,
        /// null included, selects the flat border.
        /// </summary>
        private string bordersty;
        private Color toppen;
        /// <summary>
        /// Never set in the constructor, so it holds the default Color, which has zero alpha, until
        /// Myborderstypen is assigned.
        /// </summary>
        private Color borderstypen;
        /// <summary>
        /// Drawn only in the horizontal layout.
        /// </summary>
        private string canCapacity;
        public Onetub.textShowStyle txtShowStyle;

        /// <summary>
        /// The default level of 1800 is exactly 0.9 × 2000, the highest level the setters allow for
        /// the default maximum.
        /// </summary>
        public Onetub()
        {
            this.InitializeComponent();
            this.w = 50.0f;
            this.h = 176.0f;
            this.r = 5f;
            this.n = 3f;
            this.m = 1800.0f;
            this.maxim = 2000.0f;
            this.minim = 250.0f;
            this.warnm = 300f;
            this.myargb = Color.Red;
            this.tubpen = Color.Blue;
            this.alpha = 255;
            this.colorname = " ";
            this.toppen = Color.White;
            this.canCapacity = "";
            // The transparent-background style must be on before BackColor is given an alpha below
            // 255, because WinForms otherwise rejects the color.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.FromArgb(0, this.BackColor);
            txtShowStyle = Onetub.textShowStyle.Horizontal;
        }

        [Description("Low color of the inactive gradient.")]
        public float Mymaximum
        {
            get
            {
                return this.maxim;
            }
            set
            {
                // A new maximum pulls the level down if needed: setting 1000 while m is 1800
                // leaves m at 900. This setter neither raises mycolormumchanged nor rechecks the
                // lower bound.
                this.maxim = value;
                if (this.m >= this.maxim * 0.9f)
                {
                    this.m = this.maxim * 0.9f;
                }
                this.Invalidate();
            }
        }

        public float Myminimum
        {
            get
            {
                return this.minim;
            }
            set
            {
                // No repaint is requested, so a new threshold shows only at the next paint.
                this.minim = value;
            }
        }

        public float Mywarnmum
        {
            get
            {
                return this.warnm;
            }
            set
            {
                this.warnm = value;
            }
        }

        public float Myheight
        {
            get
            {
                return this.n;
            }
            set
            {
                // No repaint is requested here.
                this.n = value;
            }
        }

        [Description("Low color of the inactive gradient.")]
        public float Myzcolormum
        {
            get
            {
                return this.m;
            }
            set
            {
                // Clamps the level to the range 0 to 0.9 × maxim: with maxim 2000, 2500 becomes
                // 1800 and -5 becomes 0. The setter then repaints and raises the event even when
                // the value did not change.
                if (value <= 0.0f)
                {
                    value = 0.0f;
                }
                if (value >= 0.9f * maxim)
                {
                    value = 0.9f * maxim;
                }
                this.m = value;
                this.Invalidate();
                if (onmycolormumchanged != null)
                {
                    this.onmycolormumchanged(this, EventArgs.Empty);
                }
            }
        }

        public string Mytext
        {
            get
            {
                return this.colorname;
            }
            set
            {
                if (value == null || value == "")
                {
                    value = " ";
                }
                // Stored uppercased and trimmed, so " ab " becomes "AB", and no repaint is
                // requested.
                this.colorname = value.ToUpper().Trim();
            }
        }

        public string CanCapacity
        {
            get
            {
                return this.canCapacity;
            }
            set
            {
                this.canCapacity = value;
            }
        }

        public textShowStyle TextShowStyle
        {
            get
            {
                return this.txtShowStyle;
            }
            set
            {
                this.txtShowStyle = value;
            }
        }

        public Color Mycolor
        {
            get
            {
                return this.myargb;
            }
            set
            {
                this.myargb = value;
            }
        }

        public int Mycoloralpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                // Used as the alpha in Color.FromArgb during drawone, which throws an
                // ArgumentException there if the value lies outside 0–255.
                this.alpha = value;
            }
        }

        public Color Mypen
        {
            get
            {
                return this.tubpen;
            }
            set
            {
                this.tubpen = value;
            }
        }

        public Color Mytoppen
        {
            get
            {
                return this.toppen;
            }
            set
            {
                this.toppen = value;
            }
        }

        public string Mybordersty
        {
            get
            {
                return this.bordersty;
            }
            set
            {
                // Draws the chosen border at once on the control surface, and drawone draws it
                // again on every paint.
                this.bordersty = value;
                if (value == "Yes")
                {
                    drawbordersty();
                }
                else
                {
                    clearbordersty();
                }
            }
        }

        public Color Myborderstypen
        {
            get
            {
                return this.borderstypen;
            }
            set
            {
                this.borderstypen = value;
            }
        }

        /// <summary>
        /// Raised look, inset by 1 pixel: light 1-pixel lines on the top and left, and gray lines
        /// about 2 pixels wide on the bottom and right.
        /// </summary>
        private void drawbordersty()
        {
            Graphics i = this.CreateGraphics();
            Pen ps = new System.Drawing.Pen(Color.WhiteSmoke, 1.0f);
            Pen pe = new System.Drawing.Pen(Color.Gray, 2.0f);

            Pen pe1 = new System.Drawing.Pen(Color.Gray, 1.9f);
            i.DrawLine(ps, 1.0f, 1.0f, w - 1, 1.0f);
            i.DrawLine(ps, 1.0f, 1.0f, 1.0f, h - 1);

            i.DrawLine(pe1, 1.0f, h - 1, w - 1, h - 1);
            i.DrawLine(pe, w - 1, h - 1, w - 1, 1.0f);

            i.Dispose();
        }

        /// <summary>
        /// Draws over all four edges in borderstypen at 2 pixels, covering the lines drawbordersty
        /// leaves.
        /// </summary>
        private void clearbordersty()
        {
            Graphics i = this.CreateGraphics();
            Pen pt = new System.Drawing.Pen(this.borderstypen, 2.0f);
            i.DrawLine(pt, 1.0f, 1.0f, w - 1, 1.0f);
            i.DrawLine(pt, 1.0f, 1.0f, 1.0f, h - 1);
            i.DrawLine(pt, 1.0f, h - 1, w - 1, h - 1);
            i.DrawLine(pt, w - 1, h - 1, w - 1, 1.0f);
            i.Dispose();
        }

        /// <summary>
        /// Horizontal has value 0, which is also the default value.
        /// </summary>
        public enum textShowStyle : long
        {
            Horizontal, Vertical
        }

        /// <summary>
        /// Draws the whole control on a new Graphics from CreateGraphics. The border comes first,
        /// then the fill inside the can, then the outline over it, then the text.
        /// </summary>
        private void drawone()
        {
            if (Mybordersty == "Yes")
            {
                drawbordersty();
            }
            else
            {
                clearbordersty();
            }
            Graphics g = this.CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This assignment replaces the AntiAlias setting made on the line above.
            g.SmoothingMode = SmoothingMode.HighQuality;

            Pen p = new System.Drawing.Pen(this.tubpen, 1.0f);
            Pen p2 = new System.Drawing.Pen(this.toppen, 1.0f);

            SolidBrush b = new System.Drawing.SolidBrush(Color.FromArgb(this.alpha, this.myargb));
            GraphicsPath path1 = new GraphicsPath();
            SolidBrush ss;
            SolidBrush tt;
            SolidBrush uu;
            if (txtShowStyle == textShowStyle.Horizontal)
            {
                #region Horizontal

                System.Drawing.SizeF size1 = g.MeasureString(colorname, this.Font);


                float ww = size1.Width;
                float hh = size1.Height;

                this.w = this.ClientSize.Width;
                this.h = this.ClientSize.Height;
                //硅酸钠桶的宽度
                float temp = this.w - 2f * r;
                if (temp <= 0) temp = 1;
                //硅酸钠桶的底面椭圆高度
                float ellipsHeight = (float)(temp / n);
                float ellipsWidth = (float)(temp / 2f);// 底面椭圆长轴
                //底面文字高度
                float textheight = hh;
                //硅酸钠桶的高度
                float tubeheight = this.h - 2f * r - ellipsHeight - textheight;
                //硅酸钠桶的实际高度
                float tubeheightoold = m * tubeheight / maxim;
                //中心点位置+++底面椭圆长轴
                float cxLeft = (float)(this.w / 2f);
                //中心点位置
                float cyLeft = (float)(this.h - r - ellipsHeight / 2f);
                //--1--//转换坐标系

                g.TranslateTransform(cxLeft, cyLeft);

                //--2--//底椭圆1（左）   底椭圆2（右）   顶椭圆（左）   顶椭圆（右）   桶侧面1（左）   桶侧面2（右）   顶椭圆斜面（左）   顶椭圆斜面（右）
                path1.AddArc(-temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight, 0, 180);
                path1.AddLine(-temp / 2f, 0f, -temp / 2f, -tubeheightoold);
                path1.AddArc(-temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight, 180, -180);
                path1.AddLine(temp / 2f, -tubeheightoold, temp / 2f, 0f);

                //--3--//绘图
                if (m > 0)
                {
                    g.DrawArc(p2, -temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight, 0, 180);
                    g.FillEllipse(b, -temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight);
                    g.FillPath(b, path1);
                }
                if (m > 0)
                {
                    g.DrawArc(p, -temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight, 0, 180);
                }
                // An empty can draws its whole base ellipse, while a filled one draws only the
                // front half of the base over the fill.
                if (m <= 0.0f)
                {
                    g.DrawEllipse(p, -temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight);
                }

                // The full-height outline is drawn after the fill so it stays visible on top of
                // it.
                g.DrawLine(p, -temp / 2f, 0f, -temp / 2f, -tubeheight);
                g.DrawEllipse(p, -temp / 2f, -tubeheight - ellipsHeight / 2f, temp, ellipsHeight);
                g.DrawLine(p, temp / 2f, -tubeheight, temp / 2f, 0f);
                // Average character width, used to work out how many characters fit across the
                // can. For example, a 48-pixel name of 4 characters gives 12, and with temp 40
                // lnum is 3, so the name wraps.
                float onechr = ww / this.colorname.Length;
                int lnum = (int)(temp / onechr);
                int x = 0, y = 0;
                string strvalue = colorname;
                int lnum2 = lnum;

                if (lnum >= colorname.Length)
                {
                    float ww1 = (float)(-g.MeasureString(colorname, this.Font).Width / 2.0f);
                    // With y = 0 this puts the top of the first line half the control height above
                    // the bottom ellipse's centre. Drawing a white copy offset by (1, -1) before
                    // the black text gives a light edge.
                    float hh1 = (float)(-h / 2f - hh / 2f + (y + 1) * hh);
                    g.DrawString(colorname, this.Font, new SolidBrush(Color.White), ww1 + 1, hh1 - 1);
                    g.DrawString(colorname, this.Font, new SolidBrush(Color.Black), ww1, hh1);
                }
                else
                {
                    // The loop ends because lnum2 never falls below 1 and LineStr always consumes
                    // at least one character per call, even when lnum is 0.
                    while (strvalue.Length > x)
                    {
                        // Each wrapped line is two characters shorter than the last, down to one,
                        // and its left edge moves in by half the cut, so the name tapers inside the
                        // can; with lnum 6 the lines hold 4, then 2, then 1 character.
                        lnum2 = Math.Max(lnum2 - 2, 1);
                        string strOneLine;
                        x = LineStr(strvalue, x, lnum2, out strOneLine);

                        // Example: ellipsWidth 20, lnum 3, lnum2 1 and onechr 12 give -20 + 2 × 12
                        // / 2 = -8.
                        float ww1 = (float)(-ellipsWidth + (lnum - lnum2) * onechr / 2.0f);
                        float hh1 = (float)(-h / 2f - hh / 2f + (y + 1) * hh);
                        g.DrawString(strOneLine, this.Font, new SolidBrush(Color.White), ww1 + 1, hh1 - 1);
                        g.DrawString(strOneLine, this.Font, new SolidBrush(Color.Black), ww1, hh1);
                        y++;

                    }
                }
                // Centred on the can, with its top 40 pixels above the lower edge of the base
                // ellipse.
                g.DrawString(this.canCapacity, this.Font, new SolidBrush(Color.Black), -(g.MeasureString(this.canCapacity, this.Font).Width / 2.0f), ellipsHeight / 2.0f - 40.0f);

                #endregion
            }
            else
            {


                StringFormat strFormat = new StringFormat();
                strFormat.FormatFlags = StringFormatFlags.DirectionVertical;

                System.Drawing.SizeF size1 = g.MeasureString(colorname, this.Font);

                float ww = size1.Width;
                float hh = size1.Height;

                float cc1 = ww / 2.0f;

                this.w = this.ClientSize.Width;
                this.h = this.ClientSize.Height;
                //硅酸钠桶的宽度

                float temp = this.w - 2f * r;
                if (temp <= 0) temp = 1;
                //硅酸钠桶的椭圆高度
                float ellipsHeight = (float)(temp / n);
                //底面文字高度
                float textheight = hh;
                //硅酸钠桶的高度
                float tubeheight = this.h - 2f * r - ellipsHeight - textheight;
                //硅酸钠桶的实际高度
                float tubeheightoold = m * tubeheight / maxim;
                //中心点位置
                float cxLeft = (float)(this.w / 2f);
                //中心点位置
                float cyLeft = (float)(this.h - r - ellipsHeight / 2f);
                //--1--//转换坐标系

                g.TranslateTransform(cxLeft, cyLeft);

                //--2--//底椭圆1（左）   底椭圆2（右）   顶椭圆（左）   顶椭圆（右）   桶侧面1（左）   桶侧面2（右）   顶椭圆斜面（左）   顶椭圆斜面（右）
                path1.AddArc(-temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight, 0, 180);
                path1.AddLine(-temp / 2f, 0f, -temp / 2f, -tubeheightoold);
                path1.AddArc(-temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight, 180, -180);
                path1.AddLine(temp / 2f, -tubeheightoold, temp / 2f, 0f);

                //--3--//绘图
                if (m > 0)
                {
                    g.DrawArc(p2, -temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight, 0, 180);
                    g.FillEllipse(b, -temp / 2f, -ellipsHeight / 2f - tubeheightoold, temp, ellipsHeight);
                    g.FillPath(b, path1);
                }
                if (m > 0)
                {
                    g.DrawArc(p, -temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight, 0, 180);
                }
                if (m <= 0.0f)
                {
                    g.DrawEllipse(p, -temp / 2f, -ellipsHeight / 2f, temp, ellipsHeight);
                }

                g.DrawLine(p, -temp / 2f, 0f, -temp / 2f, -tubeheight);
                g.DrawEllipse(p, -temp / 2f, -tubeheight - ellipsHeight / 2f, temp, ellipsHeight);
                g.DrawLine(p, temp / 2f, -tubeheight, temp / 2f, 0f);
                // After turning by -90°, the x axis points up the screen, so text drawn at (8, -8)
                // starts just above the base centre and reads from bottom to top.
                g.RotateTransform(-90.0f);
                ss = new System.Drawing.SolidBrush(Color.Black);
                tt = new System.Drawing.SolidBrush(Color.Yellow);
                uu = new System.Drawing.SolidBrush(Color.Red);
                // With the defaults minim 250 and warnm 300, a level of 280 is yellow, 250 is red
                // and 301 is black. If warnm is not above minim, the yellow band is empty.
                if (this.m > this.warnm)
                {
                    g.DrawString(this.colorname, this.Font, new SolidBrush(Color.White), 9, -7);
                    g.DrawString(this.colorname, this.Font, ss, 8f, -8);

                }
                if (this.m > this.minim && this.m <= this.warnm)
                {
                    g.DrawString(this.colorname, this.Font, new SolidBrush(Color.White), 9, -7);
                    g.DrawString(this.colorname, this.Font, tt, 8f, -8f);
                }
                if (this.m >= 0 && this.m <= this.minim)
                {
                    g.DrawString(this.colorname, this.Font, new SolidBrush(Color.White), 9, -7);
                    g.DrawString(this.colorname, this.Font, uu, 8f, -8f);
                }
            }

            g.Dispose();
            p.Dispose();
            b.Dispose();
            path1.Dispose();
        }

        /// <summary>
        /// Cuts the next line of at most numline characters from startIndex and returns the index
        /// where the following line starts. For example, "ABCDE" from 0 with numline 2 gives "AB"
        /// and returns 2.
        /// </summary>
        private int LineStr(string strValue, int startIndex, int numline, out string strLine)
        {
            string tmpstr;

            // If the remainder is no longer than numline it is taken whole. This also ensures
            // strValue[startIndex + numline] is inside the string in the else branch.
            if (startIndex + numline >= strValue.Length)
            {
                tmpstr = strValue.Substring(startIndex, strValue.Length - startIndex);
            }
            else
            {
                // When the last character of the line and the one after it both have codes above
                // 128, the line takes one extra character, so it holds numline + 1.
                if (strValue[startIndex + numline - 1] > 128)
                {
                    if (strValue[startIndex + numline] > 128)
                    {
                        tmpstr = strValue.Substring(startIndex, numline + 1);
                    }
                    else
                    {
                        tmpstr = strValue.Substring(startIndex, numline);
                    }
                }
                else
                {
                    tmpstr = strValue.Substring(startIndex, numline);
                }
            }

            strLine = string.Copy(tmpstr);
            return startIndex + tmpstr.Length;
        }


        /// <summary>
        /// Custom accessors over the private delegate below; only the Myzcolormum setter raises it.
        /// </summary>
        public event EventHandler mycolormumchanged
        {
            add
            {
                onmycolormumchanged += value;
            }
            remove
            {
                onmycolormumchanged -= value;
            }
        }

        private void Onetub_Paint(object sender, PaintEventArgs e)
        {
            drawone();
        }

        private EventHandler onmycolormumchanged;

        private void onetub_MouseLeave(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The Paint subscription set up here is what sends each repaint into drawone.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Onetub
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Onetub";
            this.Size = new System.Drawing.Size(50, 177);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Onetub_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
