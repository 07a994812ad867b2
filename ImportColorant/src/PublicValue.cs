using System;

namespace ImportColorant
{
    /// <summary>
    /// 公共变量: shared between FrmMain and its dialogs.
    /// </summary>
    public class PublicValue
    {
        /// <summary>
        /// RGB列数: 1 = one packed RGB column, 3 = R, G, B in three columns (set by FrmRGB)
        /// </summary>
        public static int RgbColumn = 1;
        /// <summary>
        /// 颜色源信息: filled by FrmModifyColorant on OK
        /// </summary>
        public static ColorantInfo Ci;
    }
}
