using Aliyun.OSS;
using Aliyun.OSS.Common;
using System;
using System.Collections.Generic;
using System.IO;

namespace jalmeDor.Pub.FileProcessingLib.ObjectStorage
{
    /// <summary>
    /// 阿里云对象存储（OSS）
    /// </summary>
    public class AliyunOSSParser : IObjectStorage
    {
        /// <summary>
        /// 与 AmazonS3Parser 相同：所有实例共用一个桶
        /// </summary>
        private static string bucketName = "garrotra01";
        private static readonly string endpoint = "YOUR_OSS_ENDPOINT";
        private static readonly string accessKeyId = "YOUR_ACCESS_KEY_ID";
        private static readonly string accessKeySecret = "YOUR_SECRET_ACCESS_KEY";
        private OssClient client;

        public AliyunOSSParser()
        {
            this.client = new OssClient(endpoint, accessKeyId, accessKeySecret);
        }

        public string BucketName
        {
            get
            {
                return bucketName;
            }
        }

        public bool CreateBucket(string bucketName, out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                client.CreateBucket(bucketName);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        public IEnumerable<object> ListBuckets()
        {
            List<object> bucketNameList = new List<object>();
            try
            {
                foreach (Bucket bucket in client.ListBuckets())
                {
                    bucketNameList.Add(bucket.Name);
                }
            }
            catch (Exception)
            {
                bucketNameList = null;
            }
            return bucketNameList;
        }

        public bool IsBucketExist(string bucketName, out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                return client.DoesBucketExist(bucketName);
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        public bool DeleteBucket(string bucketName, out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                client.DeleteBucket(bucketName);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        /// <summary>
        /// 上传一个桶中对象
        /// </summary>
        public bool PutObject(string objectKey, string filePath, ref string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                client.PutObject(bucketName, objectKey, filePath);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        /// <summary>
        /// 下载一个桶中对象，覆盖本地已有文件
        /// </summary>
        public bool DownLoadObject(string objectKey, string deskFilePath, ref string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                using (OssObject obj = client.GetObject(bucketName, objectKey))
                using (FileStream fs = new FileStream(deskFilePath, FileMode.Create, FileAccess.Write))
                {
                    obj.Content.CopyTo(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        public bool DeleteObject(string objectKey, out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                client.DeleteObject(bucketName, objectKey);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = GetErrorMsg(ex);
                return false;
            }
        }

        /// <summary>
        /// 桶中对象的 Key 列表，失败时为null
        /// </summary>
        public IEnumerable<object> ListBucketObjects()
        {
            List<object> objectKeyList = new List<object>();
            try
            {
                ObjectListing listing = client.ListObjects(bucketName);
                foreach (OssObjectSummary summary in listing.ObjectSummaries)
                {
                    objectKeyList.Add(summary.Key);
                }
            }
            catch (Exception)
            {
                objectKeyList = null;
            }
            return objectKeyList;
        }

        /// <summary>
        /// OSS 服务错误带错误码，其他错误带堆栈
        /// </summary>
        private static string GetErrorMsg(Exception ex)
        {
            OssException ossException = ex as OssException;
            if (ossException != null)
            {
                return "code:" + ossException.ErrorCode + Environment.NewLine + "message:" + ossException.Message;
            }
            return ex.Message + Environment.NewLine + ex.StackTrace;
        }
    }
}
