using System;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 打样观察列表删除异常
    /// </summary>
    public class LvJobQueueDelException : System.ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LvJobQueueDelException()
        {

        }
        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="message"></param>
        public LvJobQueueDelException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 错误消息抛出
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public LvJobQueueDelException(string source, string message)
            : base(message)
        {

        }

    }
}
