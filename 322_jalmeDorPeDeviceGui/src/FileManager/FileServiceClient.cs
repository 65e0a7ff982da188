namespace jalmeDor.Pe.Device.Gui.FileManager
{
    /// <summary>
    /// 文件上传服务 (WCF 服务引用 FileManager): FileManagerHelper 分包上传压缩后的结果文档。
    /// 终结点由客户端配置文件中名为 BasicHttpBinding_IFileService 的 endpoint 给出。
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "FileManager.IFileService")]
    public interface IFileService
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFileService/UploadFiles", ReplyAction = "http://tempuri.org/IFileService/UploadFilesResponse")]
        string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath);
    }

    public interface IFileServiceChannel : IFileService, System.ServiceModel.IClientChannel
    {
    }

    public partial class FileServiceClient : System.ServiceModel.ClientBase<IFileService>, IFileService
    {
        public FileServiceClient()
        {
        }

        public FileServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath)
        {
            return base.Channel.UploadFiles(p_blnIsTheFinalPackage, p_blnIsTheFirstPackage, p_strImageUid, p_bytePackageArr, p_strFileServerRelativePath);
        }
    }
}
