using System;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 天平类型, stored by name in Scale.xml (Scale/CurrentScale, Scale/Setup/&lt;name&gt;)
    /// </summary>
    public enum ScaleType
    {
        NONE,
        AS220Scale,
        TE3202Scale,
        UnKnow
    }

    /// <summary>
    /// 校准表的一个点: 步数, 出料量, 次数
    /// </summary>
    public struct CheckData
    {
        public int Step;
        public double Amount;
        public int degree;
    }

    /// <summary>
    /// 校准方案的一个取样点
    /// </summary>
    public struct CalibratorPoint
    {
        public float Amount;
        public float offset;
        public int degree;
        public int Round;
        public float variability;
    }

    /// <summary>
    /// 搅拌机的重量-时间
    /// </summary>
    public struct MixingTimeData
    {
        public double weight;
        public int times;
    }
}
