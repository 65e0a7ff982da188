namespace jalmeDor.Pacs.Opr.Doctor.Gui.FileManager_Dicom_Local {
    // 文件服务 (WCF 服务引用 FileManager_Dicom_Local): the contract and client that the image download of the screen
    // workstation (clsCtl_PacsWSRightScreen) uses; the endpoint comes from the client configuration
    // (endpoint with contract "FileManager_Dicom_Local.IFileService").

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FileManager_Dicom_Local.IFileService")]
    public interface IFileService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/GetServerFileHashValue", ReplyAction="http://tempuri.org/IFileService/GetServerFileHashValueResponse")]
        string GetServerFileHashValue(string p_strServerFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/GetServerFileStream", ReplyAction="http://tempuri.org/IFileService/GetServerFileStreamResponse")]
        byte[] GetServerFileStream(string p_strServerFilePath);

    }

    public interface IFileServiceChannel : IFileService, System.ServiceModel.IClientChannel {
    }

    public partial class FileServiceClient : System.ServiceModel.ClientBase<IFileService>, IFileService {
        public FileServiceClient() {
        }

        public FileServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public string GetServerFileHashValue(string p_strServerFilePath) {
            return base.Channel.GetServerFileHashValue(p_strServerFilePath);
        }

        public byte[] GetServerFileStream(string p_strServerFilePath) {
            return base.Channel.GetServerFileStream(p_strServerFilePath);
        }
    }
}
