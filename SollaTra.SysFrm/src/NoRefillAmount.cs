using System;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 没有添加打样量异常
    /// </summary>
    public class NoRefillAmount : System.ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NoRefillAmount()
        {

        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="message"></param>
        public NoRefillAmount(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 错误信息抛出
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public NoRefillAmount(string source, string message)
            : base(message)
        {

        }

    }

}
