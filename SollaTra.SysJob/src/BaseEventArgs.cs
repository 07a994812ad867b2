#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：BaseEventArgs
    /// 说明：基事件参数类。
    /// 
    /// 历史：2005-09-01 创建
    /// 
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        private int resultCode;
        private string errorText;

        /// <summary>
        /// 作构造基事件参数的构造函数
        /// </summary>
        /// <param name="ResultCode">结果码。</param>
        /// <param name="ErrorText">如果发事故，用于描述事件的错误信息。如果无事故发生，则为空。</param>
        public BaseEventArgs(int ResultCode, string ErrorText)
        {
            // Both values are fixed at construction; there are no setters, so handlers cannot
            // alter the result seen by later handlers.
            this.resultCode = ResultCode;
            // ErrorText is documented as empty when nothing failed, so callers should test
            // ResultCode rather than rely on the text being null.
            this.errorText = ErrorText;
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
