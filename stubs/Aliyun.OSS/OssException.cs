// Stand-in for Aliyun.OSS.Common.OssException of the Aliyun OSS client (see OssClient.cs).
using System;

namespace Aliyun.OSS.Common
{
    /// <summary>
    /// An error reported for an OSS request, with the service's error code.
    /// </summary>
    public class OssException : Exception
    {
        public string ErrorCode { get; private set; }

        public OssException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
