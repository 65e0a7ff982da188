namespace jalmeDor.Ris.Opr.US.Gui.FileManager {
    // 文件服务客户端 (WCF 服务引用 FileManager)：349 Ris.Opr.US.Gui 的 FileManager 只有 IFileService 契约，没有客户端类。
    // 终结点由客户端配置文件中契约为 FileManager.IFileService 的 endpoint 给出。
    // 349 进入构建后，此文件归 349 的 src/FileManager。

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
