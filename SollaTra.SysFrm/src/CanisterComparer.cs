/*
 * Sorts StructCanister values by one field chosen at construction: numeric canister ID, component
 * name or current level. Each instance keeps its mode, so sorting by another field needs a new
 * comparer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SollaTra.SysFrm
{

    /// <summary>
    /// Canister对象比较器
    /// </summary>
    public class CanisterComparer : IComparer<StructCanister>
    {
        public enum CompareType
        {
            /// <summary>
            /// 滴瓶编号
            /// </summary>
            CanisterID,
            /// <summary>
            /// 颜料名称
            /// </summary>
            ComponentName,
            /// <summary>
            /// 滴瓶当前量
            /// </summary>
            CurrentLevel
        }
        private CompareType compareType;
        public CanisterComparer(CompareType compareType)
        {
            this.compareType = compareType;
        }
        public int Compare(StructCanister x, StructCanister y)
        {
            // A compareType outside the three cases leaves 0, so every pair counts as equal.
            int vReturn = 0;
            switch (compareType)
            {
                case CompareType.CanisterID:
                    // IDs are parsed as integers so "9" sorts before "10"; a non-numeric ID makes
                    // int.Parse throw.
                    vReturn = int.Parse(x.CanisterID).CompareTo(int.Parse(y.CanisterID));
                    break;
                case CompareType.ComponentName:
                    vReturn = x.ComponentName.CompareTo(y.ComponentName);
                    break;
                case CompareType.CurrentLevel:
                    vReturn = x.CurrentLevel.CompareTo(y.CurrentLevel);
                    break;
            }
            return vReturn;
        }
    }
}
