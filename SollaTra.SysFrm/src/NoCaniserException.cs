using System;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 没有滴瓶异常
    /// </summary>
    public class NoCaniserException : System.ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NoCaniserException()
        {

        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="message"></param>
        public NoCaniserException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 错误消息抛出
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public NoCaniserException(string source, string message)
            : base(message)
        {

        }

    }

}
