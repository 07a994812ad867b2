/*
 * Defines two exception types based on ApplicationException that have the same shape, so callers
 * tell them apart only by type. Each has an empty constructor and one taking a source and a
 * message.
 */
#region

using System;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobException
    /// 说明：用于与作业相关异常的处理
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class JobException : ApplicationException
    {
        public JobException()
        {}

        /// <summary>
        /// Only the message reaches the base class, where it becomes the Message property.
        /// </summary>
        public JobException(string source, string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// 类名：UnInitilizedException
    /// 说明：用于与未初始化相关异常的处理
    /// 
    /// 历史：2005-09-01 创建
    /// </summary>
    public class UnInitilizedException : ApplicationException
    {
        public UnInitilizedException()
        {}

        public UnInitilizedException(string source, string message)
            : base(message)
        {
        }
    }
}
