using System;

namespace SollaTra.SysFrm
{
    /// <summary>
    /// 维护操作异常
    /// </summary>
    public class MaintenanceException : System.ApplicationException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MaintenanceException()
        {

        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="message"></param>
        public MaintenanceException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 错误信息抛出
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public MaintenanceException(string source, string message)
            : base(message)
        {

        }

    }

}
