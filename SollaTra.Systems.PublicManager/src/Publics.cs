using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public class Publics
    {
        /// <summary>
        /// 设置控件及其子控件的字体名称，保留原字号和样式
        /// </summary>
        public static void SetFontToControl(Control control, string fontName)
        {
            // A null or empty name leaves the whole tree untouched. Size, style and unit are
            // copied from the current font, so only the face changes.
            if (string.IsNullOrEmpty(fontName)) return;
            control.Font = new Font(fontName, control.Font.Size, control.Font.Style, control.Font.Unit);
            // Recursion reaches nested containers at any depth, and every child gets the same
            // face.
            foreach (Control child in control.Controls)
            {
                SetFontToControl(child, fontName);
            }
        }
        /// <summary>
        /// 按小数点设置(Windows/Comma/Dot)取小数点符号
        /// </summary>
        public static string GetDecimal(string typeDecimal)
        {
            // Parsing ignores case, so "comma" and "COMMA" both give ","; text that names no
            // member makes Enum.Parse throw. Windows uses the current culture's separator.
            switch ((DecimalType)Enum.Parse(typeof(DecimalType), typeDecimal, true))
            {
                case DecimalType.Comma:
                    return ",";
                case DecimalType.Dot:
                    return ".";
                default:
                    return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
        }
    }
}
