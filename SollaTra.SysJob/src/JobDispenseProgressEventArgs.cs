/*
 * Carries one progress report for dispensing within a job: which ingredient, from which canister,
 * how much so far and whether it is done. The constructor copies all seven arguments into private
 * fields, and the properties only read them back, so an instance never changes after it is raised.
 * No value is checked against another value or against a range.
 */
#region

using System;
using SollaTra.Drivers;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobDispenseProgressEventArgs
    /// 说明：当调色器调色进度发生变化时，调色器发生告警的的事件参数。
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class JobDispenseProgressEventArgs : EventArgs
    {
        private int jobID;
        /// <summary>
        /// The index and ComponentID are stored separately and never cross-checked, so a handler
        /// should not assume they refer to the same ingredient.
        /// </summary>
        private int ingredientIndex;
        private string componentID;
        private double amountDispensed;
        /// <summary>
        /// The amount means nothing without this unit, and a reader comparing or converting amounts
        /// must use both together: 12.5 in one unit is not 12.5 in another.
        /// </summary>
        private AmountUnit amountDispensedUnit;
        private string canisterID;
        /// <summary>
        /// Holds only the flag given to the constructor; nothing here derives it from the amount
        /// dispensed.
        /// </summary>
        private bool completed;

        /// <summary>
        /// 构造调色进度变更事件参数的构造函数
        /// </summary>
        /// <param name="JobID"></param>
        /// <param name="IngredientIndex"></param>
        /// <param name="ComponentID"></param>
        /// <param name="AmountDispensed"></param>
        /// <param name="AmountDispensedUnit"></param>
        /// <param name="CanisterID"></param>
        /// <param name="Completed"></param>
        public JobDispenseProgressEventArgs(int JobID, int IngredientIndex, string ComponentID, double AmountDispensed,
                                            AmountUnit AmountDispensedUnit, string CanisterID, bool Completed)
        {
            this.jobID = JobID;
            this.ingredientIndex = IngredientIndex;
            this.componentID = ComponentID;
            this.amountDispensed = AmountDispensed;
            this.amountDispensedUnit = AmountDispensedUnit;
            this.canisterID = CanisterID;
            this.completed = Completed;
        }

        /// <summary>
        /// 获取作业id
        /// </summary>
        public int JobID
        {
            get { return this.jobID; }
        }

        /// <summary>
        /// 获取当次调色的原料索引
        /// </summary>
        public int IngredientIndex
        {
            get { return ingredientIndex; }
        }

        /// <summary>
        /// 获取当次调色的原料id
        /// </summary>
        public string ComponentID
        {
            get { return componentID; }
        }

        /// <summary>
        /// 获取本次调色已经调到的量。
        /// </summary>
        public double AmountDispensed
        {
            get { return this.amountDispensed; }
        }

        /// <summary>
        /// 获取本地调色的量的单位
        /// </summary>
        public AmountUnit AmountDispensedUnit
        {
            get { return this.amountDispensedUnit; }
        }

        /// <summary>
        /// 获取当次调色的料桶id
        /// </summary>
        public string CanisterID
        {
            get { return this.canisterID; }
        }

        /// <summary>
        /// 调色是否完成
        /// </summary>
        public bool Completed
        {
            get { return completed; }
        }
    }
}
