using Common.WeChat;
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;

namespace solnonor.FileManager
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "FileManager.IFileService")]
    public interface IFileService
    {
        [OperationContract(Action = "http://tempuri.org/IFileService/UploadFiles", ReplyAction = "http://tempuri.org/IFileService/UploadFilesResponse")]
        string UploadFiles(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath);

        [OperationContract(Action = "http://tempuri.org/IFileService/UploadFiles", ReplyAction = "http://tempuri.org/IFileService/UploadFilesResponse")]
        Task<string> UploadFilesAsync(bool p_blnIsTheFinalPackage, bool p_blnIsTheFirstPackage, string p_strImageUid, byte[] p_bytePackageArr, string p_strFileServerRelativePath);

        [OperationContract(Action = "http://tempuri.org/IFileService/CompareFileHashValue", ReplyAction = "http://tempuri.org/IFileService/CompareFileHashValueResponse")]
        string CompareFileHashValue(string p_strServerFileRelativePath, string p_strClientFileHashValue);

        [OperationContract(Action = "http://tempuri.org/IFileService/CompareFileHashValue", ReplyAction = "http://tempuri.org/IFileService/CompareFileHashValueResponse")]
        Task<string> CompareFileHashValueAsync(string p_strServerFileRelativePath, string p_strClientFileHashValue);
    }
}
