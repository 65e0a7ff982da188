using System.ServiceModel;
using System.Threading.Tasks;

namespace solnonor.FileManager
{
    /// <summary>
    /// 文件服务客户端（IFileService 的服务引用客户端）：终结点取 Web.config 中 contract="FileManager.IFileService" 的配置
    /// </summary>
    public partial class FileServiceClient : ClientBase<IFileService>, IFileService
    {
        public FileServiceClient()
        {
        }

        public FileServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath)
        {
            return base.Channel.UploadFiles(p_blnIsTheFinalPackage, p_blnIsTheFirstPackage, p_strImageUid, p_bytePackageArr, p_strFileServerRelativePath);
        }

        public Task<string> UploadFilesAsync(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath)
        {
            return base.Channel.UploadFilesAsync(p_blnIsTheFinalPackage, p_blnIsTheFirstPackage, p_strImageUid, p_bytePackageArr, p_strFileServerRelativePath);
        }

        public string CompareFileHashValue(string p_strServerFileRelativePath, string p_strClientFileHashValue)
        {
            return base.Channel.CompareFileHashValue(p_strServerFileRelativePath, p_strClientFileHashValue);
        }

        public Task<string> CompareFileHashValueAsync(string p_strServerFileRelativePath, string p_strClientFileHashValue)
        {
            return base.Channel.CompareFileHashValueAsync(p_strServerFileRelativePath, p_strClientFileHashValue);
        }
    }
}
