/*
 * Holds one record pairing a code string with an integer RGB color and a float amount. Because it
 * is a serializable struct, assigning it copies all three values, and the properties store
 * whatever they are given without checks.
 */
using System;

namespace SollaTra.Tint
{
    /// <summary>
    /// 数据信息类
    /// </summary>
    [Serializable]
    public struct InfoComponent
    {
        /// <summary>
        /// 编码
        /// </summary>
        private string code;

        public string Code
        {
            get { return code; }
            set { this.code = value; }
        }

        /// <summary>
        /// 颜色rgb值
        /// </summary>
        private int rgb;

        /// <summary>
        /// The color is kept as one int, and no channel packing or unpacking happens here.
        /// </summary>
        public int Rgb
        {
            get { return this.rgb; }
            set { this.rgb = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private float amount;

        public float Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
    }
}
