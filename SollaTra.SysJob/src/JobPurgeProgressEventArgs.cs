#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobPurgeProgressEventArgs
    /// 说明：当调色器清洗进度发生变化时，调色器发生告警的的事件参数。
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class JobPurgeProgressEventArgs : EventArgs
    {
        private int jobID;
        private string canisterID;
        private bool completed;

        /// <summary>
        /// 构造清洗进度变更事件参数的构造函数
        /// </summary>
        /// <param name="JobID"></param>
        /// <param name="CanisterID"></param>
        /// <param name="Completed"></param>
        public JobPurgeProgressEventArgs(int JobID, string CanisterID, bool Completed)
        {
            // The job id, canister and completion flag are fixed here and cannot be changed by
            // handlers.
            this.jobID = JobID;
            this.canisterID = CanisterID;
            // Completed false marks an in-progress report; true marks the last report for this
            // canister.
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
        /// 获取当次清洗的料桶id
        /// </summary>
        public string CanisterID
        {
            get { return this.canisterID; }
        }

        /// <summary>
        /// 清洗是否完成
        /// </summary>
        public bool Completed
        {
            get { return completed; }
        }
    }
}
