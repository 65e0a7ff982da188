// Stand-in for the Aliyun object storage (OSS) client, Aliyun.OSS.OssClient (outside library, not
// served by NuGet). The real client talks to Aliyun's remote OSS service; that service can't be
// reached from here, so this is a plain stand-in that lets the code run: it stores nothing, and
// every call throws an OssException saying the service is not available. Only the members that
// jalmeDor calls.
using System;
using System.Collections.Generic;
using System.IO;
using Aliyun.OSS.Common;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string m_strEndpoint;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            m_strEndpoint = endpoint;
        }

        public Bucket CreateBucket(string bucketName)
        {
            throw NotAvailable();
        }

        public bool DoesBucketExist(string bucketName)
        {
            throw NotAvailable();
        }

        public IEnumerable<Bucket> ListBuckets()
        {
            throw NotAvailable();
        }

        public void DeleteBucket(string bucketName)
        {
            throw NotAvailable();
        }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            throw NotAvailable();
        }

        public OssObject GetObject(string bucketName, string key)
        {
            throw NotAvailable();
        }

        public void DeleteObject(string bucketName, string key)
        {
            throw NotAvailable();
        }

        public ObjectListing ListObjects(string bucketName)
        {
            throw NotAvailable();
        }

        private OssException NotAvailable()
        {
            return new OssException("ServiceUnavailable",
                "Aliyun OSS (" + m_strEndpoint + ") is a remote service that this build does not reach: the OSS client here is a stand-in.");
        }
    }

    public class Bucket
    {
        public string Name { get; set; }
    }

    public class PutObjectResult
    {
        public string ETag { get; set; }
    }

    public class OssObject : IDisposable
    {
        public string Key { get; set; }
        public Stream Content { get; set; }

        public void Dispose()
        {
            if (Content != null)
            {
                Content.Dispose();
            }
        }
    }

    public class OssObjectSummary
    {
        public string Key { get; set; }
    }

    public class ObjectListing
    {
        public IEnumerable<OssObjectSummary> ObjectSummaries { get; set; }
    }
}
