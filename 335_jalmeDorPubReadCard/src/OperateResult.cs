/*
 * Holds an operation's outcome: a success flag that starts false, an error code and message that
 * start empty, and, in the generic subclasses, one or two typed payloads.
 */
using System;
namespace jalmeDor.Pub.ReadCard
{
    public class OperateResult
    {

        /// <summary>
        /// Puts code and message on two labelled lines, so an unset result still shows both labels
        /// with empty values.
        /// </summary>
        public string ToMessageShowString()
        {
            return "错误编码:" + this.ErrorCode + Environment.NewLine + "错误信息:" + this.ErrorMessage;
        }
        public bool IsSuccess { get; set; } = false;
        public string ErrorMessage { get; set; } = string.Empty;
        public string ErrorCode { get; set; } = string.Empty;
        public object Tag { get; set; } = string.Empty;
    }

    public class OperateResult<T> : OperateResult
    {
        public T Content
        {
            get;
            set;
        }
    }

    public class OperateResult<T1, T2> : OperateResult
    {
        public T1 Content1
        {
            get;
            set;
        }

        public T2 Content2
        {
            get;
            set;
        }
    }
}
