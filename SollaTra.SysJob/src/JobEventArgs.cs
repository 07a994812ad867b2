#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobEventArgs
    /// 说明：区分是哪一个作业完成的事件参数。
    /// 
    /// 历史：2005-09-01 创建
    /// 
    /// </summary>
    public class JobEventArgs : EventArgs
    {
        private int jobID;
        private int resultCode;
        private string errorText;

        /// <summary>
        /// 作构造基事件参数的构造函数
        /// </summary>
        /// <param name="JobID">作业ID。</param>
        /// <param name="ResultCode">结果码。</param>
        /// <param name="ErrorText">如果发事故，用于描述事件的错误信息。如果无事故发生，则为空。</param>
        public JobEventArgs(int JobID, int ResultCode, string ErrorText)
        {
            // The job id lets one handler tell which of several queued jobs the result belongs to.
            this.jobID = JobID;
            this.resultCode = ResultCode;
            // Like BaseEventArgs, all three values are read-only after construction.
            this.errorText = ErrorText;
        }

        /// <summary>
        /// 获取作业ID。
        /// </summary>
        public int JobID
        {
            get { return this.jobID; }
        }

        /// <summary>
        /// 获取错误码
        /// </summary>
        public int ResultCode
        {
            get { return this.resultCode; }
        }

        /// <summary>
        /// 获取错误解说
        /// </summary>
        public string ErrorText
        {
            get { return this.errorText; }
        }
    }
}
