/*
 * Wraps an Amazon S3 client for one fixed bucket in the China North 1 region, uploading,
 * downloading, deleting and listing objects by key. The constructor builds the client from the
 * static credentials and region, and each operation then reuses that client against the static
 * bucket name. Operations catch exceptions and report failure through a bool plus an error message
 * instead of throwing, while listing reports failure by returning null.
 */
using Aliyun.OSS.Common;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using System;
using System.Collections.Generic;

namespace jalmeDor.Pub.FileProcessingLib.ObjectStorage
{
    //具体使用可参考 https://docs.aws.amazon.com/zh_cn/AmazonS3/latest/gsg/DownloadingAnObject.html
    public partial class AmazonS3Parser : IObjectStorage
    {
        /// <summary>
        /// Static, so every instance and the BucketName property refer to the same bucket.
        /// </summary>
        private static string bucketName = "garrotra01";
        private static readonly RegionEndpoint bucketRegion = RegionEndpoint.CNNorth1;
        private AmazonS3Client client;

        /// <summary>
        /// Shared by the clients that all instances build in their constructors.
        /// </summary>
        private static Amazon.Runtime.AWSCredentials awsCredentials = new BasicAWSCredentials("YOUR_ACCESS_KEY_ID", "YOUR_SECRET_ACCESS_KEY");

        public AmazonS3Parser()
        {
            // One client per instance; every operation below goes through it, so it must be built
            // before any call.
            this.client = new Amazon.S3.AmazonS3Client(AmazonS3Parser.awsCredentials, AmazonS3Parser.bucketRegion);
        }

        public string BucketName
        {
            get
            {
                return bucketName;
            }
        }

        /// <summary>
        /// 上传一个桶中对象
        /// </summary>
        public bool PutObject(string objectKey, string filePath, ref string errorMsg)
        {
            bool success = false;
            // Cleared first so a caller passing a stale message by ref gets an empty string on
            // success.
            errorMsg = string.Empty;
            try
            {
                var putObjectRequest = new PutObjectRequest
                {
                    BucketName = bucketName,
                    Key = objectKey,
                    CannedACL = S3CannedACL.Private,
                    FilePath = filePath
                };
                // Each uploaded object carries this fixed user metadata entry alongside its
                // content.
                putObjectRequest.Metadata.Add("x-amz-meta-title", "AwsS3NetConsole");
                var awsS3Transfer = client.PutObject(putObjectRequest);
                success = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Service errors report the S3 error code and message; other exceptions report the
                // message and stack trace instead.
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

        public bool DownLoadObject(string objectKey, string deskFilePath, ref string errorMsg)
        {
            bool success = false;
            errorMsg = string.Empty;
            try
            {
                GetObjectRequest request = new GetObjectRequest();
                request.BucketName = bucketName;
                request.Key = objectKey;

                var response = client.GetObject(request);

                // Saves the response body to the local path; a local write failure is caught by
                // the general handler, not the S3 one.
                response.WriteResponseStreamToFile(deskFilePath);

                success = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                success = false;
                // Unlike PutObject and DeleteObject, download errors carry only the quoted
                // message, with no error code or stack trace.
                errorMsg =string.Format("Message:'{0}'", amazonS3Exception.Message);
            }
            catch (Exception ex)
            {
                success = false;
                errorMsg = string.Format("Message:'{0}'", ex.Message);
            }
            return success;
        }

        public bool DeleteObject(string objectKey, out string errorMsg)
        {
            errorMsg = string.Empty;
            var success = false;
            try
            {
                var req = new DeleteObjectRequest
                {
                    BucketName = bucketName,
                    Key = objectKey
                };
                client.DeleteObject(req);
                success = true;
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Same message layout as the upload path, but with "msg:" as the label before the
                // service message.
                errorMsg = "code:" + amazonS3Exception.ErrorCode + Environment.NewLine + "msg:" + amazonS3Exception.Message;
                success = false;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message + Environment.NewLine + ex.StackTrace;
                success = false;
            }
            return success;
        }

        public IEnumerable<object> ListBucketObjects()
        {
            List<object> objectKeyList = new List<object>();
            try
            {
                ListObjectsRequest request = new ListObjectsRequest();
                request.BucketName = bucketName;
                // Only the keys in this single response are collected; no further pages are
                // requested.
                var response = client.ListObjects(request);
                foreach (S3Object entry in response.S3Objects)
                {
                    objectKeyList.Add(entry.Key);
                }
            }
            catch (AmazonS3Exception)
            {
                // On failure any keys already gathered are dropped and null is returned, so
                // callers must tell null (failure) apart from an empty list (empty bucket).
                objectKeyList = null;
            }
            catch (Exception)
            {
                objectKeyList = null;
            }
            return objectKeyList;
        }
    }
}
