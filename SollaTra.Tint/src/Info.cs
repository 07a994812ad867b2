/*
 * Draws a filled ellipse in the middle of a transparent control. Its color comes from comparing a
 * value with two thresholds, and the value is printed on top with three decimals. Setting the
 * value clamps it and repaints the control, while setting either threshold waits for the next
 * repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SollaTra.Tint
{
    public partial class Info :  UserControl
    {
        //矩形
        private float w;//矩形容器宽
        private float h;//矩形容器高
        //背景及颜色判断
        private float colormum;
        private float minim;
        private float warnm;

        public Info()
        {
            InitializeComponent();
            w = 60.0f;//矩形容器宽
            h = 40.0f;//矩形容器高
            // Goes through the setter, so it also invalidates; both thresholds start at 0, so 1800
            // paints green.
            Mycolormum = 1800.0f;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Alpha 0 keeps the current RGB; the style set above must come first or a transparent
            // BackColor is rejected.
            BackColor = Color.FromArgb(0, BackColor);
        }

        public float Mycolormum
        {
            get { return colormum; }
            set
            {
                // Negatives become 0, so the red branch's >= 0 test always holds for the lowest
                // band.
                if (value <= 0)
                {
                    value = 0.0f;
                }
                colormum=value;
                Invalidate();
            }
        }

        public float Myminimum
        {
            get { return minim; }
            // No Invalidate here, so a threshold change shows only on the next repaint.
            set { minim = value; }
        }

        public float Mywarnmum
        {
            get { return warnm; }
            set { warnm = value; }
        }


        private void Info_Paint(object sender, PaintEventArgs e)
        {
            drawinfo();
        }

        //绘制info空间
        private void drawinfo()
        {
            Graphics g = this.CreateGraphics();//创建Graphics 实列
            //动画质量设置
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //画笔刷颜色定义
            SolidBrush greenBrush = new SolidBrush(Color.Green);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            //获取窗体中心的位置
            float x_center = this.ClientSize.Width / 2;
            float y_center = this.ClientSize.Height/ 2;
            g.TranslateTransform(x_center, y_center);

            // The bands do not overlap. With minim 10 and warnm 20, a value of 25 is green, 15 is
            // yellow and 10 is red.
            if (colormum > warnm)
            {
                g.FillEllipse(greenBrush, -w / 2, -h / 2, w, h);
            }
            if (colormum > minim && colormum <= warnm)
            {
                g.FillEllipse(yellowBrush, -w / 2, -h / 2, w, h);
            }
            if (colormum >= 0 && colormum <= minim)
            {
                g.FillEllipse(redBrush, -w / 2, -h / 2, w, h);
            }
            //显示数字坐标
            //字体定义
            FontFamily fontFamily = new FontFamily("宋体");
            Font font = new Font(fontFamily, 12, FontStyle.Bold, GraphicsUnit.Pixel);
            SizeF sizeH = g.MeasureString(colormum.ToString("0.000"), font);
            //调整字体位置和提示线位置
            float stringWidth = sizeH.Width / 2;
            float stringHeight = sizeH.Height / 2;
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            g.DrawString(colormum.ToString("0.000"), font, blackBrush, -stringWidth, -stringHeight);
            g.Dispose();
            greenBrush.Dispose();
            yellowBrush.Dispose();
            redBrush.Dispose();
            blackBrush.Dispose();
            font.Dispose();
            fontFamily.Dispose();
        }
    }
}
