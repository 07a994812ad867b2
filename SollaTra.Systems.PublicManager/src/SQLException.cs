using System;

namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// SQL执行异常
    /// </summary>
    public class SQLException : Exception
    {
        private long code;

        /// <summary>
        /// Source holds the caller's ToString text. Code carries a number such as 9001 (connection)
        /// or 9002 (statement).
        /// </summary>
        public SQLException(string source, long code, string message)
            : base(message)
        {
            this.Source = source;
            this.code = code;
        }
        /// <summary>
        /// 错误代码
        /// </summary>
        public long Code
        {
            get { return code; }
        }
    }
}
