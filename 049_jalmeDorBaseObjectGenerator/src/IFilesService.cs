using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;

namespace jalmeDor.Base.ObjectGenerator
{
    [ServiceContract]
    public interface IFilesService
    {
        /// <summary>
        /// 根据服务器端文件名和文件路径获取File Ext
        /// </summary>
        /// <param name="serverfile"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        [OperationContract]
        [WebGet(UriTemplate = "{path}/{serverfile}")]
        Stream DownloadFileStream(string serverfile, string path);


        /// <summary>
        /// 根据服务器端文件名、文件路径、偏移量与需要读取的数据长度获取File Ext
        /// </summary>
        /// <param name="serverfile"></param>
        /// <param name="path"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        [OperationContract(Name = "DownloadFileStreamExt")]
        [WebGet(UriTemplate = "{path}/{serverfile}?offset={offset}&count={count}")]
        Stream DownloadFileStream(string serverfile, string path, long offset = 0, long count = 0);


        [OperationContract]
        [WebGet]
        List<CusFileInfo> GetFiles();
    }
}
