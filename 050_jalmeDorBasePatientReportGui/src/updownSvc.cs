namespace jalmeDor.Base.PatientReport.Gui.updownSvc
{
    /// <summary>
    /// 文件服务 (WCF 服务引用 updownSvc)：报告图像下载前比对服务器上文件的哈希值。
    /// 终结点由客户端配置文件中契约为 updownSvc.IFileService 的 endpoint 给出。
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "updownSvc.IFileService")]
    public interface IFileService
    {
        /// <summary>
        /// 服务器上相对路径 p_strFileServerRelativePath 的文件的哈希值（p_strHashValue 为本地文件的哈希，可为空）
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IFileService/CompareFileHashValue", ReplyAction = "http://tempuri.org/IFileService/CompareFileHashValueResponse")]
        string CompareFileHashValue(string p_strFileServerRelativePath, string p_strHashValue);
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

        public string CompareFileHashValue(string p_strFileServerRelativePath, string p_strHashValue)
        {
            return base.Channel.CompareFileHashValue(p_strFileServerRelativePath, p_strHashValue);
        }
    }
}
