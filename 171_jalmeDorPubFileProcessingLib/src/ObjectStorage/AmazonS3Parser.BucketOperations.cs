using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Util;
using System;
using System.Collections.Generic;

namespace jalmeDor.Pub.FileProcessingLib.ObjectStorage
{
    /// <summary>
    /// 桶操作部分（IObjectStorage 的其余成员）
    /// </summary>
    public partial class AmazonS3Parser
    {
        /// <summary>
        /// 创建桶（在客户端所在区域）
        /// </summary>
        public bool CreateBucket(string bucketName, out string errorMsg)
        {
            bool success = false;
            errorMsg = string.Empty;
            try
            {
                var req = new PutBucketRequest
                {
                    BucketName = bucketName,
                    UseClientRegion = true
                };
                client.PutBucket(req);
                success = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                errorMsg = "code:" + amazonS3Exception.ErrorCode + Environment.NewLine + "message:" + amazonS3Exception.Message;
                success = false;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message + Environment.NewLine + ex.StackTrace;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// 布署的桶：桶名列表，失败时为null
        /// </summary>
        public IEnumerable<object> ListBuckets()
        {
            List<object> bucketNameList = new List<object>();
            try
            {
                var response = client.ListBuckets();
                foreach (S3Bucket bucket in response.Buckets)
                {
                    bucketNameList.Add(bucket.BucketName);
                }
            }
            catch (Exception)
            {
                bucketNameList = null;
            }
            return bucketNameList;
        }

        /// <summary>
        /// 判断桶是否存在
        /// </summary>
        public bool IsBucketExist(string bucketName, out string errorMsg)
        {
            bool exist = false;
            errorMsg = string.Empty;
            try
            {
                exist = AmazonS3Util.DoesS3BucketExistV2(client, bucketName);
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                errorMsg = "code:" + amazonS3Exception.ErrorCode + Environment.NewLine + "message:" + amazonS3Exception.Message;
                exist = false;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message + Environment.NewLine + ex.StackTrace;
                exist = false;
            }
            return exist;
        }

        /// <summary>
        /// 删除桶：桶中的对象须先全部删除
        /// </summary>
        public bool DeleteBucket(string bucketName, out string errorMsg)
        {
            bool success = false;
            errorMsg = string.Empty;
            try
            {
                client.DeleteBucket(bucketName);
                success = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                errorMsg = "code:" + amazonS3Exception.ErrorCode + Environment.NewLine + "message:" + amazonS3Exception.Message;
                success = false;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message + Environment.NewLine + ex.StackTrace;
                success = false;
            }
            return success;
        }
    }
}
