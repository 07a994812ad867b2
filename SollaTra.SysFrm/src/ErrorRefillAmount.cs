using System;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 打样液位错误异常
    /// </summary>
    public class ErrorRefillAmount : System.ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ErrorRefillAmount()
        {

        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="message"></param>
        public ErrorRefillAmount(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 错误消息抛出
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public ErrorRefillAmount(string source, string message)
            : base(message)
        {

        }

    }

}
