namespace jalmeDor.Pacs.Opr.Doctor.Gui.FileManager {
    // 文件服务 (WCF 服务引用 FileManager): the contract and client that the image download of the screen
    // workstation (clsCtl_PacsWSRightScreen) uses; the endpoint comes from the client configuration
    // (endpoint with contract "FileManager.IFileService").

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FileManager.IFileService")]
    public interface IFileService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadFiles", ReplyAction="http://tempuri.org/IFileService/UploadFilesResponse")]
        string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/CompareFileHashValue", ReplyAction="http://tempuri.org/IFileService/CompareFileHashValueResponse")]
        string CompareFileHashValue(string p_strServerFileRelativePath, string p_strClientFileHashValue);

    }

    public interface IFileServiceChannel : IFileService, System.ServiceModel.IClientChannel {
    }

    public partial class FileServiceClient : System.ServiceModel.ClientBase<IFileService>, IFileService {
        public FileServiceClient() {
        }

        public FileServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath) {
            return base.Channel.UploadFiles(p_blnIsTheFinalPackage, p_blnIsTheFirstPackage, p_strImageUid, p_bytePackageArr, p_strFileServerRelativePath);
        }

        public string CompareFileHashValue(string p_strServerFileRelativePath, string p_strClientFileHashValue) {
            return base.Channel.CompareFileHashValue(p_strServerFileRelativePath, p_strClientFileHashValue);
        }
    }
}
