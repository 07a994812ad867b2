#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobCanisterWarningEventArgs
    /// 说明：当调色器缺料时，调色器发生告警的的事件参数。
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class JobCanisterWarningEventArgs : EventArgs
    {
        private string canisterID;

        /// <summary>
        /// 构造江料桶空警告事件参数的构造函数
        /// </summary>
        /// <param name="CanisterID">料桶id</param>
        public JobCanisterWarningEventArgs(string CanisterID)
        {
            // This holds only a canister id, the same shape as the canister-empty event, so the
            // event raised is what tells a warning from an empty canister.
            this.canisterID = CanisterID;
        }

        /// <summary>
        /// 获取发生告警的料桶id
        /// </summary>
        public string CanisterID
        {
            get { return this.canisterID; }
        }
    }
}
