using System;

namespace SollaTra.Systems.PublicManager
{
    public class ValneviaConvert
    {

        //亮度归一化   
        const double refX = 95.047;

        const double refY = 100.000;

        const double refZ = 108.883;  //亮度参考白值   
        /// <summary>
        /// RGB 到 XYZ 的转换
        /// </summary>
        /// <param name="R">(输入量)：0～255 的整数</param>
        /// <param name="G">(输入量)：0～255 的整数</param>
        /// <param name="B">(输入量)：0～255 的整数</param>
        /// <param name="X">(输出量)：范围 0～100</param>
        /// <param name="Y">(输出量)：范围 0～100</param>
        /// <param name="Z">(输出量)：范围 0～100</param>
        public static void RGB2XYZ(double R, double G, double B, out double X, out double Y, out double Z)
        {
            double rr = (double)R / 255.0, gg = (double)G / 255.0, bb = (double)B / 255.0;
            // Linearizes sRGB gamma: above the knee use the power curve, below it the straight
            // segment; e.g. 128 gives 0.502, then 0.216 linear.
            if (rr > 0.03928) rr = Math.Pow(((rr + 0.055) / 1.055), 2.4); else rr = rr / 12.92;
            if (gg > 0.03928) gg = Math.Pow(((gg + 0.055) / 1.055), 2.4); else gg = gg / 12.92;
            if (bb > 0.03928) bb = Math.Pow(((bb + 0.055) / 1.055), 2.4); else bb = bb / 12.92;
            // Scaling to 0..100 here keeps X, Y, Z on the same scale as refX, refY, refZ used by
            // the Lab conversions.
            rr = rr * 100; gg = gg * 100; bb = bb * 100;
            // Linear RGB to XYZ matrix; white 255,255,255 gives about 95.05, 100.0, 108.9,
            // matching the reference white.
            X = rr * 0.4124 + gg * 0.3576 + bb * 0.1805;
            Y = rr * 0.2126 + gg * 0.7152 + bb * 0.0722;
            Z = rr * 0.0193 + gg * 0.1192 + bb * 0.9505;
        }
        /// <summary>
        /// XYZ 到 RGB 的转换
        /// </summary>
        /// <param name="X">(输入量)：0～100 的双精度数</param>
        /// <param name="Y">(输入量)：0～100 的双精度数</param>
        /// <param name="Z">(输入量)：0～100 的双精度数</param>
        /// <param name="R">(输出量)：0～255 的整数</param>
        /// <param name="G">(输出量)：0～255 的整数</param>
        /// <param name="B">(输出量)：0～255 的整数</param>
        public static void XYZ2RGB(double X, double Y, double Z, out double R, out double G, out double B)
        {
            double xx = X / 100.0, yy = Y / 100.0, zz = Z / 100.0;
            // Inverse of the RGB2XYZ matrix; out-of-gamut XYZ yields values below 0 or above 1,
            // which are not clamped.
            double rr = xx * 3.2410 + yy * (-1.5374) + zz * (-0.4986);
            double gg = xx * (-0.9692) + yy * 1.8760 + zz * 0.0416;
            double bb = xx * 0.0556 + yy * (-0.2040) + zz * 1.0570;
            double t = 1.0 / 2.4;
            // Negative rr takes the linear branch, so no NaN from Math.Pow; results outside 0..255
            // are returned as is.
            if (rr > 0.00304) rr = 1.055 * (Math.Pow(rr, t)) - 0.055; else rr = 12.92 * rr;
            if (gg > 0.00304) gg = 1.055 * (Math.Pow(gg, t)) - 0.055; else gg = 12.92 * gg;
            if (bb > 0.00304) bb = 1.055 * (Math.Pow(bb, t)) - 0.055; else bb = 12.92 * bb;
            // Outputs are unrounded doubles; callers must round and clamp to get integers.
            R = rr * 255;
            G = gg * 255;
            B = bb * 255;
        }
        /// <summary>
        /// Lab 到 XYZ 的转换
        /// </summary>
        /// <param name="L">(输入量)：范围 0～100</param>
        /// <param name="a">(输入量)：范围-100～100</param>
        /// <param name="b">(输入量)：范围-100～100</param>
        /// <param name="X">(输出量)：范围 0～100</param>
        /// <param name="Y">(输出量)：范围 0～100</param>
        /// <param name="Z">(输出量)：范围 0～100</param>
        public static void Lab2XYZ(double L, double a, double b, out double X, out double Y, out double Z)
        {
            double aa, yy = (L + 16.0) / 116.0;
            aa = a / 500.0 + yy;
            double zz = yy - b / 200.0;
            // Inverts the Lab cube-root step; below the 0.008856 threshold the linear segment
            // avoids the steep cube near zero.
            if (Math.Pow(aa, 3.0) > 0.008856) aa = Math.Pow(aa, 3.0); else aa = (aa - 16.0 / 116.0) / 7.787;
            if (Math.Pow(yy, 3.0) > 0.008856) yy = Math.Pow(yy, 3.0); else yy = (yy - 16.0 / 116.0) / 7.787;
            if (Math.Pow(zz, 3.0) > 0.008856) zz = Math.Pow(zz, 3.0); else zz = (zz - 16.0 / 116.0) / 7.787;
            // Scales back by the reference white, so L 100, a 0, b 0 gives refX, refY, refZ.
            X = refX * aa;
            Y = refY * yy;
            Z = refZ * zz;
        }

        /// <summary>
        /// XYZ 到 Lab 的转换
        /// </summary>
        /// <param name="X">(输入量)：范围 0～100</param>
        /// <param name="Y">(输入量)：范围 0～100</param>
        /// <param name="Z">(输入量)：范围 0～100</param>
        /// <param name="L">(输出量)：范围 0～100</param>
        /// <param name="a">(输出量)：范围-100～100</param>
        /// <param name="b">(输出量)：范围-100～100</param>
        public static void XYZ2Lab(double X, double Y, double Z, out double L, out double a, out double b)
        {
            // Normalizes by the reference white first, so the threshold 0.008856 applies to
            // ratios, not raw XYZ.
            double aa = X / refX, yy = Y / refY, zz = Z / refZ, tt = 1.0 / 3.0;
            if (aa > 0.008856) aa = Math.Pow(aa, tt); else aa = (7.787 * aa) + (16.0 / 116.0);
            if (yy > 0.008856) yy = Math.Pow(yy, tt); else yy = (7.787 * yy) + (16.0 / 116.0);
            if (zz > 0.008856) zz = Math.Pow(zz, tt); else zz = (7.787 * zz) + (16.0 / 116.0);
            // Y equal to refY gives yy 1 and L 100; Y 0 gives yy 16/116 and L 0.
            L = (116 * yy) - 16;
            a = 500 * (aa - yy);
            b = 200 * (yy - zz);
        }
    }
}
