using System.Collections.Generic;

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：IngredientComparer
    /// 
    /// 历史：2005-09-01 创建
    /// 
    /// <seealso cref="System.Collections.Generic.IComparer{T}"/>
    /// </summary>
    class IngredientComparer : IComparer<ISysIngredient>
    {
        /// <summary>
        /// 比较方式列表
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public enum CompareType
        {
            /// <summary>
            /// 排序方式为优先级
            /// </summary>
            Priority,
        };

        /// <summary>
        /// 排序方式
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        private CompareType compareType;

        /// <summary>
        /// 构造排序列表
        /// </summary>
        /// <param name="compareType">排序的方式</param>
        public IngredientComparer(IngredientComparer.CompareType compareType)
        {
            // Fixes the comparison rule for the comparer's lifetime.
            this.compareType = compareType;
        }

        /// <summary>
        /// 比较对象x和对象y顺序的整数
        /// </summary>
        /// <param name="x">要比较的第一个对象</param>
        /// <param name="y">要比较的第二个对象</param>
        /// <returns>指示 x 和 y 的相对顺序的值</returns>
        public int Compare(ISysIngredient x, ISysIngredient y)
        {
            // If compareType has no matching case, every pair compares equal and a sort leaves the
            // order unspecified.
            int ret = 0;
            switch (compareType)
            {
                case IngredientComparer.CompareType.Priority:
                    // Ascending order by integer priority, so the smallest value sorts first. A
                    // null ingredient throws NullReferenceException here.
                    ret = x.Priority.CompareTo(y.Priority);
                    break;
            }
            return ret;
        }

    }
}
