namespace jalmeDor.Ris.Opr.US.Gui.FileManager {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FileManager.IFileService")]
    public interface IFileService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadFiles", ReplyAction="http://tempuri.org/IFileService/UploadFilesResponse")]
        string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/CompareFileHashValue", ReplyAction="http://tempuri.org/IFileService/CompareFileHashValueResponse")]
        string CompareFileHashValue(string p_strServerFileRelativePath, string p_strClientFileHashValue);
    }
}
