#region

using System;
using System.Collections.Generic;
using SollaTra.Drivers;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：SysJobInfo
    /// 说明：存储作业信息的类。单实例。
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class SysJobInfo : ISysJobInfo
    {
        /// <summary>
        /// Attributes are kept in insertion order and may repeat a name; lookups take the first
        /// match.
        /// </summary>
        private List<JobAttribute> attributes = new List<JobAttribute>();//可存取的属性情写到数据表中 
        private List<JobDisPlayAttribute> displayAttributes = new List<JobDisPlayAttribute>();//专用于显示的属性信息 
        private List<ISysIngredient> sysIngredients = new List<ISysIngredient>();//原料 

        /// <summary>
        /// 作业ID
        /// </summary>
        private int jobID;

        /// <summary>
        /// 作业状态
        /// </summary>
        private EnumJobState state;

        /// <summary>
        /// 作业类型
        /// </summary>
        private EnumJobType jobType;

        /// <summary>
        /// 作业处理状态
        /// </summary>
        private EnumJobProcessingState processingState;

        /// <summary>
        /// 作业类型名 
        /// </summary>
        private string typeName;

        /// <summary>
        /// ID完成的百分比 
        /// </summary>
        private int completedPercentage;

        /// <summary>
        /// 优先级
        /// </summary>
        private EnumPriority priority;

        /// <summary>
        /// 排序序号 
        /// </summary>
        private int sequence;

        /// <summary>
        /// 排序序号是否已经修改过
        /// </summary>
        private bool sequenceChanged;

        /// <summary>
        /// 作业用到的条型码 
        /// </summary>
        private string barcode;

        /// <summary>
        /// 是否需要打孔
        /// </summary>
        private bool punchNeeded;
        /// <summary>
        /// Cursor for NextDisplayAttributeName over displayAttributes; a call with first=true sets
        /// it to 1, later calls increase it.
        /// </summary>
        private int displayAttributeIndex;

        /// <summary>
        /// 适用罐体尺寸。适用于目前原型之外的稀释剂类调色器。8，20，30，定义值为：[CanSize8|CanSize20|CanSize30]
        /// </summary>
        private CanSize canSize;

        /// <summary>
        /// 组合其他job ID对应sysCode表
        /// </summary>
        private int relationJobID = 0;

        /// <summary>
        /// 是否需要分割Job对应job表中SplitJob
        /// </summary>
        private bool splitJob;

        /// <summary>
        /// 称重质量对应Job_Content表中的Value列，ID是fineWeightID.
        /// </summary>
        private int weight;

        /// <summary>
        /// 分割后所需调色罐信息
        /// </summary>
        private string splitJobOrder = "";

        #region ISysJobInfo 成员

        /// <summary>
        /// 打孔经验传递父Job号
        /// </summary>
        public int RelationJobID
        {
            get { return relationJobID; }
            set { relationJobID = value; }
        }

        /// <summary>
        /// 是否需要分割
        /// </summary>
        public bool SplitJob
        {
            get { return splitJob; }
            set { splitJob = value; }
        }

        /// <summary>
        /// 分割Job后关联点
        /// </summary>
        public string SplitJobOrder
        {
            get { return splitJobOrder; }
            set { splitJobOrder = value; }
        }

        /// <summary>
        /// 称重Job的质量
        /// </summary>
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        // 工作序列
        /// <summary>
        /// 得到和设置Job的排序值。
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int Sequence
        {
            get { return sequence; }
            set
            {
                if (sequence != value)
                {
                    sequenceChanged = true;
                }
                sequence = value;
            }
        }


        /// <summary>
        /// 得到和设置jobID
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int JobID
        {
            get { return jobID; }
            set { jobID = value; }
        }
        /// <summary>
        /// 得到和设置当前Job所处于的处理状态
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public EnumJobProcessingState ProcessingState
        {
            get { return processingState; }
            set { processingState = value; }
        }

        /// <summary>
        /// 获取Job的扩展属性数量
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int AttributeCount
        {
            // Counts the stored attributes, duplicates included.
            get { return attributes.Count; }
        }

        /// <summary>
        /// 获取Job中成份的数量。
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int IngredientCount
        {
            get { return sysIngredients.Count; }
        }

        /// <summary>
        /// 获取作业排队序号是否已经修改过
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public bool SequenceChanged
        {
            // No setter; Sequence's setter marks it true once a different value is assigned.
            get { return sequenceChanged; }
        }

        /// <summary>
        /// 作业状态
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public EnumJobState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// 获取和设置作业类型
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public EnumJobType JobType
        {
            get { return jobType; }
            set { jobType = value; }
        }

        /// <summary>
        /// 获取作业类型名
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public string TypeName
        {
            // Read-only and never assigned here, so it stays null.
            get { return typeName; }
        }

        /// <summary>
        /// ID完成的百分比
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public int CompletedPercentage
        {
            get { return completedPercentage; }
            set { completedPercentage = value; }
        }

        /// <summary>
        /// Job中的原料列表。
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public List<ISysIngredient> Ingredients
        {
            // The live list is returned, not a copy, so callers' adds, removals or sorts change
            // the job itself.
            get { return this.sysIngredients; }
        }

        /// <summary>
        /// 属性列表
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public List<JobAttribute> Attributes
        {
            // The live list is returned; changes made through it bypass AddAttribute and
            // SetAttribute.
            get { return attributes; }
        }

        /// <summary>
        /// 显示属性列表
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public List<JobDisPlayAttribute> DisplayAttributes
        {
            get { return displayAttributes; }
        }

        /// <summary>
        /// 作业的优先级
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public EnumPriority Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// 作业用到的条型码
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public string BarCode
        {
            get { return barcode; }
            set { barcode = value; }
        }

        /// <summary>
        /// 是否需要打孔
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public bool PunchNeeded
        {
            get { return punchNeeded; }
            set { punchNeeded = value; }
        }

        /// <summary>
        /// 适用罐体尺寸。适用于目前原型之外的稀释剂类调色器。8，20，30，定义值为：[CanSize8|CanSize20|CanSize30]
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public CanSize CanSize
        {
            get { return canSize; }
            set { canSize = value; }
        }

        // 排序
        /// <summary>
        /// 根据原料列表中每个原料的优先级对原料进行排序
        /// 
        /// 历史：2005-09-01 创建
        /// </summary>
        public void SortIngredientsToPriority()
        {
            // List.Sort is not stable, so ingredients with equal priority may change their
            // relative order. Lower priority values come first: priorities 3, 1, 2 become 1, 2, 3.
            sysIngredients.Sort(new IngredientComparer(IngredientComparer.CompareType.Priority));
        }

        /// <summary>
        /// 添加一个原料到待调制原料列表。
        /// </summary>
        /// <param name="sysIngredient">原料数据。</param>
        public void AddIngredient(ISysIngredient sysIngredient)
        {
            // No check for null or duplicate ingredients; each call appends.
            sysIngredients.Add(sysIngredient);
        }
        #endregion

        #region 内部成员
        /// <summary>
        /// 添加或者设置属性
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">属性值</param>
        public void AddAttribute(string name, string value)
        {
            // Always appends, even when the name already exists; use SetAttribute to replace an
            // existing value.
            JobAttribute e;
            e.Name = name;
            e.Value = value;
            this.attributes.Add(e);
        }

        /// <summary>
        /// 添加显示属性到现有属性列表
        /// </summary>
        /// <param name="displayName">显示属性名</param>
        /// <param name="displayValue">显示属性值</param>
        public void AddDisplayAttribute(string displayName, string displayValue)
        {
            JobDisPlayAttribute e;
            e.DisplayName = displayName;
            e.DisplayValue = displayValue;
            this.displayAttributes.Add(e);
        }
        #endregion

        /// <summary>
        /// 获取Job的属性
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns>属性值，若该属性不存在返回空字符串</returns>
        public string GetAttribute(string name)
        {
            // An empty string is returned for an absent name, so absent and empty-valued
            // attributes look the same.
            string result = "";
            if(attributes.Count>0)
            {
                for (int i = 0; i < attributes.Count; i++)
                {
                    // The first attribute with a matching name, case-sensitive, decides the
                    // result.
                    if(attributes[i].Name.ToString() == name)
                    {
                        if (attributes[i].Value != null)
                        {
                            result = attributes[i].Value.ToString();
                            break;
                        }
                        else
                        {
                            result = "";
                            break;
                        }
                        
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取Job的显示属性
        /// </summary>
        /// <param name="displayName">显示属性名</param>
        /// <returns>显示属性值</returns>
        public string GetDisplayAttribute(string displayName)
        {
            // An empty string means no display attribute by that name, or one whose value is
            // empty.
            string result = "";
            if(displayAttributes.Count>0)
            {
                for (int i = 0; i < displayAttributes.Count; i++)
                {
                    if(displayAttributes[i].DisplayName.ToString() == displayName)
                    {
                        result = displayAttributes[i].DisplayValue.ToString();
                        break;
                    }
                }
            }
            return result;
        }

        public string NextDisplayAttributeName(bool first)
        {
            string result = "";
            if (first)
            {
                // The first call returns the first name and moves the cursor past it; it throws on
                // an empty list.
                result = displayAttributes[0].DisplayName.ToString();
                displayAttributeIndex = 1;
            }
            else
            {
                // Past the last entry this throws ArgumentOutOfRangeException; the caller must
                // stop after DisplayAttributes.Count names.
                result = displayAttributes[displayAttributeIndex].DisplayName.ToString();
                displayAttributeIndex++;
            }
            return result;

        }


        public void UpdateProgress()
        {
        }

        /// <summary>
        /// Replaces only the first attribute with this name; if none exists nothing is added, yet
        /// value is still returned.
        /// </summary>
        public string SetAttribute(string name, string value)
        {
            if (attributes.Count>0)
            {
                for (int i = 0; i < attributes.Count; i++)
                {
                    if(attributes[i].Name.ToString() == name)
                    {
                        JobAttribute e;
                        // JobAttribute is a struct, so the list element is replaced whole instead
                        // of having its Value changed in place.
                        e = new JobAttribute();
                        e.Name = name;
                        e.Value = value;
                        attributes[i] = e;
                        break;

                    }
                }
            }
            return value;
        }

    }
}
