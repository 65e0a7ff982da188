using System.Collections.Generic;
namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// Values start at 1, so the default value 0 matches no storage kind.
    /// </summary>
    public enum GARROTRAObjectStorageEnmu
    {
        AwsS3 = 1,
        AliyunOSS = 2
    }
    /// <summary>
    /// Each bool method returns true on success; on failure it returns false and errorMsg holds the
    /// reason.
    /// </summary>
    public interface IObjectStorage
    {

        /// <summary>
        /// The bucket that the object methods below work on; callers do not pass it to them.
        /// </summary>
        string BucketName { get; }

        /// <summary>
        /// 创建桶
        /// </summary>
        /// <param name="bucketName">桶名</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool CreateBucket(string bucketName, out string errorMsg);


        /// <summary>
        /// 布署的桶数据
        /// </summary>
        IEnumerable<object> ListBuckets();

        /// <summary>
        /// 判断桶是否存在
        /// </summary>
        /// <param name="bucketName">桶名</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool IsBucketExist(string bucketName, out string errorMsg);

        /// <summary>
        /// 删除桶：Bucket 中的操作时，首先将 Bucket 中的 Object 全部删除后才可以执行
        /// </summary>
        /// <param name="bucketName">桶名</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool DeleteBucket(string bucketName, out string errorMsg);


        /// <summary>
        /// 上传一个桶中对象(文件)
        /// </summary>
        /// <param name="objectKey">上传文件Object全路径(例如：fldTest/image_20160808160523.png)</param>
        /// <param name="filePath">上传文件的本地全路径名(例如：D://Temp//image_20160808160523.png)</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool PutObject(string objectKey, string filePath, ref string errorMsg);

        /// <summary>
        /// 下载一个桶中对象(文件)
        /// </summary>
        /// <param name="objectKey">下载文件在桶中Object全路径</param>
        /// <param name="deskFilePath">下载保存文件Object以本地保存的全路径名</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool DownLoadObject(string objectKey, string deskFilePath, ref string errorMsg);

        /// <summary>
        /// 删除桶中Object
        /// </summary>
        /// <param name="objectKey">文件在桶中Object全路径</param>
        /// <param name="errorMsg">如果失败则为错误信息</param>
        bool DeleteObject(string objectKey, out string errorMsg);

        /// <summary>
        /// 遍历存储桶中对象
        /// </summary>
        /// <returns>失败时为null</returns>
        IEnumerable<object> ListBucketObjects();

    }
}
