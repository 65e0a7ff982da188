using jalmeDor.Pub.FileProcessingLib.ObjectStorage;

namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// 对象存储工具：按存储类型创建对象存储
    /// </summary>
    public class GARROTRAObjectStorageTool
    {
        /// <summary>
        /// 创建对象存储
        /// </summary>
        /// <param name="p_intStorageType">存储类型，取值见 GARROTRAObjectStorageEnmu（1 AwsS3，2 AliyunOSS）</param>
        /// <returns>其他取值返回 null</returns>
        public static IObjectStorage Create(int p_intStorageType)
        {
            switch ((GARROTRAObjectStorageEnmu)p_intStorageType)
            {
                case GARROTRAObjectStorageEnmu.AwsS3:
                    return new AmazonS3Parser();
                case GARROTRAObjectStorageEnmu.AliyunOSS:
                    return new AliyunOSSParser();
                default:
                    return null;
            }
        }
    }
}
