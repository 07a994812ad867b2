#region

using System.Collections.Generic;
using SollaTra.Drivers;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：SysIngredient
    /// 说明：用于存储原料的信息。单对象。
    /// 
    /// 历史：2005-09-01 创建
    /// 
    /// <seealso cref="ISysIngredient"/>
    /// </summary>
    public class SysIngredient : ISysIngredient
    {
        private List<IngredientAttribute> ingredientAttributes = new List<IngredientAttribute>();//专用于显示的属性信息

        /// <summary>
        /// 成份id
        /// </summary>
        private string componetID;

        /// <summary>
        /// 已经调的量
        /// </summary>
        private double dispensedAmount;

        /// <summary>
        /// 允许的调色的最大量
        /// </summary>
        private double maximumAmount;

        /// <summary>
        /// 允许的最小量
        /// </summary>
        private double minimumAmount;

        /// <summary>
        /// 首选量
        /// </summary>
        private double preferredAmount;

        /// <summary>
        /// 调色优先级
        /// </summary>
        private int priority;

        /// <summary>
        /// 量单位
        /// </summary>
        private AmountUnit amountUnit;

        /// <summary>
        /// 首选调色罐
        /// </summary>
        private string preferredCanisterID;

        /// <summary>
        /// 实际调色的罐
        /// </summary>
        private string actualDispenserID;

        /// <summary>
        /// 原料种类
        /// </summary>
        private EnumComponentKind componentkind;

        /// <summary>
        /// 当前调本着是否已经调完？
        /// </summary>
        private bool hasCompleted;

        /// <summary>
        /// Read cursor for NextDisplayAttributeName; it starts at zero and is set back to the
        /// second entry by each call with first set to true.
        /// </summary>
        private int ingredientAttributeIndex;

        #region ISysIngredient 成员

        /// <summary>
        /// 获取和设置原料Id
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public string ComponentID
        {
            get { return componetID; }
            set { componetID = value; }
        }

        /// <summary>
        /// 获取和设置已经调的量
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public double DispensedAmount
        {
            get { return dispensedAmount; }
            set { dispensedAmount = value; }
        }

        /// <summary>
        /// 获取和设置允许的最大量
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public double MaximumAmount
        {
            get { return maximumAmount; }
            set { maximumAmount = value; }
        }

        /// <summary>
        /// 获取和设置允许的最小量
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public double MinimumAmount
        {
            get { return minimumAmount; }
            set { minimumAmount = value; }
        }

        /// <summary>
        /// 获取和设置首选量
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public double PreferredAmount
        {
            get { return preferredAmount; }
            set { preferredAmount = value; }
        }

        /// <summary>
        /// 获取和设置调色优先级
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// 获取和设置量单位
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public AmountUnit AmountUnit
        {
            get { return amountUnit; }
            set { amountUnit = value; }
        }

        /// <summary>
        /// 获取和设置首选的调色罐
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public string PreferredCanisterID
        {
            get { return preferredCanisterID; }
            set { preferredCanisterID = value; }
        }

        /// <summary>
        /// 获取/设置原料种类
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public EnumComponentKind Componentkind
        {
            get { return componentkind; }
            set { componentkind = value; }
        }

        /// <summary>
        /// 获取当前调的量是否已经满足要求
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public bool HasCompleted
        {
            // Read-only and nothing shown here sets it, so it stays false unless set through the
            // backing field.
            get { return hasCompleted; }
        }

        /// <summary>
        /// 添加显示属性到现有属性列表
        /// </summary>
        /// <param name="name">显示属性名</param>
        /// <param name="value">显示属性值</param>
        public void AddDisplayAttribute(string name, string value)
        {
            // IngredientAttribute is a struct, so assigning both fields makes it fully initialised
            // before being added.
            IngredientAttribute e;
            e.Name = name;
            e.Value = value;
            // Duplicate names are allowed; GetDisplayAttribute will return only the first match.
            this.ingredientAttributes.Add(e);
        }

        public string GetDisplayAttribute(string name)
        {
            // Returns an empty string when no attribute has the name, including when the list is
            // empty.
            string result = "";
            for (int i = 0; i < ingredientAttributes.Count; i++)
            {
                // Linear search; the first entry whose name matches exactly, case-sensitive, wins.
                if (ingredientAttributes[i].Name.ToString() == name)
                {
                    result = ingredientAttributes[i].Value.ToString();
                    break;
                }
            }
            return result;
        }

        public string NextDisplayAttributeName(bool first)
        {
            string result = "";
            if(first)
            {
                // The first call reads index 0 and moves the cursor to index 1, and throws
                // ArgumentOutOfRangeException when the list is empty.
                result = ingredientAttributes[0].Name.ToString();
                ingredientAttributeIndex = 1;
            }
            else
            {
                // Later calls start at the cursor, which a first call leaves at 1, so names
                // follow in order. For names A, B: true gives A, then false gives B.
                result = ingredientAttributes[ingredientAttributeIndex].Name.ToString();
                ingredientAttributeIndex++;
            }
            return result;
        }
        #endregion
    }
}
