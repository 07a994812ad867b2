#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：DispenserLogEntryEventArgs
    /// 说明：进行调色器日志记录的事件参数
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class DispenserLogEntryEventArgs : EventArgs
    {
        private string logText;

        /// <summary>
        /// 构造进行调色器日志记录的事件参数
        /// </summary>
        /// <param name="LogText"></param>
        public DispenserLogEntryEventArgs(string LogText)
        {
            // The text is passed through unchanged; no formatting or length limit is applied.
            this.logText = LogText;
        }

        /// <summary>
        /// 获取进行调色器日志记录的内容
        /// </summary>
        public string LogText
        {
            get { return this.logText; }
        }
    }
}
